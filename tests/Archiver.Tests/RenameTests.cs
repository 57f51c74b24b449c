/*
 * Checks renaming through the main window and its dialogs. CreateRenaming lists every file present
 * at that moment and sets "img_" as the new name. Conflict tests create img_.txt afterwards, so it
 * is an existing target rather than a job file. RunDialog answers FrmFileExists and FrmRename with
 * their named buttons. The last test checks that a malformed pattern in FrmFindReplace leaves the
 * text alone.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Archiver.Tests
{
    public class RenameTests
    {
        private ClassRenaming CreateRenaming(ClassTestHelper tHelper)
        {
            ClassRenaming tRenaming = new ClassRenaming("utf-8");

            tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.*");
            tRenaming.m_slFiles.AddRange(tHelper.GetListedPaths());
            tRenaming.m_bRenameByName = true;
            tRenaming.m_sRenameByNameNewName = "img_";
            return tRenaming;
        }

        [Fact]
        public void RenameByNumberAndOldNameSliceMovesFilesAndWritesUndo()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                tHelper.AddFile("holiday.jpg");
                tHelper.AddFile("summer.jpg");
                ClassRenaming tRenaming = CreateRenaming(tHelper);
                tRenaming.m_bRenameByNumber = true;
                tRenaming.m_bRenameByOldName = true;
                tRenaming.m_iRenameByOldNameStart = 1;
                tRenaming.m_iRenameByOldNameEnd = 3;
                // The parts are joined as new name, then the old-name slice, then the number.
                // holiday.jpg gives "img_" plus "hol", the characters from 1 to 3, plus "01",
                // keeping ".jpg"; summer.jpg gives img_sum02.jpg.
                tRenaming.m_sRenameNameOrder = ClassRenaming.CLASSREN_NEWNAME + ClassRenaming.CLASSREN_OLDNAME + ClassRenaming.CLASSREN_NUMBER;

                Assert.Equal(2, tHelper.m_tForm.RenameFiles(tRenaming));

                Assert.Equal(new[] { "img_hol01.jpg", "img_sum02.jpg" }, Directory.GetFiles(tHelper.m_sFolder).Select(Path.GetFileName).OrderBy(s => s));
                // The list row carries the new path after renaming.
                Assert.Equal(Path.Combine(tHelper.m_sFolder, "img_hol01.jpg"), tHelper.GetListedPaths()[0]);
                ClassUndo tUndo = new ClassUndo("utf-8");
                // Exactly one undo file exists, and it loads. Action 1 records a rename whose old
                // value is the full former path of summer.jpg.
                Assert.True(tUndo.LoadFromFile(Assert.Single(tHelper.GetUndoFiles())));
                Assert.Equal(ClassUndo.UNDO_OPERATION.UNDO_RENAME, tUndo.GetUndoAction(1).UndoOperation);
                Assert.Equal(Path.Combine(tHelper.m_sFolder, "summer.jpg"), tUndo.GetUndoAction(1).OldValue);
            }
        }

        [Fact]
        public void ExistingTargetIsAskedForAndSkipped()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                // a.txt would become img_.txt, which already exists with other content, so
                // FrmFileExists opens.
                tHelper.AddFile("a.txt", "new");
                ClassRenaming tRenaming = CreateRenaming(tHelper);
                string sTarget = tHelper.AddFile("img_.txt", "old");
                // Starts at -1 so the assert can tell a returned 0 from a call that never
                // returned.
                int iDone = -1;

                ClassTestHelper.RunDialog<FrmFileExists>(() => iDone = tHelper.m_tForm.RenameFiles(tRenaming),
                    tDialog => ClassTestHelper.FindControl<Button>(tDialog, "BtnSkip").PerformClick());

                // Skipping counts nothing, leaves the target's content as it was, and keeps a.txt.
                Assert.Equal(0, iDone);
                Assert.Equal("old", File.ReadAllText(sTarget));
                Assert.True(File.Exists(Path.Combine(tHelper.m_sFolder, "a.txt")));
            }
        }

        [Fact]
        public void ExistingTargetGetsTheSuggestedNewName()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                tHelper.AddFile("a.txt", "new");
                ClassRenaming tRenaming = CreateRenaming(tHelper);
                tHelper.AddFile("img_.txt", "old");

                ClassTestHelper.RunDialog<FrmFileExists>(() => tHelper.m_tForm.RenameFiles(tRenaming),
                    tDialog => ClassTestHelper.FindControl<Button>(tDialog, "BtnNewFileName").PerformClick());

                // The suggested name adds " (1)" before the extension, and the content "new" shows
                // it is the former a.txt.
                Assert.Equal("new", File.ReadAllText(Path.Combine(tHelper.m_sFolder, "img_ (1).txt")));
            }
        }

        [Fact]
        public void RenameToZIPFilePacksTheFiles()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                tHelper.AddFile("a.txt");
                tHelper.AddFile("b.txt");
                ClassRenaming tRenaming = CreateRenaming(tHelper);
                tRenaming.m_bRenameToZIPFile = true;

                // Both files are packed into img_.zip in the same folder.
                Assert.Equal(2, tHelper.m_tForm.RenameFiles(tRenaming));

                using (System.IO.Compression.ZipArchive tZIP = System.IO.Compression.ZipFile.OpenRead(Path.Combine(tHelper.m_sFolder, "img_.zip")))
                    Assert.Equal(2, tZIP.Entries.Count);
            }
        }

        [Fact]
        public void RenameToZIPFileWithAMissingFileFailsAndReleasesTheZIPFile()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                tHelper.AddFile("a.txt");
                File.Delete(tHelper.AddFile("b.txt"));
                ClassRenaming tRenaming = CreateRenaming(tHelper);
                // The deleted b.txt is added to the job by hand, since CreateRenaming listed only
                // a.txt.
                tRenaming.m_slFiles.Add(Path.Combine(tHelper.m_sFolder, "b.txt"));
                tRenaming.m_bRenameToZIPFile = true;

                Assert.Equal(0, tHelper.m_tForm.RenameFiles(tRenaming));

                // FileMode.Open needs the ZIP file to exist, and FileShare.None throws while any
                // handle to it is still open. So this line fails unless RenameFiles released the
                // file.
                File.Open(Path.Combine(tHelper.m_sFolder, "img_.zip"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
        }

        [Fact]
        public void ManualRenameTabRenamesToTheTypedNames()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                tHelper.AddFile("a.mp3");
                tHelper.AddFile("b.mp3");
                tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.mp3");

                // The tool bar button opens FrmRename modally. The handler switches to the manual
                // tab and types one name per line for the two listed files, then confirms.
                ClassTestHelper.RunDialog<FrmRename>(() => tHelper.Click("Rename"), tDialog =>
                {
                    ClassTestHelper.FindControl<TabControl>(tDialog, "TbcMain").SelectedTab = ClassTestHelper.FindControl<TabPage>(tDialog, "TabManualRename");
                    ClassTestHelper.FindControl<TextBox>(tDialog, "MemNewNames").Text = "first.mp3\r\nsecond.mp3";
                    ClassTestHelper.FindControl<Button>(tDialog, "BtnOK").PerformClick();
                });

                Assert.Equal(new[] { "first.mp3", "second.mp3" }, Directory.GetFiles(tHelper.m_sFolder, "*.mp3").Select(Path.GetFileName).OrderBy(s => s));
            }
        }

        [Fact]
        public void ReplaceAllWithAMalformedRegExLeavesTheText()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            using (TextBox tTextBox = new TextBox())
            using (FrmFindReplace tForm = new FrmFindReplace(tHelper.m_tForm.Font, new ClassInit(true, "utf-8"), new ClassOptions(tHelper.m_sDataDir, 96)))
            {
                tTextBox.Text = "img_(1).jpg";
                tForm.SetTextBoxCtrl(tTextBox);
                // "(" has no closing parenthesis, so it is not a valid regular expression once
                // ChkRegex is checked.
                tForm.SetFindText("(");
                ClassTestHelper.FindControl<CheckBox>(tForm, "ChkRegex").Checked = true;
                tForm.Show();

                ClassTestHelper.FindControl<Button>(tForm, "BtnReplaceAll").PerformClick();

                // Replace All must return without changing the text.
                Assert.Equal("img_(1).jpg", tTextBox.Text);
            }
        }
    }
}
