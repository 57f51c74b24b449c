/*
 * Tests that Undo reverses three batch changes: a rename, a date change and an artist tag change.
 * Each test makes a file through the helper, lists it in the main form, applies one change that
 * must report exactly one file affected, then runs the Undo dialog and checks that the file is
 * back in its earlier state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Archiver.Tests
{
    public class UndoTests
    {
        /// <summary>
        /// Triggers the Undo command, then presses BtnOK on the FrmUndo dialog that opens.
        /// </summary>
        private void RunUndo(ClassTestHelper tHelper)
        {
            ClassTestHelper.RunDialog<FrmUndo>(() => tHelper.Click("Undo"),
                tDialog => ClassTestHelper.FindControl<Button>(tDialog, "BtnOK").PerformClick());
        }

        [Fact]
        public void UndoOfRenameBringsBackTheOldNamesAndDeletesTheUndoFile()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                ClassRenaming tRenaming = new ClassRenaming("utf-8");
                string sFileName = tHelper.AddFile("a.txt");
                tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.txt");
                tRenaming.m_slFiles.Add(sFileName);
                tRenaming.m_bRenameByName = true;
                tRenaming.m_sRenameByNameNewName = "b";
                // Renaming a.txt by name to "b" should affect one file and produce b.txt in the
                // same folder.
                Assert.Equal(1, tHelper.m_tForm.RenameFiles(tRenaming));

                RunUndo(tHelper);

                Assert.True(File.Exists(sFileName));
                Assert.False(File.Exists(Path.Combine(tHelper.m_sFolder, "b.txt")));
                // After undo, the form should list only the restored original path, not the
                // renamed one.
                Assert.Equal(new[] { sFileName }, tHelper.GetListedPaths());
                Assert.Empty(tHelper.GetUndoFiles());
            }
        }

        [Fact]
        public void UndoOfDateBringsBackTheOldDate()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                ClassDateFiles tDate = new ClassDateFiles();
                string sFileName = tHelper.AddFile("a.txt");
                DateTime tOldDate = new DateTime(2015, 4, 3, 2, 1, 0);
                // Sets a known write time first so the test can compare it exactly after undo.
                File.SetLastWriteTime(sFileName, tOldDate);
                tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.txt");
                tDate.m_slFiles.Add(sFileName);
                tDate.m_bDateByYear = true;
                // Only the year is changed, so undo must restore the full original timestamp, not
                // just the year.
                tDate.m_iDateByYearValue = 2001;
                Assert.Equal(1, tHelper.m_tForm.ChangeFileDates(tDate));

                RunUndo(tHelper);

                Assert.Equal(tOldDate, File.GetLastWriteTime(sFileName));
            }
        }

        [Fact]
        public void UndoOfTagsBringsBackTheOldArtist()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                ClassTagFiles tTagFiles = new ClassTagFiles("utf-8");
                string sFileName = tHelper.AddFile("a.mp3");
                // The file gets MP3 content first so an artist tag can be written and read back.
                TagTests.WriteMP3(sFileName);
                tTagFiles.SetArtist(sFileName, "old");
                tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.mp3");
                tTagFiles.m_slFiles.Add(sFileName);
                tTagFiles.m_bTagByArtist = true;
                tTagFiles.m_sTagByArtistValue = "new";
                Assert.Equal(1, tHelper.m_tForm.TagFiles(tTagFiles));

                RunUndo(tHelper);

                // The artist is read through the same ClassTagFiles instance that set "old".
                Assert.Equal("old", tTagFiles.GetArtist(sFileName));
            }
        }
    }
}
