/*
 * Works out the new date of a file for the date dialog: the chosen source date of the file with
 * the chosen parts replaced by fixed values, and, with numbering, a step in seconds added per file.
 */
using System;
using System.Collections.Generic;

namespace Archiver
{
    /// <summary>
    /// Holds the date dialog's choices and turns a file's source date into its new date. The
    /// class's own methods read neither m_slFiles nor the three destination flags.
    /// </summary>
    public class ClassDateFiles
    {
        /// <summary>
        /// Marks a part value as unset. GetPart treats this value, and anything lower, as "keep the
        /// file's own part".
        /// </summary>
        public static int CLASSDATE_NONEVAL = -1;

        /// <summary>
        /// Each m_bDateBy flag pairs with the value field below it. A part is replaced only when
        /// its flag is set and its value is above CLASSDATE_NONEVAL.
        /// </summary>
        public bool m_bDateByYear;
        public int m_iDateByYearValue;
        public bool m_bDateByMonth;
        public int m_iDateByMonthValue;
        public bool m_bDateByDay;
        public int m_iDateByDayValue;
        public bool m_bDateByHour;
        public int m_iDateByHourValue;
        public bool m_bDateByMinute;
        public int m_iDateByMinuteValue;
        public bool m_bDateBySecond;
        public int m_iDateBySecondValue;
        /// <summary>
        /// With numbering, file iIndex is moved by iIndex times m_iDateNumberingStep seconds. For
        /// example, index 3 with step 10 lands 30 seconds later.
        /// </summary>
        public bool m_bDateNumbering;
        public int m_iDateNumberingStep;
        public ClassDirectory.DirectoryDateType m_tDateTypeSource;
        public bool m_bDateTypeDestCreation;
        public bool m_bDateTypeDestLastAccess;
        public bool m_bDateTypeDestLastWrite;
        public List<string> m_slFiles;

        public ClassDateFiles()
        {
            m_iDateByYearValue = CLASSDATE_NONEVAL;
            m_iDateByMonthValue = CLASSDATE_NONEVAL;
            m_iDateByDayValue = CLASSDATE_NONEVAL;
            m_iDateByHourValue = CLASSDATE_NONEVAL;
            m_iDateByMinuteValue = CLASSDATE_NONEVAL;
            m_iDateBySecondValue = CLASSDATE_NONEVAL;
            m_iDateNumberingStep = 0;
            // Until the dialog changes them, the new date starts from the last write date and is
            // meant for all three destination dates.
            m_tDateTypeSource = ClassDirectory.DirectoryDateType.LastWrite;
            m_bDateTypeDestCreation = true;
            m_bDateTypeDestLastAccess = true;
            m_bDateTypeDestLastWrite = true;
            m_slFiles = new List<string>();
        }

        public DateTime GetNewFileDate(string sFileName, int iIndex)
        {
            DateTime tDate = ClassDirectory.GetFileDate(sFileName, m_tDateTypeSource);

            // Year and month are settled first because the day's upper bound depends on them. For
            // example, a forced day of 31 with the month forced to 4 is cut to 30.
            int iYear = GetPart(m_bDateByYear, m_iDateByYearValue, tDate.Year, 1, 9999);
            int iMonth = GetPart(m_bDateByMonth, m_iDateByMonthValue, tDate.Month, 1, 12);
            int iDay = GetPart(m_bDateByDay, m_iDateByDayValue, tDate.Day, 1, DateTime.DaysInMonth(iYear, iMonth));
            int iHour = GetPart(m_bDateByHour, m_iDateByHourValue, tDate.Hour, 0, 23);
            int iMinute = GetPart(m_bDateByMinute, m_iDateByMinuteValue, tDate.Minute, 0, 59);
            int iSecond = GetPart(m_bDateBySecond, m_iDateBySecondValue, tDate.Second, 0, 59);

            // Math.Min covers a kept source day: a file of the 31st whose month is forced to 2
            // gets the last day of February. Rebuilding from whole parts drops the source's
            // milliseconds.
            tDate = new DateTime(iYear, iMonth, Math.Min(iDay, DateTime.DaysInMonth(iYear, iMonth)), iHour, iMinute, iSecond);

            // The step is added after the parts are set, so index 0 keeps the exact set date. A
            // result beyond year 9999 makes AddSeconds throw.
            if (m_bDateNumbering)
                tDate = tDate.AddSeconds((double)iIndex * m_iDateNumberingStep);

            return tDate;
        }

        private int GetPart(bool bChange, int iValue, int iOldValue, int iMin, int iMax)
        {
            if (!bChange || iValue <= CLASSDATE_NONEVAL)
                return iOldValue;

            // Out-of-range values are clamped rather than rejected. For example, minute 75 becomes
            // 59 and year 0 becomes 1.
            return Math.Max(iMin, Math.Min(iMax, iValue));
        }
    }
}
