/*
 * Checks archiving by date through the main window. Each test gets two listed JPEG files from
 * CreateArchiving: a.jpg last written in March 2019 and b.jpg in November 2021. The test runs
 * ArchiveFiles and then inspects the folders, the ZIP file, the file list and the undo files. It
 * shows whether files are moved or copied, how the year and month folders are named, and how the
 * ZIP entries keep those folders.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace Archiver.Tests
{
    public class ArchiveTests
    {
        /// <summary>
        /// Dates the files before they are listed and copies the listed paths into the job. So a
        /// file created before this call is part of the job, and a file deleted afterwards stays in
        /// m_slFiles.
        /// </summary>
        private ClassArchiving CreateArchiving(ClassTestHelper tHelper, string sBaseFolder)
        {
            ClassArchiving tArchiving = new ClassArchiving("utf-8");

            File.SetLastWriteTime(tHelper.AddFile("a.jpg"), new DateTime(2019, 3, 5, 10, 0, 0));
            File.SetLastWriteTime(tHelper.AddFile("b.jpg"), new DateTime(2021, 11, 20, 10, 0, 0));
            tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.jpg");
            tArchiving.m_slFiles.AddRange(tHelper.GetListedPaths());
            tArchiving.m_sBaseFolder = sBaseFolder + Path.DirectorySeparatorChar;
            tArchiving.m_bArchiveByDate = true;
            tArchiving.m_bArchiveByDateYear = true;
            tArchiving.m_bArchiveByDateMonth = true;
            tArchiving.m_tArchiveByDateType = ClassDirectory.DirectoryDateType.LastWrite;
            return tArchiving;
        }

        [Fact]
        public void ArchiveByYearAndMonthMovesEachFileUnderItsDate()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                string sBase = Path.Combine(tHelper.m_sFolder, "archive");
                ClassArchiving tArchiving = CreateArchiving(tHelper, sBase);

                // The returned count is the number of files archived, here both.
                Assert.Equal(2, tHelper.m_tForm.ArchiveFiles(tArchiving));

                // a.jpg, written on 5 March 2019, lands under 2019 and then 03, so the month is
                // always two digits.
                string sFirst = Path.Combine(sBase, "2019", "03", "a.jpg");
                Assert.True(File.Exists(sFirst));
                Assert.True(File.Exists(Path.Combine(sBase, "2021", "11", "b.jpg")));
                Assert.False(File.Exists(Path.Combine(tHelper.m_sFolder, "a.jpg")));
                // The list row follows the moved file, so the first listed path is now its archive
                // location.
                Assert.Equal(sFirst, tHelper.GetListedPaths()[0]);
                // The whole job writes one undo file, not one per file.
                Assert.Single(tHelper.GetUndoFiles());
            }
        }

        [Fact]
        public void ArchiveWithoutRemovingSourcesCopies()
        {
            // The callback runs before the options file is saved, so the form reads the changed
            // value. The files are then copied: the source stays and no undo file is written.
            using (ClassTestHelper tHelper = new ClassTestHelper(tOptions => tOptions.m_bArchiveRemoveSources = false))
            {
                ClassArchiving tArchiving = CreateArchiving(tHelper, Path.Combine(tHelper.m_sFolder, "archive"));

                Assert.Equal(2, tHelper.m_tForm.ArchiveFiles(tArchiving));

                Assert.True(File.Exists(Path.Combine(tHelper.m_sFolder, "archive", "2019", "03", "a.jpg")));
                Assert.True(File.Exists(Path.Combine(tHelper.m_sFolder, "a.jpg")));
                Assert.Empty(tHelper.GetUndoFiles());
            }
        }

        [Fact]
        public void ArchiveToZIPFileKeepsTheDateFoldersInside()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                string sBase = Path.Combine(tHelper.m_sFolder, "archive");
                ClassArchiving tArchiving = CreateArchiving(tHelper, sBase);
                tArchiving.m_bArchiveToZIPFile = true;

                Assert.Equal(2, tHelper.m_tForm.ArchiveFiles(tArchiving));

                // The ZIP file takes its name and folder from a.jpg, but each entry keeps its own
                // year and month folders, joined with forward slashes.
                using (ZipArchive tZIP = ZipFile.OpenRead(Path.Combine(sBase, "2019", "03", "a.zip")))
                    Assert.Equal(new[] { "2019/03/a.jpg", "2021/11/b.jpg" }, tZIP.Entries.Select(tEntry => tEntry.FullName).OrderBy(s => s));
            }
        }

        [Fact]
        public void ZIPFileIsReleasedWhenAFileCannotBeAddedOrAnEntryIsMissing()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                string sBase = Path.Combine(tHelper.m_sFolder, "archive");
                string sZIPFileName = Path.Combine(sBase, "2019", "03", "a.zip");
                // c.jpg is created before CreateArchiving, so it is listed, while b.jpg is deleted
                // after listing. ArchiveFiles still reports two files, a.jpg and c.jpg.
                tHelper.AddFile("c.jpg");
                ClassArchiving tArchiving = CreateArchiving(tHelper, sBase);
                tArchiving.m_bArchiveToZIPFile = true;
                File.Delete(Path.Combine(tHelper.m_sFolder, "b.jpg"));

                Assert.Equal(2, tHelper.m_tForm.ArchiveFiles(tArchiving));

                // A missing entry gives false. Deleting the a.jpg entry succeeds on the same file
                // after the job, which leaves c.jpg as the only entry.
                Assert.False(new ClassZIP().DeleteFromZIPFile(sZIPFileName, "missing.jpg"));
                Assert.True(new ClassZIP().DeleteFromZIPFile(sZIPFileName, "2019/03/a.jpg"));
                using (ZipArchive tZIP = ZipFile.OpenRead(sZIPFileName))
                    Assert.Equal("c.jpg", Assert.Single(tZIP.Entries).Name);
            }
        }
    }
}
