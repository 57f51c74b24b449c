/*
 * Dialog in which the user chooses how the artist, album, title, year and track-number tags of a
 * list of files are rewritten, with a per-file preview of the result. The constructor loads the
 * stored rules from m_tFileTags into the controls through GetId3Settings while m_bLoading keeps
 * previews idle. After that, the CheckedChanged and TextChanged handlers call DoPreview, which
 * writes the controls back into m_tFileTags through SetId3Settings and then asks it for each
 * file's new tags. On closing, the rules and the confirm flag are written back and the window
 * position is stored. The list view shows each file's current and computed tag values side by
 * side.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Archiver
{
    public partial class FrmTagFiles : Form
    {   private ClassInit m_tLanguage;
        /// <summary>
        /// Options object from the caller; read for the initial state and written in Shown and
        /// FormClosing (confirm flag, window position).
        /// </summary>
        private ClassOptions m_tOptions;
        /// <summary>
        /// Object returned by CreateCopy; the form registers its button panel on this object rather
        /// than on the one inside m_tOptions.
        /// </summary>
        private ClassFormColors m_tFormColors;
        /// <summary>
        /// Tag rules and file list: GetId3Settings reads the rules from it, SetId3Settings
        /// overwrites them, and m_slFiles is the row source, with row i of LisFiles matching file
        /// i.
        /// </summary>
        private ClassTagFiles m_tFileTags;
        /// <summary>
        /// Icons for the list rows, indexed by ClassOptions.IMAGE_INDEX_OK and IMAGE_INDEX_FAILED.
        /// </summary>
        private ImageList m_tImageList;
        /// <summary>
        /// True while the window is maximized, so that the first Resize after leaving the maximized
        /// state re-sizes the columns once.
        /// </summary>
        private bool m_bWasMaximized;
        /// <summary>
        /// True during the constructor's loading phase; DoPreview returns at once while it is set,
        /// so CheckedChanged events raised by GetId3Settings don't compute previews from
        /// half-loaded controls.
        /// </summary>
        private bool m_bLoading;
        /// <summary>
        /// Set by SetImmediateMode; when true, the Shown handler closes the dialog with OK right
        /// away.
        /// </summary>
        private bool m_bImmediateMode;

        /// <summary>
        /// The ref parameters are assigned to fields and are not reassigned here. The order of the
        /// calls below matters for the loading guard and for preview row indexing.
        /// </summary>
        public FrmTagFiles(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, ref ClassTagFiles tFileTags, ImageList tImageList)
        {   InitializeComponent();

            this.Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            // The button panel is registered on the copy before AssignColorsToForm runs further
            // down, so it is colored along with the rest of the form.
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddButtonPanel(PnlButtons);

            m_tFileTags = tFileTags;
            m_tImageList = tImageList;

            // Restores the stored size and position; StartPosition is Manual in the designer, so
            // this placement is what appears.
            m_tOptions.m_tPosId3TagsForm.SetToForm(this);

            LisFiles.SmallImageList = m_tImageList;
            // DoubleBuffered is protected on ListView, so it is set through reflection to reduce
            // flicker when many sub-items are rewritten during previews.
            LisFiles.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(LisFiles, true, null);
            m_bWasMaximized = false;

            // From here until m_bLoading is cleared, any DoPreview triggered by control events
            // returns without work.
            m_bLoading = true;

            m_bImmediateMode = false;
            // ChkConfirmChanges has no CheckedChanged handler, so this only sets its initial
            // state.
            ChkConfirmChanges.Checked = m_tOptions.m_bId3TagsConfirmChanges;

            SetLanguage();
            // UpdateFileList must run before previews are possible, because DoPreview writes into
            // LisFiles rows by index and skips when the row count differs from the file count.
            UpdateFileList();
            SizeListViewColumns();
            GetId3Settings();

            m_bLoading = false;

            // Set after m_bLoading is cleared. If this changes the box to checked, its
            // CheckedChanged (wired to EdtArtist_TextChanged) runs the first DoPreview with all
            // controls loaded. If the stored value is false, no event fires and no preview is
            // shown.
            ChkPreview.Checked = m_tOptions.m_bArchivePreview;

            // Farben zuweisen
            m_tFormColors.AssignColorsToForm(this);
            // The gold section-header checkboxes get the Header color after AssignColorsToForm has
            // run, so this color is the one that stays.
            ChkArtist.BackColor = m_tFormColors.GetCustomColor("Header");
            ChkAlbum.BackColor = ChkArtist.BackColor;
            ChkConfirmChanges.BackColor = ChkArtist.BackColor;
            ChkTitle.BackColor = ChkArtist.BackColor;
            ChkYear.BackColor = ChkArtist.BackColor;
            ChkTrackNo.BackColor = ChkArtist.BackColor;
        }

        /// <summary>
        /// Only the Shown handler reads this flag, so it has to be set before the form is shown.
        /// </summary>
        public void SetImmediateMode (bool bImmediateMode)
        {   m_bImmediateMode = bImmediateMode;
        }

        /// <summary>
        /// In immediate mode the dialog closes itself right after appearing and returns OK with the
        /// rules exactly as GetId3Settings loaded them; FormClosing then runs and saves them back.
        /// </summary>
        private void FrmTagFiles_Shown(object sender, EventArgs e)
        {   if (m_bImmediateMode)
            {   m_tOptions.m_bId3TagsConfirmChanges = true;
                // The checkbox is set too, because FormClosing copies it into
                // m_bId3TagsConfirmChanges and would otherwise overwrite the true just stored.
                ChkConfirmChanges.Checked = true;

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Runs on each close, whether by OK, Cancel or immediate mode, so the rules currently in
        /// the controls are written into m_tFileTags in each case.
        /// </summary>
        private void FrmTagFiles_FormClosing (object sender, FormClosingEventArgs e)
        {   m_tOptions.m_bId3TagsConfirmChanges = ChkConfirmChanges.Checked;
            SetId3Settings();

            m_tOptions.m_tPosId3TagsForm.GetFromForm(this, false);
        }

        /// <summary>
        /// Columns are recomputed here only when entering or leaving the maximized state. ResizeEnd
        /// covers drag resizing, and WinForms does not raise ResizeEnd for maximize and restore.
        /// </summary>
        private void FrmTagFiles_Resize(object sender, EventArgs e)
        {   if (WindowState == FormWindowState.Maximized)
            {   m_bWasMaximized = true;
                SizeListViewColumns();
            }
            else if (WindowState != FormWindowState.Minimized && m_bWasMaximized == true)
            {   m_bWasMaximized = false;
                SizeListViewColumns();
            }
        }

        /// <summary>
        /// Raised once after the user finishes dragging the border or moving the window, so columns
        /// are fitted once rather than at every intermediate size.
        /// </summary>
        private void FrmTagFiles_ResizeEnd(object sender, EventArgs e)
        {   SizeListViewColumns();
        }

        /// <summary>
        /// Each section header follows this pattern: it shows or hides its panel and recomputes the
        /// preview, since the header decides whether SetId3Settings applies that section.
        /// </summary>
        private void ChkArtist_CheckedChanged(object sender, EventArgs e)
        {   PnlArtist.Visible = ChkArtist.Checked;

            DoPreview();
        }

        /// <summary>
        /// Shared by ChkArtistFileName and ChkArtistFolder, which the designer wires to this
        /// handler; it keeps the two mutually exclusive and shows the From/Until range options
        /// while either source is chosen. When a click leaves both checked, the other box is
        /// unchecked. That change runs this handler again, so DoPreview executes twice for one
        /// click. With neither checked, the range edits are hidden and EdtArtist is enabled; the
        /// From/Until checkboxes are hidden but keep their Checked state.
        /// </summary>
        private void ChkArtistFileName_CheckedChanged(object sender, EventArgs e)
        {   if (ChkArtistFileName.Checked == true ||
               ChkArtistFolder.Checked == true)
            {   ChkArtistStart.Visible = true;
                ChkArtistEnd.Visible = true;

                if (ChkArtistFileName.Checked == true &&
                    ChkArtistFolder.Checked == true)
                {   if (sender == ChkArtistFileName)
                        ChkArtistFolder.Checked = false;
                    else
                        ChkArtistFileName.Checked = false;
                }
                // The typed artist is not used while a filename or folder source is active, so its
                // edit is disabled.
                EdtArtist.Enabled = false;
            }
            else
            {   ChkArtistStart.Visible = false;
                ChkArtistEnd.Visible = false;
                EdtArtistStart.Visible = false;
                EdtArtistEnd.Visible = false;

                EdtArtist.Enabled = true;
            }
            DoPreview();
        }

        /// <summary>
        /// The edit's visibility follows the checkbox; SetId3Settings reads the number only while
        /// the checkbox is checked.
        /// </summary>
        private void ChkArtistStart_CheckedChanged(object sender, EventArgs e)
        {   EdtArtistStart.Visible = ChkArtistStart.Checked;

            DoPreview();
        }

        private void ChkArtistEnd_CheckedChanged(object sender, EventArgs e)
        {   EdtArtistEnd.Visible = ChkArtistEnd.Checked;

            DoPreview();
        }
        private void ChkAlbum_CheckedChanged(object sender, EventArgs e)
        {   PnlAlbum.Visible = ChkAlbum.Checked;

            DoPreview();
        }

        /// <summary>
        /// Album counterpart of ChkArtistFileName_CheckedChanged, wired to both ChkAlbumFileName
        /// and ChkAlbumFolder, with the same mutual exclusion and reentrant second call.
        /// </summary>
        private void ChkAlbumFileName_CheckedChanged(object sender, EventArgs e)
        {   if (ChkAlbumFileName.Checked == true ||
               ChkAlbumFolder.Checked == true)
            {   ChkAlbumStart.Visible = true;
                ChkAlbumEnd.Visible = true;

                if (ChkAlbumFileName.Checked == true &&
                    ChkAlbumFolder.Checked == true)
                {   if (sender == ChkAlbumFileName)
                        ChkAlbumFolder.Checked = false;
                    else
                        ChkAlbumFileName.Checked = false;
                }
                EdtAlbum.Enabled = false;
            }
            else
            {   ChkAlbumStart.Visible = false;
                ChkAlbumEnd.Visible = false;
                EdtAlbumStart.Visible = false;
                EdtAlbumEnd.Visible = false;

                EdtAlbum.Enabled = true;
            }
            DoPreview();
        }

        private void ChkAlbumStart_CheckedChanged(object sender, EventArgs e)
        {   EdtAlbumStart.Visible = ChkAlbumStart.Checked;

            DoPreview();
        }

        private void ChkAlbumEnd_CheckedChanged(object sender, EventArgs e)
        {   EdtAlbumEnd.Visible = ChkAlbumEnd.Checked;

            DoPreview();
        }

        private void ChkTitle_CheckedChanged(object sender, EventArgs e)
        {   PnlTitle.Visible = ChkTitle.Checked;

            DoPreview();
        }

        /// <summary>
        /// Title has only the filename source, so there is no exclusion step; otherwise this
        /// mirrors the artist handler.
        /// </summary>
        private void ChkTitleFileName_CheckedChanged(object sender, EventArgs e)
        {   if (ChkTitleFileName.Checked == true)
            {   ChkTitleStart.Visible = true;
                ChkTitleEnd.Visible = true;

                EdtTitle.Enabled = false;
            }
            else
            {   ChkTitleStart.Visible = false;
                ChkTitleEnd.Visible = false;
                EdtTitleStart.Visible = false;
                EdtTitleEnd.Visible = false;

                EdtTitle.Enabled = true;
            }
            DoPreview();
        }

        private void ChkTitleStart_CheckedChanged (object sender, EventArgs e)
        {   EdtTitleStart.Visible = ChkTitleStart.Checked;

            DoPreview();
        }

        private void ChkTitleEnd_CheckedChanged (object sender, EventArgs e)
        {   EdtTitleEnd.Visible = ChkTitleEnd.Checked;

            DoPreview();
        }

        private void ChkYear_CheckedChanged (object sender, EventArgs e)
        {   PnlYear.Visible = ChkYear.Checked;

            DoPreview();
        }

        /// <summary>
        /// With the file-date option on, the typed year is disabled, and SetId3Settings stores
        /// CLASSTAG_NONEVAL as the year value.
        /// </summary>
        private void ChkYearFileDate_CheckedChanged(object sender, EventArgs e)
        {   EdtYear.Enabled = !ChkYearFileDate.Checked;

            DoPreview();
        }

        private void ChkTrackNo_CheckedChanged(object sender, EventArgs e)
        {   PnlTrackNo.Visible = ChkTrackNo.Checked;

            DoPreview();
        }

        /// <summary>
        /// Numbering replaces the single track number with a start and a step, which DoPreview
        /// turns into one number per file.
        /// </summary>
        private void ChkTrackNoNumbering_CheckedChanged(object sender, EventArgs e)
        {   LblTrackNoStart.Visible   = ChkTrackNoNumbering.Checked;
            EdtTrackNoStart.Visible   = ChkTrackNoNumbering.Checked;
            LblTrackNoStep.Visible    = ChkTrackNoNumbering.Checked;
            EdtTrackNoStep.Visible    = ChkTrackNoNumbering.Checked;
            EdtTrackNo.Enabled        = ! ChkTrackNoNumbering.Checked;

            DoPreview();
        }

        /// <summary>
        /// Shared by all thirteen text boxes and also by ChkPreview.CheckedChanged, so any edit or
        /// preview toggle refreshes the preview.
        /// </summary>
        private void EdtArtist_TextChanged(object sender, EventArgs e)
        {   DoPreview();
        }

        /// <summary>
        /// Rebuilds one row per file in m_slFiles order. Each tag is added twice, into its current
        /// column and the adjacent new column, following the designer's column order (Name, Title,
        /// New title, Artist, New artist, and so on). DoPreview later overwrites only the new
        /// columns through the TAGS_COL_ indices, so those indices must follow this order.
        /// </summary>
        private void UpdateFileList ()
        {   ClassTagFiles.TagContainer tTags = new ClassTagFiles.TagContainer();
            ListViewItem            tItem;
            string                  sFilespec;

            LisFiles.Items.Clear();
            for (int i = 0; i < m_tFileTags.m_slFiles.Count; i++)
            {   sFilespec = m_tFileTags.m_slFiles[i];

                // tTags is a single container reused for all files and filled by GetFileTags
                // through ref.
                m_tFileTags.GetFileTags(sFilespec, ref tTags);
                tItem = LisFiles.Items.Add(Path.GetFileName(sFilespec));
                tItem.SubItems.Add(tTags.Title);
                tItem.SubItems.Add(tTags.Title);
                tItem.SubItems.Add(tTags.Artist);
                tItem.SubItems.Add(tTags.Artist);
                tItem.SubItems.Add(tTags.Album);
                tItem.SubItems.Add(tTags.Album);
                tItem.SubItems.Add(tTags.Year);
                tItem.SubItems.Add(tTags.Year);
                tItem.SubItems.Add(tTags.TrackNo);
                tItem.SubItems.Add(tTags.TrackNo);

                // Files that File.Exists does not find still get a row, marked with the failure
                // icon.
                if (File.Exists(sFilespec))
                    tItem.ImageIndex = ClassOptions.IMAGE_INDEX_OK;
                else
                    tItem.ImageIndex = ClassOptions.IMAGE_INDEX_FAILED;
            }
        }

        /// <summary>
        /// Writes the controls into m_tFileTags, then asks it for each file's new tags and puts
        /// them into the new columns. It returns early while loading, when Preview is off, and when
        /// the row count and file count differ; the last check protects the index access on
        /// LisFiles.Items.
        /// </summary>
        private void DoPreview ()
        {   ClassTagFiles.TagContainer tTags = new ClassTagFiles.TagContainer();
            string                  sFilespec;
            int                     iTrackNoValue;
            int                     iTrackNoStep;

            if (m_bLoading == true)
                return;

            // Vorschau ausgeschaltet?
            if (ChkPreview.Checked == false || LisFiles.Items.Count != m_tFileTags.m_slFiles.Count)
                return;

            // Has to come before the loop, because GetNewFileTags works from the settings stored
            // in m_tFileTags, not from the controls; as a result, each preview also updates the
            // shared settings object.
            SetId3Settings();
            // Track nummerieren?
            if (m_tFileTags.m_bTagByTrackNoNumbering == true &&
                m_tFileTags.m_iTagByTrackNoStart > ClassTagFiles.CLASSTAG_NONEVAL)
                iTrackNoValue = m_tFileTags.m_iTagByTrackNoStart;
            else
                iTrackNoValue = 1;

            // Start and step fall back to 1 when numbering is off or the stored value is not above
            // CLASSTAG_NONEVAL. Example: start 5 and step 2 with three files pass 5, 7 and 9;
            // without numbering the counter passed is 1, 2 and 3.
            if (m_tFileTags.m_bTagByTrackNoNumbering == true &&
                m_tFileTags.m_iTagByTrackNoStep > ClassTagFiles.CLASSTAG_NONEVAL)
                iTrackNoStep = m_tFileTags.m_iTagByTrackNoStep;
            else
                iTrackNoStep = 1;

            for (int i = 0; i < m_tFileTags.m_slFiles.Count; i++)
            {   sFilespec = m_tFileTags.m_slFiles[i];

                // Die bestehenden Tags holen
                m_tFileTags.GetNewFileTags(sFilespec, ref tTags, iTrackNoValue);

                LisFiles.Items[i].SubItems[ClassOptions.TAGS_COL_NEWTITLE].Text   = tTags.Title;
                LisFiles.Items[i].SubItems[ClassOptions.TAGS_COL_NEWARTIST].Text  = tTags.Artist;
                LisFiles.Items[i].SubItems[ClassOptions.TAGS_COL_NEWALBUM].Text   = tTags.Album;
                LisFiles.Items[i].SubItems[ClassOptions.TAGS_COL_NEWYEAR].Text    = tTags.Year;
                LisFiles.Items[i].SubItems[ClassOptions.TAGS_COL_NEWTRACKNO].Text = tTags.TrackNo;

                // The counter advances per file in m_slFiles order, so the list order decides
                // which file gets which number.
                iTrackNoValue = iTrackNoValue + iTrackNoStep;   // increment Tracknumber
            }
        }

        /// <summary>
        /// Copies the stored rules into the controls. Setting Checked raises the CheckedChanged
        /// handlers, which show panels and range edits and enable or disable text boxes, while
        /// m_bLoading keeps their DoPreview calls idle. Text values are loaded only for sections
        /// whose flag is set, so other sections keep the designer's empty defaults.
        /// </summary>
        private void GetId3Settings ()
        {
            // Get 'Artist'
            ChkArtist.Checked = m_tFileTags.m_bTagByArtist;
            if (m_tFileTags.m_bTagByArtist == true)
            {   if (m_tFileTags.m_bTagByArtistFileName == false &&
                    m_tFileTags.m_bTagByArtistFolder == false)
                {   // string from edit box
                    EdtArtist.Text = m_tFileTags.m_sTagByArtistValue;
                }
                else
                {   // from filename or folder
                    // When both source flags are set, filename wins, since only one box is checked
                    // here.
                    if (m_tFileTags.m_bTagByArtistFileName == true)
                        ChkArtistFileName.Checked = true;
                    else
                        ChkArtistFolder.Checked = true;

                    // A range bound counts as set only when it is above CLASSTAG_NONEVAL;
                    // otherwise the box stays unchecked and the edit empty.
                    ChkArtistStart.Checked = m_tFileTags.m_iTagByArtistStart > ClassTagFiles.CLASSTAG_NONEVAL;
                    if (ChkArtistStart.Checked == true)
                        EdtArtistStart.Text = m_tFileTags.m_iTagByArtistStart.ToString();
                    else
                        EdtArtistStart.Text = "";

                    ChkArtistEnd.Checked = m_tFileTags.m_iTagByArtistEnd > ClassTagFiles.CLASSTAG_NONEVAL;
                    if (ChkArtistEnd.Checked == true)
                        EdtArtistEnd.Text = m_tFileTags.m_iTagByArtistEnd.ToString();
                    else
                        EdtArtistEnd.Text = "";
                }
            }

            // Get 'Album'
            ChkAlbum.Checked = m_tFileTags.m_bTagByAlbum;
            if (m_tFileTags.m_bTagByAlbum == true)
            {   if (m_tFileTags.m_bTagByAlbumFileName == false &&
                    m_tFileTags.m_bTagByAlbumFolder == false)
                {   // string from edit box
                    EdtAlbum.Text = m_tFileTags.m_sTagByAlbumValue;
                }
                else
                {   // from filename or folder
                    if (m_tFileTags.m_bTagByAlbumFileName == true)
                        ChkAlbumFileName.Checked = true;
                    else
                        ChkAlbumFolder.Checked = true;

                    ChkAlbumStart.Checked = m_tFileTags.m_iTagByAlbumStart > ClassTagFiles.CLASSTAG_NONEVAL;
                    if (ChkAlbumStart.Checked == true)
                        EdtAlbumStart.Text = m_tFileTags.m_iTagByAlbumStart.ToString();
                    else
                        EdtAlbumStart.Text = "";

                    ChkAlbumEnd.Checked = m_tFileTags.m_iTagByAlbumEnd > ClassTagFiles.CLASSTAG_NONEVAL;
                    if (ChkAlbumEnd.Checked == true)
                        EdtAlbumEnd.Text = m_tFileTags.m_iTagByAlbumEnd.ToString();
                    else
                        EdtAlbumEnd.Text = "";
                }
            }

            // Get 'Title'
            ChkTitle.Checked = m_tFileTags.m_bTagByTitle;
            if (m_tFileTags.m_bTagByTitle == true)
            {   if (m_tFileTags.m_bTagByTitleFileName == false)
                {   // string from edit box
                    EdtTitle.Text = m_tFileTags.m_sTagByTitleValue;
                }
                else
                {   // from filename
                    if (m_tFileTags.m_bTagByTitleFileName == true)
                        ChkTitleFileName.Checked = true;

                    ChkTitleStart.Checked = m_tFileTags.m_iTagByTitleStart > ClassTagFiles.CLASSTAG_NONEVAL;
                    if (ChkTitleStart.Checked == true)
                        EdtTitleStart.Text = m_tFileTags.m_iTagByTitleStart.ToString();
                    else
                        EdtTitleStart.Text = "";

                    ChkTitleEnd.Checked = m_tFileTags.m_iTagByTitleEnd > ClassTagFiles.CLASSTAG_NONEVAL;
                    if (ChkTitleEnd.Checked == true)
                        EdtTitleEnd.Text = m_tFileTags.m_iTagByTitleEnd.ToString();
                    else
                        EdtTitleEnd.Text = "";
                }
            }

            // Get 'Year'
            ChkYear.Checked = m_tFileTags.m_bTagByYear;
            if (m_tFileTags.m_bTagByYear == true)
            {   ChkYearFileDate.Checked = m_tFileTags.m_bTagByYearFileDate;
                if (ChkYearFileDate.Checked == false)
                {   // year value from edit box
                    // The year is stored as an integer and shown through ToString.
                    EdtYear.Text = m_tFileTags.m_iTagByYearValue.ToString();
                }
                else
                {   // year from filename
                    EdtYear.Text = "";
                }
            }

            // Get 'TrackNo'
            ChkTrackNo.Checked = m_tFileTags.m_bTagByTrackNo;
            if (m_tFileTags.m_bTagByTrackNo == true)
            {   ChkTrackNoNumbering.Checked = m_tFileTags.m_bTagByTrackNoNumbering;
                // Only one of the two inputs is filled and the other is cleared, so the edit that
                // is disabled or hidden shows nothing.
                if (ChkTrackNoNumbering.Checked == true)
                {   // track number start from edit box
                    EdtTrackNoStart.Text = m_tFileTags.m_iTagByTrackNoStart.ToString();
                    EdtTrackNoStep.Text  = m_tFileTags.m_iTagByTrackNoStep.ToString();
                    EdtTrackNo.Text      = "";
                }
                else
                {   // track number value from edit box
                    EdtTrackNoStart.Text = "";
                    EdtTrackNoStep.Text  = "";
                    EdtTrackNo.Text      = m_tFileTags.m_iTagByTrackNoValue.ToString();
                }
            }
        }

        /// <summary>
        /// Inverse of GetId3Settings, called from DoPreview and FormClosing. For an unchecked
        /// section only its flag is written, and the section's other fields keep their earlier
        /// values. Int32.TryParse stores 0 when the text is not a number, so an empty From box
        /// gives a start of 0.
        /// </summary>
        private void SetId3Settings()
        {
            // Set 'Artist'
            m_tFileTags.m_bTagByArtist = ChkArtist.Checked;
            if (m_tFileTags.m_bTagByArtist == true)
            {   if (ChkArtistFileName.Checked == false &&
                    ChkArtistFolder.Checked == false)
                {   // string from edit box
                    // Choosing free text clears both source flags.
                    m_tFileTags.m_sTagByArtistValue      = EdtArtist.Text;
                    m_tFileTags.m_bTagByArtistFileName   = false;
                    m_tFileTags.m_bTagByArtistFolder     = false;
                }
                else
                {   if (ChkArtistFileName.Checked == true)
                    {   m_tFileTags.m_bTagByArtistFileName = true;
                        m_tFileTags.m_bTagByArtistFolder   = false;
                    }
                    else
                    {   m_tFileTags.m_bTagByArtistFileName = false;
                        m_tFileTags.m_bTagByArtistFolder   = true;
                    }
                    // Unchecked bounds are stored as CLASSTAG_NONEVAL, which GetId3Settings reads
                    // as unset.
                    if (ChkArtistStart.Checked == true)
                        Int32.TryParse(EdtArtistStart.Text, out m_tFileTags.m_iTagByArtistStart);
                    else
                        m_tFileTags.m_iTagByArtistStart = ClassTagFiles.CLASSTAG_NONEVAL;

                    if (ChkArtistEnd.Checked == true)
                        Int32.TryParse(EdtArtistEnd.Text, out m_tFileTags.m_iTagByArtistEnd);
                    else
                        m_tFileTags.m_iTagByArtistEnd = ClassTagFiles.CLASSTAG_NONEVAL;
                }
            }

            // Set 'Album'
            m_tFileTags.m_bTagByAlbum = ChkAlbum.Checked;
            if (m_tFileTags.m_bTagByAlbum == true)
            {   if (ChkAlbumFileName.Checked == false &&
                    ChkAlbumFolder.Checked == false)
                {   // string from edit box
                    m_tFileTags.m_sTagByAlbumValue      = EdtAlbum.Text;
                    m_tFileTags.m_bTagByAlbumFileName   = false;
                    m_tFileTags.m_bTagByAlbumFolder     = false;
                }
                else
                {   if (ChkAlbumFileName.Checked == true)
                    {   m_tFileTags.m_bTagByAlbumFileName = true;
                        m_tFileTags.m_bTagByAlbumFolder   = false;
                    }
                    else
                    {   m_tFileTags.m_bTagByAlbumFileName = false;
                        m_tFileTags.m_bTagByAlbumFolder   = true;
                    }
                    if (ChkAlbumStart.Checked == true)
                        Int32.TryParse(EdtAlbumStart.Text, out m_tFileTags.m_iTagByAlbumStart);
                    else
                        m_tFileTags.m_iTagByAlbumStart = ClassTagFiles.CLASSTAG_NONEVAL;

                    if (ChkAlbumEnd.Checked == true)
                        Int32.TryParse(EdtAlbumEnd.Text, out m_tFileTags.m_iTagByAlbumEnd);
                    else
                        m_tFileTags.m_iTagByAlbumEnd = ClassTagFiles.CLASSTAG_NONEVAL;
                }
            }

            // Set 'Title'
            m_tFileTags.m_bTagByTitle = ChkTitle.Checked;
            if (m_tFileTags.m_bTagByTitle == true)
            {   m_tFileTags.m_bTagByTitleFileName = ChkTitleFileName.Checked;
                if (ChkTitleFileName.Checked == false)
                {   // string from edit box
                    m_tFileTags.m_sTagByTitleValue = EdtTitle.Text;
                }
                else
                {   // from filename
                    if (ChkTitleStart.Checked == true)
                        Int32.TryParse(EdtTitleStart.Text, out m_tFileTags.m_iTagByTitleStart);
                    else
                        m_tFileTags.m_iTagByTitleStart = ClassTagFiles.CLASSTAG_NONEVAL;

                    if (ChkTitleEnd.Checked == true)
                        Int32.TryParse(EdtTitleEnd.Text, out m_tFileTags.m_iTagByTitleEnd);
                    else
                        m_tFileTags.m_iTagByTitleEnd = ClassTagFiles.CLASSTAG_NONEVAL;
                }
            }

            // Set 'Year'
            m_tFileTags.m_bTagByYear = ChkYear.Checked;
            if (m_tFileTags.m_bTagByYear == true)
            {   m_tFileTags.m_bTagByYearFileDate = ChkYearFileDate.Checked;
                if (ChkYearFileDate.Checked == false)
                {   // year value from edit box
                    Int32.TryParse(EdtYear.Text, out m_tFileTags.m_iTagByYearValue);
                }
                else
                {   // year from filename
                    m_tFileTags.m_iTagByYearValue = ClassTagFiles.CLASSTAG_NONEVAL;
                }
            }

            // Set 'TrackNo'
            m_tFileTags.m_bTagByTrackNo = ChkTrackNo.Checked;
            if (m_tFileTags.m_bTagByTrackNo == true)
            {   m_tFileTags.m_bTagByTrackNoNumbering = ChkTrackNoNumbering.Checked;
                if (ChkTrackNoNumbering.Checked == true)
                {   // track number start from edit box
                    // An empty or non-numeric start or step parses to 0, which DoPreview compares
                    // against CLASSTAG_NONEVAL before using it.
                    Int32.TryParse(EdtTrackNoStart.Text, out m_tFileTags.m_iTagByTrackNoStart);

                    // track number step from edit box
                    Int32.TryParse(EdtTrackNoStep.Text, out m_tFileTags.m_iTagByTrackNoStep);
                }
                else
                {   // track number value from edit box
                    Int32.TryParse(EdtTrackNo.Text, out m_tFileTags.m_iTagByTrackNoValue);

                    // With numbering off, start and step are marked unset, so DoPreview uses 1 for
                    // both.
                    m_tFileTags.m_iTagByTrackNoStart = ClassTagFiles.CLASSTAG_NONEVAL;
                    m_tFileTags.m_iTagByTrackNoStep  = ClassTagFiles.CLASSTAG_NONEVAL;
                }
            }
        }

        /// <summary>
        /// Splits the list width, minus a margin scaled by CalcDPIValue, into fixed shares that add
        /// up to 100 percent. Example: with iTotalWidth 1000 the columns get 120, 120, 120, 100,
        /// 100, 120, 120, 50, 50, 50 and 50. Does nothing while m_tOptions is null.
        /// </summary>
        public void SizeListViewColumns ()
        {   if (m_tOptions != null)
            {   LisFiles.BeginUpdate();

                int iTotalWidth = LisFiles.Width - m_tOptions.CalcDPIValue(20);

                LisFiles.Columns[ClassOptions.TAGS_COL_NAME].Width        = (int) (iTotalWidth * 0.12);
                LisFiles.Columns[ClassOptions.TAGS_COL_TITLE].Width       = (int) (iTotalWidth * 0.12);
                LisFiles.Columns[ClassOptions.TAGS_COL_NEWTITLE].Width    = (int) (iTotalWidth * 0.12);
                LisFiles.Columns[ClassOptions.TAGS_COL_ARTIST].Width      = (int) (iTotalWidth * 0.10);
                LisFiles.Columns[ClassOptions.TAGS_COL_NEWARTIST].Width   = (int) (iTotalWidth * 0.10);
                LisFiles.Columns[ClassOptions.TAGS_COL_ALBUM].Width       = (int) (iTotalWidth * 0.12);
                LisFiles.Columns[ClassOptions.TAGS_COL_NEWALBUM].Width    = (int) (iTotalWidth * 0.12);
                LisFiles.Columns[ClassOptions.TAGS_COL_YEAR].Width        = (int) (iTotalWidth * 0.05);
                LisFiles.Columns[ClassOptions.TAGS_COL_NEWYEAR].Width     = (int) (iTotalWidth * 0.05);
                LisFiles.Columns[ClassOptions.TAGS_COL_TRACKNO].Width     = (int) (iTotalWidth * 0.05);
                LisFiles.Columns[ClassOptions.TAGS_COL_NEWTRACKNO].Width  = (int) (iTotalWidth * 0.05);

                LisFiles.EndUpdate();
            }
        }

        /// <summary>
        /// Applies the texts from m_tLanguage and appends the file count to the caption, so a
        /// caption of File tags with twelve files becomes "File tags [12]".
        /// </summary>
        private void SetLanguage ()
        {   this.Text               = m_tLanguage.EntryGetString("FrmTagFiles.Caption", "File tags");
            this.Text = this.Text + " [" + m_tFileTags.m_slFiles.Count.ToString() + "]";

            ChkArtist.Text          = m_tLanguage.EntryGetString("FrmTagFiles.ChkArtist", "Change artists");
            ChkArtistFileName.Text  = m_tLanguage.EntryGetString("FrmTagFiles.ChkArtistFileName", "Set equal to filename");
            ChkArtistFolder.Text    = m_tLanguage.EntryGetString("FrmTagFiles.ChkArtistFolder", "Set equal to folder");
            ChkArtistStart.Text     = m_tLanguage.EntryGetString("FrmTagFiles.ChkArtistStart", "From");
            ChkArtistEnd.Text       = m_tLanguage.EntryGetString("FrmTagFiles.ChkArtistEnd", "Until");

            ChkAlbum.Text           = m_tLanguage.EntryGetString("FrmTagFiles.ChkAlbum", "Change album");

            ChkTitle.Text           = m_tLanguage.EntryGetString("FrmTagFiles.ChkTitle", "Change title");

            ChkYear.Text            = m_tLanguage.EntryGetString("FrmTagFiles.ChkYear", "Change year");
            ChkYearFileDate.Text    = m_tLanguage.EntryGetString("FrmTagFiles.ChkYearFileDate", "Set equal to file-date");

            ChkTrackNo.Text             = m_tLanguage.EntryGetString("FrmTagFiles.ChkTrackNo", "Change track number");
            ChkTrackNoNumbering.Text    = m_tLanguage.EntryGetString("FrmTagFiles.ChkTrackNoNumbering", "Numbering");
            LblTrackNoStart.Text        = m_tLanguage.EntryGetString("FrmTagFiles.LblTrackNoStart", "Start");

            ChkConfirmChanges.Text  = m_tLanguage.EntryGetString("FrmTagFiles.ChkConfirmChanges", "Confirm changes");
            LblTrackNoStep.Text     = m_tLanguage.EntryGetString("FrmTagFiles.LblTrackNoStep", "Step");

            LisFiles.Columns[ClassOptions.TAGS_COL_NAME].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles0", "Name");
            LisFiles.Columns[ClassOptions.TAGS_COL_TITLE].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles1", "Title");
            LisFiles.Columns[ClassOptions.TAGS_COL_NEWTITLE].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles2", "New title");
            LisFiles.Columns[ClassOptions.TAGS_COL_ARTIST].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles3", "Artist");
            LisFiles.Columns[ClassOptions.TAGS_COL_NEWARTIST].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles4", "New artist");
            LisFiles.Columns[ClassOptions.TAGS_COL_ALBUM].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles5", "Album");
            LisFiles.Columns[ClassOptions.TAGS_COL_NEWALBUM].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles6", "New album");
            LisFiles.Columns[ClassOptions.TAGS_COL_YEAR].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles7", "Year");
            LisFiles.Columns[ClassOptions.TAGS_COL_NEWYEAR].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles8", "New year");
            LisFiles.Columns[ClassOptions.TAGS_COL_TRACKNO].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles9", "Track no.");
            LisFiles.Columns[ClassOptions.TAGS_COL_NEWTRACKNO].Text = m_tLanguage.EntryGetString("FrmTagFiles.LisFiles10", "New track no.");

            ChkPreview.Text         = m_tLanguage.EntryGetString("FrmTagFiles.ChkPreview", "Preview");

            BtnOK.Text              = m_tLanguage.EntryGetString("FrmTagFiles.BtnOK", "OK");
            BtnCancel.Text          = m_tLanguage.EntryGetString("FrmTagFiles.BtnCancel", "Cancel");

            // The album and title options reuse the artist texts, so these copies must come after
            // the artist entries are set; the title filename text copies from the album box, which
            // by then holds the artist text.
            ChkAlbumFileName.Text   = ChkArtistFileName.Text;
            ChkAlbumFolder.Text     = ChkArtistFolder.Text;
            ChkAlbumStart.Text      = ChkArtistStart.Text;
            ChkAlbumEnd.Text        = ChkArtistEnd.Text;

            ChkTitleFileName.Text    = ChkAlbumFileName.Text;
            ChkTitleStart.Text       = ChkArtistStart.Text;
            ChkTitleEnd.Text         = ChkArtistEnd.Text;
        }
    }
}
