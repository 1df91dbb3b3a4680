/*
 * Replacement of the maker's WinaeroControls licence dialog: the freeware licence is asked for
 * until it is accepted, and the acceptance is stored in the program's settings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinaeroControls.Classes
{
    public static class Euals
    {
        private const string FreewareLicense =
            "This program is freeware. You may use it and pass it on free of charge, unchanged and with this notice. " +
            "It is provided as is, without warranty of any kind; you use it at your own risk. " +
            "Changing ownership or permissions of registry keys can make parts of the system stop working.";

        public static bool isFreewareEULAAccepted()
        {
            return AppManager.GetSetting("FreewareEULAAccepted", "0") == "1";
        }

        /// <summary>Shows the licence; true only when the user presses Accept.</summary>
        public static bool ShowFreewareEULA()
        {
            using (Form dialog = new Form())
            {
                dialog.Text = Application.ProductName + " - License agreement";
                dialog.ClientSize = new Size(420, 200);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                TextBox text = new TextBox { Multiline = true, ReadOnly = true, Text = FreewareLicense, Bounds = new Rectangle(10, 10, 400, 140) };
                Button accept = new Button { Text = "Accept", DialogResult = DialogResult.OK, Bounds = new Rectangle(220, 160, 90, 28) };
                Button decline = new Button { Text = "Decline", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(320, 160, 90, 28) };
                dialog.Controls.AddRange(new Control[] { text, accept, decline });
                dialog.AcceptButton = accept;
                dialog.CancelButton = decline;
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        public static void AcceptFreewareEULA()
        {
            AppManager.SetSetting("FreewareEULAAccepted", "1");
        }
    }
}
