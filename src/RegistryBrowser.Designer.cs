namespace RegOwnershipEx
{
    partial class RegistryBrowser
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewEx1 = new WinaeroControls.TreeViewEx();
            this.btnCancelKeySelection = new WinaeroControls.ButtonEx();
            this.btnSelectKey = new WinaeroControls.ButtonEx();
            this.lblFullPath = new WinaeroControls.LabelEx();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.treeViewEx1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancelKeySelection, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSelectKey, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblFullPath, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 93.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.666667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(348, 299);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // treeViewEx1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.treeViewEx1, 5);
            this.treeViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewEx1.Location = new System.Drawing.Point(3, 3);
            this.treeViewEx1.Name = "treeViewEx1";
            this.treeViewEx1.Size = new System.Drawing.Size(342, 246);
            this.treeViewEx1.TabIndex = 0;
            this.treeViewEx1.Translated = false;
            this.treeViewEx1.TranslatorID = null;
            this.treeViewEx1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewEx1_AfterSelect);
            this.treeViewEx1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewEx1_AfterSelect);
            // 
            // btnCancelKeySelection
            // 
            this.btnCancelKeySelection.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelKeySelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancelKeySelection.Location = new System.Drawing.Point(184, 273);
            this.btnCancelKeySelection.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.btnCancelKeySelection.Name = "btnCancelKeySelection";
            this.btnCancelKeySelection.Size = new System.Drawing.Size(107, 23);
            this.btnCancelKeySelection.TabIndex = 1;
            this.btnCancelKeySelection.Text = "Cancel";
            this.btnCancelKeySelection.Translated = false;
            this.btnCancelKeySelection.TranslatorID = "btnCancelKeySelection";
            this.btnCancelKeySelection.UseVisualStyleBackColor = true;
            this.btnCancelKeySelection.Click += new System.EventHandler(this.btnCancelKeySelection_Click);
            // 
            // btnSelectKey
            // 
            this.btnSelectKey.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelectKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelectKey.Location = new System.Drawing.Point(57, 273);
            this.btnSelectKey.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btnSelectKey.Name = "btnSelectKey";
            this.btnSelectKey.Size = new System.Drawing.Size(107, 23);
            this.btnSelectKey.TabIndex = 2;
            this.btnSelectKey.Text = "Select";
            this.btnSelectKey.Translated = false;
            this.btnSelectKey.TranslatorID = "btnSelectKey";
            this.btnSelectKey.UseVisualStyleBackColor = true;
            this.btnSelectKey.Click += new System.EventHandler(this.btnSelectKey_Click);
            // 
            // lblFullPath
            // 
            this.lblFullPath.AutoEllipsis = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblFullPath, 5);
            this.lblFullPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFullPath.Location = new System.Drawing.Point(3, 252);
            this.lblFullPath.Name = "lblFullPath";
            this.lblFullPath.Size = new System.Drawing.Size(342, 18);
            this.lblFullPath.TabIndex = 3;
            this.lblFullPath.Text = "labelEx1";
            this.lblFullPath.Translated = true;
            this.lblFullPath.TranslatorID = null;
            // 
            // RegistryBrowser
            // 
            this.AcceptButton = this.btnSelectKey;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelKeySelection;
            this.ClientSize = new System.Drawing.Size(348, 299);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RegistryBrowser";
            this.Text = "Select Registry Key";
            this.TranslatorID = "RegistryBrowser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegistryBrowser_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private WinaeroControls.TreeViewEx treeViewEx1;
        private WinaeroControls.ButtonEx btnCancelKeySelection;
        private WinaeroControls.ButtonEx btnSelectKey;
        private WinaeroControls.LabelEx lblFullPath;
    }
}
