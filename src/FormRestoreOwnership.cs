/*
 * Lists the permission backups that Take Ownership wrote under HKEY_CURRENT_USER at
 * Form1.RegistryBackupLocation, shown by target path, and puts the chosen one's owner and access
 * rules back on its key.
 */
using System;
using Microsoft.Win32;

using WinaeroControls;
using WinaeroControls.Classes;

namespace RegOwnershipEx
{
    public partial class FormRestoreOwnership : FormEx
    {
        public FormRestoreOwnership()
        {
            InitializeComponent();
        }

        private void FormRestoreOwnership_Load(object sender, EventArgs e)
        {
            lstBackups.DisplayMember = "OriginalKeyPath";
            using (RegistryKey backups = Registry.CurrentUser.OpenSubKey(Form1.RegistryBackupLocation))
            {
                if (backups == null) return;
                foreach (string name in backups.GetSubKeyNames())
                {
                    using (RegistryKey backup = backups.OpenSubKey(name))
                    {
                        KeyBackupClass item = new KeyBackupClass();
                        item.OriginalKeyPath = (string)backup.GetValue("TargetPath", "");
                        item.BackupGUIDPath = "HKEY_CURRENT_USER\\" + Form1.RegistryBackupLocation + "\\" + name;
                        // The security saved with the backup is the one of its ACLBackup subkey.
                        item.BackupPathACL = Permissions.GetRegistrySecurity(item.BackupGUIDPath + "\\ACLBackup");
                        lstBackups.Items.Add(item);
                    }
                }
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            KeyBackupClass item = lstBackups.SelectedItem as KeyBackupClass;
            if (item == null) return;
            Permissions.SetRegistrySecurity(item.OriginalKeyPath, item.BackupPathACL);
            Close();
        }
    }
}
