namespace ContextMenuTuner.Tests
{
    using Microsoft.Win32;
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static ProgramUnderTest;

    public class AddTests
    {
        private static readonly string Executable = typeof(AddTests).Assembly.Location;

        [Fact]
        public void AStandardCommandIsCopiedWithItsKindsAndMarkedAndOnFoldersToTheBackgroundToo()
        {
            using (ProgramUnderTest p = new ProgramUnderTest())
            {
                p.Choose("windows.cmd", "Folders");
                p.Click("btnAdd_Click");

                foreach (string shell in new[] { @"Folder\shell", @"Directory\background\shell" })
                {
                    using (RegistryKey verb = Registry.ClassesRoot.OpenSubKey(shell + @"\windows.cmd"))
                    using (RegistryKey command = verb.OpenSubKey("command"))
                    {
                        Assert.Equal("Open command window here", verb.GetValue("MUIVerb"));
                        Assert.Equal(RegistryValueKind.DWord, verb.GetValueKind("CommandFlags"));
                        Assert.Equal(32, verb.GetValue("CommandFlags"));
                        Assert.Equal(Marker, verb.GetValue("CommandManager"));
                        Assert.Equal(RegistryValueKind.ExpandString, command.GetValueKind(""));
                        Assert.Equal("cmd.exe /s /k pushd \"%V\"", command.GetValue(""));
                    }
                }
                Assert.Equal(new[] { "Open command window here" }, Texts(p.Root("Folders")));
            }
        }

        [Fact]
        public void AfterAnAddTheRootChosenBeforeStaysSelectedForTheNextAdd()
        {
            using (ProgramUnderTest p = new ProgramUnderTest())
            {
                p.Choose("windows.notepad", "All Files");
                p.Click("btnAdd_Click");
                Assert.Same(p.Root("All Files"), p.Tree.SelectedNode);

                p.SelectCommand("windows.copy");
                p.Click("btnAdd_Click");
                Assert.Equal(new[] { "openwithnotepad", "windows.copy", "windows.notepad" }, SubKeys(Registry.ClassesRoot, @"*\shell"));
            }
        }

        [Fact]
        public void ACustomItemIsWrittenAsTheDialogGivesItAndOnFoldersWithPercentVInTheBackground()
        {
            using (ProgramUnderTest p = new ProgramUnderTest())
            {
                p.Choose("WinaeroCustomItem", "Folders");
                int steps = p.Click<FormCustomItem>("btnAdd_Click", d =>
                {
                    Fill(d, " My Tool ", Executable);
                    Member<TextBox>(d, "txtArguments").Text = "%1 /x ";
                    Member<CheckBox>(d, "chkExtended").Checked = true;
                    Member<CheckBox>(d, "chkSeparatorAfter").Checked = true;
                    Member<ComboBox>(d, "cmbPosition").SelectedIndex = 1;
                    Member<Button>(d, "btnSave").PerformClick();
                });

                Assert.Equal(1, steps);
                string name = SubKeys(Registry.ClassesRoot, @"Folder\shell").Single();
                Assert.Matches(@"^\{[0-9a-f-]{36}\}$", name);
                using (RegistryKey verb = Registry.ClassesRoot.OpenSubKey(@"Folder\shell\" + name))
                {
                    Assert.Equal(
                        new[] { "", "CommandManager", "Extended", "Icon", "Position", "SeparatorAfter" },
                        verb.GetValueNames().OrderBy(n => n, StringComparer.Ordinal));
                    Assert.Equal("My Tool", verb.GetValue(""));
                    Assert.Equal(Marker, verb.GetValue("CommandManager"));
                    Assert.Equal("", verb.GetValue("Extended"));
                    Assert.Equal(Executable + ",0", verb.GetValue("Icon"));
                    Assert.Equal("Top", verb.GetValue("Position"));
                    Assert.Equal("\"" + Executable + "\" %1 /x", verb.OpenSubKey("Command").GetValue(""));
                }
                Assert.Equal("\"" + Executable + "\" %V /x", Registry.ClassesRoot.OpenSubKey(@"Directory\background\shell\" + name + @"\Command").GetValue(""));
                Assert.Equal(new[] { "My Tool" }, Texts(p.Root("Folders")));
            }
        }

        [Fact]
        public void AMissingExecutableOrAnEmptyTitleKeepsTheCustomItemDialogOpenAndAddsNothing()
        {
            using (ProgramUnderTest p = new ProgramUnderTest())
            {
                p.Choose("WinaeroCustomItem", "All Files");
                int steps = p.Click<FormCustomItem>(
                    "btnAdd_Click",
                    d => Save(Fill(d, "Title", "/no/such/tool.exe")),
                    d => Save(Fill(d, "  ", Executable)),
                    d => { });

                Assert.Equal(3, steps);
                Assert.Equal(new[] { "openwithnotepad" }, SubKeys(Registry.ClassesRoot, @"*\shell"));
                Assert.Empty(p.Root("All Files").Nodes);
            }
        }

        [Fact]
        public void SelectIconMakesThePickedIconTheItemsIconACancelledPickKeepsTheOldAndClearIconLeavesNone()
        {
            using (ProgramUnderTest p = new ProgramUnderTest())
            {
                p.Choose("WinaeroCustomItem", "All Files");
                p.Click<FormCustomItem>("btnAdd_Click", d =>
                {
                    Invoke(Fill(d, "Picked", Executable), "btnSelectIcon_Click");
                    Assert.NotNull(Member<PictureBox>(d, "pbIcon").Image);
                    Save(d);
                });
                p.Click<FormCustomItem>("btnAdd_Click", d =>
                {
                    Invoke(Fill(d, "Cleared", Executable), "btnSelectIcon_Click");
                    Invoke(d, "btnClearIcon_Click");
                    Assert.Null(Member<PictureBox>(d, "pbIcon").Image);
                    Save(d);
                });
                p.Click<FormCustomItem>("btnAdd_Click", d =>
                {
                    Environment.SetEnvironmentVariable("PICKICONDLG_CANCEL", "1");
                    try
                    {
                        Invoke(Fill(d, "Kept", Executable), "btnSelectIcon_Click");
                    }
                    finally
                    {
                        Environment.SetEnvironmentVariable("PICKICONDLG_CANCEL", null);
                    }
                    Assert.NotNull(Member<PictureBox>(d, "pbIcon").Image);
                    Save(d);
                });

                RegistryKey shell = Registry.ClassesRoot.OpenSubKey(@"*\shell");
                RegistryKey[] items = shell.GetSubKeyNames().Select(shell.OpenSubKey).ToArray();
                string picked = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\shell32.dll,0";
                Assert.Equal(picked, items.Single(k => "Picked".Equals(k.GetValue(""))).GetValue("Icon"));
                Assert.DoesNotContain("Icon", items.Single(k => "Cleared".Equals(k.GetValue(""))).GetValueNames());
                Assert.Equal(Executable + ",0", items.Single(k => "Kept".Equals(k.GetValue(""))).GetValue("Icon"));
            }
        }

        private static FormCustomItem Fill(FormCustomItem dialog, string title, string executable)
        {
            Member<TextBox>(dialog, "txtTitle").Text = title;
            Member<TextBox>(dialog, "txtExecutable").Text = executable;
            return dialog;
        }

        private static void Save(FormCustomItem dialog) => Member<Button>(dialog, "btnSave").PerformClick();
    }
}
