/*
 * Loads the update-check flag and the language list into the controls when the form opens, and
 * writes both back through Translator and AppManager when it closes, so the values are saved
 * however the dialog is dismissed.
 */
using System;
using WinaeroControls;
using WinaeroControls.Classes;

namespace RegOwnershipEx
{
    public partial class FormSettings : FormEx
    {
        public FormSettings()
        {
            InitializeComponent();
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            chkCheckForUpdates.Checked = AppManager.isUpdatesCheckEnabled();

            lngComboBox.Items.Clear();

            string lang = Translator.GetLanguageFromSettings();

            int i = 0, index = 0;
            string[] langs = Translator.PopulateLanguages();
            foreach (string lng in langs)
            {
                lngComboBox.Items.Add(lng);                
                // index stays 0 when the saved language is not in the list, so the first entry is
                // then selected.
                if (lang == lng) index = i;
                i++;
            }

            lngComboBox.SelectedIndex = index;
        }

        private void FormSettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Translator.SetLanguageToSettings(lngComboBox.Text);
            AppManager.ChangeUpdatesCheckState(!chkCheckForUpdates.Checked);
        }
    }
}
