using WinaeroControls;

namespace RegOwnershipEx
{
    partial class FormRestoreOwnership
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
            this.lblBackups = new WinaeroControls.LabelEx();
            this.lstBackups = new System.Windows.Forms.ListBox();
            this.btnRestore = new WinaeroControls.ButtonEx();
            this.btnCloseRestore = new WinaeroControls.ButtonEx();
            this.SuspendLayout();
            // 
            // lblBackups
            // 
            this.lblBackups.AutoSize = true;
            this.lblBackups.Location = new System.Drawing.Point(12, 9);
            this.lblBackups.Name = "lblBackups";
            this.lblBackups.Text = "Select the backup to restore";
            this.lblBackups.Translated = false;
            this.lblBackups.TranslatorID = "lblBackups";
            // 
            // lstBackups
            // 
            this.lstBackups.Location = new System.Drawing.Point(12, 28);
            this.lstBackups.Name = "lstBackups";
            this.lstBackups.Size = new System.Drawing.Size(420, 160);
            this.lstBackups.TabIndex = 0;
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(226, 198);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(100, 26);
            this.btnRestore.TabIndex = 1;
            this.btnRestore.Text = "Restore";
            this.btnRestore.Translated = false;
            this.btnRestore.TranslatorID = "btnRestore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnCloseRestore
            // 
            this.btnCloseRestore.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCloseRestore.Location = new System.Drawing.Point(332, 198);
            this.btnCloseRestore.Name = "btnCloseRestore";
            this.btnCloseRestore.Size = new System.Drawing.Size(100, 26);
            this.btnCloseRestore.TabIndex = 2;
            this.btnCloseRestore.Text = "Close";
            this.btnCloseRestore.Translated = false;
            this.btnCloseRestore.TranslatorID = "btnCloseRestore";
            // 
            // FormRestoreOwnership
            // 
            this.AcceptButton = this.btnRestore;
            this.CancelButton = this.btnCloseRestore;
            this.ClientSize = new System.Drawing.Size(444, 236);
            this.Controls.Add(this.lblBackups);
            this.Controls.Add(this.lstBackups);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnCloseRestore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRestoreOwnership";
            this.ShowInTaskbar = false;
            this.Text = "Restore Ownership";
            this.Translated = false;
            this.TranslatorID = "FormRestoreOwnership";
            this.Load += new System.EventHandler(this.FormRestoreOwnership_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LabelEx lblBackups;
        private System.Windows.Forms.ListBox lstBackups;
        private ButtonEx btnRestore;
        private ButtonEx btnCloseRestore;
    }
}
