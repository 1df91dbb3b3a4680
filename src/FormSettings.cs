/*
 * A settings dialog that fills its controls from stored settings on Load and writes them back on
 * FormClosing, so closing it by any route, including Escape through the cancel button, saves the
 * current choices.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

using WinaeroControls;
using WinaeroControls.Classes;

namespace RegOwnershipEx
{
	public class FormSettings : FormEx
	{
		private System.ComponentModel.IContainer components = null;
		private LabelEx lblSelectLanguage;
		private ComboBoxEx lngComboBox;
		private GroupBoxEx grpLanguageInfo;
		private CheckBoxEx chkCheckForUpdates;
		private TableLayoutPanel tableLayoutPanel1;
		private ButtonEx btnCloseSettinngs;
		private LabelEx lblTakeEffectNextTime;
		private GroupBoxEx grpEnterKeyBehavior;
		private RadioButtonEx rbToTakeOwnership;
		private RadioButtonEx rbToJump;

		public FormSettings()
		{
			InitializeComponent();
		}

		private void FormSettings_Load(object sender, EventArgs e)
		{
			chkCheckForUpdates.Checked = AppManager.isUpdatesCheckEnabled();
			lngComboBox.Items.Clear();
			string LanguageFromSettings = Translator.GetLanguageFromSettings();
			int SelectedLanguage = 0;
			string[] files = Translator.PopulateLanguages();
			// Picks the index of the entry equal to the saved language; with duplicates the last
			// match wins, and with no match the first entry stays selected.
			for (int i = 0; i < files.Length; i++)
			{
				lngComboBox.Items.Add(files[i]);
				if (LanguageFromSettings == files[i])
				{
					SelectedLanguage = i;
				}
			}
			lngComboBox.SelectedIndex = SelectedLanguage;

			// Any stored value other than "jump" selects the take-ownership button, and the two
			// buttons are always set as opposites.
			rbToJump.Checked = AppManager.GetSetting("Enter", "jump") == "jump"; 
			rbToTakeOwnership.Checked = !rbToJump.Checked;
		}

		private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stores the shown item text, which is one of the strings the list was filled from.
			Translator.SetLanguageToSettings(lngComboBox.Text);
			AppManager.ChangeUpdatesCheckState(!chkCheckForUpdates.Checked);
			AppManager.SetSetting("Enter", rbToJump.Checked ? "jump" : "ownership");
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblSelectLanguage = new WinaeroControls.LabelEx();
            this.lngComboBox = new WinaeroControls.ComboBoxEx();
            this.grpLanguageInfo = new WinaeroControls.GroupBoxEx();
            this.lblTakeEffectNextTime = new WinaeroControls.LabelEx();
            this.chkCheckForUpdates = new WinaeroControls.CheckBoxEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCloseSettinngs = new WinaeroControls.ButtonEx();
            this.grpEnterKeyBehavior = new WinaeroControls.GroupBoxEx();
            this.rbToTakeOwnership = new WinaeroControls.RadioButtonEx();
            this.rbToJump = new WinaeroControls.RadioButtonEx();
            this.grpLanguageInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpEnterKeyBehavior.SuspendLayout();
            this.SuspendLayout();
            // lblSelectLanguage
            this.lblSelectLanguage.AutoSize = true;
            this.lblSelectLanguage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelectLanguage.Location = new System.Drawing.Point(10, 16);
            this.lblSelectLanguage.Name = "lblSelectLanguage";
            this.lblSelectLanguage.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lblSelectLanguage.Size = new System.Drawing.Size(93, 23);
            this.lblSelectLanguage.TabIndex = 0;
            this.lblSelectLanguage.Text = "Select a language";
            this.lblSelectLanguage.Translated = false;
            this.lblSelectLanguage.TranslatorID = "lblSelectLanguage";
            // lngComboBox
            this.lngComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.lngComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lngComboBox.FormattingEnabled = true;
            this.lngComboBox.Location = new System.Drawing.Point(10, 39);
            this.lngComboBox.Name = "lngComboBox";
            this.lngComboBox.Size = new System.Drawing.Size(237, 21);
            this.lngComboBox.TabIndex = 1;
            this.lngComboBox.Translated = false;
            this.lngComboBox.TranslatorID = null;
            // grpLanguageInfo
            this.grpLanguageInfo.Controls.Add(this.lblTakeEffectNextTime);
            this.grpLanguageInfo.Controls.Add(this.lngComboBox);
            this.grpLanguageInfo.Controls.Add(this.lblSelectLanguage);
            this.grpLanguageInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpLanguageInfo.Location = new System.Drawing.Point(10, 10);
            this.grpLanguageInfo.Name = "grpLanguageInfo";
            this.grpLanguageInfo.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.grpLanguageInfo.Size = new System.Drawing.Size(257, 97);
            this.grpLanguageInfo.TabIndex = 2;
            this.grpLanguageInfo.TabStop = false;
            this.grpLanguageInfo.Text = "Language";
            this.grpLanguageInfo.Translated = false;
            this.grpLanguageInfo.TranslatorID = "grpLanguageInfo";
            // lblTakeEffectNextTime
            this.lblTakeEffectNextTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTakeEffectNextTime.Location = new System.Drawing.Point(10, 60);
            this.lblTakeEffectNextTime.Name = "lblTakeEffectNextTime";
            this.lblTakeEffectNextTime.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblTakeEffectNextTime.Size = new System.Drawing.Size(237, 34);
            this.lblTakeEffectNextTime.TabIndex = 2;
            this.lblTakeEffectNextTime.Text = "New language will be used only after restart";
            this.lblTakeEffectNextTime.Translated = false;
            this.lblTakeEffectNextTime.TranslatorID = "lblTakeEffectNextTime";
            // chkCheckForUpdates
            this.chkCheckForUpdates.AutoSize = true;
            this.chkCheckForUpdates.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkCheckForUpdates.Location = new System.Drawing.Point(10, 177);
            this.chkCheckForUpdates.Name = "chkCheckForUpdates";
            this.chkCheckForUpdates.Padding = new System.Windows.Forms.Padding(12, 5, 0, 0);
            this.chkCheckForUpdates.Size = new System.Drawing.Size(257, 22);
            this.chkCheckForUpdates.TabIndex = 3;
            this.chkCheckForUpdates.Text = "Check for updates";
            this.chkCheckForUpdates.Translated = false;
            this.chkCheckForUpdates.TranslatorID = "chkCheckForUpdates";
            this.chkCheckForUpdates.UseVisualStyleBackColor = true;
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.Controls.Add(this.btnCloseSettinngs, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 199);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(257, 33);
            this.tableLayoutPanel1.TabIndex = 4;
            // btnCloseSettinngs
            this.btnCloseSettinngs.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCloseSettinngs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCloseSettinngs.Location = new System.Drawing.Point(150, 3);
            this.btnCloseSettinngs.Name = "btnCloseSettinngs";
            this.btnCloseSettinngs.Size = new System.Drawing.Size(104, 27);
            this.btnCloseSettinngs.TabIndex = 0;
            this.btnCloseSettinngs.Text = "Close";
            this.btnCloseSettinngs.Translated = false;
            this.btnCloseSettinngs.TranslatorID = "btnCloseSettinngs";
            this.btnCloseSettinngs.UseVisualStyleBackColor = true;
            // grpEnterKeyBehavior
            this.grpEnterKeyBehavior.Controls.Add(this.rbToTakeOwnership);
            this.grpEnterKeyBehavior.Controls.Add(this.rbToJump);
            this.grpEnterKeyBehavior.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpEnterKeyBehavior.Location = new System.Drawing.Point(10, 107);
            this.grpEnterKeyBehavior.Name = "grpEnterKeyBehavior";
            this.grpEnterKeyBehavior.Size = new System.Drawing.Size(257, 73);
            this.grpEnterKeyBehavior.TabIndex = 5;
            this.grpEnterKeyBehavior.TabStop = false;
            this.grpEnterKeyBehavior.Text = "Use the Enter key";
            this.grpEnterKeyBehavior.Translated = false;
            this.grpEnterKeyBehavior.TranslatorID = "grpEnterKeyBehavior";
            // rbToTakeOwnership
            this.rbToTakeOwnership.AutoSize = true;
            this.rbToTakeOwnership.Location = new System.Drawing.Point(13, 43);
            this.rbToTakeOwnership.Name = "rbToTakeOwnership";
            this.rbToTakeOwnership.Size = new System.Drawing.Size(109, 17);
            this.rbToTakeOwnership.TabIndex = 1;
            this.rbToTakeOwnership.TabStop = true;
            this.rbToTakeOwnership.Text = "to take ownership";
            this.rbToTakeOwnership.Translated = false;
            this.rbToTakeOwnership.TranslatorID = "rbToTakeOwnership";
            this.rbToTakeOwnership.UseVisualStyleBackColor = true;
            // rbToJump
            this.rbToJump.AutoSize = true;
            this.rbToJump.Location = new System.Drawing.Point(13, 20);
            this.rbToJump.Name = "rbToJump";
            this.rbToJump.Size = new System.Drawing.Size(145, 17);
            this.rbToJump.TabIndex = 0;
            this.rbToJump.TabStop = true;
            this.rbToJump.Text = "to jump to the registry key";
            this.rbToJump.Translated = false;
            this.rbToJump.TranslatorID = "rbToJump";
            this.rbToJump.UseVisualStyleBackColor = true;
            // FormSettings
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCloseSettinngs;
            this.ClientSize = new System.Drawing.Size(277, 235);
            this.Controls.Add(this.grpEnterKeyBehavior);
            this.Controls.Add(this.chkCheckForUpdates);
            this.Controls.Add(this.grpLanguageInfo);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(291, 206);
            this.Name = "FormSettings";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 3);
            this.Text = "Settings";
            this.TranslatorID = "FormSettings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettings_FormClosing);
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.grpLanguageInfo.ResumeLayout(false);
            this.grpLanguageInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpEnterKeyBehavior.ResumeLayout(false);
            this.grpEnterKeyBehavior.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
