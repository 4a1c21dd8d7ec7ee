namespace ContextMenuTuner.Tests
{
    using Microsoft.Win32;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static ProgramUnderTest;

    public class OptionsTests
    {
        private static readonly string[] Flags = { "NeverDefault", "Extended", "SeparatorBefore", "SeparatorAfter" };

        [Fact]
        public void TheOptionsAreWrittenToTheSelectedVerbReadBackAndDeletedWhenCleared()
        {
            using (ProgramUnderTest p = new ProgramUnderTest())
            {
                p.Choose("windows.notepad", "All Files");
                p.Click("btnAdd_Click");
                TreeNode verb = p.Root("All Files").Nodes[0];
                p.Tree.SelectedNode = verb;
                foreach (string flag in Flags)
                {
                    Member<CheckBox>(p.Form, "chk" + flag).Checked = true;
                }
                Member<ComboBox>(p.Form, "cmbPosition").SelectedIndex = 2;

                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"*\shell\windows.notepad"))
                {
                    Assert.All(Flags, flag => Assert.Equal("", key.GetValue(flag)));
                    Assert.Equal("Bottom", key.GetValue("Position"));
                }

                p.Tree.SelectedNode = p.Root("Folders");
                Assert.All(Flags, flag => Assert.False(Member<CheckBox>(p.Form, "chk" + flag).Checked));
                p.Tree.SelectedNode = verb;
                Assert.All(Flags, flag => Assert.True(Member<CheckBox>(p.Form, "chk" + flag).Checked));
                Assert.Equal(2, Member<ComboBox>(p.Form, "cmbPosition").SelectedIndex);

                foreach (string flag in Flags)
                {
                    Member<CheckBox>(p.Form, "chk" + flag).Checked = false;
                }
                Member<ComboBox>(p.Form, "cmbPosition").SelectedIndex = 0;
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"*\shell\windows.notepad"))
                {
                    Assert.Equal(new[] { "CommandManager", "Icon", "MUIVerb" }, key.GetValueNames().OrderBy(n => n));
                }
            }
        }

        [Fact]
        public void APositionIsReadAsTopOrBottomInAnyCaseAndAnythingElseAsNotSpecified()
        {
            using (ProgramUnderTest p = new ProgramUnderTest(() => WriteVerb(Registry.ClassesRoot, @"DesktopBackground\Shell\ours")))
            {
                TreeNode verb = p.Root("Desktop").Nodes[0];
                foreach (var (position, index) in new[] { ("TOP", 1), ("bottom", 2), ("Middle", 0) })
                {
                    WriteVerb(Registry.ClassesRoot, @"DesktopBackground\Shell\ours", "Position", position);
                    p.Tree.SelectedNode = p.Root("Desktop");
                    p.Tree.SelectedNode = verb;
                    Assert.Equal(index, Member<ComboBox>(p.Form, "cmbPosition").SelectedIndex);
                }
            }
        }
    }
}
