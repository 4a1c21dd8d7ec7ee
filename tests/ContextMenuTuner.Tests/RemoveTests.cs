/*
 * Checks that the form's remove handler deletes a verb's registry keys and updates the tree to
 * match. The first test adds a command to Folders, removes it, and expects the verb gone from both
 * Folder\shell and Directory\background\shell, with the Folders root still usable for a later add.
 * The second test seeds a .png file type with two verbs written by WriteVerb and one bare key. It
 * expects the type to stay listed until its last such verb is removed.
 */
namespace ContextMenuTuner.Tests
{
    using Microsoft.Win32;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static ProgramUnderTest;

    public class RemoveTests
    {
        [Fact]
        public void RemoveOnFoldersDeletesTheVerbAndItsBackgroundCopyAndKeepsFoldersSelected()
        {
            using (ProgramUnderTest p = new ProgramUnderTest())
            {
                p.Choose("windows.cmd", "Folders");
                p.Click("btnAdd_Click");
                p.Tree.SelectedNode = p.Root("Folders").Nodes[0];
                p.Click("btnRemove_Click");

                Assert.Empty(SubKeys(Registry.ClassesRoot, @"Folder\shell"));
                Assert.Empty(SubKeys(Registry.ClassesRoot, @"Directory\background\shell"));
                Assert.Empty(p.Root("Folders").Nodes);
                // The selection falls back to the Folders root, so the add that follows still
                // targets Folders.
                Assert.Same(p.Root("Folders"), p.Tree.SelectedNode);

                p.SelectCommand("windows.copy");
                p.Click("btnAdd_Click");
                // Only Copy is listed, so the verb removed earlier did not come back with the new
                // add.
                Assert.Equal(new[] { "Copy" }, Texts(p.Root("Folders")));
            }
        }

        [Fact]
        public void AFileTypeLeavesTheListOnlyWhenNoVerbWithTheMarkerIsLeft()
        {
            using (ProgramUnderTest p = new ProgramUnderTest(() =>
            {
                // Lists .png in SpecificExtensions as a value name with empty data.
                Registry.LocalMachine.CreateSubKey(SpecificExtensions).SetValue(".png", "");
                WriteVerb(Registry.LocalMachine, FileTypeShell + @".png\shell\first");
                WriteVerb(Registry.LocalMachine, FileTypeShell + @".png\shell\second");
                // This key is not written through WriteVerb, so it lacks what WriteVerb writes,
                // and it must survive both removals.
                Registry.LocalMachine.CreateSubKey(FileTypeShell + @".png\shell\windows");
            }))
            {
                p.Tree.SelectedNode = p.Root(".png").Nodes.Cast<TreeNode>().Single(n => n.Text == "first");
                p.Click("btnRemove_Click");
                Assert.Equal(new[] { "second" }, Texts(p.Root(".png")));
                // .png stays listed because second still carries the marker.
                Assert.Equal(new[] { ".png" }, Registry.LocalMachine.OpenSubKey(SpecificExtensions).GetValueNames());

                p.Tree.SelectedNode = p.Root(".png").Nodes[0];
                p.Click("btnRemove_Click");
                Assert.DoesNotContain(".png", p.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Empty(Registry.LocalMachine.OpenSubKey(SpecificExtensions).GetValueNames());
                // Only the bare key is left under the .png shell.
                Assert.Equal(new[] { "windows" }, SubKeys(Registry.LocalMachine, FileTypeShell + @".png\shell"));
            }
        }
    }
}
