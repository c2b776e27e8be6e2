/*
 * Polls a to-do folder for keyword-grid XML files and copies each one into the keyword grid
 * tables. A file moves to the treated folder only after all of its rows are stored. Start reads
 * both folder paths from the job's JobCaract settings and launches a worker thread running
 * Proceed. Proceed imports, records the last run, then either stops after one pass or sleeps until
 * the next period. ImportKeywordGrid maps the root elements onto a KeywordGrid row, inserts or
 * updates it by ThirdParty_ID, then writes one KeywordGridTab per tab number and one
 * KeywordGridElem per keyword cell.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;

using IpdDataObject;

namespace IpSchedulerRemote
{
    /// <summary>
    /// "TORBETOR Logging System" job (JobType 1): loads each keyword-grid file (KG_*.xml, as
    /// IDF_TO_TORBETOR writes them) found in the TORBETOR_TO_TODO folder into the KeywordGrid,
    /// KeywordGridTab and KeywordGridElem tables, then moves it to TORBETOR_TO_TREATED. A grid whose
    /// ThirdParty_ID is already in the database gets its tabs and cells replaced.
    /// </summary>
    [Serializable()]
    public class TORBETOR_TO_DB_JOB : CJob
    {
        protected int m_LogType = 48;
        /// <summary>
        /// Both paths keep a trailing separator, so Proceed can append a file name directly.
        /// </summary>
        private string m_TORBETOR_TO_TODO = "";
        private string m_TORBETOR_TO_TREATED = "";

        public TORBETOR_TO_DB_JOB(CIpScheduler _parent, int _JobID, bool _IsPermanent, string _PeriodUnit, int _PeriodValue, int _DEPRECATED, CAVSP.CAVSP _AVSP)
            : base(_parent, _JobID, _IsPermanent, _PeriodUnit, _PeriodValue)
        {
        }

        public override void Start()
        {
            System.Data.SqlClient.SqlDataReader _Dr = null;
            try
            {
                // Only a stopped job is started, so a second Start while the thread runs does
                // nothing.
                if (m_StopThread)
                {
                    if (m_IpRemoteDb == null)
                        m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("TORBETOR_TO_DB_JOB", m_LogType);
                    // Pairs each characteristic value of this job with its key name. Unknown keys
                    // are ignored, and a missing key leaves its path empty.
                    string _Sql = "SELECT [Key],[Value] FROM JobCaract, JobTypeCaract WHERE CaractID=ID AND JobID=@1";
                    if (m_IpRemoteDb.Select(ref _Dr, _Sql, JobID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (_Dr.Read())
                        {
                            if (_Dr.GetString(0) == "TORBETOR_TO_TODO")
                                m_TORBETOR_TO_TODO = WithSeparator(_Dr.GetString(1));
                            else if (_Dr.GetString(0) == "TORBETOR_TO_TREATED")
                                m_TORBETOR_TO_TREATED = WithSeparator(_Dr.GetString(1));
                        }
                    }
                    else
                        Log.CLog.Log.AddError(m_LogType, "Error during retreiving the job caract " + _Sql);

                    m_StopThread = false;
                    // The worker gets a 10240-byte stack; m_StopThread is cleared first so that
                    // the loop in Proceed runs.
                    m_Thread = new Thread(new ThreadStart(Proceed), 10240);
                    m_Thread.Name = "TORBETOR_TO_DB_JOB - ID : " + JobID;
                    m_Thread.Start();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The reader is closed here even when reading or thread creation throws.
                if (_Dr != null)
                    _Dr.Close();
            }
        }

        private static string WithSeparator(string _Path)
        {
            // Adds the platform separator unless the path already ends in a slash or backslash.
            // D:\KG gains a separator; an empty path stays empty, which Directory.Exists then
            // reports as missing.
            return (_Path.Length > 0 && !_Path.EndsWith("\\") && !_Path.EndsWith("/")) ? _Path + Path.DirectorySeparatorChar : _Path;
        }

        private void Proceed()
        {
            try
            {
                while (false == m_StopThread)
                {
                    DateTime _Begin = DateTime.Now;
                    m_TerminateWithError = false;
                    if (System.IO.Directory.Exists(m_TORBETOR_TO_TODO) && System.IO.Directory.Exists(m_TORBETOR_TO_TREATED))
                    {
                        m_Message = "Importing keyword grids";
                        // A file that fails to import stays in to-do and is tried again on the
                        // next pass.
                        foreach (FileInfo _File in new DirectoryInfo(m_TORBETOR_TO_TODO).GetFiles("*.xml"))
                        {
                            if (ImportKeywordGrid(_File.FullName))
                            {
                                string _Dest = m_TORBETOR_TO_TREATED + _File.Name;
                                // File.Move throws when the destination exists, so an earlier file
                                // of the same name in the treated folder is replaced.
                                if (File.Exists(_Dest))
                                    File.Delete(_Dest);
                                File.Move(_File.FullName, _Dest);
                            }
                            else
                                m_TerminateWithError = true;
                        }
                    }
                    else
                        m_Message = "Directory not available";
                    UpdateLastExec();
                    // A non-permanent job runs one pass and then reports itself finished.
                    if (!m_IsPermanent)
                        break;
                    try
                    {
                        m_Message = "Sleeping";
                        // The wait is the period minus the time the pass took. With m_SleepTime
                        // 60000 and a 5000 ms pass, the thread sleeps 55000 ms; a pass longer than
                        // the period starts the next one at once.
                        int _Wait = m_SleepTime - (int)(DateTime.Now - _Begin).TotalMilliseconds;
                        if (_Wait > 0)
                            Thread.Sleep(_Wait);
                    }
                    catch (ThreadInterruptedException)
                    {
                        // An interrupt while sleeping ends the loop but still reaches JobFinished
                        // below.
                        break;
                    }
                }
                m_Message = "Closing";
                m_parent.JobFinished(m_JobID);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Writes one keyword-grid file into the database; false when the file cannot be read or
        /// the grid cannot be stored (the file then stays in the to-do folder).
        /// </summary>
        public bool ImportKeywordGrid(string _FilePath)
        {
            try
            {
                XmlDocument _Doc = new XmlDocument();
                // With no resolver, no external DTD or entity is fetched while loading.
                _Doc.XmlResolver = null;
                _Doc.Load(_FilePath);
                XmlElement _Root = _Doc.DocumentElement;
                if (_Root == null || _Root.Name != "KeywordGrid")
                    return false;

                IpdDataObject.KeywordGrid _Grid = new IpdDataObject.KeywordGrid();
                _Grid.ThirdParty_ID.Value = _Root.GetAttribute("ThirdParty_ID");
                _Grid.Name.Value = Text(_Root, "Name");
                _Grid.Description.Value = Text(_Root, "Description");
                DateTime _Date;
                // A missing or badly formatted date falls back to the import time.
                _Grid.Date.Value = DateTime.TryParseExact(Text(_Root, "Date"), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _Date) ? _Date : DateTime.Now;
                // A missing element yields an empty string, which Byte.Parse rejects; the
                // exception is caught below and the import returns false.
                _Grid.NumberOfColumns.Value = Byte.Parse(Text(_Root, "NumberOfColumns"));
                _Grid.NumberOfRows.Value = Byte.Parse(Text(_Root, "NumberOfRows"));
                _Grid.NumberOfTabs.Value = Byte.Parse(Text(_Root, "NumberOfTabs"));

                // An empty ThirdParty_ID skips the lookup and inserts a new grid; only an ID above
                // zero counts as an existing grid.
                int _Existing = _Grid.ThirdParty_ID.Value.Length > 0 ? IpdDataObject.KeywordGrid.GetIDByThirdPartyID(_Grid.ThirdParty_ID.Value) : int.MinValue;
                int _Rows;
                if (_Existing > 0)
                {
                    _Grid.ID.Value = _Existing;
                    if (!_Grid.UpdateInDB(m_IpRemoteDb))
                        return false;
                    // Cells are deleted before tabs because their delete finds the tabs through
                    // KeywordGridTab; deleting the tabs first would leave the old cells behind.
                    m_IpRemoteDb.Delete(out _Rows, "DELETE FROM KeywordGridElem WHERE TabID IN (SELECT ID FROM KeywordGridTab WHERE KWGridID=@1)", _Existing);
                    m_IpRemoteDb.Delete(out _Rows, "DELETE FROM KeywordGridTab WHERE KWGridID=@1", _Existing);
                }
                else
                {
                    _Grid.Guid.Value = Guid.NewGuid();
                    if (!_Grid.InsertInDB(m_IpRemoteDb))
                        return false;
                }

                // Number of valid positions in a tab: 2 columns of 25 rows give 50, and the
                // default one-column grid gives 25.
                int _CellsByTab = _Grid.NumberOfColumns.Value * _Grid.NumberOfRows.Value;
                for (byte _TabNum = 1; _TabNum <= _Grid.NumberOfTabs.Value; _TabNum++)
                {
                    KeywordGridTab _Tab = new KeywordGridTab();
                    _Tab.KWGridID.Value = _Grid.ID.Value;
                    _Tab.Number.Value = _TabNum;
                    XmlElement _TabPage = (XmlElement)_Root.SelectSingleNode("TabPages/TabPage[@TabNum='" + _TabNum + "']");
                    // Without a TabPage for this number, the tab is named by the number itself,
                    // such as "3".
                    _Tab.Name.Value = _TabPage != null ? _TabPage.GetAttribute("TabName") : _TabNum.ToString();
                    if (!_Tab.InsertInDB(m_IpRemoteDb))
                        return false;

                    foreach (XmlElement _KwNode in _Root.SelectNodes("Keywords/Keyword[@TabNumber='" + _TabNum + "']"))
                    {
                        int _Num = Int32.Parse(_KwNode.GetAttribute("Position"));
                        // Positions outside 1 to _CellsByTab are skipped rather than failing the
                        // file.
                        if (_Num < 1 || _Num > _CellsByTab)
                            continue;
                        IpdDataObject.Keyword _Keyword = IpdDataObject.Keyword.GetKeyword(Text(_KwNode, "Label"),
                            _KwNode.GetAttribute("Type") == "Participant" ? RenlaNix.CIPRemoteConstants.KeywordType.PARTICIPANT : RenlaNix.CIPRemoteConstants.KeywordType.KEYWORD, Keyword.MaxLength == 64);
                        // When no keyword with an ID comes back, the cell is left empty and the
                        // import goes on.
                        if (_Keyword == null || _Keyword.ID.IsNull)
                            continue;
                        KeywordGridElem _Elem = new KeywordGridElem();
                        _Elem.TabID.Value = _Tab.ID.Value;
                        _Elem.Num.Value = _Num;
                        _Elem.KWID.Value = _Keyword.ID.Value;
                        // Positions fill column by column: with 25 rows, position 27 gives X = 26
                        // % 25 = 1 and Y = 26 / 25 = 1, so X runs down a column and Y counts
                        // columns.
                        _Elem.PositionX.Value = (byte)((_Num - 1) % _Grid.NumberOfRows.Value);
                        _Elem.PositionY.Value = (byte)((_Num - 1) / _Grid.NumberOfRows.Value);
                        // A failed cell insert returns false with the grid and earlier rows
                        // already written, and the file stays in to-do.
                        if (!_Elem.InsertInDB(m_IpRemoteDb))
                            return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        private static string Text(XmlElement _Parent, string _Name)
        {
            XmlNode _Node = _Parent.SelectSingleNode(_Name);
            // A missing child gives an empty string rather than null.
            return _Node != null ? _Node.InnerText : "";
        }
    }
}
