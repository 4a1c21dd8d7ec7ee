/*
 * Shows the commands that can be added to Explorer context menus in a list and the commands
 * already added in a tree, and writes the user's choices to the registry. A standard command is
 * added by copying a verb from the HKLM CommandStore, and a custom command by writing a new verb.
 * Each verb goes under an HKCR shell key, or under HKLM SystemFileAssociations for a single file
 * type, and is marked with a CommandManager value equal to the product name. ReadSettings rebuilds
 * the tree from those marked verbs after every add or remove. The options panel reads and writes
 * the flag values of the selected verb, guarded by ReadingSettings. A background worker fills
 * AllExtensions, and the window bounds are saved and restored through AppManager.
 */
using static ContextMenuTuner.CommandStorage;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinaeroControls.API;
using WinaeroControls.Classes;

namespace ContextMenuTuner
{
    #region MainForm

    public partial class Form1 : WinaeroControls.FormEx
    {
        /// <summary>
        /// One row per extension whose class key resolves, filled by PopulateExtensions on the
        /// background worker after Form1_Load has added the five columns. It is static, so it is
        /// shared by every reader of Form1.AllExtensions.
        /// </summary>
        public static DataTable AllExtensions = new DataTable();

        /// <summary>
        /// HKLM key whose value names are the extensions that got commands through "Add to specific
        /// file type"; only the names matter, and the data is written empty. ReadSettings makes one
        /// tree root per name, and btnRemove_Click deletes a name once no managed verb remains for
        /// it.
        /// </summary>
        private static string RegSpecificExtensionsPath = @"Software\Winaero.com\"
            + Application.ProductName + @"\SpecificExtensions";
        string ALLFILES = "";
        string FOLDERS = "";
        string DESKTOP = "";
        /// <summary>
        /// True while RetrieveOptions or ResetOptionsUI set the option controls, so the
        /// CheckedChanged and SelectedIndexChanged handlers do not write those values back through
        /// SaveOptions.
        /// </summary>
        bool ReadingSettings;
        /// <summary>
        /// Holds the root of the last selection, not the selected command itself; ReadSettings
        /// matches its Tag to reselect after a rebuild.
        /// </summary>
        TreeNode PreviouslySelectedNode = null;
        /// <summary>
        /// The three fixed roots are created once in Form1_Load and re-added by each ReadSettings.
        /// RetrieveOptions and SaveOptions compare a node's parent with them by reference to choose
        /// between HKCR and HKLM, which works because the same objects are reused.
        /// </summary>
        WinaeroControls.TreeNodeEx AllFilesTreeNode;
        WinaeroControls.TreeNodeEx FoldersTreeNode;
        WinaeroControls.TreeNodeEx DesktopTreeNode;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: restore bounds, define the extension table, prepare the worker, list the
        /// commands, create the roots, build the tree, and only then start the worker.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // restore window position
            try
            {
                // A setting that is not a number throws into the empty catch below. Settings
                // applied before it stay applied and later ones are skipped; for example, a bad
                // WindowSizeW keeps the restored Height but leaves Width, Top and Left at their
                // designer values.
                int WindowMaximized = int.Parse(AppManager.GetSetting("WindowMaximized", "0"));

                lvAllCommands.Columns[0].Width = int.Parse(AppManager.GetSetting("AllCommandsWidth", lvAllCommands.Columns[0].Width.ToString()));

                // Saved normal bounds are applied only when the window was not last closed
                // maximized. In the maximized case, the size it returns to on restore is the
                // designer size.
                if (WindowMaximized == 0)
                {
                    this.Height = int.Parse(AppManager.GetSetting("WindowSizeH", this.Height.ToString()));
                    this.Width = int.Parse(AppManager.GetSetting("WindowSizeW", this.Width.ToString()));
                    this.Top = int.Parse(AppManager.GetSetting("WindowSizeT", this.Top.ToString()));
                    this.Left = int.Parse(AppManager.GetSetting("WindowSizeL", this.Left.ToString()));
                }
                else
                    this.WindowState = FormWindowState.Maximized;
            }
            catch { }

            //--

            this.Text = Application.ProductName + " " + Application.ProductVersion;

            // The column order must match the object array built in PopulateExtensions: check,
            // icon, extension, description, file descriptor.
            DataColumn dc;

            dc = new DataColumn("dcCheck");
            dc.DataType = typeof(bool);
            AllExtensions.Columns.Add(dc);

            dc = new DataColumn("dcIcon");
            dc.DataType = typeof(Icon);
            AllExtensions.Columns.Add(dc);

            dc = new DataColumn("dcExtension");
            dc.DataType = typeof(string);
            AllExtensions.Columns.Add(dc);

            dc = new DataColumn("dcDescription");
            dc.DataType = typeof(string);
            AllExtensions.Columns.Add(dc);

            dc = new DataColumn("dcFileDescriptor");
            dc.DataType = typeof(string);
            AllExtensions.Columns.Add(dc);

            //--
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            // Starts disabled and is enabled by bw_RunWorkerCompleted, but
            // SetAddRemoveButtonsState also sets it from btnAdd.Enabled whenever the selection
            // changes.
            addToSpecificFileTypeToolStripMenuItem.Enabled = false;
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            //--

            // Populate commands into ListView
            ImageList l = new ImageList();
            // Icons are added in the same order as the items, so Count - 1 right after each Add is
            // that item's image index. The custom entry is added first and has no image.
            l.ColorDepth = ColorDepth.Depth32Bit;
            l.ImageSize = new Size(32, 32);
            lvAllCommands.LargeImageList = l;
            lvAllCommands.SmallImageList = l;

            // The custom entry's Tag is a marker string that btnAdd_Click and
            // addToSpecificFileTypeToolStripMenuItem_Click check for, so that they open
            // FormCustomItem instead of copying a CommandStore verb.
            string NameCustomItem = Translator.TranslateMessage("CustomItem", "Add Custom Item");
            var customItem = new ListViewItem("<" + NameCustomItem + "...>");
            customItem.Tag = "WinaeroCustomItem";
            lvAllCommands.Items.Add(customItem);

            // CommandStore comes from the static import of CommandStorage. Each row's dcCommand
            // becomes the item Tag, which AddStandardCommand appends to the CommandStore shell
            // path.
            for (int i = 0; i < CommandStore.Rows.Count; i++)
            {
                DataRow row = CommandStore.Rows[i];
                ListViewItem lt = new ListViewItem(row["dcName"].ToString());
                lt.ToolTipText = row["dcToolTip"].ToString();
                l.Images.Add((Icon)row["dcIcon"]);
                lt.ImageIndex = l.Images.Count - 1;
                lt.Tag = row["dcCommand"].ToString();
                lvAllCommands.Items.Add(lt);
            }

            //--
            ALLFILES = LoadResources.ExtractString("@shell32.dll,34193");
            // The three root captions are resource strings taken from shell32 through
            // LoadResources.ExtractString, like ALLFILES above.
            DESKTOP = LoadResources.ExtractString("@shell32.dll,34625");
            FOLDERS = LoadResources.ExtractString("@shell32.dll,34817");

            // Populate TreeView Root Nodes.
            AllFilesTreeNode = new WinaeroControls.TreeNodeEx(trContextMenu);
            // Each root's Tag is its HKCR shell key path. ReadContextMenu opens it, btnAdd_Click
            // writes verbs beneath it, and RetrieveOptions, SaveOptions and btnRemove_Click prefix
            // it to a verb name.
            AllFilesTreeNode.Text = ALLFILES;
            AllFilesTreeNode.Tag = @"*\shell";

            FoldersTreeNode = new WinaeroControls.TreeNodeEx(trContextMenu);
            FoldersTreeNode.Text = FOLDERS;
            FoldersTreeNode.Tag = @"Folder\shell";

            DesktopTreeNode = new WinaeroControls.TreeNodeEx(trContextMenu);
            DesktopTreeNode.Text = DESKTOP;
            // Only the Folders root matches the lowercase "folder\\shell" test in btnAdd_Click and
            // btnRemove_Click, so only it also writes to or removes from
            // Directory\background\shell.
            DesktopTreeNode.Tag = @"DesktopBackground\Shell";

            // The tree is built synchronously before the worker starts, so the first view shows
            // every managed verb.
            ReadSettings();

            // Started after ReadSettings: under Mono, closing a registry key on one thread empties
            // the other thread's handle to the same key, so both must not read file types at once.
            bw.RunWorkerAsync();
        }

        void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this event on the UI thread in a WinForms app, so the menu
            // item can be touched directly here.
            addToSpecificFileTypeToolStripMenuItem.Enabled = true;
        }

        void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread; PopulateExtensions reads the registry and appends to
            // AllExtensions, and touches no control.
            PopulateExtensions();
        }

        // Load TreeView with info.
        private void ReadSettings()
        {
            // Clearing the tree moves the selection, which overwrites PreviouslySelectedNode.
            TreeNode previouslySelectedNode = PreviouslySelectedNode;
            // Nodes and images are cleared together so image indices restart at zero. Each node
            // then takes Count - 1 right after its own icon is added.
            trContextMenu.Nodes.Clear();
            ImageListTreeview.Images.Clear();

            //--

            Icon icon = LoadResources.ExtractIcon(@"%windir%\system32\shell32.dll,-2", false);
            ImageListTreeview.Images.Add(icon);
            AllFilesTreeNode.ImageIndex = ImageListTreeview.Images.Count - 1;
            AllFilesTreeNode.SelectedImageIndex = AllFilesTreeNode.ImageIndex;
            trContextMenu.AddNode(null, AllFilesTreeNode);

            icon = LoadResources.ExtractIcon(@"%windir%\system32\shell32.dll,-4", false);
            ImageListTreeview.Images.Add(icon);
            FoldersTreeNode.ImageIndex = ImageListTreeview.Images.Count - 1;
            FoldersTreeNode.SelectedImageIndex = FoldersTreeNode.ImageIndex;
            trContextMenu.AddNode(null, FoldersTreeNode);

            icon = LoadResources.ExtractIcon(@"%windir%\system32\shell32.dll,-35", false);
            ImageListTreeview.Images.Add(icon);
            DesktopTreeNode.ImageIndex = ImageListTreeview.Images.Count - 1;
            DesktopTreeNode.SelectedImageIndex = DesktopTreeNode.ImageIndex;
            trContextMenu.AddNode(null, DesktopTreeNode);

            // The root objects outlive each rebuild, so their old children must be dropped first;
            // otherwise every ReadSettings would duplicate the commands beneath them.
            AllFilesTreeNode.Nodes.Clear();
            FoldersTreeNode.Nodes.Clear();
            DesktopTreeNode.Nodes.Clear();

            // populate HKCR menu commands
            ReadContextMenu(AllFilesTreeNode, false);
            // false reads from HKCR at each root's Tag; only file-type roots read from HKLM.
            ReadContextMenu(FoldersTreeNode, false);
            ReadContextMenu(DesktopTreeNode, false);

            //--

            RegistryKey rk = Registry.LocalMachine.CreateSubKey(RegSpecificExtensionsPath);
            // CreateSubKey on HKLM creates the list key if it is missing, which needs write access
            // to HKLM even just to read the list.
            string[] keyNames = rk.GetValueNames();

            // An extension whose class no longer resolves is skipped and its value is left in the
            // list. A resolved one, such as ".abc", gets a root with the Tag ".abc\shell", whose
            // verbs ReadContextMenu(tr, true) reads from HKLM
            // SOFTWARE\Classes\SystemFileAssociations\.abc\shell.
            for (var i = 0; i < keyNames.Length; i++)
            {
                Icon newIcon = null;
                string desc = "";
                string fileDesc = "";
                string ext = keyNames[i];

                if (GetSingleExtensionDetails(ext, ref newIcon, ref desc, ref fileDesc))
                {
                    WinaeroControls.TreeNodeEx tr = new WinaeroControls.TreeNodeEx(trContextMenu);

                    tr.Text = ext;
                    tr.ToolTipText = desc;
                    tr.Tag = ext + @"\shell";
                    ImageListTreeview.Images.Add(newIcon);
                    tr.ImageIndex = ImageListTreeview.Images.Count - 1;
                    tr.SelectedImageIndex = tr.ImageIndex;
                    trContextMenu.AddNode(null, tr);

                    ReadContextMenu(tr, true);
                }
            }
            rk.Close();

            //--
            trContextMenu.ExpandAll();
            // This restores the root chosen before the rebuild; trContextMenu_AfterSelect always
            // stores a root, never a command node. A file-type root is made anew, so the root is
            // found by its Tag.
            trContextMenu.SelectedNode = trContextMenu.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag.Equals(previouslySelectedNode?.Tag));
            // The restored selection is always a root, whose options are disabled, so the panel is
            // blanked rather than loaded.
            ResetOptionsUI();

            SetAddRemoveButtonsState();
        }

        // Read context menu settings for given tree node in tr.
        void ReadContextMenu(WinaeroControls.TreeNodeEx tr, bool ReadFromHKLM)
        {
            // The tree node's Tag picks the key: "*\shell" with false opens HKCR\*\shell, while
            // ".abc\shell" with true opens HKLM
            // SOFTWARE\Classes\SystemFileAssociations\.abc\shell. A missing key adds no children.
            RegistryKey shellKey = null;

            if (!ReadFromHKLM)
            {
                shellKey = Registry.ClassesRoot.OpenSubKey(tr.Tag.ToString());
            }
            else
                shellKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\SystemFileAssociations\" + tr.Tag.ToString());

            if (shellKey != null)
            {
                // Only verbs whose CommandManager equals the product name become children, so
                // verbs written by other programs never appear and cannot be edited or removed
                // here.
                foreach (string ks in shellKey.GetSubKeyNames())
                {
                    // An error on one verb, such as a subkey that cannot be opened, is swallowed
                    // so the remaining verbs still load.
                    try
                    {
                        RegistryKey key = shellKey.OpenSubKey(ks);
                        // The empty default makes an unmarked verb compare unequal to the product
                        // name.
                        object CM = key.GetValue("CommandManager", "");

                        if (CM.Equals(Application.ProductName))
                        {
                            //--
                            string Title = LoadResources.ExtractString(key.GetValue("", "").ToString());
                            string MUIVerb = LoadResources.ExtractString(key.GetValue("MUIVerb", "").ToString());
                            string Description = LoadResources.ExtractString(key.GetValue("Description", "").ToString());

                            Icon icon = null;
                            string iconPath = key.GetValue("Icon", "").ToString();
                            if (iconPath.Length > 0)
                            {
                                icon = LoadResources.ExtractIcon(iconPath, false);
                            }

                            // Falls back to a shell32 icon when the verb has no Icon value or its
                            // extraction returned null.
                            if (icon == null)
                            {
                                iconPath = @"%windir%\system32\shell32.dll,3";
                                icon = LoadResources.ExtractIcon(Environment.ExpandEnvironmentVariables(@"%windir%\system32\shell32.dll,3"), true);
                            }

                            //--

                            WinaeroControls.TreeNodeEx child = new WinaeroControls.TreeNodeEx(this.trContextMenu);
                            // Caption priority is MUIVerb, then the default value, then the key
                            // name. For example, key "X" with no MUIVerb and a default value of
                            // "Open here" shows "Open here".
                            child.Text = MUIVerb.Length > 0 ? MUIVerb : Title.Length > 0 ? Title : ks;
                            // The subkey name is kept as the Tag because RetrieveOptions,
                            // SaveOptions and btnRemove_Click build registry paths from it.
                            child.Tag = ks;

                            if (icon != null)
                            {
                                ImageListTreeview.Images.Add(icon);
                                child.ImageIndex = ImageListTreeview.Images.Count - 1;
                                child.SelectedImageIndex = child.ImageIndex;
                            }
                            else
                                child.ImageIndex = child.SelectedImageIndex = 32767;

                            trContextMenu.AddNode(tr, child);
                        }

                        key.Close();
                    }
                    catch { }
                }

                shellKey.Close();
            }
        }

        /// <summary>
        /// Extension is a shell key path such as "Folder\shell", not a bare extension. With
        /// "*\shell" and Command "X", values are copied from HKLM CommandStore\shell\X to
        /// HKCR\*\shell\X, or to HKLM SystemFileAssociations when CreateInHKLM is true.
        /// </summary>
        void AddStandardCommand(string Extension, string Command, bool CreateInHKLM)
        {
            RegistryKey destKey;

            if (!CreateInHKLM)
            {
                destKey = Registry.ClassesRoot.CreateSubKey(Extension + @"\" + Command);
            }
            else
                destKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\SystemFileAssociations\" + Extension + @"\" + Command);

            // Requires Command to name an existing verb under CommandStore\shell.
            RegistryKey rkCommandStore = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell\" + Command);

            foreach (string sValueName in rkCommandStore.GetValueNames())
            {
                // Each value is written back with the kind read from the source.
                RegistryValueKind vk = rkCommandStore.GetValueKind(sValueName);
                destKey.SetValue(sValueName, rkCommandStore.GetValue(sValueName), vk);
            }

            // Written after the copy, so it replaces any value of the same name. This marker is
            // what ReadContextMenu and btnRemove_Click look for.
            destKey.SetValue("CommandManager", Application.ProductName, RegistryValueKind.String);

            destKey.Close();
            rkCommandStore.Close();

            // The command subkey is copied only when the source verb has one; otherwise the
            // destination gets only the values copied above.
            rkCommandStore = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell\" + Command + @"\command");

            if (rkCommandStore != null)
            {
                if (!CreateInHKLM)
                {
                    destKey = Registry.ClassesRoot.CreateSubKey(Extension + @"\" + Command + @"\command");
                }
                else
                    destKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\SystemFileAssociations\" + Extension + @"\" + Command + @"\command");

                foreach (string sValueName in rkCommandStore.GetValueNames())
                {
                    RegistryValueKind vk = rkCommandStore.GetValueKind(sValueName);
                    destKey.SetValue(sValueName, rkCommandStore.GetValue(sValueName), vk);
                }

                destKey.Close();
                rkCommandStore.Close();
            }
        }

        /// <summary>
        /// This writes a user-defined verb. Flags are written as empty strings, because their
        /// presence alone is the switch read back by RetrieveOptions. The command line goes in the
        /// Command subkey's default value.
        /// </summary>
        void AddCustomCommand(CustomItem.CustomItemStruct customItem, string ExtensionShellSubkey, bool CreateInHKLM)
        {
            RegistryKey destKey = null;
            if (!CreateInHKLM)
            {
                // For ExtensionShellSubkey "Folder\shell" and RegistryCommandName "X", this
                // creates HKCR\Folder\shell\X.
                destKey = Registry.ClassesRoot.CreateSubKey(ExtensionShellSubkey + @"\" + customItem.RegistryCommandName);
            }
            else
                destKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\SystemFileAssociations\" + ExtensionShellSubkey + @"\" + customItem.RegistryCommandName);

            // The title goes in the default value, which ReadContextMenu shows when there is no
            // MUIVerb.
            destKey.SetValue("", customItem.Title, RegistryValueKind.String);
            destKey.SetValue("CommandManager", Application.ProductName, RegistryValueKind.String);

            // An empty IconPath or Position writes nothing, so ReadContextMenu falls back to the
            // shell32 icon and RetrieveOptions shows "Not specified".
            if (customItem.IconPath.Length > 0)
                destKey.SetValue("Icon", customItem.IconPath, RegistryValueKind.String);

            if (customItem.Position.Length > 0)
                destKey.SetValue("Position", customItem.Position, RegistryValueKind.String);

            if (customItem.NeverDefault)
                destKey.SetValue("NeverDefault", "", RegistryValueKind.String);

            if (customItem.Extended)
                destKey.SetValue("Extended", "", RegistryValueKind.String);

            if (customItem.SeparatorAfter)
                destKey.SetValue("SeparatorAfter", "", RegistryValueKind.String);

            if (customItem.SeparatorBefore)
                destKey.SetValue("SeparatorBefore", "", RegistryValueKind.String);

            destKey.Close();

            if (!CreateInHKLM)
            {
                // The subkey name differs in case from AddStandardCommand's "command"; registry
                // key names ignore case, so both open the same key.
                destKey = Registry.ClassesRoot.CreateSubKey(ExtensionShellSubkey + @"\" + customItem.RegistryCommandName + @"\Command");
            }
            else
                destKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\SystemFileAssociations\" + ExtensionShellSubkey + @"\" + customItem.RegistryCommandName + @"\Command");
            destKey.SetValue("", customItem.CommandLine, RegistryValueKind.String);

            destKey.Close();
        }

        // Load Options (properties) from registry for selected treenode
        private void RetrieveOptions()
        {
            // Item Options
            TreeNode t = trContextMenu.SelectedNode;

            // Nothing is selected, so the controls are left as ResetOptionsUI set them.
            if (t == null)
                return;

            ReadingSettings = true;

            // Only commands, which sit at Level 1 under a root, have options; roots are Level 0.
            bool isEnabled = t.Level == 1;

            chkExtended.Enabled = isEnabled;
            chkNeverDefault.Enabled = isEnabled;
            chkSeparatorAfter.Enabled = isEnabled;
            chkSeparatorBefore.Enabled = isEnabled;
            cmbPosition.Enabled = isEnabled;

            if (!isEnabled)
                return;

            TreeNode tParent = t.Parent;

            //--

            bool isExtension = !new TreeNode[] { AllFilesTreeNode, FoldersTreeNode, DesktopTreeNode }.Contains(tParent);

            // A parent that is not a fixed root is a file-type root. For example, parent
            // ".abc\shell" and verb "X" read HKLM
            // SOFTWARE\Classes\SystemFileAssociations\.abc\shell\X, while the same verb under All
            // Files reads HKCR\*\shell\X.
            var rk = isExtension
                ? Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\SystemFileAssociations\" + tParent.Tag + @"\" + trContextMenu.SelectedNode.Tag)
                : Registry.ClassesRoot.OpenSubKey(tParent.Tag + @"\" + this.trContextMenu.SelectedNode.Tag);

            if (rk != null)
            {
                // A missing value yields "-", which selects index 0. The match ignores case, so
                // "TOP" becomes "top" and selects index 1.
                string opt = rk.GetValue("Position", "-").ToString().ToLower();

                switch (opt)
                {
                    case "top":
                        cmbPosition.SelectedIndex = 1;
                        break;
                    case "bottom":
                        cmbPosition.SelectedIndex = 2;
                        break;
                    default:
                        cmbPosition.SelectedIndex = 0;
                        break;
                }
                // A flag counts as set only when its value exists and is empty: present and empty
                // gives length 0 and checked, missing gives "-" and unchecked, and any non-empty
                // data also gives unchecked.
                chkExtended.Checked = rk.GetValue("Extended", "-").ToString().Length == 0;
                chkNeverDefault.Checked = rk.GetValue("NeverDefault", "-").ToString().Length == 0;
                chkSeparatorAfter.Checked = rk.GetValue("SeparatorAfter", "-").ToString().Length == 0;
                chkSeparatorBefore.Checked = rk.GetValue("SeparatorBefore", "-").ToString().Length == 0;

                rk.Close();
            }

            ReadingSettings = false;
        }

        // Initilaize options (properties) to blanks.
        private void ResetOptionsUI()
        {
            // Without the guard, each cleared control would call SaveOptions while the newly
            // selected command is still selected, deleting its flags before RetrieveOptions could
            // read them.
            ReadingSettings = true;

            chkExtended.Checked = false;
            chkNeverDefault.Checked = false;
            chkSeparatorAfter.Checked = false;
            chkSeparatorBefore.Checked = false;
            cmbPosition.SelectedIndex = 0;
            cmbPosition.Enabled = false;
            chkExtended.Enabled = false;
            chkNeverDefault.Enabled = false;
            chkSeparatorBefore.Enabled = false;
            chkSeparatorAfter.Enabled = false;

            ReadingSettings = false;
        }

        // Save options (properties) to registry for selected treenode
        private void SaveOptions()
        {
            // This skips writes caused by RetrieveOptions and ResetOptionsUI setting the controls.
            if (ReadingSettings)
                return;

            // Item Options
            TreeNode t = trContextMenu.SelectedNode;

            // With no selection there is no key to write.
            if (t == null)
                return;

            bool isEnabled = t.Level == 1;

            chkExtended.Enabled = isEnabled;
            chkNeverDefault.Enabled = isEnabled;
            cmbPosition.Enabled = isEnabled;

            if (!isEnabled)
                return;

            TreeNode tParent = t.Parent;

            //--

            bool isExtension = !new TreeNode[] { AllFilesTreeNode, FoldersTreeNode, DesktopTreeNode }.Contains(tParent);
            // CreateSubKey recreates the verb key if it was deleted meanwhile; it needs write
            // access to HKCR or HKLM.
            RegistryKey rk = isExtension
                ? Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\SystemFileAssociations\" + tParent.Tag + @"\" + trContextMenu.SelectedNode.Tag)
                : Registry.ClassesRoot.CreateSubKey(tParent.Tag.ToString() + @"\" + this.trContextMenu.SelectedNode.Tag.ToString());

            if (rk != null)
            {
                // Index 0 deletes Position, 1 writes "Top" and 2 writes "Bottom", the strings
                // RetrieveOptions maps back to 1 and 2.
                switch (cmbPosition.SelectedIndex)
                {
                    case 1:
                        rk.SetValue("Position", "Top");
                        break;
                    case 2:
                        rk.SetValue("Position", "Bottom");
                        break;

                    default:
                        // Passing false means a value that is already missing does not throw.
                        rk.DeleteValue("Position", false);
                        break;
                }

                // Flags are written as empty strings to match RetrieveOptions' test for an empty
                // value; an unchecked flag is removed entirely.
                if (chkExtended.Checked)
                {
                    rk.SetValue("Extended", "", RegistryValueKind.String);
                }
                else
                    rk.DeleteValue("Extended", false);

                if (chkNeverDefault.Checked)
                {
                    rk.SetValue("NeverDefault", "", RegistryValueKind.String);
                }
                else
                    rk.DeleteValue("NeverDefault", false);

                if (chkSeparatorAfter.Checked)
                {
                    rk.SetValue("SeparatorAfter", "", RegistryValueKind.String);
                }
                else
                    rk.DeleteValue("SeparatorAfter", false);

                if (chkSeparatorBefore.Checked)
                {
                    rk.SetValue("SeparatorBefore", "", RegistryValueKind.String);
                }
                else
                    rk.DeleteValue("SeparatorBefore", false);

                rk.Close();
            }
        }

        // enable & disable buttons
        void SetAddRemoveButtonsState()
        {
            // Adding needs a command picked in the list. "Add to selected item" also needs a tree
            // node, while the file-type entry follows btnAdd alone.
            btnAdd.Enabled = this.lvAllCommands.SelectedItems.Count > 0;
            addToolStripMenuItem.Enabled = trContextMenu.SelectedNode != null;
            addToSpecificFileTypeToolStripMenuItem.Enabled = btnAdd.Enabled;


            // Removal is offered only for command nodes (Level greater than 0); roots cannot be
            // removed.
            bool enabled = false;
            if (trContextMenu.SelectedNode != null)
                enabled = trContextMenu.SelectedNode.Level > 0;

            btnRemove.Enabled = enabled;
        }

        void PopulateExtensions()
        {
            // HKCR subkeys that start with "." are extensions. Rows are added in that order with
            // the check cell false, and extensions that fail to resolve are left out.
            string[] extensions = Microsoft.Win32.Registry.ClassesRoot.GetSubKeyNames().Where(x => x.StartsWith(".")).ToArray();
            for (int i = 0; i < extensions.Length; i++)
            {
                Icon icon = null;
                string description = "";
                string fileDescription = "";
                string ext = extensions[i];
                if (GetSingleExtensionDetails(ext, ref icon, ref description, ref fileDescription))
                {
                    AllExtensions.Rows.Add(new object[] { false, icon, ext, description, fileDescription });
                }
            }
        }

        /// <summary>
        /// Follows an extension's default value to its class key. For example, ".abc" with the
        /// default "abcfile" reads HKCR\abcfile for FriendlyTypeName (or else its default value),
        /// its DefaultIcon and the class name. Returns true only when both keys exist and the class
        /// name is not empty; on false the ref arguments are unchanged.
        /// </summary>
        bool GetSingleExtensionDetails(string Extension, ref Icon Icon, ref string Description, ref string FileDescriptor)
        {
            bool SUCCESS = false;
            RegistryKey rk = Registry.ClassesRoot.OpenSubKey(Extension);
            if (rk != null)
            {
                string fileType = rk.GetValue("", "").ToString();
                if (fileType.Length > 0)
                {
                    RegistryKey rkDescriptor = Registry.ClassesRoot.OpenSubKey(fileType);
                    if (rkDescriptor != null)
                    {
                        string tmpDescription = rkDescriptor.GetValue("", "").ToString();
                        tmpDescription = LoadResources.ExtractString(tmpDescription);
                        string fnType = rkDescriptor.GetValue("FriendlyTypeName", "").ToString();
                        fnType = LoadResources.ExtractString(fnType);
                        Description = fnType.Length > 0 ? fnType : tmpDescription;

                        RegistryKey rkIcon = rkDescriptor.OpenSubKey("DefaultIcon");
                        if (rkIcon != null)
                        {
                            Icon = LoadResources.ExtractIcon(rkIcon.GetValue("", "").ToString(), true);
                            rkIcon.Close();
                        }

                        // The Imageres icon is used when there is no DefaultIcon key or its
                        // extraction returned null.
                        Icon errIcon = LoadResources.ExtractIcon(@"@Imageres.dll,2", true);
                        Icon = Icon != null ? Icon : errIcon;

                        rkDescriptor.Close();

                        FileDescriptor = fileType;
                        SUCCESS = true;
                    }
                }
                rk.Close();
            }

            return SUCCESS;
        }

        /// <summary>
        /// A command node redirects to its root. For example, with a command under Folders
        /// selected, new commands go to Folder\shell.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lvAllCommands.SelectedItems.Count == 0)
                return;

            // Select parent node to use
            TreeNode Node = null;
            if (trContextMenu.SelectedNode == null)
                return;
            if (trContextMenu.SelectedNode.Level > 0)
                Node = trContextMenu.SelectedNode.Parent;
            else
            {
                Node = trContextMenu.SelectedNode;
            }

            // File-type roots have Tags such as ".abc\shell", so they are written under HKLM
            // SystemFileAssociations; the three fixed roots are written to HKCR.
            bool isExtension = Node.Tag.ToString().StartsWith(".");

            // Every selected list item is added. The custom entry opens its dialog once per pass,
            // and Cancel skips only that entry.
            foreach (ListViewItem lvi in lvAllCommands.SelectedItems)
            {
                if (lvi.Tag.ToString() == "WinaeroCustomItem")
                {
                    CustomItem.CustomItemStruct customItem = new CustomItem.CustomItemStruct();
                    FormCustomItem frm = new FormCustomItem(customItem);
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        customItem = frm.customItemResult;
                        frm.Dispose();
                        AddCustomCommand(customItem, Node.Tag.ToString(), isExtension);

                        // HACK: add background too
                        if (Node.Tag.ToString().ToLower() == "folder\\shell")
                        {
                            // The background copy gets %V in place of %1, while the Folder verb
                            // written just above keeps %1.
                            customItem.CommandLine = customItem.CommandLine.Replace(@"%1", "%V");
                            AddCustomCommand(customItem, @"Directory\background\shell", isExtension);
                        }
                    }
                }
                else // Standard Microsoft Items
                {
                    // lvi.Tag holds the CommandStore verb name set in Form1_Load.
                    AddStandardCommand(Node.Tag.ToString(), lvi.Tag.ToString(), isExtension);

                    // HACK: add background too
                    if (Node.Tag.ToString().ToLower() == "folder\\shell")
                    {
                        AddStandardCommand(@"Directory\background\shell", lvi.Tag.ToString(), isExtension);
                    }
                }
            }

            // Rebuilds the tree so the new verbs appear; the selection returns to the same root.
            ReadSettings();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (trContextMenu.SelectedNode == null)
                return;

            if (trContextMenu.SelectedNode.Level == 0)
                return;

            TreeNode t = trContextMenu.SelectedNode.Parent;
            string TagText = t.Tag.ToString();
            // For example, ".abc\shell" becomes ".abc", the value name used in the
            // SpecificExtensions list. Replace matches case, so "DesktopBackground\Shell" is left
            // unchanged.
            string TagExtensionText = TagText.Replace(@"\shell", "");
            string CommandToRemove = trContextMenu.SelectedNode.Tag.ToString();

            RegistryKey classesRoot = Registry.ClassesRoot;
            // The same verb name is deleted from each place btnAdd_Click or the file-type path
            // could have written it. Passing false to DeleteSubKeyTree means a missing subkey does
            // not throw.
            RegistryKey rk = classesRoot.OpenSubKey(TagText, true);

            if (rk != null)
            {
                rk.DeleteSubKeyTree(this.trContextMenu.SelectedNode.Tag.ToString(), false);
                rk.Close();
            }

            if (TagText.ToLower() == @"folder\shell")
            {
                rk = classesRoot.OpenSubKey(@"Directory\background\shell", true);
                if (rk != null)
                {
                    rk.DeleteSubKeyTree(CommandToRemove, false);
                    rk.Close();
                }
            }

            // Run through extension SystemFileAssociations and remove the ones with our CommandManager vale
            rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\SystemFileAssociations\" + TagText, true);
            if (rk != null)
            {
                rk.DeleteSubKeyTree(CommandToRemove, false);

                // Counts the managed verbs left under the file type. For example, with two verbs
                // under .abc, removing one leaves a count of 1 and the root stays; removing the
                // last leaves 0, so the list value is deleted and ReadSettings no longer shows the
                // root.
                string[] keyNames = rk.GetSubKeyNames();
                int cntManagedKeys = 0;
                for (int i = 0; i < keyNames.Length; i++)
                {
                    RegistryKey tmpKey = rk.OpenSubKey(keyNames[i]);
                    // Unmarked verbs return "-" and are not counted.
                    if (tmpKey.GetValue("CommandManager", "-").ToString() == Application.ProductName)
                    {
                        cntManagedKeys++;
                    }
                    tmpKey.Close();
                }
                rk.Close();

                // Remove the extension from the List of Extensions 
                if (cntManagedKeys == 0)
                {
                    rk = Registry.LocalMachine.CreateSubKey(RegSpecificExtensionsPath);
                    rk.DeleteValue(TagExtensionText, false);
                    rk.Close();
                }
            }

            ReadSettings();
        }

        // Add to specific extension#
        private void addToSpecificFileTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs once for each pair of selected command and chosen extension. The custom entry's
            // dialog therefore opens once per extension, and each result is written to that
            // extension only.
            FormSingleExtension frm = new FormSingleExtension();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.SelectedExtensions.Count > 0)
                {
                    foreach (ListViewItem lvi in lvAllCommands.SelectedItems)
                    {
                        foreach (string extension in frm.SelectedExtensions)
                        {
                            // A failure on one pair skips its list entry but lets the remaining
                            // pairs run.
                            try
                            {
                                string fd = "";
                                string desc = "";
                                Icon newIcon = null;

                                // Extensions that do not resolve to a class key get nothing
                                // written.
                                if (GetSingleExtensionDetails(extension, ref newIcon, ref desc, ref fd))
                                {
                                    if (lvi.Tag.ToString() == "WinaeroCustomItem")
                                    {
                                        CustomItem.CustomItemStruct customItem = new CustomItem.CustomItemStruct();
                                        FormCustomItem frmCustomItem = new FormCustomItem(customItem);
                                        if (frmCustomItem.ShowDialog(this) == DialogResult.OK)
                                        {
                                            customItem = frmCustomItem.customItemResult;
                                            frmCustomItem.Dispose();
                                            AddCustomCommand(customItem, extension + @"\shell", true);
                                        }
                                    }
                                    else // Standard Microsoft Items
                                    {
                                        // File-type commands always go to HKLM
                                        // SystemFileAssociations under "<extension>\shell".
                                        AddStandardCommand(extension + @"\shell", lvi.Tag.ToString(), true);
                                    }

                                    // Records the extension so ReadSettings shows a root for it;
                                    // the value's data is empty.
                                    RegistryKey rk = Registry.LocalMachine.CreateSubKey(RegSpecificExtensionsPath);
                                    rk.SetValue(extension, "");
                                    rk.Close();
                                }
                            }
                            catch { }
                        }
                    }
                }

                // The tree is rebuilt only when the dialog returns OK.
                ReadSettings();
            }
            frm.Dispose();
        }

        private void trContextMenu_DoubleClick(object sender, EventArgs e)
        {
            // On a root this does nothing, because btnRemove_Click returns at Level 0.
            this.btnRemove_Click(null, null);
        }

        private void lvAllCommands_DoubleClick(object sender, EventArgs e)
        {
            // Adds the double-clicked selection to the current tree destination; with no tree node
            // selected, btnAdd_Click returns.
            this.btnAdd_Click(null, null);
        }

        private void trContextMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Reset runs first, under the ReadingSettings guard, so a root ends up blank and
            // disabled and a command then gets its stored values.
            ResetOptionsUI();
            RetrieveOptions();

            SetAddRemoveButtonsState();

            PreviouslySelectedNode = trContextMenu.SelectedNode.Level > 0 ? trContextMenu.SelectedNode.Parent : trContextMenu.SelectedNode;
        }


        /// <summary>
        /// Each option handler saves all five options together, not just the one that changed.
        /// </summary>
        private void chkNeverDefault_CheckedChanged(object sender, EventArgs e)
        {
            SaveOptions();
        }

        private void chkExtended_CheckedChanged(object sender, EventArgs e)
        {
            SaveOptions();
        }

        private void cmbPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOptions();
        }

        private void lvAllCommands_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAddRemoveButtonsState();
        }

        private void chkSeparatorBefore_CheckedChanged(object sender, EventArgs e)
        {
            SaveOptions();
        }

        private void chkSeparatorAfter_CheckedChanged(object sender, EventArgs e)
        {
            SaveOptions();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            FormSettings frm = new FormSettings();
            // The tree is not rebuilt after the dialog closes.
            frm.ShowDialog(this);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // store window position
            try
            {
                // The column width is saved in every window state. A minimized window saves
                // nothing else, so WindowMaximized keeps its earlier value.
                AppManager.SetSetting("AllCommandsWidth", lvAllCommands.Columns[0].Width.ToString());

                // While the window is maximized or minimized, its bounds are not the normal ones,
                // so the earlier normal bounds are kept.
                if (this.WindowState == FormWindowState.Normal)
                {
                    AppManager.SetSetting("WindowMaximized", "0");
                    AppManager.SetSetting("WindowSizeH", this.Height.ToString());
                    AppManager.SetSetting("WindowSizeW", this.Width.ToString());
                    AppManager.SetSetting("WindowSizeT", this.Top.ToString());
                    AppManager.SetSetting("WindowSizeL", this.Left.ToString());
                }
                else if (this.WindowState == FormWindowState.Maximized)
                    AppManager.SetSetting("WindowMaximized", "1");
            }
            catch { }

        }
    }
    #endregion MainForm
}
