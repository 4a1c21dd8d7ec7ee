/*
 * Collects a custom context-menu item in a dialog and fills a CustomItemStruct that callers read
 * through customItemResult. The icon handlers keep IconPath and the preview in step as the user
 * browses for, types or picks a file. btnSave_Click checks the input, fills every other field and
 * then sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using WinaeroControls.API;


namespace ContextMenuTuner
{
    public partial class FormCustomItem : WinaeroControls.FormEx
    {
        /// <summary>
        /// Built up in stages: the icon handlers set IconPath as the user acts, and btnSave_Click
        /// sets the rest.
        /// </summary>
        private CustomItem.CustomItemStruct _customItem;

        public CustomItem.CustomItemStruct customItemResult
        {
            get
            {
                return _customItem;
            }
        }

        /// <summary>
        /// Shell icon picker: the buffer passes in the file to open and returns the chosen file,
        /// and the icon index comes back through the ref parameter.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, EntryPoint = "PickIconDlg")]
        private static extern int PickIconDlg(IntPtr hwndOwner, System.Text.StringBuilder lpstrFile, int nMaxFile, ref int lpdwIconIndex);

        public FormCustomItem()
        {
            InitializeComponent();            
        }

        public FormCustomItem(CustomItem.CustomItemStruct customItem)
        {
            InitializeComponent();

            this._customItem = customItem;

            // Index 0, "Not specified", turns into an empty Position in btnSave_Click.
            cmbPosition.SelectedIndex = 0;

        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = "*.exe|*.exe|*.*|*.*";
            od.FileName = "";
            var dr = od.ShowDialog();
            if (dr == DialogResult.OK)
            {
                txtExecutable.Text = od.FileName;
                ShowIcon(od.FileName);
                // The ",0" suffix names the file's first icon, in the same "path,index" form the
                // picker builds, e.g. "C:\app.exe,0".
                _customItem.IconPath = od.FileName + ",0";
            }
            od.Dispose();
        }

        private void btnSelectIcon_Click(object sender, EventArgs e)
        {
            // The picker opens on shell32.dll in the system folder; the 500-character capacity
            // limits the path it can write back.
            String sIconsPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
            sIconsPath = sIconsPath + "\\" + "shell32.dll";
            int iconIndex = 0;
            System.Text.StringBuilder sbIconName = new System.Text.StringBuilder(sIconsPath, 500);
            int iResult = PickIconDlg(this.Handle, sbIconName, sbIconName.Capacity, ref iconIndex);
            if (iResult == 1)
            {
                // The old icon is cleared only once a new one is picked; a cancelled picker keeps
                // it.
                btnClearIcon_Click(null, null);
                sIconsPath = sbIconName.ToString() + "," + iconIndex.ToString();
                ShowIcon(sIconsPath);
                _customItem.IconPath = sIconsPath;
            }
        }

        // Shows the icon that iconPath names, disposing the icon and the picture it replaces.
        private void ShowIcon(string iconPath)
        {
            Image oldImage = pbIcon.Image;
            using (Icon icon = LoadResources.ExtractIcon(iconPath, false))
                pbIcon.Image = icon.ToBitmap();
            oldImage?.Dispose();
        }

        private void btnClearIcon_Click(object sender, EventArgs e)
        {
            if (pbIcon.Image != null)
            {
                pbIcon.Image.Dispose();
                pbIcon.Image = null;
            }
            // An empty IconPath means the item has no icon.
            _customItem.IconPath = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An invalid path or empty title puts focus back on that field and leaves the dialog
            // open, with DialogResult unset.
            if (!File.Exists(txtExecutable.Text))
            {
                txtExecutable.SelectAll();
                txtExecutable.Focus();
                return;
            }

            if (txtTitle.Text.Trim().Length == 0)
            {
                txtTitle.SelectAll();
                txtTitle.Focus();
                return;
            }

            // Each save gets a new braced GUID as its command name, so two items with the same
            // title never share a name.
            _customItem.RegistryCommandName = "{" + Guid.NewGuid().ToString() + "}";
            _customItem.Title = txtTitle.Text.Trim();
            var sArgs = txtArguments.Text.Trim();
            // The executable is quoted so paths with spaces stay one token, e.g.
            // "C:\Tools\app.exe" %1; empty arguments leave a trailing space.
            _customItem.CommandLine = "\"" + txtExecutable.Text + "\" " + sArgs;
            _customItem.NeverDefault = chkNeverDefault.Checked;
            _customItem.Extended = chkExtended.Checked;
            _customItem.SeparatorAfter = chkSeparatorAfter.Checked;
            _customItem.SeparatorBefore = chkSeparatorBefore.Checked;

            // An index of 0, or -1 when nothing is selected, falls to the default and gives an
            // empty Position.
            switch (cmbPosition.SelectedIndex)
            {
                case 1:
                    _customItem.Position = "Top";
                    break;
                case 2:
                    _customItem.Position = "Bottom";
                    break;
                default:
                    _customItem.Position = "";
                    break;
            }

            // The dialog closes only here, after the checks above; Mono raises FormClosing
            // before a button's Click handler, so it can't be stopped from FormClosing.
            DialogResult = DialogResult.OK;
        }

        private void txtExecutable_TextChanged(object sender, EventArgs e)
        {
            // Fires on every keystroke, so once the text names an existing file, its first icon
            // replaces any icon picked earlier.
            if (File.Exists(txtExecutable.Text))
            {
                ShowIcon(txtExecutable.Text);
                _customItem.IconPath = txtExecutable.Text + ",0";
            }
        }
    }
}
