/*
 * Stand-in for the maker's WinaeroControls Permissions: Mono has no registry security
 * (RegistryKey.GetAccessControl and SetAccessControl fail), so each key's security descriptor is
 * kept as SDDL in one file under the user's folder, keyed by the key's full path. A key with no
 * descriptor yet is owned by NT AUTHORITY\SYSTEM, with full control for SYSTEM and read access for
 * BUILTIN\Administrators.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace WinaeroControls.Classes
{
    public static class Permissions
    {
        private const string DefaultSddl = "O:SYG:SYD:(A;CI;KA;;;SY)(A;CI;KR;;;BA)";
        private static readonly SecurityIdentifier Administrators = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);

        private static string StoreFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Winaero.com", "RegistrySecurity.txt"); }
        }

        private static Dictionary<string, string> LoadStore()
        {
            Dictionary<string, string> store = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(StoreFile))
                foreach (string line in File.ReadAllLines(StoreFile))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length == 2) store[parts[0]] = parts[1];
                }
            return store;
        }

        private static string FullPath(string path)
        {
            string rootKey = "";
            string subKeyPart = "";
            RegistryTools.ParseKey(path, ref rootKey, ref subKeyPart);
            return rootKey + (subKeyPart.Length > 0 ? "\\" + subKeyPart : "");
        }

        /// <summary>Nothing to enable here: the descriptors are the stand-in's own.</summary>
        public static bool EnableOwnershipPriveleges()
        {
            return true;
        }

        public static RegistrySecurity GetRegistrySecurity(string path)
        {
            string sddl;
            if (!LoadStore().TryGetValue(FullPath(path), out sddl)) sddl = DefaultSddl;
            RegistrySecurity security = new RegistrySecurity();
            security.SetSecurityDescriptorSddlForm(sddl);
            return security;
        }

        public static void SetRegistrySecurity(string path, RegistrySecurity security)
        {
            Dictionary<string, string> store = LoadStore();
            store[FullPath(path)] = security.GetSecurityDescriptorSddlForm(AccessControlSections.All);
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> entry in store)
                lines.Add(entry.Key + "\t" + entry.Value);
            Directory.CreateDirectory(Path.GetDirectoryName(StoreFile));
            File.WriteAllLines(StoreFile, lines.ToArray());
        }

        /// <summary>
        /// A missing key or a bad path gives owner "" and state -1; otherwise the owner's account
        /// name and 1 when BUILTIN\Administrators has full control, 0 when not.
        /// </summary>
        public static void GetRegistryOwnerNameAndAdminAccessState(string path, ref string OwnerName, ref int AccessState)
        {
            OwnerName = "";
            AccessState = -1;
            if (!RegistryTools.KeyExists(path)) return;
            RegistrySecurity security = GetRegistrySecurity(path);
            OwnerName = security.GetOwner(typeof(NTAccount)).Value;
            RegistryRights allowed = 0;
            foreach (RegistryAccessRule rule in security.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                if (rule.IdentityReference.Equals(Administrators) && rule.AccessControlType == AccessControlType.Allow)
                    allowed |= rule.RegistryRights;
            AccessState = (allowed & RegistryRights.FullControl) == RegistryRights.FullControl ? 1 : 0;
        }

        /// <summary>
        /// Hands out the key's descriptor as it was, then makes BUILTIN\Administrators the key's
        /// owner with full control.
        /// </summary>
        public static void RetrieveRegistryRights(string path, out RegistrySecurity security)
        {
            security = GetRegistrySecurity(path);
            RegistrySecurity changed = GetRegistrySecurity(path);
            changed.SetOwner(Administrators);
            changed.AddAccessRule(new RegistryAccessRule(Administrators, RegistryRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
            SetRegistrySecurity(path, changed);
        }
    }
}
