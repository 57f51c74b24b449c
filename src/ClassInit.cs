/*
 * Keeps a settings document in memory as one flat text body and reads or writes named entries in
 * it by plain string search, not by an XML parser. In XML style each entry is written as
 * <name>value</name> inside a root tag named after the file type. In INI style each entry is a
 * name="value" line, with optional [section] headers and no wrapper. LoadFromFile and
 * LoadFromString strip the header and root tag off into the body; the Entry and SubEntry methods
 * search, replace or append text in that body; SaveToString and SaveToFile wrap it again. Each
 * successful lookup records where it ended so the GetNext methods can continue from there, and a
 * nesting counter kept by SubEntryBegin and SubEntryEnd sets the indentation of appended lines.
 */
using System;
using System.IO;

using System.Text;
using System.Globalization;

namespace Archiver
{
    /// <summary>
    /// Each instance holds one document, and the style chosen in the constructor fixes the entry
    /// syntax for its whole life.
    /// </summary>
    public class ClassInit
    {
        // ini-file - example:
        // -------------------
        // <?xml version="1.0" encoding="utf-8"?>        
        // <InitFile>
        //   <Test1>0815</Test1>
        //   <Test2>
        //     <Test21>B</Test21>
        //     <Test22>C</Test22>
        //   </Test2>
        // </InitFile>


        public static string CINIT_XMLHEAD = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
        /// <summary>
        /// Root tag name used until SetFileType or a load replaces it; LoadFromString also falls
        /// back to it when no root tag can be read.
        /// </summary>
        public static string CINIT_DEFAULTTYPE = "InitFile";
        /// <summary>
        /// Indentation added once per nesting level by AddString.
        /// </summary>
        public static string CINIT_TABSPACE = "  ";
        /// <summary>
        /// Ends every written entry; DeleteString also skips this many characters after a removed
        /// entry.
        /// </summary>
        public static string CINIT_LINEFEED = "\r\n";
        // i will not use a HTML-Utf-Byte-Identifier
        // think its better for storing a ini-file
        // that does not count into file-length !?
        public static string CINIT_CHARSET_DEF = "utf-8";
        /// <summary>
        /// Deepest nesting SubEntryBegin accepts in XML style; INI style accepts one level.
        /// </summary>
        public static int CINIT_MAX_SUBENTRIES = 100;


        /// <summary>
        /// Every read and write chooses between tag syntax and name="value" syntax from this flag.
        /// </summary>
        private bool m_bXMLStyle;

        private string m_sFileType;
        private string m_sXMLHead;
        private string m_sXMLTail;
        /// <summary>
        /// Text between the root tags in XML style, or the whole text in INI style; all lookups and
        /// edits work on this string.
        /// </summary>
        private string m_sXMLData;
        /// <summary>
        /// Name of an accepted encoding, or empty when the given name was rejected, in which case
        /// file reads and writes use the File class default.
        /// </summary>
        private string m_sCharSet;

        /// <summary>
        /// Current depth from SubEntryBegin/SubEntryEnd; AddString indents by it.
        /// </summary>
        private int    m_iSubEntryCount;

        /// <summary>
        /// Index just past the closing marker of the last successful lookup, of any entry name; the
        /// GetNext methods start searching there.
        /// </summary>
        private int    m_iSearchPos;

        // ------------------------------------------------------------------------
        // init class
        // ------------------------------------------------------------------------
        public ClassInit(bool bXMLStyle, string sCharset)
        {
            m_bXMLStyle = bXMLStyle;

            if (bXMLStyle)
            {
                // Head is the declaration line plus the opening root tag, each ending in CRLF, so
                // saved XML starts with those two lines before the body.
                m_sXMLHead = CINIT_XMLHEAD + CINIT_LINEFEED + "<" + CINIT_DEFAULTTYPE + ">" + CINIT_LINEFEED;
                m_sXMLTail = "</" + CINIT_DEFAULTTYPE + ">" + CINIT_LINEFEED;
            }
            else
            {
                // INI style has no wrapper, so the saved text is just the body.
                m_sXMLHead = "";
                m_sXMLTail = "";
            }
            m_sXMLData = "";
            m_sFileType = CINIT_DEFAULTTYPE;

            m_iSearchPos = 0;
            m_iSubEntryCount = 0;

            // An unknown charset name leaves the charset empty instead of failing construction.
            SetCharset(sCharset);
        }
        // ------------------------------------------------------------------------
        public void SetFileType(string sFileType)
        {
            // Ignored in INI style so head and tail stay empty there.
            if (m_bXMLStyle == true)
            {
                m_sFileType = sFileType;
                m_sXMLHead = CINIT_XMLHEAD + CINIT_LINEFEED + "<" + m_sFileType + ">" + CINIT_LINEFEED;
                m_sXMLTail = "</" + m_sFileType + ">" + CINIT_LINEFEED;
            }
        }
        // ------------------------------------------------------------------------
        public string GetFileType()
        {
            if (m_bXMLStyle == true)
            {
                return m_sFileType;
            }
            return "";
        }
        // ------------------------------------------------------------------------
        public void SetCharset(string sCharset)
        {
            try
            {
                // GetEncoding throws for an unknown name; it is called only as a check and the
                // name itself is stored.
                Encoding.GetEncoding(sCharset);
                m_sCharSet = sCharset;
            }
            catch (Exception)
            {
                m_sCharSet = "";
            }
        }
        // ------------------------------------------------------------------------
        public string GetCharset()
        {
            return m_sCharSet;
        }
        // ------------------------------------------------------------------------
        public bool SaveToFile(string sFileName, bool bUseDefaultCharset)
        {
            string sData;
            bool bRet = true;

            // The text is built once, before any file access, from head, body and tail.
            sData = SaveToString();

            try
            {
                // Either the flag or an empty charset falls back to WriteAllText without an
                // encoding argument.
                if ((bUseDefaultCharset == true) || (m_sCharSet == ""))
                {
                    File.WriteAllText(sFileName, sData);
                }
                else
                {
                    File.WriteAllText(sFileName, sData, Encoding.GetEncoding(m_sCharSet));
                }
            }
            catch (IOException)
            {
                // Only IOException becomes false; other exceptions from WriteAllText reach the
                // caller.
                bRet = false;
            }

            return bRet;
        }
        // ------------------------------------------------------------------------
        public string SaveToString()
        {
            string sTemp = "";

            // Example: XML style, type InitFile, body "  <A>1</A>" plus CRLF gives the declaration
            // line, "<InitFile>", the body line and "</InitFile>", each ending in CRLF.
            if (m_bXMLStyle == true)
            {
                sTemp = m_sXMLHead;
            }

            if (m_sXMLData.Length > 0)
            {
                sTemp += m_sXMLData;
            }

            if (m_bXMLStyle == true)
            {
                sTemp += m_sXMLTail;
            }

            return sTemp;
        }
        // ------------------------------------------------------------------------
        public bool LoadFromFile(string sFileName, bool bUseDefaultCharset)
        {
            bool bRet = true;
            string sTemp = "";

            try
            {
                if ((bUseDefaultCharset == true) || (m_sCharSet == ""))
                {
                    sTemp = File.ReadAllText(sFileName);
                }
                else
                {
                    sTemp = File.ReadAllText(sFileName, Encoding.GetEncoding(m_sCharSet));
                }
            }
            catch (Exception)
            {
                // Any read failure, such as a missing file, returns false and leaves the current
                // body unchanged.
                bRet = false;
            }

            if (!bRet)
            {
                return false;
            }

            return LoadFromString(sTemp);
        }
        // ------------------------------------------------------------------------
        public bool LoadFromString(string sData)
        {
            string sHelper;
            int iStart = -1;
            int iEnd = -1;

            if (m_bXMLStyle == true)
            {
                // The root tag is taken as the first '<' after the first "?>", so in XML style a
                // text without a declaration fails here.
                iStart = sData.IndexOf("?>", 0);           // end of xml-header
                if (iStart != -1)
                {
                    iStart = sData.IndexOf("<", iStart);    // start of root-tag
                    if (iStart != -1)
                    {
                        iEnd = sData.IndexOf(">", iStart);  // end of root-tag
                    }
                }

                // On failure the file type goes back to the default but the body is kept.
                if ((iStart == -1) || (iEnd == -1))
                {
                    SetFileType(CINIT_DEFAULTTYPE);
                    return false;
                }

                // Steps past '<' so the substring below holds only the tag name.
                iStart++;

                // Everything between '<' and '>' becomes the name, so anything else written inside
                // the root tag also becomes part of the closing tag searched below.
                sHelper = sData.Substring(iStart, iEnd - iStart);
                // SetFileType also rebuilds head and tail, so a later save writes the same root
                // name that was loaded.
                SetFileType(sHelper);   // possibly set new root-tag

                iStart = iEnd + 1;
                // Drops one CRLF or lone LF after the opening tag so the body starts at the first
                // entry line, as AddString writes it.
                if (iStart < sData.Length)
                {
                    if (sData[iStart] == '\r')              // forget \r
                    {
                        iStart++;
                    }
                    if ((iStart < sData.Length) && (sData[iStart] == '\n')) // forget \n
                    {
                        iStart++;
                    }
                }

                sHelper = "</" + sHelper + ">";
                // The first closing root tag after the opening one ends the body.
                iEnd = sData.IndexOf(sHelper, iStart);      // end of root-tag
                if (iEnd == -1)
                {
                    // Returns false with the file type already replaced but the body untouched.
                    return false;
                }

                // The body keeps the indentation and the trailing line end of its entries.
                m_sXMLData = sData.Substring(iStart, iEnd - iStart);    // content of root-tag
            }
            else
            {
                // INI text is taken whole without any check, so this branch always succeeds.
                m_sXMLData = sData; // all-in root-tag                    
            }

            return true;
        }
        // ------------------------------------------------------------------------
        public void Clear()
        {
            // File type, charset and nesting depth are kept.
            m_sXMLData = "";
            m_iSearchPos = 0;
        }
        // ------------------------------------------------------------------------
        // entry storing
        // ------------------------------------------------------------------------
        public bool EntryDeleteString(string sEntry)
        {
            // Removes the first entry with that name together with its following line end; false
            // when not found.
            return DeleteString(sEntry, "");
        }
        // ------------------------------------------------------------------------
        public bool IsEntryFound(string sEntryName)
        {
            string sTemp = "";

            // A found entry also moves the search position; an empty value still counts as found.
            return IsStringFound(0, sEntryName, ref sTemp);
        }
        // ------------------------------------------------------------------------
        public bool EntrySetString(string sEntryName, string sEntryValue, bool bAllowAdd)
        {
            string sTemp;
            bool bRet;

            if (m_bXMLStyle == true)
            {
                // The new line has no indentation; the spaces before the old entry stay because
                // DeleteString cuts from the opening marker itself.
                sTemp = "<" + sEntryName + ">" + sEntryValue + "</" + sEntryName + ">" + CINIT_LINEFEED;
            }
            else
            {
                sTemp = sEntryName + "=\"" + sEntryValue + "\"" + CINIT_LINEFEED;
            }

            // Only the first entry with this name is replaced; false means none was found and
            // nothing changed.
            bRet = DeleteString(sEntryName, sTemp);
            if (!bRet)
            {
                if (bAllowAdd == true)
                {
                    // The new entry goes to the end of the body at the current nesting depth, not
                    // into any particular group.
                    EntryAddString(sEntryName, sEntryValue);
                    bRet = true;
                }
            }
            return bRet;
        }
        // ------------------------------------------------------------------------
        public bool EntrySetInt(string sEntryName, int iEntryValue)
        {
            // The typed setters pass false for bAllowAdd, so they only change entries that already
            // exist and return false otherwise.
            return EntrySetString(sEntryName, iEntryValue.ToString(), false);
        }
        // ------------------------------------------------------------------------
        public bool EntrySetFloat(string sEntryName, float fEntryValue)
        {
            string sHelper="";

            try
            {
                // Invariant culture writes 1.5 as "1.5" on every locale, matching the invariant
                // parse in EntryGetFloat.
                sHelper = fEntryValue.ToString(CultureInfo.InvariantCulture);   // none localized version
            }
            catch (Exception)
            {
                sHelper = "";
            }

            return EntrySetString(sEntryName, sHelper, false);
        }
        // ------------------------------------------------------------------------
        public bool EntrySetBool(string sEntryName, bool bEntryValue)
        {
            // Stored as "1" or "0"; the bool getters treat only "1" as true.
            string sHelper = "0";

            if (bEntryValue == true)
            {
                sHelper = "1";
            }
            return EntrySetString(sEntryName, sHelper, false);
        }
        // ------------------------------------------------------------------------
        public bool EntrySetByte(string sEntryName, byte[] baValue)
        {
            string sHelper="";

            // Stored as lowercase hex, two characters per byte.
            sHelper = ByteToString(baValue);

            return EntrySetString(sEntryName, sHelper, false);
        }
        // ------------------------------------------------------------------------
        public void EntryAddString(string sEntryName, string sEntryValue)
        {
            string sTemp;

            if (m_bXMLStyle == true)
            {
                sTemp = "<" + sEntryName + ">" + sEntryValue + "</" + sEntryName + ">" + CINIT_LINEFEED;
            }
            else
            {
                sTemp = sEntryName + "=\"" + sEntryValue + "\"" + CINIT_LINEFEED;
            }

            // No check for an existing entry, so repeated adds create duplicates; plain getters
            // see only the first of them, the GetNext methods can reach the rest.
            AddString(sTemp);
        }
        // ------------------------------------------------------------------------
        public void EntryAddInt(string sEntryName, int iEntryValue)
        {
            EntryAddString(sEntryName, iEntryValue.ToString());
        }
        // ------------------------------------------------------------------------
        public void EntryAddFloat(string sEntryName, float fEntryValue)
        {
            string sHelper = "";

            try
            {
                sHelper = fEntryValue.ToString(CultureInfo.InvariantCulture);   // none localized version
            }
            catch (Exception)
            {
                sHelper = "";
            }

            EntryAddString(sEntryName, sHelper);
        }
        // ------------------------------------------------------------------------
        public void EntryAddBool(string sEntryName, bool bEntryValue)
        {
            string sHelper="0";

            if (bEntryValue == true)
            {
                sHelper = "1";
            }

            EntryAddString(sEntryName, sHelper);
        }
        // ------------------------------------------------------------------------
        public void EntryAddByte(string sEntryName, byte[] baValue)
        {
            string sHelper="";

            sHelper = ByteToString(baValue);

            EntryAddString(sEntryName, sHelper);
        }
        // ------------------------------------------------------------------------
        // entry loading
        // ------------------------------------------------------------------------
        public string EntryGetString(string sEntryName, string sDefaultValue)
        {
            string sTemp;

            // Searching from 0 always finds the first entry with this name.
            sTemp = FindString(0, sEntryName);

            // An existing entry with an empty value also yields the default;
            // EntryGetStringEmptyAllowed tells these cases apart.
            if (sTemp.Length <= 0)
            {
                return sDefaultValue;
            }
            else
            {
                return sTemp;
            }
        }
        // ------------------------------------------------------------------------
        public string EntryGetStringEmptyAllowed(string sEntryName, string sDefaultValue)
        {
            string sTemp = "";

            // The default is used only when the entry or its closing marker is missing; an empty
            // value comes back as "".
            if (!IsStringFound(0, sEntryName, ref sTemp))
            {
                sTemp = sDefaultValue;
            }

            return sTemp;
        }
        // ------------------------------------------------------------------------
        public int EntryGetInt(string sEntryName, int iDefaultValue)
        {
            string sTemp;

            sTemp = FindString(0, sEntryName);
            if (sTemp.Length == 0)
            {
                return iDefaultValue;
            }
            else
            {
                // A value that is not a valid integer yields 0, not the default, because
                // StringToInteger turns parse errors into 0.
                return StringToInteger(sTemp);
            }
        }
        // ------------------------------------------------------------------------
        public float EntryGetFloat(string sEntryName, float fDefaultValue)
        {
            string sTemp;
            float fRet = fDefaultValue;

            sTemp = FindString(0, sEntryName);
            if (sTemp.Length == 0)
            {
                return fDefaultValue;
            }

            try
            {
                // Unlike the integer getter, a value that does not parse falls back to the
                // default.
                fRet = float.Parse(sTemp, CultureInfo.InvariantCulture);   // none localized version
            }
            catch (Exception)
            {
                fRet = fDefaultValue;
            }

            return fRet;
        }
        // ------------------------------------------------------------------------
        public bool EntryGetBool(string sEntryName, bool bDefaultValue)
        {
            string sTemp;

            sTemp = FindString(0, sEntryName);
            if (sTemp.Length == 0)
            {
                return bDefaultValue;
            }
            else
            {
                // Example: "1" gives true; "2", "yes" or an unparsable text give false.
                return (StringToInteger(sTemp) == 1);
            }
        }
        // ------------------------------------------------------------------------
        public byte[] EntryGetByte(string sEntryName, byte[] baDefaultValue)
        {
            string sTemp;
            byte [] baRet;

            sTemp = FindString(0, sEntryName);
            if (sTemp.Length == 0)
            {
                return baDefaultValue;
            }

            // An odd-length value yields null rather than the default, and a non-hex character
            // makes Byte.Parse throw to the caller.
            baRet = StringToByte(sTemp);

            return baRet;
        }
        // ------------------------------------------------------------------------
        public string EntryGetNextString(string sEntryName)
        {
            // Example: after EntryGetString finds the first "Item", this returns the second one;
            // once nothing more is found it returns "" and the position stays put, so later calls
            // keep returning "".
            return FindString(m_iSearchPos, sEntryName);
        }
        // ------------------------------------------------------------------------
        public int EntryGetNextInt(string sEntryName)
        {
            string sTemp;

            sTemp = FindString(m_iSearchPos, sEntryName);
            // A missing entry gives 0, since StringToInteger returns 0 for "".
            return (StringToInteger(sTemp));
        }
        // ------------------------------------------------------------------------
        public bool EntryGetNextBool(string sEntryName)
        {
            string sTemp;

            sTemp = FindString(m_iSearchPos, sEntryName);
            return (StringToInteger(sTemp) == 1);
        }
        // ------------------------------------------------------------------------
        public void SubEntryBegin(string sSubEntryName)
        {
            string sTemp;

            if (m_bXMLStyle == true)
            {
                // Beyond the limit nothing is written and the depth stays as it is.
                if ((m_iSubEntryCount + 1) > CINIT_MAX_SUBENTRIES)
                {
                    return;
                }

                sTemp = "<" + sSubEntryName + ">" + CINIT_LINEFEED;
            }
            else
            {
                // INI style has a single section level, so a nested begin is ignored.
                if ((m_iSubEntryCount + 1) > 1)
                {
                    return; // ini-style no subs
                }

                sTemp = "[" + sSubEntryName + "]" + CINIT_LINEFEED;
            }

            // AddString indents by the depth before the increment, so the opening tag sits at its
            // parent's level and the following entries one level deeper.
            AddString(sTemp);   // no tabspace here

            m_iSubEntryCount++;
        }
        // ------------------------------------------------------------------------
        public void SubEntryEnd(string sSubEntryName)
        {
            // With no open level nothing is written.
            if ((m_iSubEntryCount - 1) < 0)
            {
                return;
            }

            string sTemp;

            if (m_bXMLStyle == true)
            {
                // The name is not compared with the one given to SubEntryBegin.
                sTemp = "</" + sSubEntryName + ">" + CINIT_LINEFEED;
            }
            else
            {
                // In INI style a section ends with an empty line.
                sTemp = CINIT_LINEFEED;
            }

            AddString(sTemp);   // no tabspace here

            // The depth drops only after writing, so the XML closing tag gets the same indentation
            // as the group's entries.
            m_iSubEntryCount--;
        }
        // ------------------------------------------------------------------------
        public string SubEntryGetString(string sEntryName, string sSubEntryName)
        {
            // The entry search starts after the first matching group header and is not limited to
            // that group's end, so it can find an entry in a later group.
            return FindSubString(0, sEntryName, sSubEntryName);
        }
        // ------------------------------------------------------------------------
        public int SubEntryGetInt(string sEntryName, string sSubEntryName)
        {
            string sTemp;

            sTemp = FindSubString(0, sEntryName, sSubEntryName);
            return (StringToInteger(sTemp));
        }
        // ------------------------------------------------------------------------
        public bool SubEntryGetBool(string sEntryName, string sSubEntryName)
        {
            string sTemp;

            sTemp = FindSubString(0, sEntryName, sSubEntryName);
            return (StringToInteger(sTemp) == 1);
        }
        // ------------------------------------------------------------------------
        public string SubEntryGetNextString(string sEntryName, string sSubEntryName)
        {
            return FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
        }
        // ------------------------------------------------------------------------
        public int SubEntryGetNextInt(string sEntryName, string sSubEntryName)
        {
            string sTemp;

            sTemp = FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
            return (StringToInteger(sTemp));
        }
        // ------------------------------------------------------------------------
        public bool SubEntryGetNextBool(string sEntryName, string sSubEntryName)
        {
            string sTemp;

            sTemp = FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
            return (StringToInteger(sTemp) == 1);
        }
        // ------------------------------------------------------------------------
        // internal helper
        // ------------------------------------------------------------------------
        private int IndexOfEntry(string sMarker, int iBegin)
        {
            // A search position left behind a body that has since become shorter finds nothing.
            int iIndex = m_sXMLData.IndexOf(sMarker, Math.Min(iBegin, m_sXMLData.Length));

            // In INI style a marker right after a name character ends a longer entry name.
            while (!m_bXMLStyle && (iIndex > 0) && !char.IsWhiteSpace(m_sXMLData[iIndex - 1]))
            {
                iIndex = m_sXMLData.IndexOf(sMarker, iIndex + 1);
            }
            return iIndex;
        }
        // ------------------------------------------------------------------------
        private string FindString(int iBegin, string sSearchVal)
        {
            string sTemp;
            int iIndexBegin;
            int iIndexEnd;

            if (m_bXMLStyle == true)
            {
                sTemp = "<" + sSearchVal + ">";
            }
            else
            {
                sTemp = sSearchVal + "=\"";
            }

            iIndexBegin = IndexOfEntry(sTemp, iBegin);
            if (iIndexBegin == -1)
            {
                return "";
            }
            // The value starts right after the opening marker.
            iIndexBegin += sTemp.Length;

            if (m_bXMLStyle == true)
            {
                sTemp = "</" + sSearchVal + ">";
            }
            else
            {
                // In INI style the value ends at the next double quote.
                sTemp = "\"";
            }

            iIndexEnd = m_sXMLData.IndexOf(sTemp, iIndexBegin);
            if (iIndexEnd == -1)
            {
                return "";
            }
            // Set only on success, so a failed search leaves the previous position for the GetNext
            // methods.
            m_iSearchPos = iIndexEnd + sTemp.Length;

            // Example: body "  <A>12</A>" plus CRLF: the value starts at index 5, "</A>" is found
            // at 7, "12" is returned and the search position becomes 11.
            return m_sXMLData.Substring(iIndexBegin, iIndexEnd - iIndexBegin);
        }
        // ------------------------------------------------------------------------
        private bool IsStringFound(int iBegin, string sSearchVal, ref string sResultValue)
        {
            string sTemp;
            int iIndexBegin;
            int iIndexEnd;

            if (m_bXMLStyle == true)
            {
                sTemp = "<" + sSearchVal + ">";
            }
            else
            {
                sTemp = sSearchVal + "=\"";
            }

            iIndexBegin = IndexOfEntry(sTemp, iBegin);
            if (iIndexBegin == -1)
            {
                return false;
            }

            iIndexBegin += sTemp.Length;
            if (m_bXMLStyle == true)
            {
                sTemp = "</" + sSearchVal + ">";
            }
            else
            {
                sTemp = "\"";
            }

            iIndexEnd = m_sXMLData.IndexOf(sTemp, iIndexBegin);
            if (iIndexEnd == -1)
            {
                return false;
            }
            m_iSearchPos = iIndexEnd + sTemp.Length;
            sResultValue = m_sXMLData.Substring(iIndexBegin, iIndexEnd - iIndexBegin);
            return true;
        }
        // ------------------------------------------------------------------------
        private string FindSubString(int iBegin, string sSearchVal, string sSubSearchVal)
        {
            string sTemp;
            int iIndexBegin;
            int iIndexEnd;

            if (m_bXMLStyle == true)
            {
                sTemp = "<" + sSearchVal + ">";
            }
            else
            {
                // In INI style the group is a "[name]" section header as SubEntryBegin writes it.
                sTemp = "[" + sSearchVal + "]";
            }

            iIndexBegin = IndexOfEntry(sTemp, iBegin);
            if (iIndexBegin == -1)
            {
                return "";
            }

            iIndexBegin += sTemp.Length;
            if (m_bXMLStyle == true)
            {
                sTemp = "<" + sSubSearchVal + ">";
            }
            else
            {
                sTemp = sSubSearchVal + "=\"";
            }

            // The entry is searched from just after the group header.
            iIndexBegin = IndexOfEntry(sTemp, iIndexBegin);
            if (iIndexBegin == -1)
            {
                return "";
            }

            iIndexBegin += sTemp.Length;

            if (m_bXMLStyle == true)
            {
                sTemp = "</" + sSubSearchVal + ">";
            }
            else
            {
                sTemp = "\"";
            }

            iIndexEnd = m_sXMLData.IndexOf(sTemp, iIndexBegin);
            if (iIndexEnd == -1)
            {
                return "";
            }
            m_iSearchPos = iIndexEnd + sTemp.Length;

            return m_sXMLData.Substring(iIndexBegin, iIndexEnd - iIndexBegin);
        }
        // ------------------------------------------------------------------------
        public void AddString(string sValue)
        {
            string sTemp = "";
            // Copied so the XML extra level below does not change the stored depth.
            int iSubEntryCount = m_iSubEntryCount;
            int j;

            if (m_bXMLStyle)
            {
                // In XML style every body line sits inside the root tag, so it gets one more
                // level; example: depth 1 gives four spaces.
                iSubEntryCount++;
            }

            for (j = 0; j < iSubEntryCount; j++)
            {
                sTemp += CINIT_TABSPACE;
            }

            sTemp += sValue;

            // Appended at the very end; the caller supplies the line end.
            m_sXMLData += sTemp;
        }
        // ------------------------------------------------------------------------
        private bool DeleteString(string sEntryName, string sInsertVal)
        {
            string sIntro;
            string sOutro;
            string sBegin;
            string sEnd;
            int iIntro;
            int iOutro;

            int iRestLength = 0;

            if (m_bXMLStyle == true)
            {
                sIntro = "<" + sEntryName + ">";
            }
            else
            {
                sIntro = sEntryName + "=\"";
            }

            // The first occurrence of the opening marker is the entry that gets replaced.
            iIntro = IndexOfEntry(sIntro, 0);
            if (iIntro == -1)
            {
                return false;
            }

            if (m_bXMLStyle == true)
            {
                sOutro = "</" + sEntryName + ">";
            }
            else
            {
                sOutro = "\"";
            }

            // The closing marker is searched only after the opening marker.
            iOutro = m_sXMLData.IndexOf(sOutro, iIntro + sIntro.Length);
            if (iOutro == -1)
            {
                return false;
            }
            iOutro += sOutro.Length;

            // Everything before the opening marker, including its indentation, is kept.
            sBegin = m_sXMLData.Substring(0, iIntro);

            // Skips the line end after the entry only when that many characters remain; the
            // characters themselves are not checked.
            if ((iOutro + CINIT_LINEFEED.Length) <= m_sXMLData.Length)
            {
                iOutro += CINIT_LINEFEED.Length;
            }

            // Example: body "<A>1</A>" CRLF "<B>2</B>" CRLF, removing A: the cut ends at 8, moves
            // to 10 past the line end, and the rest starting at "<B>" is kept.
            iRestLength = m_sXMLData.Length - iOutro;
            if (iRestLength > 0)
            {
                sEnd = m_sXMLData.Substring(iOutro, iRestLength);
            }
            else
            {
                sEnd = "";
            }

            m_sXMLData = sBegin + sInsertVal + sEnd;

            return true;
        }
        // ------------------------------------------------------------------------
        // conversion helper
        // ------------------------------------------------------------------------
        private float StringToFloat(string sValue, float fDefaultValue)
        {
            // An empty text or one that does not parse gives the default.
            if (sValue.Length == 0)
            {
                return fDefaultValue;
            }

            try
            {
                return float.Parse(sValue, CultureInfo.InvariantCulture);   // none localized version
            }
            catch (Exception)
            {
                return fDefaultValue;
            }
        }
        // ------------------------------------------------------------------------
        private int StringToInteger(string sValue)
        {
            int iRet = 0;

            try
            {
                // Null or empty gives 0.
                if ((sValue != null) && (sValue.Length > 0))
                {
                    // Int32.Parse uses the current culture; an invalid or overflowing text such as
                    // "3000000000" ends in 0.
                    iRet = Int32.Parse(sValue);
                }
            }
            catch (Exception)
            {
                iRet = 0;
            }

            return iRet;
        }
        // ------------------------------------------------------------------------
        private string ByteToString(byte[] baArray)
        {
            // An empty array gives "".
            if (baArray.Length == 0)
            {
                return "";
            }

            // BitConverter gives "0A-FF" for bytes 10 and 255; removing the dashes and lowercasing
            // gives "0aff".
            return BitConverter.ToString(baArray).Replace("-", "").ToLowerInvariant();
        }
        // ------------------------------------------------------------------------
        private byte[] StringToByte(string sString)
        {
            byte[] baArray = null;

            // Empty or odd-length text cannot be split into byte pairs and yields null.
            if ((sString.Length == 0) || ((sString.Length % 2) == 1))
            {
                return null;
            }

            baArray = new byte[sString.Length / 2];

            for (int iPos = 0; iPos < (sString.Length / 2); iPos++)
            {
                string sValue = sString.Substring(iPos * 2, 2);
                // Each pair is read as hex, so "0aff" becomes bytes 10 and 255.
                baArray[iPos] = Byte.Parse(sValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            return baArray;
        }
        // ------------------------------------------------------------------------
    }
}
