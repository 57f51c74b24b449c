/*
 * The value lists that the editor offers in the archive and rename dialogs: the lists the user
 * edited, and the built-in defaults the editor can reset them to.
 */
using System;
using System.Collections.Generic;

namespace Archiver
{
    /// <summary>
    /// Keeps six editable value lists for the archive and rename dialogs, plus methods that build
    /// their built-in defaults. The lists go to and come from the settings file under key prefixes.
    /// </summary>
    public class ClassDefaults
    {
        /// <summary>
        /// LoadFromInit may replace these list objects, so a reference taken before a load can
        /// point to a list that is no longer used.
        /// </summary>
        public List<string> m_slArchiveOrders;
        public List<string> m_slRenameDates;
        public List<string> m_slRenameExtensions;
        public List<string> m_slRenameOrders;
        public List<string> m_slRenameReplaceNewValues;
        public List<string> m_slRenameReplaceOldValues;

        /// <summary>
        /// Each list starts as a new list filled from its default array. Editing it leaves later
        /// results of the Get...Defaults methods untouched.
        /// </summary>
        public ClassDefaults()
        {
            m_slArchiveOrders = new List<string>(GetArchiveOrderDefaults());
            m_slRenameDates = new List<string>(GetRenameDateDefaults());
            m_slRenameExtensions = new List<string>(GetRenameExtensionDefaults());
            m_slRenameOrders = new List<string>(GetRenameOrderDefaults());
            m_slRenameReplaceNewValues = new List<string>(GetRenameReplaceNewValueDefaults());
            m_slRenameReplaceOldValues = new List<string>(GetRenameReplaceOldValueDefaults());
        }

        /// <summary>
        /// The entries are built from ClassArchiving's tokens, and the first entry is that class's
        /// default order.
        /// </summary>
        public string[] GetArchiveOrderDefaults()
        {
            return new string[] { ClassArchiving.CLASSARC_ORDER_DEF,
                                  ClassArchiving.CLASSARC_DATEYEAR_F + ClassArchiving.CLASSARC_DATEMONTH_F,
                                  ClassArchiving.CLASSARC_DATEYEAR + "-" + ClassArchiving.CLASSARC_DATEMONTH_F,
                                  ClassArchiving.CLASSARC_TYPE_F + ClassArchiving.CLASSARC_DATEYEAR_F };
        }

        public string[] GetRenameDateDefaults()
        {
            // The first entry is ClassRenaming's default date format; the others are .NET custom
            // date format strings.
            return new string[] { ClassRenaming.CLASSREN_DATEFORMAT_DEF, "yyyy-MM-dd", "yyyyMMdd_HHmmss", "dd.MM.yyyy" };
        }

        public string[] GetRenameExtensionDefaults()
        {
            return new string[] { ".jpg", ".txt", ".mp3", ".zip" };
        }

        public string[] GetRenameNameDefaults()
        {
            return new string[] { "File", "Image", "Document" };
        }

        public string[] GetRenameOrderDefaults()
        {
            // The entries combine ClassRenaming's tokens, and the first entry is that class's
            // default order.
            return new string[] { ClassRenaming.CLASSREN_ORDER_DEF,
                                  ClassRenaming.CLASSREN_NEWNAME + ClassRenaming.CLASSREN_NUMBER,
                                  ClassRenaming.CLASSREN_DATE + "_" + ClassRenaming.CLASSREN_OLDNAME };
        }

        /// <summary>
        /// The new-value and old-value lists each hold two entries at matching positions.
        /// </summary>
        public string[] GetRenameReplaceNewValueDefaults()
        {
            return new string[] { "_", "" };
        }

        public string[] GetRenameReplaceOldValueDefaults()
        {
            return new string[] { " ", "-" };
        }

        /// <summary>
        /// Each key prefix must match the one used in SaveToInit. A list whose count entry is
        /// missing keeps its current contents, which after construction are the defaults.
        /// </summary>
        public void LoadFromInit(ClassInit tInit)
        {
            m_slArchiveOrders = LoadList(tInit, "ArchiveOrder", m_slArchiveOrders);
            m_slRenameDates = LoadList(tInit, "RenameDate", m_slRenameDates);
            m_slRenameExtensions = LoadList(tInit, "RenameExtension", m_slRenameExtensions);
            m_slRenameOrders = LoadList(tInit, "RenameOrder", m_slRenameOrders);
            m_slRenameReplaceNewValues = LoadList(tInit, "RenameReplaceNewValue", m_slRenameReplaceNewValues);
            m_slRenameReplaceOldValues = LoadList(tInit, "RenameReplaceOldValue", m_slRenameReplaceOldValues);
        }

        public void SaveToInit(ClassInit tInit)
        {
            SaveList(tInit, "ArchiveOrder", m_slArchiveOrders);
            SaveList(tInit, "RenameDate", m_slRenameDates);
            SaveList(tInit, "RenameExtension", m_slRenameExtensions);
            SaveList(tInit, "RenameOrder", m_slRenameOrders);
            SaveList(tInit, "RenameReplaceNewValue", m_slRenameReplaceNewValues);
            SaveList(tInit, "RenameReplaceOldValue", m_slRenameReplaceOldValues);
        }

        /// <summary>
        /// Reads "&lt;name&gt;Count", then the entries "&lt;name&gt;0" up to the count minus one. A
        /// missing count (-1) returns slDefault itself. A stored count of 0 yields an empty list,
        /// so a list the user cleared stays empty. An indexed entry missing from the file becomes
        /// "".
        /// </summary>
        private List<string> LoadList(ClassInit tInit, string sName, List<string> slDefault)
        {
            int iCount = tInit.EntryGetInt(sName + "Count", -1);
            List<string> slValues = new List<string>();

            if (iCount < 0)
                return slDefault;

            for (int i = 0; i < iCount; i++)
                slValues.Add(tInit.EntryGetStringEmptyAllowed(sName + i.ToString(), ""));

            return slValues;
        }

        private void SaveList(ClassInit tInit, string sName, List<string> slValues)
        {
            // The count is written first so LoadList knows how many indexed entries to read. For
            // example, a list of three writes RenameOrderCount as 3 and then RenameOrder0 to
            // RenameOrder2.
            tInit.EntryAddInt(sName + "Count", slValues.Count);
            for (int i = 0; i < slValues.Count; i++)
                tInit.EntryAddString(sName + i.ToString(), slValues[i]);
        }
    }
}
