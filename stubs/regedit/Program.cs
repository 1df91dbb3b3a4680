/*
 * Stand-in for Windows' Registry Editor, which is not on this machine. Like the real one started
 * with -m, it opens at the key saved in LastKey under
 * HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Applets\Regedit; it prints that key
 * and its subkeys.
 */
using System;
using Microsoft.Win32;

namespace RegeditStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            string lastKey = "";
            using (RegistryKey settings = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Regedit"))
                if (settings != null) lastKey = settings.GetValue("LastKey", "").ToString();
            Console.WriteLine("Registry Editor at: " + lastKey);

            string[] parts = lastKey.Split(new[] { '\\' }, 2);
            RegistryKey root;
            switch (parts[0])
            {
                case "HKEY_CLASSES_ROOT": root = Registry.ClassesRoot; break;
                case "HKEY_CURRENT_USER": root = Registry.CurrentUser; break;
                case "HKEY_LOCAL_MACHINE": root = Registry.LocalMachine; break;
                case "HKEY_USERS": root = Registry.Users; break;
                default: return;
            }
            using (RegistryKey key = parts.Length > 1 ? root.OpenSubKey(parts[1]) : root)
                if (key != null)
                    foreach (string name in key.GetSubKeyNames())
                        Console.WriteLine("  " + name);
        }
    }
}
