/*
 * Starts the application: it refuses a 32-bit process on a 64-bit system and asks for the freeware
 * license until it is accepted. With a /j or -j argument it looks for a registry path in the
 * clipboard text, opens it in the registry editor and exits. Otherwise it loads the saved
 * language, checks for updates and runs the main form.
 */
using System;
using System.Windows.Forms;

using WinaeroControls.Classes;

namespace RegOwnershipEx
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (AppManager.is64BitOperatingSystem && !AppManager.is64BitProcess)
            {
                MessageBox.Show("Please use application from x64 folder", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!Euals.isFreewareEULAAccepted())
            {
                if (!Euals.ShowFreewareEULA())
                {
                    Application.Exit();
                    return;
                }
                else
                    Euals.AcceptFreewareEULA();
            }
            
            // Processing args
            string[] args = Environment.GetCommandLineArgs();

            // GetCommandLineArgs puts the program path at index 0, so the first user argument is
            // at index 1.
            if (args.Length > 1)
            {
                // Lowering the case lets "/J" and "-J" match too.
                string arg = args[1].ToLower();
                if (arg == "/j" || arg == "-j")
                {
                    // here we parse clipboard - and try to find reg key
                    string path = Form1.ParseClipboardText();

                    // An empty result falls through to the normal start instead of exiting.
                    if (path.Length > 0) // if key was found
                    {
                        Form1.OpenInRegistryEditor(path); // open it
                        Application.Exit(); // and close
                        return;
                    }
                }
            }


            // Init Translator from App settings
            Translator.Language = Translator.GetLanguageFromSettings();

            // Check for updates
            AppManager.CheckForUpdates("http://updates.example/updates/roex.txt", "http://updates.example/comment.php?comment.news.210");

            // Switch to main application
            Application.Run(new Form1());
        }
    }
}
