/*
 * Provides an IComparer for a Windows Forms ListView that orders rows by the text of one column,
 * trying a date comparison, then a decimal one, then plain string comparison. The nested column
 * description (index, direction and two flags) is the state everything shares: the sort methods
 * change it and then call ListView.Sort, which uses the list's ListViewItemSorter, so this
 * instance has to be assigned there for the change to apply. A single integer sort code can also
 * stand for a column and direction, to be stored and restored later.
 */
using System;
using System.Windows.Forms;     // A.2)
using System.Collections;       // A.1)

// A.1) IComparer

// A.2) e.g. ListViewItem
//          SortOrder

namespace Archiver
{
    // ------------------------------------------------------------------------
    public class ClassItemCompare : IComparer
    {
        /// <summary>
        /// Compare reads this on every call; when it is null, every pair compares equal and the
        /// order is left as it is.
        /// </summary>
        public ClassItemColumn Column;

        public class ClassItemColumn
        {
            /// <summary>
            /// Marks that no column is selected; IsNoneIndex treats any negative index as none.
            /// </summary>
            public static int IC_COLUMN_NONE = -1;

            //---------------------------------

            public int ColumnIndex { get; set; }
            public SortOrder Order { get; set; }
            /// <summary>
            /// When set, the item's image index is put in front of the cell text as a string, so
            /// rows group by image index compared as text; index 2 sorts after 10.
            /// </summary>
            public bool IncludeImageIndex { get; set; }
            /// <summary>
            /// When set, the date and number attempts are skipped.
            /// </summary>
            public bool TextCompareOnly { get; set; }

            //---------------------------------

            public ClassItemColumn()
            {
                ColumnIndex = IC_COLUMN_NONE;
                Order = SortOrder.None;
                IncludeImageIndex = false;
                TextCompareOnly = false;
            }
            //---------------------------------

            public ClassItemColumn(int iColumnIndex, SortOrder tOrder)
            {
                ColumnIndex = iColumnIndex;
                Order = tOrder;
                IncludeImageIndex = false;
                TextCompareOnly = false;
            }
            //---------------------------------

            public ClassItemColumn(int iColumnIndex, SortOrder tOrder, bool bIncludeImageIndex)
            {
                ColumnIndex = iColumnIndex;
                Order = tOrder;
                IncludeImageIndex = bIncludeImageIndex;
                TextCompareOnly = false;
            }
            //---------------------------------

            public ClassItemColumn(int iColumnIndex, SortOrder tOrder, bool bIncludeImageIndex, bool bTextCompareOnly)
            {
                ColumnIndex = iColumnIndex;
                Order = tOrder;
                IncludeImageIndex = bIncludeImageIndex;
                TextCompareOnly = bTextCompareOnly;
            }
            //---------------------------------

            public bool IsNoneIndex()
            {
                return (ColumnIndex <= IC_COLUMN_NONE);
            }
            //---------------------------------
        }
        //---------------------------------

        public ClassItemCompare()
        {
            Column = new ClassItemColumn();
        }
        //---------------------------------

        public ClassItemCompare(int iColumnIndex)
        {
            Column = new ClassItemColumn(iColumnIndex, SortOrder.Ascending);
        }
        //---------------------------------

        public ClassItemCompare(int iColumnIndex, bool bAscending, bool bIncludeImageIndex)
        {
            if (bAscending)
            {
                Column = new ClassItemColumn(iColumnIndex, SortOrder.Ascending, bIncludeImageIndex);
            }
            else
            {
                Column = new ClassItemColumn(iColumnIndex, SortOrder.Descending, bIncludeImageIndex);
            }
        }
        //---------------------------------

        public int Compare(Object tObjectA, Object tObjectB)
        {
            int iRet = 0;
            bool bDone = false;
            ListViewItem tItemA = tObjectA as ListViewItem;
            ListViewItem tItemB = tObjectB as ListViewItem;

            if ((tItemA == null) && (tItemB == null))
            {
                iRet = 0;
            }
            else if (tItemA == null)
            {
                iRet = -1;
            }
            else if (tItemB == null)
            {
                iRet = 1;
            }

            if (tItemA == tItemB)
            {
                iRet = 0;
            }

            if (Column == null)
            {
                return 0;   // okay, we accept no element sorting, so we use unsorted mode
            }

            // A column the items do not have makes the pair compare equal.
            if ((Column.ColumnIndex >= tItemA.SubItems.Count) || (Column.ColumnIndex >= tItemB.SubItems.Count))
            {
                return 0;   // also using unsorted mode
            }

            if (Column.IsNoneIndex())
            {
                return 0;   // also using unsorted mode
            }

            // Dates are parsed with the current culture; a cell that does not parse counts as
            // DateTime.MinValue.
            if (!Column.TextCompareOnly)
            {
                DateTime tDateTimeA;
                if (!DateTime.TryParse(tItemA.SubItems[Column.ColumnIndex].Text, out tDateTimeA))
                {
                    tDateTimeA = DateTime.MinValue;
                }

                DateTime tDateTimeB;
                if (!DateTime.TryParse(tItemB.SubItems[Column.ColumnIndex].Text, out tDateTimeB))
                {
                    tDateTimeB = DateTime.MinValue;
                }

                iRet = DateTime.Compare(tDateTimeA, tDateTimeB);

                // The date result is kept only when both cells parsed; otherwise the decimal
                // attempt replaces it.
                if ((tDateTimeA != DateTime.MinValue) && (tDateTimeB != DateTime.MinValue))
                {
                    bDone = true;
                }

                if (!bDone)
                {
                    decimal tDecimalA;
                    if (!Decimal.TryParse(tItemA.SubItems[Column.ColumnIndex].Text, out tDecimalA))
                    {
                        tDecimalA = Decimal.MinValue;
                    }

                    decimal tDecimalB;
                    if (!Decimal.TryParse(tItemB.SubItems[Column.ColumnIndex].Text, out tDecimalB))
                    {
                        tDecimalB = Decimal.MinValue;
                    }

                    iRet = Decimal.Compare(tDecimalA, tDecimalB);

                    // Example "10" and "9": both fail as dates, parse as decimals 10 and 9, and 10
                    // sorts after 9, unlike in a text comparison.
                    if ((tDecimalA != Decimal.MinValue) && (tDecimalB != Decimal.MinValue))
                    {
                        bDone = true;
                    }
                }
            }

            // Strings are compared with String.Compare, which is culture-sensitive.
            if ((!bDone) || (Column.TextCompareOnly == true))
            {
                if (Column.IncludeImageIndex == true)
                {
                    iRet = String.Compare((tItemA.ImageIndex.ToString() + tItemA.SubItems[Column.ColumnIndex].Text), (tItemB.ImageIndex.ToString() + tItemB.SubItems[Column.ColumnIndex].Text));
                }
                else
                {
                    iRet = String.Compare(tItemA.SubItems[Column.ColumnIndex].Text, tItemB.SubItems[Column.ColumnIndex].Text);
                }
            }

            // Descending flips the sign; SortOrder.None sorts like Ascending.
            if (Column.Order == SortOrder.Descending)
            {
                iRet *= -1;
            }


            return iRet;
        }
        //---------------------------------

        public void SortListViewByColumnIndex(ListView tListView, int iColumnIndex)
        {
            if ((Column == null) || (tListView == null))
            {
                return;
            }

            // Choosing the current column again toggles the direction; a new column keeps the
            // current direction, except that None becomes Ascending.
            if (iColumnIndex != ClassItemColumn.IC_COLUMN_NONE)
            {
                if (Column.ColumnIndex == iColumnIndex)
                {
                    if (Column.Order != SortOrder.Ascending)
                    {
                        Column.Order = SortOrder.Ascending;
                    }
                    else
                    {
                        Column.Order = SortOrder.Descending;
                    }
                }
                else
                {
                    if (Column.Order == SortOrder.None)
                    {
                        Column.Order = SortOrder.Ascending;
                    }
                }
            }

            // Stored even when it is -1, in which case Compare leaves the order unchanged.
            Column.ColumnIndex = iColumnIndex;

            tListView.Sort();
        }
        //---------------------------------

        public void SortListViewByColumn(ListView tListView, ClassItemColumn tColumn)
        {
            if ((Column == null) || (tListView == null))
            {
                return;
            }

            // A column without an index changes nothing and does not sort.
            if (tColumn.ColumnIndex != ClassItemColumn.IC_COLUMN_NONE)
            {
                Column.Order = tColumn.Order;
                Column.ColumnIndex = tColumn.ColumnIndex;

                tListView.Sort();
            }
        }
        //---------------------------------

        public void SortListViewBySortOrder(ListView tListView, int iSortOrder)
        {
            // The list's column count bounds which sort codes are accepted.
            SortListViewByColumn(tListView, SortOrderToColumn(iSortOrder, tListView.Columns.Count));
        }
        //---------------------------------

        /// <summary>
        /// eg. sortorder 5, column count 3 -> column 2, ascending
        /// </summary>
        public ClassItemColumn SortOrderToColumn(int iSortOrder, int iColumnCount)
        {
            ClassItemColumn tColumn = new ClassItemColumn();
            int iMod = 0;

            // Codes start at 1: odd codes mean ascending, even codes descending, and (code-1)/2 is
            // the column; e.g. code 4 gives column 1, descending. Codes outside the range give
            // index -1 with SortOrder.None.
            if ((iSortOrder > 0) && (iSortOrder <= (iColumnCount * 2)))
            {
                tColumn.ColumnIndex = (iSortOrder - 1) / 2;

                Math.DivRem(iSortOrder, 2, out iMod);
                if (iMod == 0)
                {
                    tColumn.Order = SortOrder.Descending;
                }
                else
                {
                    tColumn.Order = SortOrder.Ascending;
                }
            }

            return tColumn;
        }
        //---------------------------------

        public int ColumnToSortOrder(ClassItemColumn tColumn)
        {
            int iSortOrder = 0;

            if ((tColumn != null) && (tColumn.ColumnIndex != ClassItemColumn.IC_COLUMN_NONE))
            {
                // Reverse of SortOrderToColumn; e.g. column 1 ascending gives (1+1)*2-1 = 3. A
                // null or unselected column gives 0.
                iSortOrder = (tColumn.ColumnIndex + 1) * 2;
                if (tColumn.Order == SortOrder.Ascending)
                {
                    iSortOrder--;
                }
            }

            return iSortOrder;
        }
        //---------------------------------
    }
}
