/*
 * Lets the user pick which parts of a set of file dates to override (year through second), which
 * date to read from each file, which of its dates to write, and an optional numbering step, with a
 * list view showing each file's old and new date. The constructor loads the current ClassDateFiles
 * settings into the controls while m_bLoading blocks previews. After that, any control change goes
 * through DoPreview, which writes the controls back into m_tDate and asks it for each file's new
 * date. On closing, the controls, options and window position are stored back whether the dialog
 * was accepted or cancelled. In immediate mode the dialog closes itself with OK as soon as it is
 * shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace Archiver
{
    public partial class FrmDateFiles : System.Windows.Forms.Form
    {
        /// <summary>
        /// Source of localized strings used by SetLanguage.
        /// </summary>
        private ClassInit               m_tLanguage;
        private ClassOptions            m_tOptions;
        /// <summary>
        /// Per-form copy of the shared color scheme, used for this dialog's colors.
        /// </summary>
        private ClassFormColors         m_tFormColors;
        /// <summary>
        /// Holds the file list and all date-change settings; the controls are loaded from it and
        /// written back into it.
        /// </summary>
        private ClassDateFiles          m_tDate;
        private ImageList               m_tImageList;
        /// <summary>
        /// Set while the window is maximized, so that a later restore resizes the columns once.
        /// </summary>
        private bool                    m_bWasMaximized;
        /// <summary>
        /// True while the constructor fills the controls, so the change handlers fired by that
        /// filling do not preview or write half-loaded settings back into m_tDate.
        /// </summary>
        private bool                    m_bLoading;
        /// <summary>
        /// Set through SetImmediateMode; makes the Shown handler accept the dialog without user
        /// input.
        /// </summary>
        private bool                    m_bImmediateMode;


        public FrmDateFiles(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, ref ClassDateFiles tDate, ImageList tImageList)
        {
            InitializeComponent();

            Font = tFont;

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            // The copy is used for this form's own colors, while PnlButtons is registered with the
            // shared options' color object.
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tOptions.m_tFormColors.AddButtonPanel(PnlButtons);
            m_tDate = tDate;
            m_tImageList = tImageList;

            // restore window position and size
            m_tOptions.m_tPosDateForm.SetToForm(this);

            // connect the image list with the list view
            LisFiles.SmallImageList = m_tImageList;

            // use double buffering
            LisFiles.GetType().GetProperty("DoubleBuffered",
                BindingFlags.NonPublic|BindingFlags.Instance).SetValue(LisFiles, true, null);

            m_bWasMaximized = false;
            m_bImmediateMode = false;

            // don't check while loading
            m_bLoading = true;

            // get all the previous date form settings
            ChkConfirmChanges.Checked = m_tOptions.m_bDateConfirmChanges;

            SetLanguage();

            // update the files list
            UpdateFileList();

            SizeListViewColumns();
            GetDateSettings();

            // Cleared before setting ChkPreview, so that its CheckedChanged event, raised only if
            // the stored value differs from the unchecked default, builds the first preview.
            m_bLoading = false;

            // do the filenames preview
            ChkPreview.Checked = m_tOptions.m_bDatePreview;            

            // assign the colors
            m_tFormColors.AssignColorsToForm(this);
            // set highlighted colors
            ChkYear.BackColor = m_tFormColors.GetCustomColor("Header");
            // Applied after AssignColorsToForm so that the shared "Header" highlight on these
            // checkboxes is not overwritten by the general form colors.
            ChkMonth.BackColor = ChkYear.BackColor;
            ChkDay.BackColor = ChkYear.BackColor;
            ChkHour.BackColor = ChkYear.BackColor;
            ChkMinute.BackColor = ChkYear.BackColor;
            ChkSecond.BackColor = ChkYear.BackColor;
            ChkConfirmChanges.BackColor = ChkYear.BackColor;
        }

        /// <summary>
        /// Must be called before the form is shown, because the flag is only read in the Shown
        /// handler.
        /// </summary>
        public void SetImmediateMode(bool bImmediateMode)
        {
            // this mode is intended to be used when a single read only file
            // is being re-written with a new date
            m_bImmediateMode = bImmediateMode;
        }

        /// <summary>
        /// In immediate mode, confirmation is forced on both in the options and in the checkbox,
        /// because FormClosing copies the checkbox value back into the options after Close.
        /// </summary>
        private void FrmDateFiles_Shown(object sender, EventArgs e)
        {
            if (m_bImmediateMode)
            {
                m_tOptions.m_bDateConfirmChanges = true;
                ChkConfirmChanges.Checked = true;

                // don't need a user input
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Runs for OK and Cancel alike, so the dialog options, the window position and the control
        /// values written into m_tDate by SetDateSettings are kept even when the user cancels.
        /// </summary>
        private void FrmDate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // get all the dialog setting values
            m_tOptions.m_bDateConfirmChanges = ChkConfirmChanges.Checked;
            m_tOptions.m_bDatePreview = ChkPreview.Checked;

            m_tOptions.m_tPosDateForm.GetFromForm(this, false);

            // store the dialog setting values
            SetDateSettings();
        }

        /// <summary>
        /// Maximizing and restoring do not raise ResizeEnd, so the columns are resized here.
        /// m_bWasMaximized makes the restore resize happen once and keeps a minimized window from
        /// shrinking the columns.
        /// </summary>
        private void FrmDate_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                m_bWasMaximized = true;
                SizeListViewColumns();
            }
            else
            if ((WindowState != FormWindowState.Minimized) && m_bWasMaximized)
            {
                m_bWasMaximized = false;
                SizeListViewColumns();
            }
        }

        /// <summary>
        /// Covers ordinary resizing by dragging the border, after the drag ends.
        /// </summary>
        private void FrmDate_ResizeEnd(object sender, EventArgs e)
        {
            SizeListViewColumns();
        }

        /// <summary>
        /// Each date part checkbox shows or hides its edit box and refreshes the preview; a hidden
        /// edit keeps its text, but SetDateSettings ignores it while the box is unchecked.
        /// </summary>
        private void ChkYear_CheckedChanged(object sender, EventArgs e)
        {
            EdtYear.Visible = ChkYear.Checked;

            // create the preview list
            DoPreview();
        }

        /// <summary>
        /// Handles CheckStateChanged instead of CheckedChanged; for this two-state checkbox both
        /// fire on the same clicks.
        /// </summary>
        private void ChkMonth_CheckStateChanged(object sender, EventArgs e)
        {
            EdtMonth.Visible = ChkMonth.Checked;

            // create the preview list
            DoPreview();
        }

        private void ChkDay_CheckedChanged(object sender, EventArgs e)
        {
            EdtDay.Visible = ChkDay.Checked;

            // create the preview list
            DoPreview();
        }

        private void ChkHour_CheckedChanged(object sender, EventArgs e)
        {
            EdtHour.Visible = ChkHour.Checked;

            // create the preview list
            DoPreview();
        }

        private void ChkMinute_CheckedChanged(object sender, EventArgs e)
        {
            EdtMinute.Visible = ChkMinute.Checked;

            // create the preview list
            DoPreview();
        }

        private void ChkSecond_CheckedChanged(object sender, EventArgs e)
        {
            EdtSecond.Visible = ChkSecond.Checked;

            // create the preview list
            DoPreview();
        }

        /// <summary>
        /// The step combo and its unit label appear only while numbering is on.
        /// </summary>
        private void ChkDateNumbering_CheckedChanged(object sender, EventArgs e)
        {
            CbbDateNumberingStep.Visible = ChkDateNumbering.Checked;
            LblDateNumberingSeconds.Visible = ChkDateNumbering.Checked;

            // create the preview list
            DoPreview();
        }

        /// <summary>
        /// Shared by the preview checkbox, every edit box, both combos and the destination date
        /// checkboxes, so any of these changes rebuilds the preview.
        /// </summary>
        private void ChkPreview_CheckedChanged(object sender, EventArgs e)
        {
            // generate a preview with the new destination dates
            DoPreview();
        }

        /// <summary>
        /// Builds one row per entry of m_slFiles in the same order, which DoPreview relies on when
        /// it addresses rows by index. The old date comes from the selected source date type, the
        /// new date column starts empty, and the icon shows whether the file exists now.
        /// </summary>
        private void UpdateFileList()
        {
            // update the file list and indicate missing files
            ListViewItem            tItem;
            string                  sFileName;

            // clear and fill from archive list
            LisFiles.Items.Clear();

            // files
            for (int i=0; i<m_tDate.m_slFiles.Count; i++)
            {
                sFileName = m_tDate.m_slFiles[i];

                tItem = LisFiles.Items.Add(Path.GetFileName(sFileName));
                tItem.SubItems.Add(ClassDirectory.GetFileDateAsString(sFileName, m_tDate.m_tDateTypeSource, ClassOptions.ARCHIVER_DATETIME_FORMAT));
                tItem.SubItems.Add("");

                if (File.Exists(sFileName))
                    tItem.ImageIndex = ClassOptions.IMAGE_INDEX_OK;
                else
                    tItem.ImageIndex = ClassOptions.IMAGE_INDEX_FAILED;
            }
        }

        /// <summary>
        /// Splits the list width 30/35/35 percent after subtracting a DPI-scaled allowance. The
        /// null check skips calls made before the constructor has assigned m_tOptions.
        /// </summary>
        public void SizeListViewColumns()
        {
            int     iWidth;

            if (m_tOptions != null)
            {
                LisFiles.BeginUpdate();

                //-20 for the scrollbar width + spacing
                iWidth = LisFiles.Width - m_tOptions.CalcDPIValue(20);
                // Example: with iWidth 700 the columns get 210, 245 and 245 pixels; the int casts
                // truncate any fraction.
                LisFiles.Columns[ClassOptions.DATE_COL_NAME].Width = (int)(iWidth * 0.30);
                LisFiles.Columns[ClassOptions.DATE_COL_OLDDATE].Width = (int)(iWidth * 0.35);
                LisFiles.Columns[ClassOptions.DATE_COL_NEWDATE].Width = (int)(iWidth * 0.35);

                LisFiles.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the controls into m_tDate first, so GetNewFileDate works on the current settings,
        /// then refreshes both date columns of each row. The old date is re-read too, because the
        /// source date type may have changed.
        /// </summary>
        private void DoPreview()
        {
            DateTime        tFileDate;

            // don't do a preview if still loading
            if (m_bLoading)
                return;

            // don't do preview if the option is disabled
            if (!ChkPreview.Checked || (LisFiles.Items.Count != m_tDate.m_slFiles.Count))
                return;

            SetDateSettings();

            for (int i=0; i<m_tDate.m_slFiles.Count; i++)
            {
                LisFiles.Items[i].SubItems[ClassOptions.DATE_COL_OLDDATE].Text =
                    ClassDirectory.GetFileDateAsString(m_tDate.m_slFiles[i], m_tDate.m_tDateTypeSource, ClassOptions.ARCHIVER_DATETIME_FORMAT);

                // The row index is passed along with the file name.
                tFileDate = m_tDate.GetNewFileDate(m_tDate.m_slFiles[i], i);

                LisFiles.Items[i].SubItems[ClassOptions.DATE_COL_NEWDATE].Text = tFileDate.ToString(ClassOptions.ARCHIVER_DATETIME_FORMAT);
            }
        }

        /// <summary>
        /// Setting each Checked property fires that checkbox's handler, which shows or hides the
        /// matching edit box. An edit box is filled only when its part is enabled, and a stored
        /// value not above CLASSDATE_NONEVAL shows as empty.
        /// </summary>
        private void GetDateSettings()
        {
            // gets the dialog GUI date form controls settings

            ChkYear.Checked = m_tDate.m_bDateByYear;
            if (m_tDate.m_bDateByYear)
            {
                if (m_tDate.m_iDateByYearValue > ClassDateFiles.CLASSDATE_NONEVAL)
                    EdtYear.Text = m_tDate.m_iDateByYearValue.ToString();
                else
                    EdtYear.Text = "";
            }
            ChkMonth.Checked = m_tDate.m_bDateByMonth;
            if (m_tDate.m_bDateByMonth)
            {
                if (m_tDate.m_iDateByMonthValue > ClassDateFiles.CLASSDATE_NONEVAL)
                    EdtMonth.Text = m_tDate.m_iDateByMonthValue.ToString();
                else
                    EdtMonth.Text = "";
            }
            ChkDay.Checked = m_tDate.m_bDateByDay;
            if (m_tDate.m_bDateByDay)
            {
                if (m_tDate.m_iDateByDayValue > ClassDateFiles.CLASSDATE_NONEVAL)
                    EdtDay.Text = m_tDate.m_iDateByDayValue.ToString();
                else
                    EdtDay.Text = "";
            }
            ChkHour.Checked = m_tDate.m_bDateByHour;
            if (m_tDate.m_bDateByHour)
            {
                if (m_tDate.m_iDateByHourValue > ClassDateFiles.CLASSDATE_NONEVAL)
                    EdtHour.Text = m_tDate.m_iDateByHourValue.ToString();
                else
                    EdtHour.Text = "";
            }
            ChkMinute.Checked = m_tDate.m_bDateByMinute;
            if (m_tDate.m_bDateByMinute)
            {
                if (m_tDate.m_iDateByMinuteValue > ClassDateFiles.CLASSDATE_NONEVAL)
                    EdtMinute.Text = m_tDate.m_iDateByMinuteValue.ToString();
                else
                    EdtMinute.Text = "";
            }
            ChkSecond.Checked = m_tDate.m_bDateBySecond;
            if (m_tDate.m_bDateBySecond)
            {
                if (m_tDate.m_iDateBySecondValue > ClassDateFiles.CLASSDATE_NONEVAL)
                    EdtSecond.Text = m_tDate.m_iDateBySecondValue.ToString();
                else
                    EdtSecond.Text = "";
            }

            ChkDateNumbering.Checked = m_tDate.m_bDateNumbering;

            if (m_tDate.m_bDateNumbering)
                CbbDateNumberingStep.Text = m_tDate.m_iDateNumberingStep.ToString();

            // Relies on the DirectoryDateType order matching the combo items: creation, last
            // write, last access.
            CbbSourceDate.SelectedIndex = (int)m_tDate.m_tDateTypeSource;

            ChkCreation.Checked = m_tDate.m_bDateTypeDestCreation;
            ChkLastWrite.Checked = m_tDate.m_bDateTypeDestLastWrite;
            ChkLastAccess.Checked = m_tDate.m_bDateTypeDestLastAccess;
        }

        /// <summary>
        /// Mirror of GetDateSettings. A disabled part is stored as CLASSDATE_NONEVAL. For an
        /// enabled part, int.TryParse stores 0 when the text is empty or not numeric, for example
        /// EdtYear "" gives m_iDateByYearValue 0.
        /// </summary>
        private void SetDateSettings()
        {
            // store the dialog GUI date form controls settings
            m_tDate.m_bDateByYear = ChkYear.Checked;
            if (m_tDate.m_bDateByYear)
                int.TryParse(EdtYear.Text, out m_tDate.m_iDateByYearValue);
            else
                m_tDate.m_iDateByYearValue = ClassDateFiles.CLASSDATE_NONEVAL;

            m_tDate.m_bDateByMonth = ChkMonth.Checked;
            if (m_tDate.m_bDateByMonth)
                int.TryParse(EdtMonth.Text, out m_tDate.m_iDateByMonthValue);
            else
                m_tDate.m_iDateByMonthValue = ClassDateFiles.CLASSDATE_NONEVAL;

            m_tDate.m_bDateByDay = ChkDay.Checked;
            if (m_tDate.m_bDateByDay)
                int.TryParse(EdtDay.Text, out m_tDate.m_iDateByDayValue);
            else
                m_tDate.m_iDateByDayValue = ClassDateFiles.CLASSDATE_NONEVAL;

            m_tDate.m_bDateByHour = ChkHour.Checked;
            if (m_tDate.m_bDateByHour)
                int.TryParse(EdtHour.Text, out m_tDate.m_iDateByHourValue);
            else
                m_tDate.m_iDateByHourValue = ClassDateFiles.CLASSDATE_NONEVAL;

            m_tDate.m_bDateByMinute = ChkMinute.Checked;
            if (m_tDate.m_bDateByMinute)
                int.TryParse(EdtMinute.Text, out m_tDate.m_iDateByMinuteValue);
            else
                m_tDate.m_iDateByMinuteValue = ClassDateFiles.CLASSDATE_NONEVAL;

            m_tDate.m_bDateBySecond = ChkSecond.Checked;
            if (m_tDate.m_bDateBySecond)
                int.TryParse(EdtSecond.Text, out m_tDate.m_iDateBySecondValue);
            else
                m_tDate.m_iDateBySecondValue = ClassDateFiles.CLASSDATE_NONEVAL;

            m_tDate.m_tDateTypeSource = (ClassDirectory.DirectoryDateType)CbbSourceDate.SelectedIndex;
            m_tDate.m_bDateTypeDestCreation = ChkCreation.Checked;
            m_tDate.m_bDateTypeDestLastWrite = ChkLastWrite.Checked;
            m_tDate.m_bDateTypeDestLastAccess = ChkLastAccess.Checked;

            m_tDate.m_bDateNumbering = ChkDateNumbering.Checked;

            // The step keeps its sign, so choosing "-300" stores -300; with numbering off the step
            // is stored as 0.
            if (m_tDate.m_bDateNumbering)
                int.TryParse(CbbDateNumberingStep.Text, out m_tDate.m_iDateNumberingStep);
            else
                m_tDate.m_iDateNumberingStep = 0;
        }

        /// <summary>
        /// Each text is looked up by key with a built-in default. The caption gets the file count
        /// appended, for example "Change file date [3]" for three files.
        /// </summary>
        private void SetLanguage()
        {
            Text = m_tLanguage.EntryGetString("FrmDate.Caption", "Change file date");
            Text += " [" + m_tDate.m_slFiles.Count.ToString() + "]";

            ChkYear.Text = m_tLanguage.EntryGetString("FrmDate.ChkYear", "Change year");
            ChkMonth.Text = m_tLanguage.EntryGetString("FrmDate.ChkMonth", "Change month");
            ChkDay.Text = m_tLanguage.EntryGetString("FrmDate.ChkDay", "Change day");
            ChkHour.Text = m_tLanguage.EntryGetString("FrmDate.ChkHour", "Change hour");
            ChkMinute.Text = m_tLanguage.EntryGetString("FrmDate.ChkMinute", "Change minute");
            ChkSecond.Text = m_tLanguage.EntryGetString("FrmDate.ChkSecond", "Change second");
            ChkConfirmChanges.Text = m_tLanguage.EntryGetString("FrmDate.ChkConfirmChanges", "Confirm changes");

            LisFiles.Columns[ClassOptions.DATE_COL_NAME].Text = m_tLanguage.EntryGetString("FrmDate.LisFiles0", "File name");
            LisFiles.Columns[ClassOptions.DATE_COL_OLDDATE].Text = m_tLanguage.EntryGetString("FrmDate.LisFiles1", "Old date");
            LisFiles.Columns[ClassOptions.DATE_COL_NEWDATE].Text = m_tLanguage.EntryGetString("FrmDate.LisFiles2", "New date");

            LblSourceDate.Text = m_tLanguage.EntryGetString("FrmDate.LblSourceDate", "Source data");
            // The source date items are replaced in place by index, so the order that
            // GetDateSettings and SetDateSettings rely on stays the same.
            CbbSourceDate.Items[0] = m_tLanguage.EntryGetString("FrmDate.CbbSourceDate0", "Creation");
            CbbSourceDate.Items[1] = m_tLanguage.EntryGetString("FrmDate.CbbSourceDate1", "Last write");
            CbbSourceDate.Items[2] = m_tLanguage.EntryGetString("FrmDate.CbbSourceDate2", "Last access");
            ChkCreation.Text = m_tLanguage.EntryGetString("FrmDate.ChkCreation", "Change creation date");
            ChkLastWrite.Text = m_tLanguage.EntryGetString("FrmDate.ChkLastWrite", "Change last write date");
            ChkLastAccess.Text = m_tLanguage.EntryGetString("FrmDate.ChkLastAccess", "Change last access date");
            ChkDateNumbering.Text = m_tLanguage.EntryGetString("FrmDate.ChkDateNumbering", "Numbering");
            LblDateNumberingSeconds.Text = m_tLanguage.EntryGetString("FrmDate.LblDateNumberingSeconds", "seconds");

            ChkPreview.Text = m_tLanguage.EntryGetString("FrmDate.ChkPreview", "Preview");

            BtnOK.Text = m_tLanguage.EntryGetString("FrmDate.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmDate.BtnCancel", "Cancel");
        }
    }
}
