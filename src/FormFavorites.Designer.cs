using WinaeroControls;

namespace RegOwnershipEx
{
    partial class FormFavorites
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lvFavorites = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colPath = new System.Windows.Forms.ColumnHeader();
            this.btnFavoritesOK = new WinaeroControls.ButtonEx();
            this.btnFavoritesCancel = new WinaeroControls.ButtonEx();
            this.SuspendLayout();
            // 
            // lvFavorites
            // 
            this.lvFavorites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colName, this.colPath });
            this.lvFavorites.FullRowSelect = true;
            this.lvFavorites.HideSelection = false;
            this.lvFavorites.Location = new System.Drawing.Point(12, 12);
            this.lvFavorites.MultiSelect = false;
            this.lvFavorites.Name = "lvFavorites";
            this.lvFavorites.Size = new System.Drawing.Size(420, 180);
            this.lvFavorites.TabIndex = 0;
            this.lvFavorites.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 140;
            // 
            // colPath
            // 
            this.colPath.Text = "Key";
            this.colPath.Width = 270;
            // 
            // btnFavoritesOK
            // 
            this.btnFavoritesOK.Location = new System.Drawing.Point(226, 202);
            this.btnFavoritesOK.Name = "btnFavoritesOK";
            this.btnFavoritesOK.Size = new System.Drawing.Size(100, 26);
            this.btnFavoritesOK.TabIndex = 1;
            this.btnFavoritesOK.Text = "OK";
            this.btnFavoritesOK.Translated = false;
            this.btnFavoritesOK.TranslatorID = "btnFavoritesOK";
            this.btnFavoritesOK.Click += new System.EventHandler(this.btnFavoritesOK_Click);
            // 
            // btnFavoritesCancel
            // 
            this.btnFavoritesCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFavoritesCancel.Location = new System.Drawing.Point(332, 202);
            this.btnFavoritesCancel.Name = "btnFavoritesCancel";
            this.btnFavoritesCancel.Size = new System.Drawing.Size(100, 26);
            this.btnFavoritesCancel.TabIndex = 2;
            this.btnFavoritesCancel.Text = "Cancel";
            this.btnFavoritesCancel.Translated = false;
            this.btnFavoritesCancel.TranslatorID = "btnFavoritesCancel";
            // 
            // FormFavorites
            // 
            this.AcceptButton = this.btnFavoritesOK;
            this.CancelButton = this.btnFavoritesCancel;
            this.ClientSize = new System.Drawing.Size(444, 240);
            this.Controls.Add(this.lvFavorites);
            this.Controls.Add(this.btnFavoritesOK);
            this.Controls.Add(this.btnFavoritesCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFavorites";
            this.ShowInTaskbar = false;
            this.Text = "Favorites";
            this.Translated = false;
            this.TranslatorID = "FormFavorites";
            this.Load += new System.EventHandler(this.FormFavorites_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvFavorites;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colPath;
        private ButtonEx btnFavoritesOK;
        private ButtonEx btnFavoritesCancel;
    }
}
