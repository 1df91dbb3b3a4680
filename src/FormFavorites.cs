/*
 * Lists the Registry Editor's favourites, the values of its Favorites key (name and key path). OK
 * on one puts its path into Form1.SelectedRegPath; OK with none chosen keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using WinaeroControls;

namespace RegOwnershipEx
{
    public partial class FormFavorites : FormEx
    {
        public FormFavorites()
        {
            InitializeComponent();
        }

        private void FormFavorites_Load(object sender, EventArgs e)
        {
            using (RegistryKey favorites = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Regedit\\Favorites"))
            {
                if (favorites == null) return;
                foreach (string name in favorites.GetValueNames())
                    lvFavorites.Items.Add(new ListViewItem(new[] { name, favorites.GetValue(name, "").ToString() }));
            }
        }

        private void btnFavoritesOK_Click(object sender, EventArgs e)
        {
            if (lvFavorites.SelectedItems.Count == 0) return;
            Form1.SelectedRegPath = lvFavorites.SelectedItems[0].SubItems[1].Text;
            DialogResult = DialogResult.OK;
        }
    }
}
