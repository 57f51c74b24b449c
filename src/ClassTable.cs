/*
 * Holds a grid of strings as a list of rows, each a list of cells, and keeps column and row counts
 * beside it. A cleared table has no rows and refuses every access, so SetRanges (directly or
 * through the two-argument constructor) must size it first. Reads and writes are checked against
 * the actual row and cell lists: out-of-range reads give an empty string and out-of-range writes
 * return false. Rows can be inserted or deleted one at a time, and a whole table can replace or be
 * appended to another table.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Archiver
{
    public class ClassTable
    {
        /// <summary>
        /// Stored row first, as m_sllData[row][column]. It stays null until SetRanges first runs,
        /// which is how the other methods recognise an unsized table.
        /// </summary>
        private List<List<string>> m_sllData;
        /// <summary>
        /// Every method that changes the shape updates these counts, and GetColumns and GetRows
        /// report them rather than counting the lists.
        /// </summary>
        private int m_iColumns, m_iRows;

        // Constructors

        public ClassTable()
        {
            Clear();
        }

        public ClassTable(int iColumns, int iRows)
        {
            Clear();
            SetRanges(iColumns, iRows);
        }

        // Clear data

        public void Clear()
        {
            m_sllData = null; // Remove old data here
            m_iColumns = 0;
            m_iRows = 0;
        }

        // Get and Set

        public string GetData(int iColumn, int iRow)
        {
            if (!IsInsideRanges(iColumn, iRow))
            {
                return ""; // Not accessible
            }

            return m_sllData[iRow][iColumn];
        }

        public string GetValue(int iColumn, int iRow)
        {
            return GetData(iColumn, iRow);
        }

        public double GetValueAsDouble(int iColumn, int iRow)
        {
            double dValue;

            // A cell that is empty, missing or not a number in invariant format (for example
            // "3,5") leaves dValue at 0, so 0 is returned. "3.5" parses as 3.5 and "1e3" as 1000.
            double.TryParse(GetData(iColumn, iRow), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dValue);
            return dValue;
        }

        public int GetColumns()
        {
            return m_iColumns;
        }

        public int GetRows()
        {
            return m_iRows;
        }

        public bool SetData(int iColumn, int iRow, string sValue)
        {
            if (!IsInsideRanges(iColumn, iRow))
            {
                return false;
            }

            m_sllData[iRow][iColumn] = sValue; // just set the value

            return true;
        }

        // Resize

        public void SetRanges(int iColumns, int iRows)
        {
            // Each branch compares against the counts left by the one before it. On a fresh table
            // the first block builds the full grid and sets both counts, so no later branch
            // applies. On an existing table, rows are changed before columns, so new rows also
            // receive new columns. For example, resizing 2 columns by 3 rows to 4 by 5 first adds
            // two rows of 2 cells, then gives all 5 rows two more cells.
            List<string> slNewRow;

            // New data
            if (m_sllData == null)
            {
                // Create empty matrix

                m_sllData = new List<List<string>>();

                // Initialize with empty rows
                for (int i = 0; i < iRows; i++)
                {
                    slNewRow = CreateEmptyRow(iColumns);
                    m_sllData.Add(slNewRow);
                }

                m_iColumns = iColumns;
                m_iRows = iRows;
            }

            // Adding new rows
            if (iRows > m_iRows)
            {
                for (int i = m_iRows; i < iRows; i++)
                {
                    // Uses the old width; the column step below pads these rows along with the
                    // rest.
                    slNewRow = CreateEmptyRow(m_iColumns); // Current number of columns
                    m_sllData.Add(slNewRow);
                }
                m_iRows = iRows; // Update
            }

            // Removing rows
            if (iRows < m_iRows)
            {
                // Removes rows from the end backwards so that earlier indices stay valid.
                for (int i = m_iRows - 1; i >= iRows; i--)
                {
                    if (m_sllData.Count > i)
                    {
                        m_sllData.RemoveAt(i);
                    }
                }

                m_iRows = iRows;
            }

            // Adding columns
            // Add to each row
            if (iColumns > m_iColumns)
            {
                // Adding each row
                for (int j = 0; j < m_iRows; j++)
                {
                    for (int i = m_iColumns; i < iColumns; i++)
                    {
                        m_sllData[j].Add(""); // Add empty entry
                    }
                }
                m_iColumns = iColumns;
            }

            // Removing columns
            // Remove from each row
            if (iColumns < m_iColumns)
            {
                // Removing each row
                for (int j = 0; j < m_iRows; j++)
                {
                    for (int i = m_iColumns - 1; i >= iColumns; i--)
                    {
                        if (m_sllData[j].Count > i)
                        {
                            m_sllData[j].RemoveAt(i);
                        }
                    }
                }

                m_iColumns = iColumns;
            }
        }

        // Row Operations

        public bool DeleteRow(int iRow)
        {
            if (m_sllData == null)
            {
                return false; // No rows to remove
            }

            // Only an existing row index can be removed. Later rows move up one place, and m_iRows
            // is re-read from the list.
            if (iRow < m_sllData.Count && iRow >= 0)
            {
                m_sllData.RemoveAt(iRow);
                m_iRows = m_sllData.Count;
                return true;
            }

            return false;
        }

        public bool InsertRow(int iRow)
        {
            List<string> slNewRow;

            if (m_sllData == null)
            {
                return false;
            }

            // Inserts before an existing row, so valid positions are 0 to Count-1 and an empty
            // table always returns false. Growing at the end goes through SetRanges.
            if (iRow < m_sllData.Count && iRow >= 0)
            {
                slNewRow = CreateEmptyRow(m_iColumns);
                m_sllData.Insert(iRow, slNewRow);
                m_iRows = m_sllData.Count;
                return true;
            }

            return false;
        }

        // Copy/Merge operations

        public bool CopyTo(ClassTable tDestionation)
        {
            if (m_sllData == null)
            {
                return false; // No sense in copying an empty table
            }

            // Deep copy of table data to destionation
            tDestionation.m_sllData = new List<List<string>>(m_sllData.Count);
            // Each row becomes a new list, so later edits to one table's cells do not reach the
            // other. The destination's previous rows are replaced entirely.
            foreach (List<string> slRow in m_sllData)
            {
                tDestionation.m_sllData.Add(new List<string>(slRow));
            }
            tDestionation.m_iColumns = m_iColumns;
            tDestionation.m_iRows = m_iRows;

            return true;
        }

        public bool AppendTo(ClassTable tDestionation)
        {
            // Append data to the end of destionation

            if (m_sllData == null || tDestionation.m_sllData == null)
            {
                return false; // No sense in copying an empty table or no source to destionation
            }

            // Deep copy of table data to destionation
            foreach (List<string> slRow in m_sllData)
            {
                tDestionation.m_sllData.Add(new List<string>(slRow));
            }
            // The result takes the wider width. Appending a 3-column table to a 5-column one keeps
            // 5, and the loop below gives each appended row two empty cells.
            tDestionation.m_iColumns = Math.Max(tDestionation.m_iColumns, m_iColumns);
            tDestionation.m_iRows += m_iRows;

            // Every row gets the common column count
            foreach (List<string> slRow in tDestionation.m_sllData)
            {
                // Without this padding, cells past a short row's end would read as "" and refuse
                // writes, because IsInsideRanges checks each row's own length.
                while (slRow.Count < tDestionation.m_iColumns)
                    slRow.Add("");
            }

            return true;
        }

        // Helpers

        private bool IsInsideRanges(int iColumn, int iRow)
        {
            // Checks against the lists themselves, not m_iColumns and m_iRows.
            if (m_sllData == null || iRow >= m_sllData.Count || iRow < 0)
            {
                return false; // Row outside valid range
            }

            if (iColumn >= m_sllData[iRow].Count || iColumn < 0)
            {
                return false;
            }

            return true;
        }

        private List<string> CreateEmptyRow(int iColumns)
        {
            List<string> slNewRow;

            // Create a new row
            slNewRow = new List<string>(iColumns);
            // Cells start as empty strings rather than null.
            for (int i = 0; i < iColumns; i++)
            {
                slNewRow.Add("");
            }

            return slNewRow;
        }
    }
}
