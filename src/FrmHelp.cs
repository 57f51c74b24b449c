/*
 * Shows a help dialog: a rich text box holding the program's help text above an OK button. The
 * constructor takes the font, language object and options from its caller, applies the options'
 * colors and the font, sets the text box height, and then fills the visible strings through
 * SetLanguage. Every string is looked up in the language object under a key starting with
 * "FrmHelp.", with the built-in English text passed as the default argument. This lets a language
 * file replace the caption, the help body or the button label independently.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Archiver
{
    public partial class FrmHelp : Form
    {
        /// <summary>
        /// Source of the caption, help body and button label, read through EntryGetString in
        /// SetLanguage.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// Supplies the color scheme and CalcDPIValue; it must be non-null because the constructor
        /// uses it at once.
        /// </summary>
        private ClassOptions m_tOptions;

        public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            // The designer controls must exist before colors, font, height and texts are applied
            // to them.
            InitializeComponent();

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            // Colors from the shared options are applied to this form after its controls have been
            // created.
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            // The caller's font replaces the designer's 9 pt Microsoft Sans Serif.
            this.Font = tFont;

            // Resets the text box height from the designer's 376 through the options'
            // CalcDPIValue; because the box is anchored on all four sides, later resizing
            // stretches it from this height.
            MemHelp.Height = m_tOptions.CalcDPIValue(376);

            // Texts are set last so they overwrite the designer's default captions.
            SetLanguage();
        }


        private void SetLanguage()
        {
            // The caption falls back to "Help" when the language object supplies no entry.
            Text = m_tLanguage.EntryGetString("FrmHelp.Caption", "Help");

            // The fallback is one string joined with Environment.NewLine, so its line breaks
            // follow the platform; a translated entry replaces the whole body at once. The
            // placeholders it lists, such as <newname> or <y\>, are plain text here and are not
            // interpreted by this form.
            MemHelp.Text = m_tLanguage.EntryGetString("FrmHelp.MemHelp",
                "Alternate Archiver" + Environment.NewLine +
                Environment.NewLine +
                "This program helps you to rename, archive or change the filedate of files." + Environment.NewLine +
                "In a first step you have to select the files you want to modify. Choose" + Environment.NewLine +
                "them either by folder or simply drop them into the application. The files" + Environment.NewLine +
                "are collected in a file-list. Here you can select which files you want to use" + Environment.NewLine +
                "or filter them by file-extension - choose e.g. *.* for all files, *.jpg for" + Environment.NewLine +
                "JPEG-images or a combination like *.jpg;*.gif;*.png;*.tif." + Environment.NewLine +
                "This file-list may also be printed out or exported to CSV or plain text" + Environment.NewLine +
                "" + Environment.NewLine +
                "A) Renaming" + Environment.NewLine +
                "If you choose 'Rename' you can select a new name for the files, choose a numbering," + Environment.NewLine +
                "include the file date and/or the file-folder of the file. You may also select a" + Environment.NewLine +
                "order in which the selected components shall be included into the new file-name." + Environment.NewLine +
                "You may also change the file extension, select a new folder and perform operations" + Environment.NewLine +
                "like replace text, remove characters or change the filename to upper- or lowercase." + Environment.NewLine +
                "While changing the renaming options, choose the 'Preview' option to see the results" + Environment.NewLine +
                "below. You may also select 'Check' to detect file-name collisions." + Environment.NewLine +
                "The renaming-dialog also allows the direct editing of filenames." + Environment.NewLine +
                "Placeholders for rename-order:" + Environment.NewLine +
                "<newname> - New name" + Environment.NewLine +
                "<oldname> - Old (current) name" + Environment.NewLine +
                "<folder> - Current folder name" + Environment.NewLine +
                "<date> - File-date of the file" + Environment.NewLine +
                "<number> - Numbering value" + Environment.NewLine +
                "" + Environment.NewLine +
                "B) Archiving" + Environment.NewLine +
                "When archving files, a new folder structure is selected to sort the files into." + Environment.NewLine +
                "The archiving-dialog offers several options for creating new sub-folders for different" + Environment.NewLine +
                "file-properties (like parts of the date, the file-name, the folder or the file-type." + Environment.NewLine +
                "Like in the renaming-dialog the selected components can be set into different orders." + Environment.NewLine +
                "Select 'Preview' to check which folder-structure will be created and 'Check' to" + Environment.NewLine +
                "detect file-name collisions." + Environment.NewLine +
                "Placeholders for archive-order:" + Environment.NewLine +
                "<name> / <name\\> - File-name without/with path separator" + Environment.NewLine +
                "<folder> / <folder\\> - Folder without/with path separator" + Environment.NewLine +
                "<type> / <type\\> - File-type without/with path separator" + Environment.NewLine +
                "<y> / <y\\> - Year of the file-date without/with path separator" + Environment.NewLine +
                "<m> / <m\\> - Month of the file-date without/with path separator" + Environment.NewLine +
                "<d> / <d\\> - Day of the file-date without/with path separator" + Environment.NewLine +
                "<h> / <h\\> - Hour of the file-date without/with path separator" + Environment.NewLine +
                "<n> / <n\\> - Minute of the file-date without/with path separator" + Environment.NewLine +
                "<s> / <\\s> - Second of the file-date without/with path separator" + Environment.NewLine +
                "" + Environment.NewLine +
                "C) File date" + Environment.NewLine +
                "This dialog offers the possiblity to change file-date settings for multiple files." + Environment.NewLine +
                "You may also select to just change parts of the file-date (like the year, month or day)." + Environment.NewLine +
                "In this dialog you may also choose a 'Preview'-option." + Environment.NewLine +
                "" + Environment.NewLine +
                "D) Undo" + Environment.NewLine +
                "All file operations can also be made undone (if enabled inside the Options-dialog)." + Environment.NewLine +
                "Select a file for the undo-operation and check, if the files are still available." + Environment.NewLine +
                "" + Environment.NewLine +
                "Options" + Environment.NewLine +
                "Select 'View->Options' to set several options for the program itself or the logging" + Environment.NewLine +
                "and remebering the operations you've made with this program." + Environment.NewLine +
                "Placeholders for new name generation:" + Environment.NewLine +
                "<name> - Current file name" + Environment.NewLine +
                "<number> - For numbering" + Environment.NewLine +
                "" + Environment.NewLine +
                "This program includes also some additional tools, you can start via the 'Tools'-menu." + Environment.NewLine
                );
                
            // Only the label is translated; when the dialog is shown modally, a click or Enter
            // (through AcceptButton) closes it with DialogResult.OK.
            BtnOK.Text = m_tLanguage.EntryGetString("FrmHelp.BtnOK", "OK");
        }
    }
}
