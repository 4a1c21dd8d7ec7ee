using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ContextMenuTuner
{
    /// <summary>
    /// Lists the file types of Form1.AllExtensions with a check box each; after OK,
    /// SelectedExtensions holds the checked extensions.
    /// </summary>
    public partial class FormSingleExtension : WinaeroControls.FormEx
    {
        public List<string> SelectedExtensions { get; } = new List<string>();

        public FormSingleExtension()
        {
            InitializeComponent();

            foreach (DataRow row in Form1.AllExtensions.Rows)
            {
                ImageListExtensions.Images.Add((Icon)row["dcIcon"]);
                ListViewItem lvi = new ListViewItem(new string[] { row["dcExtension"].ToString(), row["dcDescription"].ToString() });
                lvi.ImageIndex = ImageListExtensions.Images.Count - 1;
                lvi.Checked = (bool)row["dcCheck"];
                lvExtensions.Items.Add(lvi);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lvExtensions.CheckedItems)
            {
                SelectedExtensions.Add(lvi.Text);
            }
        }
    }
}
