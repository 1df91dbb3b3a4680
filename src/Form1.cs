/*
 * Main window: the user picks a registry key, sees its owner and whether administrators have full
 * access, saves a copy of its permissions, or opens it in the registry editor. All handlers share
 * one static field, SelectedRegPath. Most handlers copy the text box into that field, check it
 * with ValidateRegistryPath, and then refresh the owner and access display through
 * GetOwnershipInfo. The browse and favourites handlers read the field back into the text box after
 * their dialog returns OK. A permissions backup is stored under the current user's hive in a new
 * GUID-named key, which holds the target path and a subkey carrying the copied security
 * descriptor.
 */
using System;
using System.Windows.Forms;
using WinaeroControls;
using WinaeroControls.API;
using Microsoft.Win32;
using WinaeroControls.Classes;
using System.Drawing;
using System.Security.AccessControl;

namespace RegOwnershipEx {
    public partial class Form1 : FormEx {
        /// <summary>
        /// Shared selection for the whole program. It starts empty and is overwritten by almost
        /// every handler before use.
        /// </summary>
        public static string SelectedRegPath = "";
        /// <summary>
        /// Root for permission backups under HKEY_CURRENT_USER. Each backup adds a child such as
        /// Backup\{guid}.
        /// </summary>
        public static string RegistryBackupLocation = "Software\\Winaero.com\\" + Application.ProductName + "\\Backup";

        public Form1() {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName + " " + Application.ProductVersion;
            // Privileges are enabled once, before any key is read. If that fails, a message is
            // shown and the program exits.
            if (!Permissions.EnableOwnershipPriveleges()) {
                MessageBox.Show("Failed to retrieve permissions", Application.ProductName);
                Environment.Exit(1);
            }
        }

        private void Form1_Load(object sender, EventArgs e) {
            // The "file,index" string goes through ExpandEnvironmentVariables so that %windir%
            // resolves before the icon is extracted.
            btnFavorites.Image = LoadResources.ExtractIcon(Environment.ExpandEnvironmentVariables(@"%windir%\system32\shell32.dll,43"), true).ToBitmap();
            btnAppSettings.Image = LoadResources.ExtractIcon(Environment.ExpandEnvironmentVariables(@"%windir%\system32\imageres.dll,109"), true).ToBitmap();
            ToolTip tt = new ToolTip();
            tt.SetToolTip(btnFavorites, Translator.TranslateMessage("favorites_tooltip", "Favorites"));
            tt.SetToolTip(btnAppSettings, Translator.TranslateMessage("settings_tooltip", "Settings"));
            // If the clipboard holds a parseable key path, it becomes the starting selection and
            // is shown at once.
            string RegPath = ParseClipboardText();
            if (RegPath.Length > 0) {
                SelectedRegPath = RegPath;
                txtSelectedRegPath.Text = SelectedRegPath;
                GetOwnershipInfo();
            }
        }

        /// <summary>
        /// Returns the clipboard text unchanged when ParseKey finds a root key in it, otherwise "".
        /// Clipboard access can throw, so any exception also yields "".
        /// </summary>
        public static string ParseClipboardText() {
            string Result = "";
            try {
                if (Clipboard.ContainsText(TextDataFormat.Text)) {
                    string ClipText = Clipboard.GetText();
                    string RootKey = "";
                    string SubKeyPart = "";
                    RegistryTools.ParseKey(ClipText, ref RootKey, ref SubKeyPart);
                    if (RootKey.Length > 0) Result = ClipText;
                }
            } catch {
                // ignored
            }

            return Result;
        }

        public static void OpenInRegistryEditor(string regpath) {
            string RootKey = "";
            string SubKeyPart = "";
            // The key is split into root and sub-part. The two are joined with a backslash only
            // when the sub-part is non-empty, so a bare "HKEY_CURRENT_USER" is stored with no
            // trailing backslash.
            RegistryTools.ParseKeyToExistedPart(regpath, ref RootKey, ref SubKeyPart);
            RegistryKey Rk = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Regedit");
            Rk.SetValue("LastKey", RootKey + (SubKeyPart.Length > 0 ? "\\" + SubKeyPart : ""));
            Rk.Close();
            // Regedit starts at the key saved in LastKey, so that value must be written first.
            System.Diagnostics.Process.Start("regedit.exe", "-m");
        }

        private void GetOwnershipInfo() {
            String OwnerName = "";
            int AccessState = 0;
            Permissions.GetRegistryOwnerNameAndAdminAccessState(SelectedRegPath, ref OwnerName, ref AccessState);
            lblCurrentOwnerName.Text = OwnerName;
            // 0 means no full access and 1 means full access. Any other value, for example -1,
            // shows "Unknown".
            switch (AccessState) {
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
        /// A path is valid only if the key exists and has a sub-part, unless lAllowRootKeys permits
        /// a bare root. On success the re-joined path is stored in SelectedRegPath. On failure that
        /// field keeps whatever the caller assigned.
        /// </summary>
        private bool ValidateRegistryPath(string RegPath, bool lWarnUser = true, bool lAllowRootKeys = false) {
            bool Result = RegistryTools.KeyExists(RegPath);
            if (Result) {
                string RootKey = "";
                string SubKeyPart = "";
                RegistryTools.ParseKey(RegPath, ref RootKey, ref SubKeyPart);
                // For "HKEY_LOCAL_MACHINE" the sub-part is empty, so the result is false unless
                // root keys are allowed.
                Result = (SubKeyPart.Length == 0 && lAllowRootKeys) || SubKeyPart.Length > 0;
                // RegPath is a local copy. The rebuilt path reaches only SelectedRegPath, never
                // the caller's variable.
                RegPath = RootKey + (SubKeyPart.Length > 0 ? "\\" + SubKeyPart : "");
            }
            if (!Result) {
                if (lWarnUser) {
                    MessageBox.Show(Translator.TranslateMessage("Wrong_key_is_selected", "Select a registry key to get ownership. Note that the ownership of root keys is not allowed"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtSelectedRegPath.SelectAll();
                    txtSelectedRegPath.Focus();
                }
            } else {
                SelectedRegPath = RegPath;
            }
            return Result;
        }


        private void btnBrowseForKey_Click(object sender, EventArgs e) {
            SelectedRegPath = txtSelectedRegPath.Text;
            // Text that fails validation is cleared, so the browser opens with no selection.
            if (!ValidateRegistryPath(SelectedRegPath, false, false)) SelectedRegPath = "";
            RegistryBrowser rb = new RegistryBrowser();
            rb.StartPosition = FormStartPosition.CenterParent;
            if (rb.ShowDialog(this) == DialogResult.OK) {
                txtSelectedRegPath.Text = SelectedRegPath;
                GetOwnershipInfo();
            }
        }

        private void btnTakeOwnership_Click(object sender, EventArgs e) {
            SelectedRegPath = txtSelectedRegPath.Text;
            if (!ValidateRegistryPath(SelectedRegPath)) return;
            //register backup
            string RegPath = SelectedRegPath;
            RegistrySecurity RegSecurity;
            Permissions.RetrieveRegistryRights(RegPath, out RegSecurity);
            // A fresh GUID gives every backup its own key, so repeated backups of the same path
            // never overwrite each other.
            string BackupLoc = RegistryBackupLocation + "\\" + Guid.NewGuid().ToString();
            RegistryKey RkBackup = Registry.CurrentUser.CreateSubKey(BackupLoc);
            RkBackup.SetValue("TargetPath", RegPath);
            // The permissions read from the target are stored as the access rules of the new
            // ACLBackup subkey itself, not as values.
            RkBackup.CreateSubKey("ACLBackup", RegistryKeyPermissionCheck.ReadWriteSubTree, RegSecurity).Close();
            // Mono keeps no security given to CreateSubKey, so Permissions holds it for ACLBackup.
            Permissions.SetRegistrySecurity("HKEY_CURRENT_USER\\" + BackupLoc + "\\ACLBackup", RegSecurity);
            RkBackup.Close();
            GetOwnershipInfo();
        }

        private void btnRestoreDefaults_Click(object sender, EventArgs e) {
            FormRestoreOwnership frmRestore = new FormRestoreOwnership();
            frmRestore.StartPosition = FormStartPosition.CenterParent;
            frmRestore.ShowDialog(this);
            // The display is refreshed after the dialog closes, whatever its result, because a
            // restore may have changed the key.
            GetOwnershipInfo();
        }

        private void btnOpenInRegistry_Click(object sender, EventArgs e) {
            // Uses the stored selection, not the current text box contents.
            OpenInRegistryEditor(SelectedRegPath);
        }

        private void txtSelectedRegPath_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            SelectedRegPath = txtSelectedRegPath.Text;
            // The validation result is ignored, so the display is refreshed even when the typed
            // text is invalid.
            ValidateRegistryPath(SelectedRegPath, false, false);
            GetOwnershipInfo();
        }

        private void btnFavorites_Click(object sender, EventArgs e) {
            SelectedRegPath = txtSelectedRegPath.Text;
            if (!ValidateRegistryPath(SelectedRegPath, false, false)) SelectedRegPath = "";
            FormFavorites frmFavorites = new FormFavorites();
            frmFavorites.StartPosition = FormStartPosition.CenterParent;
            if (frmFavorites.ShowDialog(this) == DialogResult.OK) {
                txtSelectedRegPath.Text = SelectedRegPath;
                //lets try checking the reg key before changing the ownership; thus we avoid showing warning twice
                if (!ValidateRegistryPath(SelectedRegPath, true, false)) return;
                GetOwnershipInfo();
            }
        }

        private void btnAppSettings_Click(object sender, EventArgs e) {
            FormSettings frmSettings = new FormSettings();
            frmSettings.StartPosition = FormStartPosition.CenterParent;
            frmSettings.ShowDialog(this);
        }

        private void txtSelectedRegPath_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                // Validating first brings SelectedRegPath in line with the typed text. The "Enter"
                // setting defaults to "jump", which opens the editor; any other value runs the
                // backup action instead.
                txtSelectedRegPath_Validating(null, null);
                if (AppManager.GetSetting("Enter", "jump") == "jump") {
                    btnOpenInRegistry_Click(null, null);
                } else {
                    btnTakeOwnership_Click(null, null);
                }
            }
        }
    }
}
