namespace ContextMenuTuner.Tests
{
    using Microsoft.Win32;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static ProgramUnderTest;

    public class FileTypeTests
    {
        [Fact]
        public void AddToSpecificFileTypeWritesTheVerbForTheCheckedTypeAndShowsItAsARoot()
        {
            using (ProgramUnderTest p = new ProgramUnderTest())
            {
                p.SelectCommand("windows.copy");
                int steps = p.Click<FormSingleExtension>("addToSpecificFileTypeToolStripMenuItem_Click", d =>
                {
                    ListViewItem[] offered = Member<ListView>(d, "lvExtensions").Items.Cast<ListViewItem>().ToArray();
                    Assert.Equal(new[] { ".png", ".txt" }, offered.Select(i => i.Text).OrderBy(t => t));
                    offered.Single(i => i.Text == ".txt").Checked = true;
                    Member<Button>(d, "btnOK").PerformClick();
                });

                Assert.Equal(1, steps);
                Assert.Equal(Marker, Registry.LocalMachine.OpenSubKey(FileTypeShell + @".txt\shell\windows.copy").GetValue("CommandManager"));
                Assert.Equal(new[] { ".txt" }, Registry.LocalMachine.OpenSubKey(SpecificExtensions).GetValueNames());
                Assert.Equal(new[] { "Copy" }, Texts(p.Root(".txt")));
                Assert.Empty(SubKeys(Registry.ClassesRoot, @".txt\shell"));
            }
        }

        [Fact]
        public void AFileTypeRootShowsTheProgramsVerbsFromHKLMAndStaysSelectedAfterAnAdd()
        {
            using (ProgramUnderTest p = new ProgramUnderTest(() =>
            {
                Registry.LocalMachine.CreateSubKey(SpecificExtensions).SetValue(".txt", "");
                WriteVerb(Registry.LocalMachine, FileTypeShell + @".txt\shell\fromhklm");
                WriteVerb(Registry.ClassesRoot, @".txt\shell\fromclassesroot");
            }))
            {
                Assert.Equal(new[] { "fromhklm" }, Texts(p.Root(".txt")));

                p.Choose("windows.notepad", ".txt");
                p.Click("btnAdd_Click");
                Assert.Same(p.Root(".txt"), p.Tree.SelectedNode);
                Assert.Equal(new[] { "fromhklm", "windows.notepad" }, SubKeys(Registry.LocalMachine, FileTypeShell + @".txt\shell"));
            }
        }
    }
}
