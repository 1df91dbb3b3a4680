/*
 * Replacement of the maker's WinaeroControls AppManager: process checks, the program's settings
 * (values under HKEY_CURRENT_USER\Software\Winaero.com\<ProductName>) and the update check.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WinaeroControls.Classes
{
    public static class AppManager
    {
        public static bool is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        public static bool is64BitProcess
        {
            get { return Environment.Is64BitProcess; }
        }

        private static string SettingsKey
        {
            get { return "Software\\Winaero.com\\" + Application.ProductName; }
        }

        public static string GetSetting(string name, string defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? defaultValue : value.ToString();
            }
        }

        public static void SetSetting(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
                key.SetValue(name, value);
        }

        public static bool isUpdatesCheckEnabled()
        {
            return GetSetting("UpdatesCheckDisabled", "0") != "1";
        }

        public static void ChangeUpdatesCheckState(bool turnedOff)
        {
            SetSetting("UpdatesCheckDisabled", turnedOff ? "1" : "0");
        }

        /// <summary>
        /// When checking is enabled, reads the version text at versionUrl in the background and,
        /// only when it is newer than the program's version, asks whether to open pageUrl.
        /// </summary>
        public static void CheckForUpdates(string versionUrl, string pageUrl)
        {
            if (!isUpdatesCheckEnabled()) return;
            // Build metadata after "+" (as in "1.0.0+<commit>") takes no part in the compare.
            Version current = new Version(Application.ProductVersion.Split('+')[0]);
            string productName = Application.ProductName;
            Thread worker = new Thread(() =>
            {
                try
                {
                    Version latest;
                    using (WebClient client = new WebClient())
                        if (!Version.TryParse(client.DownloadString(versionUrl).Trim(), out latest) || latest <= current) return;
                    if (MessageBox.Show("Version " + latest + " is available. Open its page?", productName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        Process.Start(pageUrl);
                }
                catch (Exception)
                {
                    // An unreachable server or a failed browser start leaves the program as it is.
                }
            });
            worker.IsBackground = true;
            worker.Start();
        }
    }
}
