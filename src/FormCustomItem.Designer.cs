namespace ContextMenuTuner
{
    partial class FormCustomItem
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

        private void InitializeComponent()
        {
            this.grpPath = new WinaeroControls.GroupBoxEx();
            this.btnBrowse = new WinaeroControls.ButtonEx();
            this.txtExecutable = new System.Windows.Forms.TextBox();
            this.grpArguments = new WinaeroControls.GroupBoxEx();
            this.lblPercentOne = new WinaeroControls.LabelEx();
            this.txtArguments = new System.Windows.Forms.TextBox();
            this.grpIcon = new WinaeroControls.GroupBoxEx();
            this.btnClearIcon = new WinaeroControls.ButtonEx();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.btnSelectIcon = new WinaeroControls.ButtonEx();
            this.btnSave = new WinaeroControls.ButtonEx();
            this.btnCancel = new WinaeroControls.ButtonEx();
            this.grpItemOptions = new WinaeroControls.GroupBoxEx();
            this.chkSeparatorAfter = new WinaeroControls.CheckBoxEx();
            this.chkSeparatorBefore = new WinaeroControls.CheckBoxEx();
            this.cmbPosition = new WinaeroControls.ComboBoxEx();
            this.lblPosition = new WinaeroControls.LabelEx();
            this.chkExtended = new WinaeroControls.CheckBoxEx();
            this.chkNeverDefault = new WinaeroControls.CheckBoxEx();
            this.grpTitle = new WinaeroControls.GroupBoxEx();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.grpPath.SuspendLayout();
            this.grpArguments.SuspendLayout();
            this.grpIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.grpItemOptions.SuspendLayout();
            this.grpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPath
            // 
            this.grpPath.Controls.Add(this.btnBrowse);
            this.grpPath.Controls.Add(this.txtExecutable);
            this.grpPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPath.Location = new System.Drawing.Point(5, 60);
            this.grpPath.Name = "grpPath";
            this.grpPath.Size = new System.Drawing.Size(414, 61);
            this.grpPath.TabIndex = 1;
            this.grpPath.TabStop = false;
            this.grpPath.Text = "Executabe File Path";
            this.grpPath.Translated = false;
            this.grpPath.TranslatorID = "grpPath";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(338, 19);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(70, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.Translated = false;
            this.btnBrowse.TranslatorID = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtExecutable
            // 
            this.txtExecutable.Location = new System.Drawing.Point(7, 21);
            this.txtExecutable.Name = "txtExecutable";
            this.txtExecutable.Size = new System.Drawing.Size(326, 20);
            this.txtExecutable.TabIndex = 0;
            this.txtExecutable.TextChanged += new System.EventHandler(this.txtExecutable_TextChanged);
            // 
            // grpArguments
            // 
            this.grpArguments.Controls.Add(this.lblPercentOne);
            this.grpArguments.Controls.Add(this.txtArguments);
            this.grpArguments.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpArguments.Location = new System.Drawing.Point(5, 121);
            this.grpArguments.Name = "grpArguments";
            this.grpArguments.Size = new System.Drawing.Size(414, 68);
            this.grpArguments.TabIndex = 2;
            this.grpArguments.TabStop = false;
            this.grpArguments.Text = "Command Line Arguments";
            this.grpArguments.Translated = false;
            this.grpArguments.TranslatorID = "grpArguments";
            // 
            // lblPercentOne
            // 
            this.lblPercentOne.AutoSize = true;
            this.lblPercentOne.Location = new System.Drawing.Point(7, 48);
            this.lblPercentOne.Name = "lblPercentOne";
            this.lblPercentOne.Size = new System.Drawing.Size(178, 13);
            this.lblPercentOne.TabIndex = 1;
            this.lblPercentOne.Text = "Note: %1 indicates current file/folder";
            this.lblPercentOne.Translated = false;
            this.lblPercentOne.TranslatorID = "lblPercentOne";
            // 
            // txtArguments
            // 
            this.txtArguments.Location = new System.Drawing.Point(7, 21);
            this.txtArguments.Name = "txtArguments";
            this.txtArguments.Size = new System.Drawing.Size(401, 20);
            this.txtArguments.TabIndex = 0;
            this.txtArguments.Text = "%1";
            // 
            // grpIcon
            // 
            this.grpIcon.Controls.Add(this.btnClearIcon);
            this.grpIcon.Controls.Add(this.pbIcon);
            this.grpIcon.Controls.Add(this.btnSelectIcon);
            this.grpIcon.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpIcon.Location = new System.Drawing.Point(5, 189);
            this.grpIcon.Name = "grpIcon";
            this.grpIcon.Size = new System.Drawing.Size(414, 61);
            this.grpIcon.TabIndex = 3;
            this.grpIcon.TabStop = false;
            this.grpIcon.Text = "Icon";
            this.grpIcon.Translated = false;
            this.grpIcon.TranslatorID = "grpIcon";
            // 
            // btnClearIcon
            // 
            this.btnClearIcon.Location = new System.Drawing.Point(158, 24);
            this.btnClearIcon.Name = "btnClearIcon";
            this.btnClearIcon.Size = new System.Drawing.Size(103, 23);
            this.btnClearIcon.TabIndex = 1;
            this.btnClearIcon.Text = "Cl&ear Icon";
            this.btnClearIcon.Translated = false;
            this.btnClearIcon.TranslatorID = "btnClearIcon";
            this.btnClearIcon.UseVisualStyleBackColor = true;
            this.btnClearIcon.Click += new System.EventHandler(this.btnClearIcon_Click);
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(10, 20);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(32, 32);
            this.pbIcon.TabIndex = 2;
            this.pbIcon.TabStop = false;
            // 
            // btnSelectIcon
            // 
            this.btnSelectIcon.Location = new System.Drawing.Point(49, 24);
            this.btnSelectIcon.Name = "btnSelectIcon";
            this.btnSelectIcon.Size = new System.Drawing.Size(103, 23);
            this.btnSelectIcon.TabIndex = 0;
            this.btnSelectIcon.Text = "&Select Icon...";
            this.btnSelectIcon.Translated = false;
            this.btnSelectIcon.TranslatorID = "btnSelectIcon";
            this.btnSelectIcon.UseVisualStyleBackColor = true;
            this.btnSelectIcon.Click += new System.EventHandler(this.btnSelectIcon_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.Location = new System.Drawing.Point(200, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(111, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "&Create";
            this.btnSave.Translated = false;
            this.btnSave.TranslatorID = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(317, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "C&ancel";
            this.btnCancel.Translated = false;
            this.btnCancel.TranslatorID = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpItemOptions
            // 
            this.grpItemOptions.Controls.Add(this.chkSeparatorAfter);
            this.grpItemOptions.Controls.Add(this.chkSeparatorBefore);
            this.grpItemOptions.Controls.Add(this.cmbPosition);
            this.grpItemOptions.Controls.Add(this.lblPosition);
            this.grpItemOptions.Controls.Add(this.chkExtended);
            this.grpItemOptions.Controls.Add(this.chkNeverDefault);
            this.grpItemOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpItemOptions.Location = new System.Drawing.Point(5, 250);
            this.grpItemOptions.Name = "grpItemOptions";
            this.grpItemOptions.Size = new System.Drawing.Size(414, 154);
            this.grpItemOptions.TabIndex = 4;
            this.grpItemOptions.TabStop = false;
            this.grpItemOptions.Text = "Menu Item Options";
            this.grpItemOptions.Translated = false;
            this.grpItemOptions.TranslatorID = "grpItemOptions";
            // 
            // chkSeparatorAfter
            // 
            this.chkSeparatorAfter.AutoSize = true;
            this.chkSeparatorAfter.Location = new System.Drawing.Point(7, 89);
            this.chkSeparatorAfter.Name = "chkSeparatorAfter";
            this.chkSeparatorAfter.Size = new System.Drawing.Size(119, 17);
            this.chkSeparatorAfter.TabIndex = 7;
            this.chkSeparatorAfter.Text = "Add Separator After";
            this.chkSeparatorAfter.Translated = false;
            this.chkSeparatorAfter.TranslatorID = "chkSeparatorAfter";
            this.chkSeparatorAfter.UseVisualStyleBackColor = true;
            // 
            // chkSeparatorBefore
            // 
            this.chkSeparatorBefore.AutoSize = true;
            this.chkSeparatorBefore.Location = new System.Drawing.Point(7, 66);
            this.chkSeparatorBefore.Name = "chkSeparatorBefore";
            this.chkSeparatorBefore.Size = new System.Drawing.Size(128, 17);
            this.chkSeparatorBefore.TabIndex = 6;
            this.chkSeparatorBefore.Text = "Add Separator Before";
            this.chkSeparatorBefore.Translated = false;
            this.chkSeparatorBefore.TranslatorID = "chkSeparatorBefore";
            this.chkSeparatorBefore.UseVisualStyleBackColor = true;
            // 
            // cmbPosition
            // 
            this.cmbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPosition.FormattingEnabled = true;
            this.cmbPosition.Items.AddRange(new object[] {
            "Not specified",
            "Top",
            "Bottom"});
            this.cmbPosition.Location = new System.Drawing.Point(7, 127);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new System.Drawing.Size(142, 21);
            this.cmbPosition.TabIndex = 3;
            this.cmbPosition.Translated = false;
            this.cmbPosition.TranslatorID = "cmbPosition";
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(7, 111);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(47, 13);
            this.lblPosition.TabIndex = 2;
            this.lblPosition.Text = "Position:";
            this.lblPosition.Translated = false;
            this.lblPosition.TranslatorID = "lblPosition";
            // 
            // chkExtended
            // 
            this.chkExtended.AutoSize = true;
            this.chkExtended.Location = new System.Drawing.Point(6, 43);
            this.chkExtended.Name = "chkExtended";
            this.chkExtended.Size = new System.Drawing.Size(208, 17);
            this.chkExtended.TabIndex = 1;
            this.chkExtended.Text = "Show this item only if SHIFT is pressed";
            this.chkExtended.Translated = false;
            this.chkExtended.TranslatorID = "chkExtended";
            this.chkExtended.UseVisualStyleBackColor = true;
            // 
            // chkNeverDefault
            // 
            this.chkNeverDefault.AutoSize = true;
            this.chkNeverDefault.Location = new System.Drawing.Point(6, 20);
            this.chkNeverDefault.Name = "chkNeverDefault";
            this.chkNeverDefault.Size = new System.Drawing.Size(181, 17);
            this.chkNeverDefault.TabIndex = 0;
            this.chkNeverDefault.Text = "Don't allow this item to be default";
            this.chkNeverDefault.Translated = false;
            this.chkNeverDefault.TranslatorID = "chkNeverDefault";
            this.chkNeverDefault.UseVisualStyleBackColor = true;
            // 
            // grpTitle
            // 
            this.grpTitle.Controls.Add(this.txtTitle);
            this.grpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTitle.Location = new System.Drawing.Point(5, 5);
            this.grpTitle.Name = "grpTitle";
            this.grpTitle.Size = new System.Drawing.Size(414, 55);
            this.grpTitle.TabIndex = 0;
            this.grpTitle.TabStop = false;
            this.grpTitle.Text = "Menu Item Title";
            this.grpTitle.Translated = false;
            this.grpTitle.TranslatorID = "grpTitle";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(7, 21);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(401, 20);
            this.txtTitle.TabIndex = 0;
            // 
            // FormCustomItem
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 436);
            this.Controls.Add(this.grpItemOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpIcon);
            this.Controls.Add(this.grpArguments);
            this.Controls.Add(this.grpPath);
            this.Controls.Add(this.grpTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCustomItem";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Custom Item";
            this.TranslatorID = "FormCustomItem";
            this.grpPath.ResumeLayout(false);
            this.grpPath.PerformLayout();
            this.grpArguments.ResumeLayout(false);
            this.grpArguments.PerformLayout();
            this.grpIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.grpItemOptions.ResumeLayout(false);
            this.grpItemOptions.PerformLayout();
            this.grpTitle.ResumeLayout(false);
            this.grpTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        private WinaeroControls.GroupBoxEx grpPath;
        private WinaeroControls.ButtonEx btnBrowse;
        private System.Windows.Forms.TextBox txtExecutable;
        private WinaeroControls.GroupBoxEx grpArguments;
        private System.Windows.Forms.TextBox txtArguments;
        private WinaeroControls.LabelEx lblPercentOne;
        private WinaeroControls.GroupBoxEx grpIcon;
        private System.Windows.Forms.PictureBox pbIcon;
        private WinaeroControls.ButtonEx btnSelectIcon;
        private WinaeroControls.ButtonEx btnSave;
        private WinaeroControls.ButtonEx btnCancel;
        private WinaeroControls.GroupBoxEx grpItemOptions;
        private WinaeroControls.ComboBoxEx cmbPosition;
        private WinaeroControls.LabelEx lblPosition;
        private WinaeroControls.CheckBoxEx chkExtended;
        private WinaeroControls.CheckBoxEx chkNeverDefault;
        private WinaeroControls.ButtonEx btnClearIcon;
        private WinaeroControls.GroupBoxEx grpTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private WinaeroControls.CheckBoxEx chkSeparatorAfter;
        private WinaeroControls.CheckBoxEx chkSeparatorBefore;
    }
}
