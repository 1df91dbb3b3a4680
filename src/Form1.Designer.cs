using WinaeroControls;

namespace RegOwnershipEx {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtSelectedRegPath = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAppSettings = new WinaeroControls.ButtonEx();
            this.lblSelectRegistry = new WinaeroControls.LabelEx();
            this.btnFavorites = new WinaeroControls.ButtonEx();
            this.btnBrowseForKey = new WinaeroControls.ButtonEx();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnTakeOwnership = new WinaeroControls.ButtonEx();
            this.btnOpenInRegistry = new WinaeroControls.ButtonEx();
            this.btnRestoreDefaults = new WinaeroControls.ButtonEx();
            this.grpInfo = new WinaeroControls.GroupBoxEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFullAccess = new WinaeroControls.LabelEx();
            this.lblCurrentOwner = new WinaeroControls.LabelEx();
            this.lblCurrentOwnerName = new WinaeroControls.LabelEx();
            this.lblFullAccessYesNo = new WinaeroControls.LabelEx();
            this.lockImage = new System.Windows.Forms.PictureBox();
            this.winaeroStatusBar1 = new WinaeroControls.WinaeroStatusBar();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockImage)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSelectedRegPath
            // 
            this.txtSelectedRegPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSelectedRegPath.Location = new System.Drawing.Point(13, 35);
            this.txtSelectedRegPath.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtSelectedRegPath.Name = "txtSelectedRegPath";
            this.txtSelectedRegPath.Size = new System.Drawing.Size(335, 20);
            this.txtSelectedRegPath.TabIndex = 1;
            this.txtSelectedRegPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSelectedRegPath_KeyPress);
            this.txtSelectedRegPath.Validating += new System.ComponentModel.CancelEventHandler(this.txtSelectedRegPath_Validating);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.Controls.Add(this.btnAppSettings, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblSelectRegistry, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtSelectedRegPath, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnFavorites, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnBrowseForKey, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(504, 61);
            this.tableLayoutPanel2.TabIndex = 9;
            // 
            // btnAppSettings
            // 
            this.btnAppSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAppSettings.Location = new System.Drawing.Point(465, 32);
            this.btnAppSettings.Name = "btnAppSettings";
            this.btnAppSettings.Size = new System.Drawing.Size(26, 26);
            this.btnAppSettings.TabIndex = 8;
            this.btnAppSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAppSettings.TranslatorID = "btnAppSettings";
            this.btnAppSettings.Translated = true;
            this.btnAppSettings.UseVisualStyleBackColor = true;
            this.btnAppSettings.Click += new System.EventHandler(this.btnAppSettings_Click);
            // 
            // lblSelectRegistry
            // 
            this.lblSelectRegistry.AutoSize = true;
            this.lblSelectRegistry.Location = new System.Drawing.Point(13, 10);
            this.lblSelectRegistry.Name = "lblSelectRegistry";
            this.lblSelectRegistry.Size = new System.Drawing.Size(111, 13);
            this.lblSelectRegistry.TabIndex = 0;
            this.lblSelectRegistry.Text = "Select the registry key";
            this.lblSelectRegistry.Translated = false;
            this.lblSelectRegistry.TranslatorID = "lblSelectRegistry";
            // 
            // btnFavorites
            // 
            this.btnFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFavorites.Location = new System.Drawing.Point(433, 32);
            this.btnFavorites.Name = "btnFavorites";
            this.btnFavorites.Size = new System.Drawing.Size(26, 26);
            this.btnFavorites.TabIndex = 7;
            this.btnFavorites.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFavorites.TranslatorID = "btnFavorites";
            this.btnFavorites.Translated = true;
            this.btnFavorites.UseVisualStyleBackColor = true;
            this.btnFavorites.Click += new System.EventHandler(this.btnFavorites_Click);
            // 
            // btnBrowseForKey
            // 
            this.btnBrowseForKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowseForKey.Location = new System.Drawing.Point(354, 32);
            this.btnBrowseForKey.Name = "btnBrowseForKey";
            this.btnBrowseForKey.Size = new System.Drawing.Size(73, 26);
            this.btnBrowseForKey.TabIndex = 2;
            this.btnBrowseForKey.Text = "Browse...";
            this.btnBrowseForKey.TranslatorID = "btnBrowseForKey";
            this.btnBrowseForKey.Translated = false;
            this.btnBrowseForKey.UseVisualStyleBackColor = true;
            this.btnBrowseForKey.Click += new System.EventHandler(this.btnBrowseForKey_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel3.Controls.Add(this.btnTakeOwnership, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnOpenInRegistry, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnRestoreDefaults, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 142);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(504, 32);
            this.tableLayoutPanel3.TabIndex = 10;
            // 
            // btnTakeOwnership
            // 
            this.btnTakeOwnership.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTakeOwnership.Location = new System.Drawing.Point(10, 3);
            this.btnTakeOwnership.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnTakeOwnership.Name = "btnTakeOwnership";
            this.btnTakeOwnership.Size = new System.Drawing.Size(130, 26);
            this.btnTakeOwnership.TabIndex = 5;
            this.btnTakeOwnership.Text = "Take Ownership";
            this.btnTakeOwnership.TranslatorID = "btnTakeOwnership";
            this.btnTakeOwnership.Translated = false;
            this.btnTakeOwnership.UseVisualStyleBackColor = true;
            this.btnTakeOwnership.Click += new System.EventHandler(this.btnTakeOwnership_Click);
            // 
            // btnOpenInRegistry
            // 
            this.btnOpenInRegistry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenInRegistry.Location = new System.Drawing.Point(160, 3);
            this.btnOpenInRegistry.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnOpenInRegistry.Name = "btnOpenInRegistry";
            this.btnOpenInRegistry.Size = new System.Drawing.Size(135, 26);
            this.btnOpenInRegistry.TabIndex = 4;
            this.btnOpenInRegistry.Text = "Open in Registry Editor";
            this.btnOpenInRegistry.TranslatorID = "btnOpenInRegistry";
            this.btnOpenInRegistry.Translated = false;
            this.btnOpenInRegistry.UseVisualStyleBackColor = true;
            this.btnOpenInRegistry.Click += new System.EventHandler(this.btnOpenInRegistry_Click);
            // 
            // btnRestoreDefaults
            // 
            this.btnRestoreDefaults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRestoreDefaults.Location = new System.Drawing.Point(364, 3);
            this.btnRestoreDefaults.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnRestoreDefaults.Name = "btnRestoreDefaults";
            this.btnRestoreDefaults.Size = new System.Drawing.Size(130, 26);
            this.btnRestoreDefaults.TabIndex = 6;
            this.btnRestoreDefaults.Text = "Restore Ownership...";
            this.btnRestoreDefaults.TranslatorID = "btnRestoreDefaults";
            this.btnRestoreDefaults.Translated = false;
            this.btnRestoreDefaults.UseVisualStyleBackColor = true;
            this.btnRestoreDefaults.Click += new System.EventHandler(this.btnRestoreDefaults_Click);
            // 
            // grpInfo
            // 
            this.grpInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpInfo.Controls.Add(this.tableLayoutPanel1);
            this.grpInfo.Location = new System.Drawing.Point(16, 62);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(475, 78);
            this.grpInfo.TabIndex = 3;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Key\'s ownership and access";
            this.grpInfo.TranslatorID = "grpOwnershipInfo";
            this.grpInfo.Translated = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblFullAccess, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCurrentOwner, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCurrentOwnerName, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFullAccessYesNo, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lockImage, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(469, 59);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblFullAccess
            // 
            this.lblFullAccess.AutoSize = true;
            this.lblFullAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFullAccess.Location = new System.Drawing.Point(73, 29);
            this.lblFullAccess.Name = "lblFullAccess";
            this.lblFullAccess.Size = new System.Drawing.Size(94, 30);
            this.lblFullAccess.TabIndex = 1;
            this.lblFullAccess.Text = "Full Access:";
            this.lblFullAccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFullAccess.TranslatorID = "lblFullAccess";
            this.lblFullAccess.Translated = false;
            // 
            // lblCurrentOwner
            // 
            this.lblCurrentOwner.AutoSize = true;
            this.lblCurrentOwner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrentOwner.Location = new System.Drawing.Point(73, 0);
            this.lblCurrentOwner.Name = "lblCurrentOwner";
            this.lblCurrentOwner.Size = new System.Drawing.Size(94, 29);
            this.lblCurrentOwner.TabIndex = 0;
            this.lblCurrentOwner.Text = "Current owner:";
            this.lblCurrentOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentOwner.TranslatorID = "lblCurrentOwner";
            this.lblCurrentOwner.Translated = false;
            // 
            // lblCurrentOwnerName
            // 
            this.lblCurrentOwnerName.AutoSize = true;
            this.lblCurrentOwnerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrentOwnerName.Location = new System.Drawing.Point(173, 0);
            this.lblCurrentOwnerName.Name = "lblCurrentOwnerName";
            this.lblCurrentOwnerName.Size = new System.Drawing.Size(293, 29);
            this.lblCurrentOwnerName.TabIndex = 2;
            this.lblCurrentOwnerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentOwnerName.TranslatorID = null;
            this.lblCurrentOwnerName.Translated = true;
            // 
            // lblFullAccessYesNo
            // 
            this.lblFullAccessYesNo.AutoSize = true;
            this.lblFullAccessYesNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFullAccessYesNo.Location = new System.Drawing.Point(173, 29);
            this.lblFullAccessYesNo.Name = "lblFullAccessYesNo";
            this.lblFullAccessYesNo.Size = new System.Drawing.Size(293, 30);
            this.lblFullAccessYesNo.TabIndex = 3;
            this.lblFullAccessYesNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFullAccessYesNo.TranslatorID = null;
            this.lblFullAccessYesNo.Translated = true;
            // 
            // lockImage
            // 
            this.lockImage.BackgroundImage = global::RegOwnershipEx.Properties.Resources.image_lock_unknown;
            this.lockImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lockImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lockImage.Location = new System.Drawing.Point(3, 3);
            this.lockImage.Name = "lockImage";
            this.tableLayoutPanel1.SetRowSpan(this.lockImage, 2);
            this.lockImage.Size = new System.Drawing.Size(64, 53);
            this.lockImage.TabIndex = 4;
            this.lockImage.TabStop = false;
            // 
            // winaeroStatusBar1
            // 
            this.winaeroStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winaeroStatusBar1.Location = new System.Drawing.Point(0, 174);
            this.winaeroStatusBar1.Name = "winaeroStatusBar1";
            this.winaeroStatusBar1.Size = new System.Drawing.Size(504, 22);
            this.winaeroStatusBar1.SizingGrip = true;
            this.winaeroStatusBar1.TabIndex = 11;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 196);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.winaeroStatusBar1);
            this.MinimumSize = new System.Drawing.Size(518, 231);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            this.Translated = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.grpInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private LabelEx lblSelectRegistry;
        private System.Windows.Forms.TextBox txtSelectedRegPath;
        private ButtonEx btnBrowseForKey;
        private GroupBoxEx grpInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private LabelEx lblFullAccess;
        private LabelEx lblCurrentOwner;
        private ButtonEx btnOpenInRegistry;
        private ButtonEx btnTakeOwnership;
        private ButtonEx btnRestoreDefaults;
        private ButtonEx btnFavorites;
        private LabelEx lblCurrentOwnerName;
        private LabelEx lblFullAccessYesNo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private WinaeroStatusBar winaeroStatusBar1;
        private System.Windows.Forms.PictureBox lockImage;
        private ButtonEx btnAppSettings;
    }
}
