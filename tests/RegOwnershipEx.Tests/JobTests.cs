/*
 * These xUnit tests drive the program's real windows (Form1, RegistryBrowser,
 * FormRestoreOwnership, FormFavorites, FormSettings) and Program.Main, against real keys under
 * HKEY_CURRENT_USER. Private controls and event handlers are reached by reflection through Field
 * and Invoke. Dialogs that a handler opens modally are answered by the polling timer from Answer,
 * which also records and closes message boxes. The tests share process-wide state: clipboard,
 * Regedit's LastKey and Favorites, the ownership backup store, program settings,
 * Translator.Language and WebRequest.DefaultWebProxy. For that reason parallel runs are disabled,
 * and several tests put settings back when they finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RegOwnershipEx;
using WinaeroControls.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RegOwnershipEx.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Regedit's own settings key under HKCU. The tests read its LastKey value to see which key
        /// the program told the editor to open, and J9 fills its Favorites subkey.
        /// </summary>
        const string RegeditKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Regedit";

        /// <summary>
        /// Reads a private instance field such as a control. A wrong name makes GetField return
        /// null, so the test fails with a NullReferenceException rather than a clear message.
        /// </summary>
        static object Field(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls a private event handler as WinForms would, with a null sender and the given args
        /// (EventArgs.Empty if none). Any exception the handler throws arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Invoke(object form, string handler, object args = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { null, args ?? EventArgs.Empty });
        }

        static string Text(Form form, string control) { return ((Control)Field(form, control)).Text; }

        static void Click(Form form, string button) { ((Button)Field(form, button)).PerformClick(); }

        /// <summary>
        /// Creates an empty, uniquely named key and returns its path with the long hive name, e.g.
        /// HKEY_CURRENT_USER\Software\Tests\K followed by 32 hex digits. Each test gets fresh keys,
        /// so runs do not see one another's ownership changes.
        /// </summary>
        static string NewKey()
        {
            string sub = "Software\\Tests\\K" + Guid.NewGuid().ToString("N");
            Registry.CurrentUser.CreateSubKey(sub).Close();
            return "HKEY_CURRENT_USER\\" + sub;
        }

        /// <summary>
        /// Clears the clipboard first, because J3 shows that a new Form1 picks up a key from the
        /// clipboard when it is shown. Setting Text does not raise Validating without a focus
        /// change, so the handler is called directly to refresh the owner and access labels.
        /// </summary>
        static Form1 OpenForm1(string typed)
        {
            Clipboard.Clear();
            Form1 form = new Form1();
            form.Show();
            ((TextBox)Field(form, "txtSelectedRegPath")).Text = typed;
            Invoke(form, "txtSelectedRegPath_Validating", new System.ComponentModel.CancelEventArgs());
            return form;
        }

        static string LastKey()
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegeditKey))
                return (string)rk.GetValue("LastKey");
        }

        /// <summary>
        /// Counts the backups as subkeys of the program's backup location, or 0 if it does not
        /// exist yet. Tests compare this count before and after an action to tell whether a backup
        /// was written.
        /// </summary>
        static int BackupCount()
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(Form1.RegistryBackupLocation))
                return rk == null ? 0 : rk.SubKeyCount;
        }

        /// <summary>
        /// While the returned timer runs, hands each dialog that opens to answer until answer takes
        /// one (returns true); a message box's text goes to messages and the box is closed.
        /// </summary>
        static System.Windows.Forms.Timer Answer(Func<Form, bool> answer, List<string> messages = null)
        {
            // Once answer returns true, answered stops further forms from being offered to it.
            // Returning false lets the callback wait for a later form, as J1 does while it accepts
            // dialogs before the main window opens.
            bool answered = false;
            // Ticks come every 50 ms and a box closes only after BeginInvoke runs, so this list
            // keeps one box's text from being recorded twice.
            List<Form> closing = new List<Form>();
            // A WinForms timer ticks on the thread that made it, and only while that thread pumps
            // messages. That is the case while a handler or Main shows a window, so disposing the
            // timer through using ends the answering.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible) continue;
                    // Message boxes are recognised by this runtime type name, not by a public
                    // type.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        if (closing.Contains(form)) continue;
                        closing.Add(form);
                        if (messages != null) messages.Add((string)Field(form, "msgbox_text"));
                        // Closed on its own thread: the update check shows its box on a worker thread.
                        form.BeginInvoke(new MethodInvoker(form.Close));
                    }
                    else if (!answered)
                        answered = answer(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Runs code on a new STA thread and blocks until it ends. The clipboard and WinForms
        /// windows need a single-threaded apartment, and the new thread gives each Program.Main
        /// call its own message loop.
        /// </summary>
        static void OnNewThread(ThreadStart run)
        {
            Thread thread = new Thread(run);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
        }

        [Fact]
        public void J1_StartAsksLicenceThenOpensMainWindow()
        {
            // Main is private and static, so it is found by reflection and called like a normal
            // start.
            MethodInfo main = typeof(Form1).Assembly.GetType("RegOwnershipEx.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Passing true turns the update check off (J13 expects no request in that case), so
            // this start makes no network call; the last line turns it back on.
            AppManager.ChangeUpdatesCheckState(true);
            Clipboard.Clear();
            bool mainWindow = false;
            // Each start runs on its own thread. The Decline path's Application.Exit posts a quit
            // message to the first UI thread, which DoEvents takes so later dialogs stay open.
            OnNewThread(() => { using (Answer(f => { if (f is Form1) mainWindow = true; else f.CancelButton.PerformClick(); return true; })) main.Invoke(null, null); });
            Application.DoEvents();
            Assert.False(mainWindow);
            Assert.False(Euals.isFreewareEULAAccepted());

            string title = null;
            // This time each non-main dialog is accepted and false keeps the callback waiting.
            // When Form1 appears, its title is saved and the form is closed, which ends Main so
            // Join returns.
            OnNewThread(() => { using (Answer(f => { if (!(f is Form1)) { f.AcceptButton.PerformClick(); return false; } title = f.Text; f.Close(); return true; })) main.Invoke(null, null); });
            Assert.Equal(Application.ProductName + " " + Application.ProductVersion, title);
            Assert.True(Euals.isFreewareEULAAccepted());
            AppManager.ChangeUpdatesCheckState(false);
        }

        [Fact]
        public void J3_MainWindowOpensWithClipboardKeyShown()
        {
            string key = NewKey();
            // The clipboard text is in the form Regedit's address bar copies, with the Computer\
            // prefix and the short HKCU hive name.
            Clipboard.SetText("Computer\\HKCU" + key.Substring("HKEY_CURRENT_USER".Length));
            using (Form1 form = new Form1())
            {
                form.Show();
                // EndsWith is used because the form may show the hive in a different form than the
                // long name NewKey returns.
                Assert.EndsWith(key.Substring("HKEY_CURRENT_USER".Length), Text(form, "txtSelectedRegPath"));
                Assert.Equal("NT AUTHORITY\\SYSTEM", Text(form, "lblCurrentOwnerName"));
                Assert.Equal("No", Text(form, "lblFullAccessYesNo"));
            }
        }

        [Fact]
        public void J4_OwnerAndAccessOfTypedPath()
        {
            using (Form1 form = OpenForm1(NewKey()))
            {
                Assert.Equal("NT AUTHORITY\\SYSTEM", Text(form, "lblCurrentOwnerName"));
                Assert.Equal("No", Text(form, "lblFullAccessYesNo"));
            }
            // A path that does not exist leaves the owner label empty and access "Unknown".
            using (Form1 form = OpenForm1("HKCU\\Software\\Missing" + Guid.NewGuid().ToString("N")))
            {
                Assert.Equal("", Text(form, "lblCurrentOwnerName"));
                Assert.Equal("Unknown", Text(form, "lblFullAccessYesNo"));
            }
        }

        [Fact]
        public void J5_BrowserOpensAtCurrentKeyRefusesHiveAndSelectsSubkey()
        {
            string key = NewKey();
            Registry.CurrentUser.CreateSubKey(key.Substring("HKEY_CURRENT_USER\\".Length) + "\\Child").Close();
            using (Form1 form = OpenForm1(key))
            {
                string openedAt = null;
                bool openAfterHive = false;
                System.Windows.Forms.Timer timer = Answer(f =>
                {
                    if (!(f is RegistryBrowser)) return false;
                    // The browser must open with the current key selected. That node is kept so
                    // its child can be picked after the refused hive.
                    TreeView tree = (TreeView)Field(f, "treeViewEx1");
                    TreeNode current = tree.SelectedNode;
                    openedAt = Text(f, "lblFullPath");
                    // The second top-level node, which the test name treats as a hive. Selecting
                    // it must leave the browser open (openAfterHive).
                    tree.SelectedNode = tree.Nodes[1];
                    Click(f, "btnSelectKey");
                    openAfterHive = f.Visible;
                    // The first child of the starting key is the Child key made above. Selecting
                    // it closes the browser and puts its path into Form1.
                    tree.SelectedNode = current.Nodes[0];
                    Click(f, "btnSelectKey");
                    return true;
                });
                using (timer)
                    Invoke(form, "btnBrowseForKey_Click");
                // Compared case-insensitively, because the browser may show the path in a
                // different case.
                Assert.Equal(key, openedAt, true);
                Assert.True(openAfterHive);
                Assert.Equal(key + "\\Child", Text(form, "txtSelectedRegPath"), true);
                Assert.Equal("NT AUTHORITY\\SYSTEM", Text(form, "lblCurrentOwnerName"));
            }
        }

        [Fact]
        public void J6_TakeOwnershipBacksUpAndGivesAdministratorsFullAccess()
        {
            string key = NewKey();
            int backups = BackupCount();
            using (Form1 form = OpenForm1(key))
            {
                Invoke(form, "btnTakeOwnership_Click");
                Assert.Equal("BUILTIN\\Administrators", Text(form, "lblCurrentOwnerName"));
                Assert.Equal("Yes", Text(form, "lblFullAccessYesNo"));
            }
            // Taking ownership writes exactly one new backup.
            Assert.Equal(backups + 1, BackupCount());
        }

        [Fact]
        public void TakeOwnershipRefusesRootKeysAndBadPaths()
        {
            int backups = BackupCount();
            // Three refused inputs: a bare hive, a key that does not exist, and a path with no
            // hive (ParseKeyRules shows it yields an empty root). Each must show one box with the
            // root-key message and write no backup.
            foreach (string path in new[] { "HKEY_CURRENT_USER", "HKCU\\Software\\Missing" + Guid.NewGuid().ToString("N"), "Software" })
                using (Form1 form = OpenForm1(path))
                {
                    List<string> messages = new List<string>();
                    using (Answer(f => false, messages))
                        Invoke(form, "btnTakeOwnership_Click");
                    Assert.Contains("ownership of root keys is not allowed", Assert.Single(messages));
                }
            Assert.Equal(backups, BackupCount());
        }

        [Fact]
        public void J7_RestoreGivesTheKeyItsEarlierOwnerBack()
        {
            string key = NewKey();
            RegistrySecurity earlier = new RegistrySecurity();
            // SDDL: owner and group BUILTIN\Users, and one DACL entry that lets Users read the key
            // and its subkeys. These are the settings the restore must bring back.
            earlier.SetSecurityDescriptorSddlForm("O:BUG:BUD:(A;CI;KR;;;BU)");
            Permissions.SetRegistrySecurity(key, earlier);
            using (Form1 form = OpenForm1(key))
            {
                Invoke(form, "btnTakeOwnership_Click");
                Assert.Equal("BUILTIN\\Administrators", Text(form, "lblCurrentOwnerName"));
                System.Windows.Forms.Timer timer = Answer(f =>
                {
                    if (!(f is FormRestoreOwnership)) return false;
                    ListBox list = (ListBox)Field(f, "lstBackups");
                    // The backup list holds KeyBackupClass items. Single fails if this key has no
                    // backup or more than one.
                    list.SelectedItem = list.Items.Cast<KeyBackupClass>().Single(b => b.OriginalKeyPath == key);
                    Click(f, "btnRestore");
                    return true;
                });
                using (timer)
                    Invoke(form, "btnRestoreDefaults_Click");
                // After restore, the owner is Users again and Administrators no longer have full
                // access.
                Assert.Equal("BUILTIN\\Users", Text(form, "lblCurrentOwnerName"));
                Assert.Equal("No", Text(form, "lblFullAccessYesNo"));
            }
        }

        [Fact]
        public void J2_JumpWritesExistingPartOfClipboardKeyAndStartsEditor()
        {
            // The working directory is set to the program's folder before the registry editor is
            // started.
            Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            Clipboard.SetText("no key here");
            // Text with no recognisable key parses to an empty string.
            Assert.Equal("", Form1.ParseClipboardText());
            Clipboard.SetText("HKCU\\Software\\Some\\Missing");
            Form1.OpenInRegistryEditor(Form1.ParseClipboardText());
            // Only the part of the path that exists is written. From HKCU\Software\Some\Missing,
            // the missing Some\Missing is dropped, which leaves HKEY_CURRENT_USER\Software.
            Assert.Equal("HKEY_CURRENT_USER\\Software", LastKey(), true);
        }

        [Fact]
        public void J8_OpenInRegistryEditorWritesCurrentSelection()
        {
            Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            string key = NewKey();
            using (Form1 form = OpenForm1("Computer\\hkcu" + key.Substring("HKEY_CURRENT_USER".Length)))
                Invoke(form, "btnOpenInRegistry_Click");
            // The typed path uses the Computer\ prefix and a lowercase hive. The exact match shows
            // the program writes the long, upper-case hive name.
            Assert.Equal(key, LastKey());
        }

        [Fact]
        public void J11_EnterJumpsOrTakesOwnershipAsSet()
        {
            Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            foreach (string setting in new[] { "jump", "ownership" })
            {
                string key = NewKey();
                AppManager.SetSetting("Enter", setting);
                using (Form1 form = OpenForm1(key))
                {
                    // Enter reaches the handler as the carriage-return character '\r'.
                    form.GetType().GetMethod("txtSelectedRegPath_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new KeyPressEventArgs('\r') });
                    // With "jump", Enter writes the key to LastKey; with "ownership", it takes
                    // ownership instead. A new key per pass keeps the first pass's LastKey from
                    // matching in the second.
                    Assert.Equal(setting == "jump", LastKey() == key);
                    Assert.Equal(setting == "ownership", Text(form, "lblCurrentOwnerName") == "BUILTIN\\Administrators");
                }
            }
            // Leaves Enter on "jump" for later tests.
            AppManager.SetSetting("Enter", "jump");
        }

        [Fact]
        public void J9_FavouritesListFillsPathOrWarnsOrCancels()
        {
            string key = NewKey();
            string missing = "HKEY_CURRENT_USER\\Software\\Missing" + Guid.NewGuid().ToString("N");
            // Written into Regedit's real Favorites key. The count of 2 below therefore assumes no
            // other favorites are stored there.
            using (RegistryKey favorites = Registry.CurrentUser.CreateSubKey(RegeditKey + "\\Favorites"))
            {
                favorites.SetValue("Mine", "Computer\\" + key);
                favorites.SetValue("Gone", missing);
            }
            using (Form1 form = OpenForm1(""))
            {
                // Three passes in order: an existing favourite (stored with the Computer\ prefix),
                // a missing one, and Cancel (null picks nothing).
                foreach (string pick in new[] { "Mine", "Gone", null })
                {
                    int listed = 0;
                    List<string> messages = new List<string>();
                    System.Windows.Forms.Timer timer = Answer(f =>
                    {
                        if (!(f is FormFavorites)) return false;
                        ListView list = (ListView)Field(f, "lvFavorites");
                        listed = list.Items.Count;
                        foreach (ListViewItem item in list.Items)
                            item.Selected = item.Text == pick;
                        Click(f, pick == null ? "btnFavoritesCancel" : "btnFavoritesOK");
                        return true;
                    }, messages);
                    using (timer)
                        Invoke(form, "btnFavorites_Click");
                    Assert.Equal(2, listed);
                    // Only the missing favourite shows a message box.
                    Assert.Equal(pick == "Gone" ? 1 : 0, messages.Count);
                }
                // The missing key still ends up in the path box, and Cancel changed nothing. The
                // owner label still shows the value from the Mine pick, since J4 shows a missing
                // key empties it.
                Assert.Equal(missing, Text(form, "txtSelectedRegPath"));
                Assert.Equal("NT AUTHORITY\\SYSTEM", Text(form, "lblCurrentOwnerName"));
            }
        }

        [Fact]
        public void J10_SettingsDialogSavesWhatItShows()
        {
            // Sets known starting values, which the dialog must show: update checks on (false
            // means not turned off) and Enter set to take ownership.
            AppManager.ChangeUpdatesCheckState(false);
            AppManager.SetSetting("Enter", "ownership");
            using (FormSettings settings = new FormSettings())
            {
                settings.Show();
                Assert.True(((CheckBox)Field(settings, "chkCheckForUpdates")).Checked);
                Assert.True(((RadioButton)Field(settings, "rbToTakeOwnership")).Checked);
                ((CheckBox)Field(settings, "chkCheckForUpdates")).Checked = false;
                ((ComboBox)Field(settings, "lngComboBox")).SelectedItem = "Deutsch";
                ((RadioButton)Field(settings, "rbToJump")).Checked = true;
                // Closing saves the changed choices; the test presses no save button.
                settings.Close();
            }
            Assert.False(AppManager.isUpdatesCheckEnabled());
            Assert.Equal("Deutsch", Translator.GetLanguageFromSettings());
            Assert.Equal("jump", AppManager.GetSetting("Enter", ""));
            // Turns update checks back on and restores English for later tests.
            AppManager.ChangeUpdatesCheckState(false);
            Translator.SetLanguageToSettings("English");
        }

        [Fact]
        public void J12_FormTextsComeFromTheLanguageFile()
        {
            // Translator.Language is shared, so it is reset in finally even when an assertion
            // fails.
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
        public void J13_StartAsksToOpenPageOnlyForNewerVersion()
        {
            MethodInfo main = typeof(Form1).Assembly.GetType("RegOwnershipEx.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Euals.AcceptFreewareEULA();
            Clipboard.Clear();
            // A local proxy answers the program's version URL with the version text it is given.
            TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
            string served = null;
            int requests = 0;
            new Thread(() =>
            {
                while (true)
                    using (TcpClient client = proxy.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        // The request is read once and ignored; every request gets the same
                        // answer.
                        stream.Read(new byte[4096], 0, 4096);
                        // Answers after the main window is up: Mono can lose the window's timer
                        // when another thread opens a box while the window is being created.
                        Thread.Sleep(1000);
                        requests++;
                        // A minimal HTTP/1.0 response whose body is the version text in served,
                        // with its Content-Length.
                        byte[] reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + served.Length + "\r\n\r\n" + served);
                        stream.Write(reply, 0, reply.Length);
                    }
            }) { IsBackground = true }.Start();
            // Three passes: a newer version, the program's own version with any "+build" suffix
            // removed (e.g. "1.2.0+abc" gives "1.2.0"), and null for checks turned off while 9.9.9
            // is still served.
            foreach (string version in new[] { "9.9.9", Application.ProductVersion.Split('+')[0], null })
            {
                served = version ?? "9.9.9";
                AppManager.ChangeUpdatesCheckState(version == null);
                int before = requests;
                List<string> messages = new List<string>();
                DateTime until = DateTime.Now.AddSeconds(3);
                // Windows other than message boxes are left alone for 3 seconds so the check can
                // finish, then one is closed to end Main. Message boxes are recorded whenever they
                // appear.
                OnNewThread(() => { using (Answer(f => { if (DateTime.Now < until) return false; f.Close(); return true; }, messages)) main.Invoke(null, null); });
                // One request per start with checks on and none with them off. Only the newer
                // version produces a message box.
                Assert.Equal(version == null ? 0 : 1, requests - before);
                Assert.Equal(version == "9.9.9" ? 1 : 0, messages.Count);
            }
        }

        [Fact]
        public void ParseKeyRules()
        {
            string root = "", sub = "";
            // "hkcu" is expanded to the long hive name, and the doubled and trailing backslashes
            // are dropped: Software\\X\ becomes Software\X.
            RegistryTools.ParseKey("hkcu\\Software\\\\X\\", ref root, ref sub);
            Assert.Equal("HKEY_CURRENT_USER", root);
            Assert.Equal("Software\\X", sub);
            // The Computer\ prefix is removed, and a bare hive gives an empty subkey.
            RegistryTools.ParseKey("Computer\\HKEY_LOCAL_MACHINE", ref root, ref sub);
            Assert.Equal("HKEY_LOCAL_MACHINE", root);
            Assert.Equal("", sub);
            // root and sub are ref parameters reused across calls. Only root is checked here: HKU
            // becomes HKEY_USERS, and a path with no hive gives an empty root.
            RegistryTools.ParseKey("HKU\\S-1", ref root, ref sub);
            Assert.Equal("HKEY_USERS", root);
            RegistryTools.ParseKey("Software\\X", ref root, ref sub);
            Assert.Equal("", root);
        }
    }
}
