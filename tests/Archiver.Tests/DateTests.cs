/*
 * Covers the date job and its helpers. One test changes file dates through the main window with
 * numbering. The others call GetNewFileDate directly on a temporary file, or round-trip the three
 * file dates through the options' combined string form.
 */
using System;
using System.IO;
using Xunit;

namespace Archiver.Tests
{
    public class DateTests
    {
        /// <summary>
        /// Both files start at 10:20:30 on 5 March 2019. The year becomes 2001 for both. The step
        /// of 60 adds one minute per file, so the second file ends at 10:21:30. Creation and
        /// last-access dates are switched off, so only the last write date is checked.
        /// </summary>
        [Fact]
        public void SetYearWithNumberingChangesOnlyTheYearAndStepsEachFile()
        {
            using (ClassTestHelper tHelper = new ClassTestHelper())
            {
                ClassDateFiles tDate = new ClassDateFiles();
                string sFirst = tHelper.AddFile("a.txt");
                string sSecond = tHelper.AddFile("b.txt");
                File.SetLastWriteTime(sFirst, new DateTime(2019, 3, 5, 10, 20, 30));
                File.SetLastWriteTime(sSecond, new DateTime(2019, 3, 5, 10, 20, 30));
                tHelper.m_tForm.AddFiles(tHelper.m_sFolder, "*.txt");
                tDate.m_slFiles.AddRange(tHelper.GetListedPaths());
                tDate.m_bDateByYear = true;
                tDate.m_iDateByYearValue = 2001;
                tDate.m_bDateNumbering = true;
                tDate.m_iDateNumberingStep = 60;
                tDate.m_bDateTypeDestCreation = false;
                tDate.m_bDateTypeDestLastAccess = false;

                Assert.Equal(2, tHelper.m_tForm.ChangeFileDates(tDate));

                Assert.Equal(new DateTime(2001, 3, 5, 10, 20, 30), File.GetLastWriteTime(sFirst));
                Assert.Equal(new DateTime(2001, 3, 5, 10, 21, 30), File.GetLastWriteTime(sSecond));
                Assert.Single(tHelper.GetUndoFiles());
            }
        }

        [Fact]
        public void OutOfRangeDayIsCutToTheEndOfTheMonth()
        {
            ClassDateFiles tDate = new ClassDateFiles();
            string sFileName = Path.GetTempFileName();
            // 31 January with month 2 gives a day that February 2020 lacks; being a leap year, it
            // ends on the 29th, and the time stays 8:00.
            File.SetLastWriteTime(sFileName, new DateTime(2020, 1, 31, 8, 0, 0));
            tDate.m_bDateByMonth = true;
            tDate.m_iDateByMonthValue = 2;

            Assert.Equal(new DateTime(2020, 2, 29, 8, 0, 0), tDate.GetNewFileDate(sFileName, 0));
            File.Delete(sFileName);
        }

        [Fact]
        public void CombinedFileDatesSplitBackIntoTheThreeDates()
        {
            ClassOptions tOptions = new ClassOptions(Path.GetTempPath(), 96);
            DateTime tCreation = new DateTime(2018, 1, 2, 3, 4, 5);
            DateTime tAccess = new DateTime(2019, 6, 7, 8, 9, 10);
            DateTime tWrite = new DateTime(2020, 11, 12, 13, 14, 15);
            DateTime tCreationOut = DateTime.MinValue, tAccessOut = DateTime.MinValue, tWriteOut = DateTime.MinValue;

            // Combining and splitting gives back the exact three values.
            Assert.True(tOptions.SplitCombinedFileDates(tOptions.CombineFileDates(tCreation, tAccess, tWrite), ref tCreationOut, ref tAccessOut, ref tWriteOut));
            Assert.Equal(new[] { tCreation, tAccess, tWrite }, new[] { tCreationOut, tAccessOut, tWriteOut });
            // A string holding a single date cannot be split and returns false.
            Assert.False(tOptions.SplitCombinedFileDates("2018-01-02", ref tCreationOut, ref tAccessOut, ref tWriteOut));
        }
    }
}
