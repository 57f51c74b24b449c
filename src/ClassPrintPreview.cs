/*
 * Renders a paged table onto a caller-supplied Graphics surface, and derives every position and
 * font size from the pixel width and height given at construction. Cell text comes from
 * m_tDataTable, and row 0 of m_tSizesTable gives each column's width as a percentage of the table
 * width. DrawHeader draws the title, a rule and an optional page label. DrawTable draws one page
 * of rows and returns the row where the next page should start. Rows are split into pages of
 * CPPRV_LINECOUNT rows, and m_iCurrentPageIndex only feeds the page label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Archiver
{
    /// <summary>
    /// Besides the constructor inputs and options, the only state kept between draw calls is
    /// m_iCurrentPageIndex; each draw call recomputes its layout from the graphic size.
    /// </summary>
    class ClassPrintPreview
    {
        /// <summary>
        /// Rows per page; it also sets the horizontal margin as width / (CPPRV_LINECOUNT - 20), so
        /// it must stay above 20; with 40 the margin is width / 20.
        /// </summary>
        public static int CPPRV_LINECOUNT = 40;
        /// <summary>
        /// A static initializer runs once, when the class is first used, so the default title is
        /// that moment's timestamp, shared by every later instance rather than taken when each
        /// preview is built.
        /// </summary>
        public static String CPPRV_TITLE_DEF = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        public static Boolean CPPRV_ADDPAGENUMBERS_DEF = false;
        public static Boolean CPPRV_DRAWBORDER_DEF = true;
        public static Boolean CPPRV_DRAWLINES_DEF = true;
        public static Double CPPRV_FACTOR_DEF = 0.707442;
        /// <summary>
        /// The three *_PERC values are font heights as fractions of the graphic height in pixels;
        /// for a 1100-pixel-high page the header font is 1100 * 0.017 = 18.7 px.
        /// </summary>
        public static float CPPRV_HEADER_FONT_PERC = 0.017f;
        public static float CPPRV_HEADERPAGES_FONT_PERC = 0.0156f;
        public static float CPPRV_CONTENT_FONT_PERC = 0.0111f;
        /// <summary>
        /// Reference resolution for CalcDPIValue; lengths are only scaled up from it, never down.
        /// </summary>
        public static int CPPRV_DEF_DPI = 96;

        private Graphics m_tGraphic;                                // the graphics class for drawing
        private ClassTable m_tDataTable;                            // the data table class
        private ClassTable m_tSizesTable;                           // the sizes table class

        private int m_iGraphicWidth;                                // the width of the graphic
        private int m_iGraphicHeight;                               // the height of the graphic

        private String m_sTitle;                                    // the title of the document
        private Boolean m_bAddPageNumbers;                          // add page numbers
        private Boolean m_bDrawBorder;                              // draw table border
        private Boolean m_bDrawLines;                               // draw table lines
        private Font m_tFont;                                       // the font

        /// <summary>
        /// 1-based; it is only shown in the header label, and SetCurrentPage keeps it within
        /// 1..GetPageCount() at the time it is set.
        /// </summary>
        private int m_iCurrentPageIndex;                            // the current page index
        /// <summary>
        /// The first constructor and SetDPIValue set this to 96 or more; the second constructor
        /// leaves it at 0, which CalcDPIValue treats like 96 because it only scales above that
        /// value.
        /// </summary>
        private int m_iDPIValue;                                    // indicates the DPI of the screen

        // CONSTRUCTOR
        public ClassPrintPreview(Font tFont, ref Graphics tGraphic, int iWidth, int iHeight,
                                 ClassTable tDataTable, ClassTable tSizesTable)
        {
            // init variables
            m_tFont = tFont;
            // The Graphics arrives by ref, but only its reference is stored; the constructor never
            // assigns back to the caller's variable.
            m_tGraphic = tGraphic;
            m_iGraphicWidth = iWidth;
            m_iGraphicHeight = iHeight;
            m_tDataTable = tDataTable;
            m_tSizesTable = tSizesTable;
            m_sTitle = CPPRV_TITLE_DEF;
            m_bAddPageNumbers = CPPRV_ADDPAGENUMBERS_DEF;
            m_bDrawBorder = CPPRV_DRAWBORDER_DEF;
            m_bDrawLines = CPPRV_DRAWLINES_DEF;
            m_iCurrentPageIndex = 1;
            m_iDPIValue = CPPRV_DEF_DPI;
        }

        /// <summary>
        /// Same initialisation as the ref overload except that m_iDPIValue is not set.
        /// </summary>
        public ClassPrintPreview(Font tFont, Graphics tGraphic, int iWidth, int iHeight, 
                                 ClassTable tTable, ClassTable tSizesTable)
        {
            m_tFont = tFont;
            m_tGraphic = tGraphic;
            m_iGraphicWidth = iWidth;
            m_iGraphicHeight = iHeight;
            m_tDataTable = tTable;
            m_tSizesTable = tSizesTable;
            m_sTitle = CPPRV_TITLE_DEF;
            m_bAddPageNumbers = CPPRV_ADDPAGENUMBERS_DEF;
            m_bDrawBorder = CPPRV_DRAWBORDER_DEF;
            m_bDrawLines = CPPRV_DRAWLINES_DEF;
            m_iCurrentPageIndex = 1;
        }

        // PUBLIC FUNCTIONS
        public void SetOptions(String sTitle, Boolean bAddPageNumbers, Boolean bDrawLines, Boolean bDrawBorder)
        {
            m_sTitle = sTitle;
            m_bAddPageNumbers = bAddPageNumbers;
            m_bDrawLines = bDrawLines;
            m_bDrawBorder = bDrawBorder;
        }

        public void SetDPIValue(int iDPIValue)
        {
            m_iDPIValue = iDPIValue;
            // A zero or negative DPI falls back to 96.
            if (m_iDPIValue <= 0) m_iDPIValue = CPPRV_DEF_DPI;
        }

        /// <summary>
        /// Scales a pixel length from 96 DPI to the current DPI with integer division, e.g. 10 at
        /// 144 DPI gives 10 * 144 / 96 = 15; at or below 96 DPI the value is returned unchanged.
        /// </summary>
        public int CalcDPIValue(int iOriginValue)
        {
            int iReturnValue;

            if (m_iDPIValue > CPPRV_DEF_DPI)
                iReturnValue = (iOriginValue * m_iDPIValue) / CPPRV_DEF_DPI;
            else
                iReturnValue = iOriginValue;

            return iReturnValue;
        }

        /// <summary>
        /// Counts pages by stepping in blocks of CPPRV_LINECOUNT while rows remain beyond the
        /// block; 85 rows give 3 pages (85 &gt; 40, 85 &gt; 80, not &gt; 120), and an empty table
        /// still counts as 1 page.
        /// </summary>
        public int GetPageCount()
        {
            int iStartRow = 0;
            int iPageCount = 1;

            while (m_tDataTable.GetRows() > iStartRow + CPPRV_LINECOUNT)
            {
                iStartRow += CPPRV_LINECOUNT;
                iPageCount++;
            }

            return iPageCount;
        }

        public int GetCurrentPage()
        {
            return m_iCurrentPageIndex;
        }

        public void SetCurrentPage(int iPage)
        {
            // A page outside 1..GetPageCount() resets the index to 1 instead of clamping to the
            // nearest valid page.
            if (iPage < 1 || iPage > GetPageCount())
            {
                m_iCurrentPageIndex = 1;
                return;
            }

            m_iCurrentPageIndex = iPage;
        }

        public void DrawHeader()
        {
            int iStrWidth;
            int iOffset = 17;

            // With the default line count the margin is width / 20, e.g. 40 px on an 800-px-wide
            // graphic; DrawTable uses the same formula, so the header rule lines up with the table
            // edges.
            int iMargin = m_iGraphicWidth / (CPPRV_LINECOUNT - 20);            

            string strTitle;
            Point Start;
            Point End;
            Font tFont;
            Brush tBrush;
            Pen tPen;

            // create a font
            float fSize = m_iGraphicHeight * CPPRV_HEADER_FONT_PERC;
            // The size is in pixels (GraphicsUnit.Pixel), so it follows the graphic height and not
            // the device DPI.
            tFont = new Font(m_tFont.Name, fSize, m_tFont.Style, GraphicsUnit.Pixel);
            tBrush = new SolidBrush(Color.Black);
            tPen = new Pen(tBrush);

            // process the values
            strTitle = m_sTitle;
            SizeF StrSize = m_tGraphic.MeasureString(strTitle, tFont);
            iStrWidth = (int)StrSize.Width;

            // Centres the title horizontally and places its top one font height above y = height /
            // 17, which is also the reference for the rule below.
            m_tGraphic.DrawString(strTitle, tFont, tBrush, (m_iGraphicWidth - iStrWidth) / 2, 
                                  m_iGraphicHeight / iOffset - tFont.Height);

            // draw the line
            Start = new Point(iMargin, m_iGraphicHeight / iOffset + iMargin);
            End = new Point(m_iGraphicWidth - iMargin, m_iGraphicHeight / iOffset + iMargin);
            // The rule lies one margin below height / 17 and spans the same width as the table.
            m_tGraphic.DrawLine(tPen, Start, End);

            // add page numbers yes / no
            if (m_bAddPageNumbers)
            {
                // create a font
                fSize = m_iGraphicHeight * CPPRV_HEADERPAGES_FONT_PERC;
                // The title font is disposed before it is replaced; the final Dispose below then
                // frees whichever font is current.
                tFont.Dispose();
                tFont = new Font(m_tFont.Name, fSize, m_tFont.Style, GraphicsUnit.Pixel);

                // process the values
                strTitle = "(" + m_iCurrentPageIndex.ToString() + " / " + GetPageCount().ToString() + ")";
                StrSize = m_tGraphic.MeasureString(strTitle, tFont);
                iStrWidth = (int)StrSize.Width;

                // Right-aligns the "(current / total)" label at the right margin and raises it by
                // 2 * (height / 45) above the height / 17 reference.
                m_tGraphic.DrawString(strTitle, tFont, tBrush, m_iGraphicWidth - iMargin - iStrWidth,
                                      m_iGraphicHeight / iOffset - 2 * (m_iGraphicHeight / 45));
            }

            tFont.Dispose();
            tBrush.Dispose();
            tPen.Dispose();
        }

        public int DrawTable(int iStartRow)
        {
            int iOffset = 12;

            // helper variables
            int iMargin = m_iGraphicWidth / (CPPRV_LINECOUNT - 20);            
            int iX, iY, iWidth, iHeight, iRealStart, iLine;
            Boolean bQuitDraw = false;

            // draw the table
            float fSize;
            String strText;
            Point Start, End;
            Rectangle tRectangle;
            Font tFont;
            Brush tBrush;
            Pen tPen;
            StringFormat StrFormat = new StringFormat();
            // Ellipsis trimming cuts text that overflows its column box instead of letting it run
            // into the next column.
            StrFormat.Trimming = StringTrimming.EllipsisCharacter;

            // calculate the height of the lines in the table
            iHeight = m_iGraphicHeight - ((m_iGraphicHeight / iOffset) + 2 * iMargin);
            // The rectangle below is exactly 41 lines high (902 px in the example), but lines are
            // stepped by Height / CPPRV_LINECOUNT (902 / 40 = 22), so both spacings come out the
            // same there.
            iHeight /= CPPRV_LINECOUNT + 1;

            // the rect for calculating
            tRectangle = new Rectangle(iMargin, (m_iGraphicHeight / iOffset) + iMargin,
                                       m_iGraphicWidth - 2 * iMargin, iHeight * (CPPRV_LINECOUNT + 1));
            // create a font
            fSize = m_iGraphicHeight * CPPRV_CONTENT_FONT_PERC;
            tFont = new Font(m_tFont.Name, fSize, m_tFont.Style, GraphicsUnit.Pixel);
            tBrush = new SolidBrush(Color.Black);
            tPen = new Pen(Color.Black);

            // start value for drawing
            iRealStart = 0;
            // iRealStart is the data row of the current line; it starts at 0 for the heading line.
            iLine = 0;

            for (; iLine <= CPPRV_LINECOUNT; iLine++)
            {
                // startx
                iX = iMargin;

                // calc the height
                iY = tRectangle.Top + (iLine * (tRectangle.Height / CPPRV_LINECOUNT)) + 1;

                // loop the columns
                for (int i = 0; i < m_tDataTable.GetColumns(); i++)
                {
                    // add a space
                    iX++;

                    // get the text
                    strText = m_tDataTable.GetValue(i, iRealStart);

                    // calc the width
                    iWidth = (int)((m_tSizesTable.GetValueAsDouble(i, 0) * tRectangle.Width) / 100);

                    // draw the text
                    m_tGraphic.DrawString(strText, tFont, tBrush, new Rectangle(iX, iY, iWidth,
                                          (int)Math.Ceiling(fSize * 1.3)), StrFormat);

                    // inc iX
                    iX += iWidth;
                }
                
                // handle next line
                if (iRealStart == 0)
                    iRealStart = iStartRow;
                else
                    iRealStart++;

                // check the end
                if (iRealStart >= m_tDataTable.GetRows())
                {
                    // Running out of data ends the text loop early and triggers the white fill
                    // below, which hides the grid rules drawn past the last row.
                    bQuitDraw = true;
                    break;
                }

                // quit for
                if (bQuitDraw == true)
                    break;
            }

            // drawing lines
            iX = iMargin;

            // loop the columns
            for (int i = 0; i <= m_tDataTable.GetColumns(); i++)
            {
                // exceptions
                if (i == m_tDataTable.GetColumns()) iX = tRectangle.Right;

                // process the values
                iY = tRectangle.Top;
                // The first rule and the one after the last column are borders and the rest are
                // separators; the last rule snaps to the rectangle's right edge so percentage
                // rounding cannot leave a gap.
                Start = new Point(iX, iY);

                iY = tRectangle.Bottom;
                End = new Point(iX, iY);

                // draw the line
                if (i == 0 || i == m_tDataTable.GetColumns())
                {
                    if (m_bDrawBorder) m_tGraphic.DrawLine(tPen, Start, End);
                }
                else
                {
                    if (m_bDrawLines) m_tGraphic.DrawLine(tPen, Start, End);
                }

                // calc the width
                iWidth = (int)((m_tSizesTable.GetValueAsDouble(i, 0) * tRectangle.Width) / 100);

                // increment
                iX += iWidth;
            }

            // loop the rows
            for (int i = 0; i <= CPPRV_LINECOUNT + 1; i++)
            {
                // process the values
                iX = iMargin;
                // The rules run from 0 to CPPRV_LINECOUNT + 1 so the grid covers the whole
                // rectangle; the rule where i + iStartRow equals GetRows() + 1 closes the last
                // data row and follows the border setting.
                iY = tRectangle.Top + (i * (tRectangle.Height / CPPRV_LINECOUNT));
                Start = new Point(iX, iY);

                iX = m_iGraphicWidth - iMargin;
                End = new Point(iX, iY);

                // draw the line
                if (i == 0 || i == (CPPRV_LINECOUNT + 1) || i + iStartRow == m_tDataTable.GetRows() + 1)
                {
                    if (m_bDrawBorder) m_tGraphic.DrawLine(tPen, Start, End);
                }
                else
                {
                    if (m_bDrawLines) m_tGraphic.DrawLine(tPen, Start, End);
                }
            }

            // clear last lines if necessary
            if (bQuitDraw)
            {                
                // Covers everything from just below the rule that closes the last drawn line
                // through the bottom of the table, 1 px wider on each side so the vertical rules
                // there are hidden too; with iLine 9 and 22-px lines it starts 10 * 22 + 1 px
                // below the table top.
                tRectangle = new Rectangle(iMargin - 1, 
                                          (m_iGraphicHeight / iOffset) + iMargin + (iLine + 1) * iHeight + 1,
                                           m_iGraphicWidth - 2 * iMargin + 2,
                                       iHeight * (CPPRV_LINECOUNT - iLine) + 2);

                m_tGraphic.FillRectangle(Brushes.White, tRectangle);
            }

            // Every drawing object is created per call and disposed here; the Graphics itself
            // stays with the caller.
            tFont.Dispose();
            tBrush.Dispose();
            tPen.Dispose();
            StrFormat.Dispose();

            // return the last row
            return iRealStart;
        }


    }
}
