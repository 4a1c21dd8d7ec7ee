/*
 * Checks what the form lists at startup and what it restores from an earlier run. The tests seed
 * registry verbs before the form starts. They check the command list, the three roots, verb naming
 * and icon fallback, and that the window bounds and column width set before closing come back
 * after a restart.
 */
namespace ContextMenuTuner.Tests
{
    using Microsoft.Win32;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static ProgramUnderTest;

    public class StartTests
    {
        [Fact]
        public void ListsTheCommandStoreAndTheRootsWithOnlyTheProgramsOwnVerbs()
        {
            // WriteVerb takes a key path followed by name and value pairs, so this verb gets the
            // MUIVerb "Our Verb".
            using (ProgramUnderTest p = new ProgramUnderTest(() => WriteVerb(Registry.ClassesRoot, @"*\shell\Ours", "MUIVerb", "Our Verb")))
            {
                Assert.Equal("<Add Custom Item...>", p.Commands.Items[0].Text);
                // Skip(1) passes over the custom-item entry, and OrderBy makes the check
                // independent of the listing order.
                Assert.Equal(
                    new[] { "Copy", "Notepad", "Open command window here", "windows.recyclebin.empty" },
                    p.Commands.Items.Cast<ListViewItem>().Skip(1).Select(i => i.Text).OrderBy(t => t));
                Assert.Equal(new[] { "All Files", "Folders", "Desktop" }, p.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Only the seeded verb appears, so other verbs already under the All Files shell
                // are not shown.
                Assert.Equal(new[] { "Our Verb" }, Texts(p.Root("All Files")));
            }
        }

        [Fact]
        public void AVerbIsNamedByMUIVerbThenTitleThenKeyAndAnIconThatYieldsNothingFallsBack()
        {
            using (ProgramUnderTest p = new ProgramUnderTest(() =>
            {
                // The empty name is the key's default value, which acts as the title. MUIVerb
                // should win over it here, and the icon points at a file that does not exist.
                WriteVerb(Registry.ClassesRoot, @"Folder\shell\a", "MUIVerb", "By MUIVerb", "", "Not shown", "Icon", @"C:\missing.exe,0");
                WriteVerb(Registry.ClassesRoot, @"Folder\shell\b", "", "By Title");
                WriteVerb(Registry.ClassesRoot, @"Folder\shell\bykey");
            }))
            {
                TreeNode folders = p.Root("Folders");
                Assert.Equal(new[] { "By MUIVerb", "By Title", "bykey" }, Texts(folders).OrderBy(t => t));
                // A valid index for every node, including the one whose icon file is absent, means
                // a fallback image was used.
                Assert.All(folders.Nodes.Cast<TreeNode>(), n => Assert.InRange(n.ImageIndex, 0, p.Tree.ImageList.Images.Count - 1));
                ListViewItem notepad = p.Commands.Items.Cast<ListViewItem>().Single(i => i.Text == "Notepad");
                Assert.InRange(notepad.ImageIndex, 0, p.Commands.SmallImageList.Images.Count - 1);
            }
        }

        [Fact]
        public void TheWindowsBoundsAndTheColumnWidthComeBackAtTheNextStart()
        {
            using (ProgramUnderTest p = new ProgramUnderTest())
            {
                p.Form.Bounds = new Rectangle(30, 40, 700, 520);
                p.Commands.Columns[0].Width = 150;
                // Closing the form stores the bounds and width, and Start builds a new form that
                // reads them back.
                p.Form.Close();

                p.Start();
                Assert.Equal(new Rectangle(30, 40, 700, 520), p.Form.Bounds);
                Assert.Equal(150, p.Commands.Columns[0].Width);
            }
        }
    }
}
