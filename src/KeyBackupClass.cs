/*
 * Groups an original registry key path, a backup path and a RegistrySecurity access list.
 */
using Microsoft.Win32;
using System.Security.AccessControl;
namespace RegOwnershipEx
{
    /// <summary>
    /// Pairs a key's original path with its backup path and that path's access rules.
    /// </summary>
    public class KeyBackupClass
    {
        public string OriginalKeyPath { get; set; }
        public string BackupGUIDPath { get; set; }
        public RegistrySecurity BackupPathACL { get; set; }
    }
}
