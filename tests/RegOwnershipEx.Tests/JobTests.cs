using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using RegOwnershipEx;
using WinaeroControls.Classes;
using Xunit;

namespace RegOwnershipEx.Tests
{
    public class JobTests
    {
        static object Field(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Invoke(object form, string handler, object args = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { null, args ?? EventArgs.Empty });
        }

        static string NewKey()
        {
            string sub = "Software\\Tests\\K" + Guid.NewGuid().ToString("N");
            Registry.CurrentUser.CreateSubKey(sub).Close();
            return "HKEY_CURRENT_USER\\" + sub;
        }

        static Form1 OpenForm1(string typed)
        {
            Clipboard.Clear();
            Form1 form = new Form1();
            form.Show();
            ((TextBox)Field(form, "txtSelectedRegPath")).Text = typed;
            Invoke(form, "txtSelectedRegPath_Validating", new System.ComponentModel.CancelEventArgs());
            return form;
        }

        static string Text(Form form, string control) { return ((Control)Field(form, control)).Text; }

        [Fact]
        public void J1_J3_MainWindowOpensWithClipboardKeyShown()
        {
            string key = NewKey();
            Clipboard.SetText("Computer\\HKCU" + key.Substring("HKEY_CURRENT_USER".Length));
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.Equal(Application.ProductName + " " + Application.ProductVersion, form.Text);
                Assert.EndsWith(key.Substring("HKEY_CURRENT_USER".Length), Text(form, "txtSelectedRegPath"));
                Assert.Equal("NT AUTHORITY\\SYSTEM", Text(form, "lblCurrentOwnerName"));
                Assert.Equal("No", Text(form, "lblFullAccessYesNo"));
            }
        }

        [Fact]
        public void J4_OwnerAndAccessOfTypedPath()
        {
            using (Form1 form = OpenForm1("HKCU\\Software\\Missing" + Guid.NewGuid().ToString("N")))
            {
                Assert.Equal("", Text(form, "lblCurrentOwnerName"));
                Assert.Equal("Unknown", Text(form, "lblFullAccessYesNo"));
            }
        }

        [Fact]
        public void J6_J7_TakeOwnershipBacksUpAndRestoreGivesOwnerBack()
        {
            string key = NewKey();
            using (Form1 form = OpenForm1(key))
            {
                Invoke(form, "btnTakeOwnership_Click");
                Assert.Equal("BUILTIN\\Administrators", Text(form, "lblCurrentOwnerName"));
                Assert.Equal("Yes", Text(form, "lblFullAccessYesNo"));

                FormRestoreOwnership restore = new FormRestoreOwnership();
                restore.Show();
                ListBox list = (ListBox)Field(restore, "lstBackups");
                KeyBackupClass backup = null;
                foreach (KeyBackupClass item in list.Items)
                    if (item.OriginalKeyPath == key) backup = item;
                Assert.NotNull(backup);
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(backup.BackupGUIDPath.Substring("HKEY_CURRENT_USER\\".Length) + "\\ACLBackup"));
                list.SelectedItem = backup;
                ((Button)Field(restore, "btnRestore")).PerformClick();
                string owner = "";
                int state = 0;
                Permissions.GetRegistryOwnerNameAndAdminAccessState(key, ref owner, ref state);
                Assert.Equal("NT AUTHORITY\\SYSTEM", owner);
                Assert.Equal(0, state);
            }
        }

        [Fact]
        public void J2_J8_OpenInRegistryEditorWritesExistingPartAndStartsEditor()
        {
            Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            Clipboard.SetText("HKCU\\Software\\Some\\Missing");
            string path = Form1.ParseClipboardText();
            Form1.OpenInRegistryEditor(path);
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Regedit"))
                Assert.Equal("HKEY_CURRENT_USER\\Software", (string)rk.GetValue("LastKey"), true);
        }

        [Fact]
        public void J11_EnterWithOwnershipSettingTakesOwnership()
        {
            string key = NewKey();
            AppManager.SetSetting("Enter", "ownership");
            try
            {
                using (Form1 form = OpenForm1(key))
                {
                    form.GetType().GetMethod("txtSelectedRegPath_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new KeyPressEventArgs('\r') });
                    Assert.Equal("BUILTIN\\Administrators", Text(form, "lblCurrentOwnerName"));
                }
            }
            finally { AppManager.SetSetting("Enter", "jump"); }
        }

        [Fact]
        public void J10_SettingsDialogSavesWhatItShows()
        {
            AppManager.ChangeUpdatesCheckState(false);
            using (FormSettings settings = new FormSettings())
            {
                settings.Show();
                Assert.True(((CheckBox)Field(settings, "chkCheckForUpdates")).Checked);
                ((CheckBox)Field(settings, "chkCheckForUpdates")).Checked = false;
                ((ComboBox)Field(settings, "lngComboBox")).SelectedItem = "Deutsch";
                settings.Close();
            }
            Assert.False(AppManager.isUpdatesCheckEnabled());
            Assert.Equal("Deutsch", Translator.GetLanguageFromSettings());
            AppManager.ChangeUpdatesCheckState(false);
            Translator.SetLanguageToSettings("English");
        }

        [Fact]
        public void J12_FormTextsComeFromTheLanguageFile()
        {
            Translator.Language = "Deutsch";
            try
            {
                using (FormSettings settings = new FormSettings())
                {
                    settings.Show();
                    Assert.Equal("Einstellungen", settings.Text);
                    Assert.Equal("Schließen", Text(settings, "btnCloseSettinngs"));
                }
                Assert.Equal("Favoriten", Translator.TranslateMessage("favorites_tooltip", "Favorites"));
            }
            finally { Translator.Language = "English"; }
        }

        [Fact]
        public void J5_BrowserOpensAtCurrentKeyAndSelectsSubkey()
        {
            string key = NewKey();
            Form1.SelectedRegPath = key;
            using (RegistryBrowser browser = new RegistryBrowser())
            {
                browser.Show();
                Assert.Equal(key, Text(browser, "lblFullPath"), true);
                ((Button)Field(browser, "btnSelectKey")).PerformClick();
                Assert.Equal(key, Form1.SelectedRegPath, true);
            }
        }

        [Fact]
        public void J9_FavoriteOkSetsSelectedPath()
        {
            string key = NewKey();
            using (RegistryKey favorites = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Regedit\\Favorites"))
                favorites.SetValue("Mine", "Computer\\" + key);
            Form1.SelectedRegPath = "";
            using (FormFavorites dialog = new FormFavorites())
            {
                dialog.Show();
                ListView list = (ListView)Field(dialog, "lvFavorites");
                foreach (ListViewItem item in list.Items)
                    item.Selected = item.Text == "Mine";
                ((Button)Field(dialog, "btnFavoritesOK")).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal("Computer\\" + key, Form1.SelectedRegPath);
        }

        [Fact]
        public void ParseKeyRules()
        {
            string root = "", sub = "";
            RegistryTools.ParseKey("hkcu\\Software\\\\X\\", ref root, ref sub);
            Assert.Equal("HKEY_CURRENT_USER", root);
            Assert.Equal("Software\\X", sub);
            RegistryTools.ParseKey("Computer\\HKEY_LOCAL_MACHINE", ref root, ref sub);
            Assert.Equal("HKEY_LOCAL_MACHINE", root);
            Assert.Equal("", sub);
            RegistryTools.ParseKey("Software\\X", ref root, ref sub);
            Assert.Equal("", root);
        }
    }
}
