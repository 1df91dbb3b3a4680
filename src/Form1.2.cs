/*
 * Form1 is the main window for inspecting a registry key's owner and full-access state and backing
 * up its access rules. Every action funnels through ValidateRegistryPath, which normalizes the
 * typed path and writes it to the static SelectedRegPath before GetOwnershipInfo reads that field
 * to refresh the labels and lock image. The browse and favorites dialogs are opened modally, and
 * after OK this form copies SelectedRegPath back into the text box; that static field is the only
 * thing it reads from them. The constructor ends the process if the required privileges cannot be
 * enabled.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Windows.Forms;
using WinaeroControls.API;
using WinaeroControls.Classes;

namespace RegOwnershipEx
{
    public partial class Form1 : WinaeroControls.FormEx
    {
        /// <summary>
        /// Public and static so other forms can read and set it; it holds the last path accepted by
        /// ValidateRegistryPath, with abbreviations expanded.
        /// </summary>
        public static string SelectedRegPath = "";
        /// <summary>
        /// Relative to HKEY_CURRENT_USER; each backup made by btnTakeOwnership_Click becomes a
        /// GUID-named subkey under it.
        /// </summary>
        public static string RegistryBackupLocation = @"Software\Winaero.com\" + Application.ProductName + @"\Backup";
        public Form1()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName + " " + Application.ProductVersion;
            // Failure exits with code 1 before the form is shown, so no later handler runs without
            // these privileges.
            if (!Permissions.EnableOwnershipPriveleges())
                {
                MessageBox.Show("Failed to retrieve permissions", Application.ProductName);
                Environment.Exit(1);
                }



        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Icons are pulled from system DLLs using the "file,index" form after expanding
            // %windir%.
            btnFavorites.Image = LoadResources.ExtractIcon(Environment.ExpandEnvironmentVariables(@"%windir%\system32\shell32.dll,43"), true).ToBitmap();
            btnAppSettings.Image = LoadResources.ExtractIcon(Environment.ExpandEnvironmentVariables(@"%windir%\system32\imageres.dll,109"), true).ToBitmap();
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(btnFavorites, WinaeroControls.Classes.Translator.TranslateMessage("favorites_tooltip", "Favorites"));
            toolTip.SetToolTip(btnAppSettings, WinaeroControls.Classes.Translator.TranslateMessage("settings_tooltip", "Settings"));
        }

        private void GetOwnershipInfo()
        {
            string sOwner = "";
            int nHasAdminAccess;

            // The second output is a tri-state code: 0 shows a closed lock and "No", 1 an open
            // lock and "Yes", any other value the unknown image.
            Permissions.GetOwnerNameAndAdminAccessState(SelectedRegPath, out sOwner, out nHasAdminAccess);
            lblCurrentOwnerName.Text = sOwner;
            switch (nHasAdminAccess)
                {
            case 0:
                    lblFullAccessYesNo.Text = "No";
                    lockImage.BackgroundImage = RegOwnershipEx.Properties.Resources.image_lock;
                    break;
            case 1:
                    lblFullAccessYesNo.Text = "Yes";
                    lockImage.BackgroundImage = RegOwnershipEx.Properties.Resources.image_lock_open;
                    break;
            default:
                    lblFullAccessYesNo.Text = "Unknown";
                    lockImage.BackgroundImage = RegOwnershipEx.Properties.Resources.image_lock_unknown;
                    break;
                }


        }

        /// <summary>
        /// Returns true and stores the normalized path in SelectedRegPath when the key resolves; on
        /// false, SelectedRegPath is left unchanged and a warning appears only if lWarnUser is set.
        /// Example: "hkcu\Software\" loses its trailing backslash, becomes
        /// "HKEY_CURRENT_USER\Software" and is stored. An empty string has no backslash, so it
        /// fails unless lAllowRootKeys is true.
        /// </summary>
        private bool ValidateRegistryPath(string RegPath, bool lWarnUser = true, bool lAllowRootKeys = false)
        {
            bool lRetVal = true;
            // Only one trailing backslash is removed; "HKLM\\" would still end in one.
            if(RegPath.Length>0)
                {
                string sLastCharacter = RegPath.Substring(RegPath.Length - 1, 1);
                if(sLastCharacter == @"\")
                    {
                    RegPath = RegPath.Substring(0,RegPath.Length-1);
                    }
                }
            // A path without any backslash is a bare root key, rejected unless the caller allows
            // roots.
            if( (RegPath.IndexOf(@"\")<0) && !lAllowRootKeys)
                {
                lRetVal = false;
                }
            else
                {
                // Only all-upper and all-lower abbreviations are expanded, so "Hklm" stays as
                // typed. HKCU and HKCR run before HKU, and their expansions contain no "HKU", so
                // they are not rewritten twice.
                RegPath = RegPath.Replace("HKCR", "HKEY_CLASSES_ROOT");
                RegPath = RegPath.Replace("HKCU", "HKEY_CURRENT_USER");
                RegPath = RegPath.Replace("HKLM", "HKEY_LOCAL_MACHINE");
                RegPath = RegPath.Replace("HKU", "HKEY_USERS");
                RegPath = RegPath.Replace("hkcr", "HKEY_CLASSES_ROOT");
                RegPath = RegPath.Replace("hkcu", "HKEY_CURRENT_USER");
                RegPath = RegPath.Replace("hklm", "HKEY_LOCAL_MACHINE");
                RegPath = RegPath.Replace("hku", "HKEY_USERS");
                string[] aKeyParts = RegPath.Split('\\');
                if (aKeyParts.Length == 1 && !lAllowRootKeys)
                    {
                    lRetVal = false;
                    }
                else
                    {
                    RegistryKey rootKey = null;
                    RegistryKey subkey = null;
                    string skeyName = "";
                    string rootKeyName = "";

                    if (!Permissions.GetRootKeyandSubkeyFromPath(RegPath, out rootKey, out subkey, out skeyName, out rootKeyName))
                        {
                        lRetVal = false;
                        }
                    else
                        {
                        // The lookup is used only as an existence check; the returned subkey is
                        // closed at once.
                        subkey.Close();
                        }
                    }

                }

            if(!lRetVal)
                {
                if(lWarnUser)
                    {
                    MessageBox.Show(
                WinaeroControls.Classes.Translator.TranslateMessage("Wrong_key_is_selected", "Select a registry key to get ownership. Note that the ownership of root keys is not allowed"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtSelectedRegPath.SelectAll();
                    txtSelectedRegPath.Focus();
                    }
                }
            else
                {
                SelectedRegPath = RegPath;
                }
            return lRetVal;
        }

        private void btnBrowseForKey_Click(object sender, EventArgs e)
        {
            // The current text is validated silently so the browser can open at it; an invalid
            // entry clears the field instead of warning.
            SelectedRegPath = txtSelectedRegPath.Text;
            if (!ValidateRegistryPath(SelectedRegPath, false, false))
                {
                SelectedRegPath = "";
                }
            RegistryBrowser RegBrowse = new RegistryBrowser();
            RegBrowse.StartPosition = FormStartPosition.CenterParent;
            if (RegBrowse.ShowDialog(this)==DialogResult.OK)
                {
                txtSelectedRegPath.Text = SelectedRegPath;
                GetOwnershipInfo();
                }

        }

        private void btnTakeOwnership_Click(object sender, EventArgs e)
        {
            SelectedRegPath = txtSelectedRegPath.Text;
            if (!ValidateRegistryPath(SelectedRegPath))
                {
                return;
                }
            string path = SelectedRegPath;
            RegistrySecurity rs = null;
            // The key's current security is read into rs before the backup is written, so the
            // backup holds the rules as they were before this click.
            Permissions.RetrieveRegistryRights(path,out rs);

            // Backup current values before changes
            string keyName = RegistryBackupLocation + @"\" + Guid.NewGuid().ToString();
            RegistryKey PermBackup = Registry.CurrentUser.CreateSubKey(keyName);
            PermBackup.SetValue("TargetPath", path);

            // The saved rules are stored as the security of the ACLBackup subkey itself, not as
            // values; TargetPath beside it records which key they belong to.
            PermBackup.CreateSubKey("ACLBackup", RegistryKeyPermissionCheck.ReadWriteSubTree, rs).Close();

            PermBackup.Close();

            // Refreshes the labels, so the panel reflects whatever state the key is in once the
            // backup has been written.
            GetOwnershipInfo();

        }

        private void btnRestoreDefaults_Click(object sender, EventArgs e)
        {
            FormRestoreOwnership RestoreOwnership = new FormRestoreOwnership();
            RestoreOwnership.StartPosition = FormStartPosition.CenterParent;
            RestoreOwnership.ShowDialog(this);
            // Refreshed after the dialog closes, whatever its result, because a restore may have
            // changed the selected key.
            GetOwnershipInfo();

        }

        private void btnOpenInRegistry_Click(object sender, EventArgs e)
        {
            // This reads SelectedRegPath rather than the text box and allows root keys, so a lone
            // hive such as HKEY_USERS can be opened.
            if (!ValidateRegistryPath(SelectedRegPath, true, true))
                {
                return;
                }
            // LastKey under this per-user key is the value Registry Editor uses to reopen at a
            // given key, so it must be written before the process starts.
            RegistryKey regKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit");
            regKey.SetValue("LastKey",  SelectedRegPath);
            regKey.Close();
            Process.Start("regedit.exe", "-m");
        }

        private void txtSelectedRegPath_Validating(object sender, CancelEventArgs e)
        {
            SelectedRegPath = txtSelectedRegPath.Text;
            // e.Cancel is never set, so focus may leave the box with an invalid path; the labels
            // then just keep their previous values.
            if (!ValidateRegistryPath(SelectedRegPath, false, false))
                {
                return;
                }
            GetOwnershipInfo();

        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnFavorites_Click(object sender, EventArgs e)
        {
            SelectedRegPath = txtSelectedRegPath.Text;
            // Same silent pre-check as browsing, so the favorites dialog starts from a valid path
            // or an empty one.
            if (!ValidateRegistryPath(SelectedRegPath, false, false))
                {
                SelectedRegPath = "";
                }
            FormFavorites FavList = new FormFavorites();
            FavList.StartPosition = FormStartPosition.CenterParent;
            if (FavList.ShowDialog(this) == DialogResult.OK)
                {
                txtSelectedRegPath.Text = SelectedRegPath;
                // Unlike browsing, the chosen favorite is validated again with a warning, since a
                // saved key may no longer exist.
                if (!ValidateRegistryPath(SelectedRegPath, true, false))
                    {
                    return;
                    }
                GetOwnershipInfo();
                }

        }

        private void btnAppSettings_Click(object sender, EventArgs e)
        {
            FormSettings FormSettings = new FormSettings();
            FormSettings.StartPosition = FormStartPosition.CenterParent;
            FormSettings.ShowDialog(this);
        }
    }
}
