// Stand-in for the control library's controls: each is the plain Windows Forms control with the
// two properties that the program's designer files set.
namespace WinaeroControls
{
    using System.Windows.Forms;

    public class FormEx : Form
    {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    public class ListViewEx : ListView
    {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    public class ToolStripEx : ToolStrip
    {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    public class GroupBoxEx : GroupBox
    {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    public class CheckBoxEx : CheckBox
    {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    public class ComboBoxEx : ComboBox
    {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    public class LabelEx : Label
    {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    public class ButtonEx : Button
    {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }
    }

    public class WinaeroStatusBar : StatusStrip
    {
    }

    public class TreeViewEx : TreeView
    {
        public bool Translated { get; set; }
        public string TranslatorID { get; set; }

        /// <summary>
        /// Adds child under parent, or as a root node when parent is null.
        /// </summary>
        public void AddNode(TreeNode parent, TreeNode child)
        {
            (parent == null ? Nodes : parent.Nodes).Add(child);
        }
    }

    public class TreeNodeEx : TreeNode
    {
        public TreeNodeEx(TreeViewEx treeView)
        {
        }
    }
}
