namespace ContextMenuTuner.Tests
{
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Starts Form1 as Program does, on a registry folder of its own copied from stubs/registry,
    /// and drives its private handlers and dialogs as a user's clicks do.
    /// </summary>
    internal sealed class ProgramUnderTest : IDisposable
    {
        public const string Marker = "Context Menu Tuner";
        public const string SpecificExtensions = @"Software\Winaero.com\Context Menu Tuner\SpecificExtensions";
        public const string FileTypeShell = @"SOFTWARE\Classes\SystemFileAssociations\";

        public Form1 Form;

        /// <summary>
        /// Makes a registry folder from the sample, lets prepare add to it, and shows Form1.
        /// </summary>
        public ProgramUnderTest(Action prepare = null)
        {
            string folder = Path.Combine(Path.GetTempPath(), "ContextMenuTuner.Tests", Guid.NewGuid().ToString("N"));
            CopyFolder(Path.Combine(RepositoryRoot(), "stubs", "registry"), folder);
            UseRegistryFolder(folder);
            prepare?.Invoke();
            Start();
        }

        public TreeView Tree => Member<TreeView>(Form, "trContextMenu");

        public ListView Commands => Member<ListView>(Form, "lvAllCommands");

        /// <summary>
        /// Shows a new Form1 and waits until its file types are read, as the enabled menu item
        /// tells a user.
        /// </summary>
        public void Start()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            Form1.AllExtensions = new DataTable();
            Form = new Form1();
            Form.Show();
            WaitUntil(() => Member<ToolStripMenuItem>(Form, "addToSpecificFileTypeToolStripMenuItem").Enabled);
        }

        public TreeNode Root(string text) => Tree.Nodes.Cast<TreeNode>().Single(n => n.Text == text);

        public static string[] Texts(TreeNode node) => node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

        public void SelectCommand(string verb)
        {
            foreach (ListViewItem item in Commands.Items)
            {
                item.Selected = verb.Equals(item.Tag);
            }
        }

        /// <summary>
        /// Selects a command on the left and a root on the right, as before a click on Add.
        /// </summary>
        public void Choose(string verb, string root)
        {
            SelectCommand(verb);
            Tree.SelectedNode = Root(root);
        }

        /// <summary>
        /// Runs one of Form1's handlers as its click does.
        /// </summary>
        public void Click(string handler) => Invoke(Form, handler);

        /// <summary>
        /// Runs the handler; each tick that finds its modal dialog open runs the next step on it,
        /// and a dialog still open after the last step is cancelled. Returns how many steps ran.
        /// </summary>
        public int Click<T>(string handler, params Action<T>[] steps) where T : Form
        {
            int done = 0;
            Exception failure = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                    {
                        return;
                    }
                    try
                    {
                        if (done == steps.Length || failure != null)
                        {
                            dialog.Close();
                            return;
                        }
                        steps[done](dialog);
                        done++;
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                };
                timer.Start();
                Click(handler);
            }
            if (failure != null)
            {
                throw new Exception("A step on the dialog failed", failure);
            }
            return done;
        }

        /// <summary>
        /// Writes a verb carrying the program's marker, with the given names and values.
        /// </summary>
        public static void WriteVerb(RegistryKey root, string path, params string[] namesAndValues)
        {
            using (RegistryKey verb = root.CreateSubKey(path))
            {
                verb.SetValue("CommandManager", Marker);
                for (int i = 0; i < namesAndValues.Length; i += 2)
                {
                    verb.SetValue(namesAndValues[i], namesAndValues[i + 1]);
                }
            }
        }

        public static string[] SubKeys(RegistryKey root, string path)
        {
            using (RegistryKey key = root.OpenSubKey(path))
            {
                return key == null ? new string[0] : key.GetSubKeyNames().OrderBy(n => n).ToArray();
            }
        }

        public static T Member<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        public static void Invoke(object owner, string handler) =>
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });

        public static void WaitUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            Form.Dispose();
        }

        /// <summary>
        /// Points Mono's file-backed registry, which reads its folder once, at another folder.
        /// </summary>
        private static void UseRegistryFolder(string folder)
        {
            Type keyHandler = typeof(RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler");
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            keyHandler.GetField("machine_store", flags).SetValue(null, folder);
            keyHandler.GetField("user_store", flags).SetValue(null, folder);
            ((Hashtable)keyHandler.GetField("key_to_handler", flags).GetValue(null)).Clear();
            ((Hashtable)keyHandler.GetField("dir_to_handler", flags).GetValue(null)).Clear();
        }

        private static string RepositoryRoot()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            return folder;
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(from))
            {
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }
    }
}
