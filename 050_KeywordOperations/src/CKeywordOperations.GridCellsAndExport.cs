/*
 * Moves a keyword from one slot of a keyword grid to another, both in the database and in the
 * in-memory grid. It also converts flat positions to tab and slot, exports a grid to an XML file,
 * and defines a string and enum helper singleton and a database connection wrapper.
 * ModifyExistingKWinGrid checks its arguments and looks for the keyword on its old tab, handing
 * off to InsertExistingKWinGrid when it is not there. It then runs a conditional UPDATE, reads the
 * keyword's Value and Type back, moves the item between tab lists and calls
 * LaunchKeywordGridUpdated. Slot numbers count from 1 within a tab, and getXPositionFromNum and
 * getYPositionFromNum turn them into a column and a row, filling a whole column before starting
 * the next. DB_Connection builds its CIpRemoteDb from the "Database" config section and an
 * optional Version.config, and keeps a connected flag in step with the StatusChanged event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RenlaNix;
using LanlaVo;
using System.Xml;
using System.Windows.Forms;
using CLog = Log.CLog;
using CIpRemoteDb;
using System.Data.SqlClient;
using IpdDataObject;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using System.Drawing;

namespace KeywordOperations
{
    public partial class CKeywordOperations
    {
        #region Enum

        /// <summary>
        /// The numeric value of GRID_AND_DICO is the bitwise OR of GRID_ONLY and DICO_ONLY.
        /// </summary>
        public enum WHICHTABLE
        {
          NONE = 0,
          GRID_ONLY = 1,
          DICO_ONLY = 2,
          GRID_AND_DICO = 3
        }
        #endregion Enum

        #region Delegate

        /// <summary>
        /// These grid handlers receive only the ID of the grid concerned, not the grid object.
        /// </summary>
        public delegate void KeywordGridUpdatedHandler(int _KewordGridID);
        public delegate void KeywordGridDeletedHandler(int _KewordGridID);
        public delegate void KeywordGridRenamedHandler(int _KewordGridID);

        public delegate void DictionaryUpdatedHandler(int _DictionaryID);
        public delegate void DictionaryDeletedHandler(int _DictionaryID);

        /// <summary>
        /// Unlike the other handlers, this one receives the Keyword object itself.
        /// </summary>
        public delegate void KeywordUpdatedHandler(Keyword _Keyword);

        #endregion Delegate

        
        /// <summary>
        /// Returns a status code and fills _Value and _Type from the database row read back after
        /// the move. _BackColor and _ForeColor are used only when the keyword is not on the old tab
        /// and the call falls through to InsertExistingKWinGrid.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyExistingKWinGrid(ref CKeywordGrid _CurrentGrid,
                   int _KWID,
                   int _oldPage,
                   int _NewNum,
                   int _newPage,
                   out String _Value,
                   out byte _Type,
                   Color _BackColor,
                   Color _ForeColor)
        {
            // The out values are set first so that every early return leaves them defined as an
            // empty string and 0.
            _Value = "";
            _Type = 0;
            // An exception thrown before any database call leaves NOT_OK as the result. After
            // that, the method returns the last code assigned.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retrno = TorvoLinReturnCode.General.Default.NOT_OK;

            SqlDataReader SQLdataReader = null;

            try
            {
                #region Check In Parameters

                if (_CurrentGrid == null)
                {
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
                }

                if (_KWID < 1)
                {
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;
                }

                // Tab numbers count from 1, and the list is indexed with _oldPage - 1.
                if (_oldPage < 1 || _oldPage > _CurrentGrid.TabCount)
                {
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_3;
                }

                // getXPositionFromNum and getYPositionFromNum treat numbers as counting from 1.
                if (_NewNum < 1 || _NewNum > _CurrentGrid.NbKeywordsByTab)
                {
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_4;
                }

                if (_newPage < 1 || _newPage > _CurrentGrid.TabCount)
                {
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_5;
                }
                if (!CheckConnectionDB())
                {
                    return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
                }
                #endregion Check In Parameters

                CKeywordGridItem Item = null;
                #region Seek the old keyword

                // This is a linear search by primary key, and only on the old tab. The first match
                // wins.
                for (int i = 0; i < _CurrentGrid.Tabs[_oldPage - 1].KeywordGridItem.Count; i++)
                {
                    if (_CurrentGrid.Tabs[_oldPage - 1].KeywordGridItem[i].KeywordData.PK == _KWID)
                    {
                        Item = _CurrentGrid.Tabs[_oldPage - 1].KeywordGridItem[i];
                        break;
                    }
                }

                // A keyword that is not on the old tab is treated as a fresh placement at the new
                // number and page.
                if (Item == null)
                {
                    return InsertExistingKWinGrid(ref  _CurrentGrid, _KWID,_NewNum,_newPage, out _Value, out _Type,_BackColor,_ForeColor);
                }
                // The item stays on the old tab, unchanged, until the read-back below finds it
                // at its new number.

                #endregion Seek the old keyword
                #region Keyword Taxo
                short newX = (short)getXPositionFromNum(_NewNum, _CurrentGrid.RowCount);
                // Example with RowCount 5: number 12 gives X = 12/5 + 1 = 3 and Y = 12 % 5 = 2,
                // and number 10 gives X = 2 and Y = 5.
                short newY = (short)getYPositionFromNum(_NewNum, _CurrentGrid.RowCount);

                int errorReturn = -1;

                // The update runs only if the keyword sits on the old tab of this grid and no
                // keyword already holds slot @5 on the new tab; otherwise it changes zero rows,
                // and the in-memory item is still moved below because only the call result is
                // checked, unless the read-back finds nothing.
                string coCo = "IF EXISTS(SELECT KWID FROM KeywordGridElem,KeywordGridTab WHERE KeywordGridElem.TabID=KeywordGridTab.ID AND KWID = @1 AND KWGridID = @2 AND Number=@3) IF NOT EXISTS(SELECT KWID FROM KeywordGridElem,KeywordGridTab WHERE KeywordGridElem.TabID=KeywordGridTab.ID AND Num = @5 AND KWGridID = @2 AND Number=@4)  UPDATE KeywordGridElem SET Num = @5, TabID=(SELECT ID FROM KeywordGridTab WHERE KWGridID = @2 AND Number=@4),PositionX=@6,PositionY=@7 WHERE KWID = @1  AND TabID=(SELECT ID FROM KeywordGridTab WHERE KWGridID = @2 AND Number=@3)";
                // The arguments bind in order to @1 through @7: keyword ID, grid ID, old tab, new
                // tab, new number, X and Y.
                retrno = m_DB_Connection.pIpRemoteDb.Update(out  errorReturn,
                                                           coCo,
                                                           _KWID,
                                                           _CurrentGrid.ID,
                                                           _oldPage,
                                                           _newPage,
                                                           _NewNum,newX,newY);
                
                // Throwing here sends control to the catch block, which logs the error. The method
                // then returns Update's own non-OK code, because retrno still holds it.
                if (retrno != TorvoLinReturnCode.General.Default.OK)
                {
                    throw (new ApplicationException("Cannot modify existing keyword #" + _KWID + " in Grid #" + _CurrentGrid.ID));
                }

                // The read-back matches on keyword ID and Num only. It therefore finds any
                // KeywordGridElem row of this keyword with that number, whatever its grid or tab.
                string SQLRead = "SELECT Value, Type FROM KeyWord JOIN KeywordGridElem ON ID = KWID WHERE ID = @1 AND Num = @2";

                retrno = m_DB_Connection.pIpRemoteDb.Select(ref SQLdataReader, SQLRead, _KWID,_NewNum);
                // If the Select call fails, the in-memory grid stays unchanged, no update is
                // announced, and the Select code is returned.
                if (retrno == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only the first returned row is used.
                    if (SQLdataReader.Read())
                    {
                        if (!SQLdataReader.IsDBNull(0))
                        {
                            _Value = Convert.ToString(SQLdataReader.GetValue(0));
                            _Value = _Value.Trim();
                        }
                        if (!SQLdataReader.IsDBNull(1))
                        {
                            _Type = Convert.ToByte(SQLdataReader.GetValue(1));
                        }
                        // The item moves to the new tab only when the read-back finds the
                        // keyword at its new number.
                        _CurrentGrid.Tabs[_oldPage - 1].KeywordGridItem.Remove(Item);
                        // Num, X and Y are updated before the item joins the new tab's list, so
                        // the list only ever receives the moved state.
                        Item.KeywordData.Num = _NewNum;
                        Item.X = newX;
                        Item.Y = newY;
                        _CurrentGrid.Tabs[_newPage - 1].KeywordGridItem.Add(Item);
                    }
                    else
                    {
                        // When no row is found the result becomes NOT_OK, but
                        // LaunchKeywordGridUpdated below still runs.
                        retrno = TorvoLinReturnCode.General.Default.NOT_OK;
                    }
                    // The reader is nulled after closing so that the finally block does not close
                    // it again.
                    SQLdataReader.Close();
                    SQLdataReader = null;
                    LaunchKeywordGridUpdated(_CurrentGrid.ID);
                }
                #endregion Keyword Taxo

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            finally
            {
                // This block closes a reader left open by an exception. Errors raised while
                // closing are logged, not rethrown.
                try
                {
                    if (SQLdataReader != null)
                    {
                        SQLdataReader.Close();
                        SQLdataReader = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(this.m_LogType, ex);
                }
            }


            return retrno;
        }
   
        /// <summary>
        /// Turns a flat position into a tab and a slot within that tab by repeated subtraction.
        /// Example with NbKeywordsByTab 20: position 45 becomes 25 on tab 2 and then 5 on tab 3,
        /// and position 40 stops at tab 2, slot 20.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetTabAndNum(CKeywordGrid _Grid,
                   int _pos,
                   out int _tab,
                   out int _num)
        {
            // These defaults are what the caller sees on an error return. They are also the result
            // for position 0, which passes the checks and comes back as tab 1, slot 0.
            _tab = 1;
            _num = _pos;
            try
            {

                #region Check In Parameters

                if (_Grid == null)
                {
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
                }

                if (_pos < 0)
                {
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;
                }
                // The upper bound is inclusive, so the last slot of the last tab is accepted.
                if (_pos > _Grid.NbKeywordsByTab * _Grid.TabCount)
                {
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;
                }
                #endregion Check In Parameters

                while (_num > _Grid.NbKeywordsByTab)
                {
                    _num -= _Grid.NbKeywordsByTab;
                    _tab++;
                }

                return TorvoLinReturnCode.General.Default.OK;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;

        }
        /// <summary>
        /// Loads the grid whose ID is given and exports it. Returns false for a negative ID, a
        /// failed load or any exception.
        /// </summary>
        public bool ExportKeywordGridToXml(int _KWID, string _FileName)
        {
            try
            {
                if (_KWID >= 0)
                {

                    //Get KeywordGrid Object
                    //-----------------------
                    CKeywordGrid CurrentKWGrid = null;
                    if (LoadKeywordGrid(_KWID, ref CurrentKWGrid) == TorvoLinReturnCode.General.Default.OK)
                    {
                        return this.ExportKeywordGridToXml(CurrentKWGrid, _FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }

            return false;
        }
        /// <summary>
        /// An empty file name returns false without writing anything. A null name throws, which is
        /// logged and also gives false.
        /// </summary>
        public bool ExportKeywordGridToXml(CKeywordGrid CurrentKWGrid, string _FileName)
        {
            bool bRetrn = false;
            try
            {
                if (_FileName.Length > 0)
                {
                    // The extension check ignores case, so "grid.XML" is kept as it is.
                    if (!_FileName.ToLower().EndsWith(".xml"))
                    {
                        _FileName += ".xml";
                    }
                    XmlDocument document = new XmlDocument();

                    // The declaration is inserted while the document is still empty, so it becomes
                    // the first node.
                    XmlDeclaration dec = document.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                    document.InsertBefore(dec, document.DocumentElement);

                    XmlElement root = document.CreateElement("Keywordgrid");
                    document.AppendChild(root);

                    XmlElement child = document.CreateElement("Name");
                    child.InnerText = CurrentKWGrid.Name;
                    root.AppendChild(child);

                    child = document.CreateElement("Description");
                    child.InnerText = CurrentKWGrid.Description;
                    root.AppendChild(child);

                    child = document.CreateElement("Date");
                    // In a custom format string the "/" is replaced by the current culture's date
                    // separator, so the text depends on the culture.
                    child.InnerText = CurrentKWGrid.Date.ToString("MM/dd/yyyy");
                    root.AppendChild(child);

                    child = document.CreateElement("NumberOfColumns");
                    child.InnerText = CurrentKWGrid.ColCount.ToString();
                    root.AppendChild(child);

                    child = document.CreateElement("NumberOfRows");
                    child.InnerText = CurrentKWGrid.RowCount.ToString();
                    root.AppendChild(child);

                    child = document.CreateElement("NumberOfTabs");
                    child.InnerText = CurrentKWGrid.TabCount.ToString();
                    root.AppendChild(child);

                    // TabPages and Keywords are siblings under the root. Keywords are not nested
                    // inside their tab and instead carry a TabNumber attribute.
                    XmlElement childChild = document.CreateElement("TabPages");
                    root.AppendChild(childChild);

                    XmlElement keywords = document.CreateElement("Keywords");
                    root.AppendChild(keywords);

                    //index creation
                    int Index = 0;
                    XmlElement keyword,Tab,subelement;
                    CKeywordGridItem item;
                    for (int i = 0; i < CurrentKWGrid.Tabs.Length; i++)
                    {
                        Tab= document.CreateElement("TabPage");
                        childChild.AppendChild(Tab);
                        Tab.SetAttribute("TabNum", CurrentKWGrid.Tabs[i].Number.ToString());
                        Tab.SetAttribute("TabName", CurrentKWGrid.Tabs[i].Name.ToString());

                        for (int j = 0; j < CurrentKWGrid.Tabs[i].KeywordGridItem.Count; j++)
                        {
                            item = CurrentKWGrid.Tabs[i].KeywordGridItem[j];


                            keyword = document.CreateElement("Keyword");
                            // Index runs across all tabs starting at 0, so each keyword's index is
                            // unique within the file.
                            keyword.SetAttribute("index", Index.ToString());
                            ++Index;
                            // TabNumber and Position come from the keyword's own data, not from
                            // the loop index of the tab being walked.
                            keyword.SetAttribute("TabNumber", item.KeywordData.TabNum.ToString());
                            keyword.SetAttribute("Position", item.KeywordData.Num.ToString());

                            // KeywordTypes caches type names by numeric type and is filled the
                            // first time each type is seen. If FromEnum throws, the error is
                            // logged and nothing is cached.
                            if (!KeywordTypes.ContainsKey((int)item.KeywordData.Type))
                            {
                                try
                                {
                                    string keywordtype = CKeywordUtil.GetMyObject().FromEnum(item.KeywordData.Type);
                                    KeywordTypes.Add((int)item.KeywordData.Type, keywordtype);
                                }
                                catch (Exception ex)
                                {

                                    CLog.Log.AddException(this.m_LogType, ex);
                                }        
                            }
                            // The Type attribute is written only when a cached name exists.
                            if (KeywordTypes.ContainsKey((int)item.KeywordData.Type))
                                keyword.SetAttribute("Type", KeywordTypes[(int)item.KeywordData.Type]);

                            keywords.AppendChild(keyword);

                            subelement = document.CreateElement("Label");
                            subelement.InnerText = item.KeywordData.Value;
                            keyword.AppendChild(subelement);

                            subelement = document.CreateElement("BackColor");
                            // Colors are written as signed 32-bit ARGB integers, so opaque white
                            // becomes -1.
                            subelement.InnerText = item.BackColor.ToArgb().ToString();
                            keyword.AppendChild(subelement);

                            subelement = document.CreateElement("ForeColor");
                            subelement.InnerText = item.ForeColor.ToArgb().ToString();
                            keyword.AppendChild(subelement);

                            subelement = document.CreateElement("Hide");
                            subelement.InnerText = item.Hide ? "1" : "0";
                            keyword.AppendChild(subelement);
                        }
                    }
                    document.SaveTorbetor(_FileName);
                    // The result is true only when the save call returns without throwing.
                    bRetrn = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
                bRetrn = false;
            }
            return bRetrn;
        }
        /// <summary>
        /// Returns the column as the ceiling of _Num / _NbRow, counting from 1. A _NbRow of 0
        /// throws DivideByZeroException, which is logged, and the method returns 0.
        /// </summary>
        private int getXPositionFromNum(int _Num, int _NbRow)
        {
            int retrn = 0;

            try
            {
                if (_Num % _NbRow == 0)
                {
                    retrn = _Num / _NbRow;
                }
                else
                {
                    retrn = _Num / _NbRow + 1;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }

            return retrn;
        }

        /// <summary>
        /// Returns the row, from 1 to _NbRow. An exact multiple of _NbRow maps to the last row
        /// rather than 0. A _NbRow of 0 is logged and gives 0.
        /// </summary>
        private int getYPositionFromNum(int _Num, int _NbRow)
        {
            int retrn = 0;

            try
            {
                if (_Num % _NbRow == 0)
                {
                    retrn = _NbRow;
                }
                else
                {
                    retrn = _Num % _NbRow;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }

            return retrn;
        }
    }
    /// <summary>
    /// Has a private constructor. The single instance is created on the first GetMyObject call and
    /// reused after that.
    /// </summary>
    public class CKeywordUtil
    {
        private static CKeywordUtil m_Util;

        private CKeywordUtil()
        {
        }

        public static CKeywordUtil GetMyObject()
        {
            if (m_Util == null)
            {
                m_Util = new CKeywordUtil();
            }
            return m_Util;
        }

        /// <summary>
        /// Uses log type 24, the same value DB_Connection passes when it creates CIpRemoteDb.
        /// </summary>
        private int m_LogType = 24;

        /// <summary>
        /// Both strings are trimmed and then compared case-sensitively with invariant culture, so "
        /// Abc" equals "Abc" but not "abc". Nothing here catches the exception a null argument
        /// causes.
        /// </summary>
        public bool CompareStringsWithOurCaseType(string _str1, string _str2)
        {
            _str1 = _str1.Trim();
            _str2 = _str2.Trim();

            int retrn = string.Compare(_str1, _str2, false, System.Globalization.CultureInfo.InvariantCulture);
            if (retrn == 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public string ToOurCase(string _str)
        {
            return _str;
        }

        /// <summary>
        /// Lowercases the enum member's name and capitalises its first letter, so a name such as
        /// FREE_TEXT becomes "Free_text". A value with no named member prints as its digits, which
        /// stay unchanged. Exceptions are logged and "" is returned.
        /// </summary>
        public string FromEnum(Byte _EnumValue)
        {
            try
            {
                string str = ((CIPRemoteConstants.KeywordType)_EnumValue).ToString();
                str = str.ToLower();
                str = str[0].ToString().ToUpper() + str.Substring(1,str.Length-1);
                return (str);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            return "";
        }
        /// <summary>
        /// Splits on single spaces, drops empty pieces, capitalises each word and lowercases the
        /// rest, then rejoins the words with single spaces. For example, "hello   WORLD" becomes
        /// "Hello World".
        /// </summary>
        private string Pascalisation(string _str)
        {
            try{
                System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[ ]");
                string[] vars = rgx.Split(_str);
                string retrn2 = "";
                foreach (string var in vars)
                {
                    if (var.Length > 0)
                    {
                        string temp = var.ToLower();
                        string first = temp.Substring(0, 1).ToUpper();
                        temp = first + temp.Substring(1);
                        retrn2 += temp;
                        retrn2 += " ";
                    }
                }
                return retrn2.Trim();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            return "";
        }
    }
    public class DB_Connection
    {
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        private bool m_IsConnectedToDatabase;

        private string m_DatabaseName;
        private string m_PrimaryServer;
        private string m_UserName;
        private string m_Password;

        /// <summary>
        /// Taken from Version.config when that file exists, and left empty otherwise.
        /// </summary>
        private string m_DatabaseVersion;

        public CIpRemoteDb.CIpRemoteDb pIpRemoteDb
        {
            get
            {
                return m_IpRemoteDb;
            }
        }

        public bool IsConnectedToDatabase
        {
            get
            {
                return m_IsConnectedToDatabase;
            }
        }
      
        public DB_Connection()
        {
            // Without a "Database" config section, CIpRemoteDb is built from only a name and a log
            // type, and no server or credentials are read.
            System.Collections.Specialized.NameValueCollection DbParam = (System.Collections.Specialized.NameValueCollection)System.Configuration.ConfigurationSettings.GetConfig("Database");

            if (DbParam == null)
            {
                m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("KeywordOperations", 24);
            }
            else
            {
                m_DatabaseName = DbParam["DatabaseName"];
                m_PrimaryServer = DbParam["PrimaryServer"];
                m_UserName = DbParam["UserName"];
                m_Password = DbParam["Password"];

                m_DatabaseVersion = "";
                if (System.IO.File.Exists(Application.StartupPath + "\\Version.config"))
                {
                    System.Xml.XmlDocument XMLVersion = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities.
                    XMLVersion.XmlResolver = null;
                    XMLVersion.Load(Application.StartupPath + "\\Version.config");
                    
                    // Searches the children of the document's last node for an element named
                    // database, ignoring case, and then for its version child. If there are
                    // several matches, the last one wins.
                    XmlNodeList childList = XMLVersion.LastChild.ChildNodes;
                    foreach (XmlNode child1 in childList)
                    {
                        if (child1.Name.ToLower() == "database")
                        {
                            foreach (XmlNode child in child1.ChildNodes)
                            {
                                if (child.Name.ToLower() == "version")
                                {
                                    m_DatabaseVersion = child.InnerText;
                                }
                            }
                        }
                    }
                }
                m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Keyword Operations", m_PrimaryServer, m_DatabaseName, m_UserName, m_Password,5,m_DatabaseVersion,2500,24);
            }
            // Only a Status of 1 counts as connected.
            if (m_IpRemoteDb.Status == 1)
            {
                m_IsConnectedToDatabase = true;
            }
            else
            {
                m_IsConnectedToDatabase = false;
            }

            // The handler keeps IsConnectedToDatabase up to date after construction. Dispose
            // removes it and destroys the CIpRemoteDb.
            m_IpRemoteDb.StatusChanged += new System.EventHandler(DatabaseConnectionStatusChanged);
        }

        public void Dispose()
        {
            try
            {
                // Removing the handler with a new delegate instance works because delegates
                // compare equal by target and method. Any exception is swallowed so that Destroy
                // still runs.
                m_IpRemoteDb.StatusChanged -= new System.EventHandler(DatabaseConnectionStatusChanged);
            }
            catch
            {
            }
            m_IpRemoteDb.Destroy();
        }

        private void DatabaseConnectionStatusChanged(object sender, System.EventArgs e)
        {
            if (m_IpRemoteDb.Status == 1)
            {
                m_IsConnectedToDatabase = true;
            }
            else
            {
                m_IsConnectedToDatabase = false;
            }
        }


    }
}
