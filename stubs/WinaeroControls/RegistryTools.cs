/*
 * Replacement of the maker's WinaeroControls registry path helpers. A path starts with a root key
 * in full form or abbreviated (HKCR, HKCU, HKLM, HKU), in any case, optionally after "Computer\".
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace WinaeroControls.Classes
{
    public static class RegistryTools
    {
        private static readonly string[,] RootKeys =
        {
            { "HKEY_CLASSES_ROOT", "HKCR" },
            { "HKEY_CURRENT_USER", "HKCU" },
            { "HKEY_LOCAL_MACHINE", "HKLM" },
            { "HKEY_USERS", "HKU" },
        };

        /// <summary>
        /// RootKey comes back in full form, or "" when the path has none; SubKeyPart is the rest
        /// without empty segments.
        /// </summary>
        public static void ParseKey(string path, ref string RootKey, ref string SubKeyPart)
        {
            RootKey = "";
            SubKeyPart = "";
            List<string> segments = new List<string>(path.Trim().Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries));
            if (segments.Count > 0 && segments[0].Equals("Computer", StringComparison.OrdinalIgnoreCase))
                segments.RemoveAt(0);
            if (segments.Count == 0) return;
            for (int i = 0; i < RootKeys.GetLength(0); i++)
            {
                if (segments[0].Equals(RootKeys[i, 0], StringComparison.OrdinalIgnoreCase) || segments[0].Equals(RootKeys[i, 1], StringComparison.OrdinalIgnoreCase))
                {
                    RootKey = RootKeys[i, 0];
                    SubKeyPart = string.Join("\\", segments.GetRange(1, segments.Count - 1));
                    return;
                }
            }
        }

        /// <summary>As ParseKey, with SubKeyPart cut to its longest leading part that exists.</summary>
        public static void ParseKeyToExistedPart(string path, ref string RootKey, ref string SubKeyPart)
        {
            ParseKey(path, ref RootKey, ref SubKeyPart);
            while (SubKeyPart.Length > 0 && !KeyExists(RootKey + "\\" + SubKeyPart))
            {
                int last = SubKeyPart.LastIndexOf('\\');
                SubKeyPart = last < 0 ? "" : SubKeyPart.Substring(0, last);
            }
        }

        /// <summary>True when the key exists; a bare root key exists.</summary>
        public static bool KeyExists(string path)
        {
            string rootKey = "";
            string subKeyPart = "";
            ParseKey(path, ref rootKey, ref subKeyPart);
            if (rootKey.Length == 0) return false;
            if (subKeyPart.Length == 0) return true;
            using (RegistryKey key = OpenRootKey(rootKey).OpenSubKey(subKeyPart))
                return key != null;
        }

        internal static RegistryKey OpenRootKey(string rootKey)
        {
            switch (rootKey)
            {
                case "HKEY_CLASSES_ROOT": return Registry.ClassesRoot;
                case "HKEY_CURRENT_USER": return Registry.CurrentUser;
                case "HKEY_LOCAL_MACHINE": return Registry.LocalMachine;
                default: return Registry.Users;
            }
        }
    }
}
