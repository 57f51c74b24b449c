/*
 * Keeps an ordered list of undo actions, each holding an operation code, a file name, and old and
 * new values, and saves or loads them through ClassInit. Saving writes one group of four entries
 * per action in list order. Loading reads the first group with the EntryGet methods and each later
 * group with EntryGetNext, stopping at the first action whose file name is empty. A timestamp can
 * be inserted into the save file name so that repeated saves go to separate files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Archiver
{
    // Class for storing undo operations on the files

    public class ClassUndo
    {
        /// <summary>
        /// DateTime format that CompleteFileName inserts before the extension; the leading
        /// underscore is literal text.
        /// </summary>
        public static string UNDO_FILENAMEDATE_FORMAT = "_yyyyMMddHHmmss";

        // ClassUndoActions [ ]
        // {UndoOperation, string OldFileName, string NewFileName} 

        public enum UNDO_OPERATION
        {
            /// <summary>
            /// Value given for indices past the end, and read back when the first action has no
            /// operation entry.
            /// </summary>
            UNDO_NONE,
            UNDO_ARCHIVE,
            UNDO_RENAME,
            UNDO_DATE,
            UNDO_TAGS
        }

        public class UndoAction
        {
            public UndoAction(UNDO_OPERATION Operation)
            {
                this.UndoOperation = Operation;
                FileName = "";
                OldValue = "";
                NewValue = "";
            }

            public UNDO_OPERATION UndoOperation
            {
                get; set;
            }
            public string FileName
            {
                get; set;
            }
            public string OldValue
            {
                get; set;
            }
            public string NewValue
            {
                get; set;
            }
        }

        private List<UndoAction> m_tlUndoActions;
        /// <summary>
        /// m_sCharset is passed to each ClassInit created here; m_sPathSeparator joins the
        /// directory and file name in CompleteFileName.
        /// </summary>
        private string m_sCharset, m_sPathSeparator;

        public ClassUndo(string sCharset)
        {
            SetCharset(sCharset);
            m_tlUndoActions = new List<UndoAction>();
            m_sPathSeparator = Path.DirectorySeparatorChar.ToString();
        }

        public void SetCharset(string sCharset)
        {
            m_sCharset = sCharset;
        }

        public string GetCharset()
        {
            return m_sCharset;
        }


        public void AddUndoAction(UndoAction tAction)
        {
            m_tlUndoActions.Add(tAction);
        }

        public void SetUndoAction(UndoAction tAction, int iIndex)
        {
            // Indices at or past Count are ignored, so this can only replace an action, never
            // append one.
            if (iIndex < m_tlUndoActions.Count)
            {
                m_tlUndoActions[iIndex] = tAction;
            }
        }

        public UndoAction GetUndoAction(int iIndex)
        {
            if (iIndex < m_tlUndoActions.Count)
            {
                return m_tlUndoActions[iIndex];
            }

            // For an index at or past Count, returns a new UNDO_NONE action with empty strings
            // that is not stored in the list.
            return new UndoAction(UNDO_OPERATION.UNDO_NONE);
        }

        public int GetCount()
        {
            return m_tlUndoActions.Count;
        }

        public bool SaveToFile(string sFileName, bool bAutoCompleteFileName, bool bAllowEmptyFile)
        {
            ClassInit tInit;

            // Do not save on empty file
            if (m_tlUndoActions.Count <= 0 &&
                !bAllowEmptyFile)
            {
                return false;
            }

            // When bAllowEmptyFile is set, an empty list reaches this point and writes a file with
            // no action entries.
            tInit = new ClassInit(true, m_sCharset); // In memory only

            for (int i = 0; i < m_tlUndoActions.Count; i++)
            {
                // Each action adds the same four keys in the same order, which LoadFromFile reads
                // back group by group. The enum is stored as its integer, for example UNDO_RENAME
                // as 2.
                tInit.EntryAddInt("UndoOperation", (int)m_tlUndoActions[i].UndoOperation);
                tInit.EntryAddString("FileName", m_tlUndoActions[i].FileName);
                tInit.EntryAddString("OldValue", m_tlUndoActions[i].OldValue);
                tInit.EntryAddString("NewValue", m_tlUndoActions[i].NewValue);
            }

            if (bAutoCompleteFileName)
            {
                // Append date to minimize the chance of overwriting undo
                sFileName = CompleteFileName(sFileName);
            }

            return tInit.SaveToFile(sFileName, false); // Always try to overwrite
        }

        public bool LoadFromFile(string sFileName)
        {
            ClassInit tInit;
            UndoAction tNewAction;

            tInit = new ClassInit(true, m_sCharset); // In memory only

            // Existing actions are discarded first, so a load that finds nothing leaves the list
            // empty and returns false.
            m_tlUndoActions.Clear();

            // Doesn't check if got file
            tInit.LoadFromFile(sFileName, true);

            // An empty FileName ends the loop, so an action saved with an empty file name, and
            // every action after it, is not restored.
            tNewAction = new UndoAction(UNDO_OPERATION.UNDO_NONE);
            tNewAction.UndoOperation = (UNDO_OPERATION)tInit.EntryGetInt("UndoOperation", (int)UNDO_OPERATION.UNDO_NONE);
            tNewAction.FileName = tInit.EntryGetString("FileName", "");
            tNewAction.OldValue = tInit.EntryGetString("OldValue", "");
            tNewAction.NewValue = tInit.EntryGetString("NewValue", "");

            // File couldn't have empty entry filenames
            while (tNewAction.FileName != "")
            {
                // Add new entry
                m_tlUndoActions.Add(tNewAction);

                // Must always have filename to parse next
                tNewAction = new UndoAction(UNDO_OPERATION.UNDO_NONE);
                tNewAction.UndoOperation = (UNDO_OPERATION)tInit.EntryGetNextInt("UndoOperation");
                tNewAction.FileName = tInit.EntryGetNextString("FileName");
                tNewAction.OldValue = tInit.EntryGetNextString("OldValue");
                tNewAction.NewValue = tInit.EntryGetNextString("NewValue");

            }

            return m_tlUndoActions.Count > 0;
        }

        // Helpers

        private string CompleteFileName(string sFileName)
        {
            string sFileNameOnly, sExtension;

            try
            {
                sFileNameOnly = "";
                sExtension = "";
                // GetFullPath resolves a relative name against the current directory, so the
                // completed name is absolute.
                string sDirectoryName = Path.GetDirectoryName(Path.GetFullPath(sFileName));
                sFileNameOnly = Path.GetFileNameWithoutExtension(sFileName);
                sExtension = Path.GetExtension(sFileName);

                // For example, undo.ini becomes "undo_" followed by 14 digits of local time and
                // then ".ini", in the same directory.
                return sDirectoryName + m_sPathSeparator + sFileNameOnly + DateTime.Now.ToString(UNDO_FILENAMEDATE_FORMAT) + sExtension;
            }
            catch (Exception) // Just use the default filename, nothing could get wrong anyway
            {
                return sFileName;
            }
        }
    }
}
