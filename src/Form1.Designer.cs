namespace ContextMenuTuner
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lvAllCommands = new WinaeroControls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.trContextMenu = new WinaeroControls.TreeViewEx();
            this.ImageListTreeview = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.MainToolbar = new WinaeroControls.ToolStripEx();
            this.btnAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToSpecificFileTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.grpItemOptions = new WinaeroControls.GroupBoxEx();
            this.chkSeparatorAfter = new WinaeroControls.CheckBoxEx();
            this.chkSeparatorBefore = new WinaeroControls.CheckBoxEx();
            this.cmbPosition = new WinaeroControls.ComboBoxEx();
            this.lblPosition = new WinaeroControls.LabelEx();
            this.chkExtended = new WinaeroControls.CheckBoxEx();
            this.chkNeverDefault = new WinaeroControls.CheckBoxEx();
            this.winaeroStatusBar1 = new WinaeroControls.WinaeroStatusBar();
            this.lblAppDescription = new WinaeroControls.LabelEx();
            this.btnSettings = new WinaeroControls.ButtonEx();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.MainToolbar.SuspendLayout();
            this.grpItemOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lvAllCommands, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.trContextMenu, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.grpItemOptions, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.winaeroStatusBar1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblAppDescription, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSettings, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(621, 481);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lvAllCommands
            // 
            this.lvAllCommands.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvAllCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAllCommands.HideSelection = false;
            this.lvAllCommands.Location = new System.Drawing.Point(3, 38);
            this.lvAllCommands.Name = "lvAllCommands";
            this.tableLayoutPanel1.SetRowSpan(this.lvAllCommands, 2);
            this.lvAllCommands.ShowItemToolTips = true;
            this.lvAllCommands.Size = new System.Drawing.Size(252, 414);
            this.lvAllCommands.TabIndex = 0;
            this.lvAllCommands.Translated = false;
            this.lvAllCommands.TranslatorID = "lvAllCommands";
            this.lvAllCommands.UseCompatibleStateImageBehavior = false;
            this.lvAllCommands.View = System.Windows.Forms.View.Details;
            this.lvAllCommands.SelectedIndexChanged += new System.EventHandler(this.lvAllCommands_SelectedIndexChanged);
            this.lvAllCommands.DoubleClick += new System.EventHandler(this.lvAllCommands_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Command";
            this.columnHeader1.Width = 200;
            // 
            // trContextMenu
            // 
            this.trContextMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trContextMenu.HideSelection = false;
            this.trContextMenu.ImageIndex = 0;
            this.trContextMenu.ImageList = this.ImageListTreeview;
            this.trContextMenu.Location = new System.Drawing.Point(365, 38);
            this.trContextMenu.Name = "trContextMenu";
            this.trContextMenu.SelectedImageIndex = 0;
            this.trContextMenu.ShowLines = false;
            this.trContextMenu.Size = new System.Drawing.Size(253, 256);
            this.trContextMenu.TabIndex = 1;
            this.trContextMenu.Translated = false;
            this.trContextMenu.TranslatorID = null;
            this.trContextMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trContextMenu_AfterSelect);
            this.trContextMenu.DoubleClick += new System.EventHandler(this.trContextMenu_DoubleClick);
            // 
            // ImageListTreeview
            // 
            this.ImageListTreeview.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ImageListTreeview.ImageSize = new System.Drawing.Size(32, 32);
            this.ImageListTreeview.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.MainToolbar, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(261, 38);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(98, 256);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // MainToolbar
            // 
            this.MainToolbar.BackColor = System.Drawing.Color.Transparent;
            this.MainToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnRemove});
            this.MainToolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.MainToolbar.Location = new System.Drawing.Point(0, 95);
            this.MainToolbar.Name = "MainToolbar";
            this.MainToolbar.Size = new System.Drawing.Size(98, 66);
            this.MainToolbar.Stretch = true;
            this.MainToolbar.TabIndex = 0;
            this.MainToolbar.Text = "toolStripEx1";
            this.MainToolbar.Translated = false;
            this.MainToolbar.TranslatorID = "MainToolbar";
            // 
            // btnAdd
            // 
            this.btnAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.addToSpecificFileTypeToolStripMenuItem});
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(96, 19);
            this.btnAdd.Text = "&Add >>";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.addToolStripMenuItem.Text = "Add to selected item";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // addToSpecificFileTypeToolStripMenuItem
            // 
            this.addToSpecificFileTypeToolStripMenuItem.Name = "addToSpecificFileTypeToolStripMenuItem";
            this.addToSpecificFileTypeToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.addToSpecificFileTypeToolStripMenuItem.Text = "Add to specific file type";
            this.addToSpecificFileTypeToolStripMenuItem.Click += new System.EventHandler(this.addToSpecificFileTypeToolStripMenuItem_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(96, 19);
            this.btnRemove.Text = "<< &Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // grpItemOptions
            // 
            this.grpItemOptions.Controls.Add(this.chkSeparatorAfter);
            this.grpItemOptions.Controls.Add(this.chkSeparatorBefore);
            this.grpItemOptions.Controls.Add(this.cmbPosition);
            this.grpItemOptions.Controls.Add(this.lblPosition);
            this.grpItemOptions.Controls.Add(this.chkExtended);
            this.grpItemOptions.Controls.Add(this.chkNeverDefault);
            this.grpItemOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpItemOptions.Location = new System.Drawing.Point(365, 300);
            this.grpItemOptions.Name = "grpItemOptions";
            this.grpItemOptions.Size = new System.Drawing.Size(253, 152);
            this.grpItemOptions.TabIndex = 3;
            this.grpItemOptions.TabStop = false;
            this.grpItemOptions.Text = "Menu Item Options";
            this.grpItemOptions.Translated = false;
            this.grpItemOptions.TranslatorID = "grpItemOptions";
            // 
            // chkSeparatorAfter
            // 
            this.chkSeparatorAfter.AutoSize = true;
            this.chkSeparatorAfter.Location = new System.Drawing.Point(6, 89);
            this.chkSeparatorAfter.Name = "chkSeparatorAfter";
            this.chkSeparatorAfter.Size = new System.Drawing.Size(119, 17);
            this.chkSeparatorAfter.TabIndex = 5;
            this.chkSeparatorAfter.Text = "Add Separator After";
            this.chkSeparatorAfter.Translated = false;
            this.chkSeparatorAfter.TranslatorID = "chkSeparatorAfter";
            this.chkSeparatorAfter.UseVisualStyleBackColor = true;
            this.chkSeparatorAfter.CheckedChanged += new System.EventHandler(this.chkSeparatorAfter_CheckedChanged);
            // 
            // chkSeparatorBefore
            // 
            this.chkSeparatorBefore.AutoSize = true;
            this.chkSeparatorBefore.Location = new System.Drawing.Point(6, 66);
            this.chkSeparatorBefore.Name = "chkSeparatorBefore";
            this.chkSeparatorBefore.Size = new System.Drawing.Size(128, 17);
            this.chkSeparatorBefore.TabIndex = 4;
            this.chkSeparatorBefore.Text = "Add Separator Before";
            this.chkSeparatorBefore.Translated = false;
            this.chkSeparatorBefore.TranslatorID = "chkSeparatorBefore";
            this.chkSeparatorBefore.UseVisualStyleBackColor = true;
            this.chkSeparatorBefore.CheckedChanged += new System.EventHandler(this.chkSeparatorBefore_CheckedChanged);
            // 
            // cmbPosition
            // 
            this.cmbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPosition.FormattingEnabled = true;
            this.cmbPosition.Items.AddRange(new object[] {
            "Not specified",
            "Top",
            "Bottom"});
            this.cmbPosition.Location = new System.Drawing.Point(3, 125);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new System.Drawing.Size(142, 21);
            this.cmbPosition.TabIndex = 3;
            this.cmbPosition.Translated = false;
            this.cmbPosition.TranslatorID = "cmbPosition";
            this.cmbPosition.SelectedIndexChanged += new System.EventHandler(this.cmbPosition_SelectedIndexChanged);
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(3, 109);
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
            this.chkExtended.CheckedChanged += new System.EventHandler(this.chkExtended_CheckedChanged);
            // 
            // chkNeverDefault
            // 
            this.chkNeverDefault.AutoSize = true;
            this.chkNeverDefault.Location = new System.Drawing.Point(6, 20);
            this.chkNeverDefault.Name = "chkNeverDefault";
            this.chkNeverDefault.Size = new System.Drawing.Size(181, 17);
            this.chkNeverDefault.TabIndex = 0;
            this.chkNeverDefault.Text = "Don\'t allow this item to be default";
            this.chkNeverDefault.Translated = false;
            this.chkNeverDefault.TranslatorID = "chkNeverDefault";
            this.chkNeverDefault.UseVisualStyleBackColor = true;
            this.chkNeverDefault.CheckedChanged += new System.EventHandler(this.chkNeverDefault_CheckedChanged);
            // 
            // winaeroStatusBar1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.winaeroStatusBar1, 3);
            this.winaeroStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winaeroStatusBar1.Location = new System.Drawing.Point(3, 458);
            this.winaeroStatusBar1.Name = "winaeroStatusBar1";
            this.winaeroStatusBar1.Size = new System.Drawing.Size(615, 20);
            this.winaeroStatusBar1.SizingGrip = true;
            this.winaeroStatusBar1.TabIndex = 4;
            // 
            // lblAppDescription
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lblAppDescription, 3);
            this.lblAppDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAppDescription.Location = new System.Drawing.Point(3, 0);
            this.lblAppDescription.Name = "lblAppDescription";
            this.lblAppDescription.Size = new System.Drawing.Size(615, 35);
            this.lblAppDescription.TabIndex = 5;
            this.lblAppDescription.Text = "To add new command to the context menu, select the command in the left column, se" +
                "lect the destination in the right column and then press \"Add\".";
            this.lblAppDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAppDescription.Translated = false;
            this.lblAppDescription.TranslatorID = "lblAppDescription";
            // 
            // btnSettings
            // 
            this.btnSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSettings.Location = new System.Drawing.Point(261, 429);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(98, 23);
            this.btnSettings.TabIndex = 6;
            this.btnSettings.Text = "Settings...";
            this.btnSettings.Translated = false;
            this.btnSettings.TranslatorID = "btnSettings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 486);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form1";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.Text = "Context Menu Tuner";
            this.Translated = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.MainToolbar.ResumeLayout(false);
            this.MainToolbar.PerformLayout();
            this.grpItemOptions.ResumeLayout(false);
            this.grpItemOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private WinaeroControls.ListViewEx lvAllCommands;
        private WinaeroControls.TreeViewEx trContextMenu;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ImageList ImageListTreeview;
        private WinaeroControls.GroupBoxEx grpItemOptions;
        private WinaeroControls.ComboBoxEx cmbPosition;
        private WinaeroControls.LabelEx lblPosition;
        private WinaeroControls.CheckBoxEx chkExtended;
        private WinaeroControls.CheckBoxEx chkNeverDefault;
        private WinaeroControls.CheckBoxEx chkSeparatorAfter;
        private WinaeroControls.CheckBoxEx chkSeparatorBefore;
        private WinaeroControls.WinaeroStatusBar winaeroStatusBar1;
        private WinaeroControls.ToolStripEx MainToolbar;
        private System.Windows.Forms.ToolStripDropDownButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToSpecificFileTypeToolStripMenuItem;
        private WinaeroControls.LabelEx lblAppDescription;
        private WinaeroControls.ButtonEx btnSettings;

    }
}
