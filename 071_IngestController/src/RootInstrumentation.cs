/*
 * Turns the settings of a new-ingest request into IpdDataObject clips and, for repeating
 * schedules, saves a matching ingest group row in the remote database. CreateClips fills one
 * reference clip with the shared metadata. It then either returns that clip as a one-shot or
 * clones it once per matching day or interval, tagging every clone with a group GUID that
 * CreateGroup also stores. GetGroup and GetDayInGroup read such a group back and turn its seven
 * day flags into a day list. Each database helper opens its own CIpRemoteDb, destroys it in a
 * finally block, and logs errors under m_LogType rather than throwing them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using RenlaNix;
using TorvoLinReturnCode;
using Log;
using IngestEngine;
using LorviDor;
using MetadataII;
using IpdDataObject;
using ErrorManager;
using TORVOLINMessageBox;
using IpdContextMenu;
using XFileManager;
using ScreenManager;
using PlayerControler;
using MonitoringManager;
using IPClipManager;
using CIpRemoteDb;
using IngestObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using Clip = IpdDataObject.Clip;
namespace IngestController
{
    partial class Controller
    {
        /// <summary>
        /// Builds the clips for one ingest request. On any exception the error is logged and the
        /// list built so far is returned, so a failure inside a repeat loop yields a partial list
        /// and no group row.
        /// </summary>
        private List<Clip> CreateClips(FrmNewIngest.NewIngestObject _newIngest)
        {
            List<Clip> clipsToCreate = new List<Clip>();
            try
            {
                // Template clip: every field set on it before the repeat branches is carried into
                // each clone made there.
                Clip refClip = new Clip();

                //fill metadata
                if (_newIngest.Category != -1)
                {
                    // A Category of -1 means none, which is stored as a null value instead of a
                    // number.
                    refClip.Category.Value = _newIngest.Category;
                }
                else
                {
                    refClip.Category.SetToNull();
                }
                if (_newIngest.WithPurge)
                {
                    refClip.PurgeDate.Value = _newIngest.PurgeDate;

                }
                refClip.FromChannelExplorer.Value = (_newIngest.FromChannelExplorer) ? RenlaNix.CIPRemoteConstants.MakeClipSource.eMakeClipSourcePRC : RenlaNix.CIPRemoteConstants.MakeClipSource.eMakeClipSourceSGL;
                refClip.IPClipName.Value = _newIngest.ClipName;
                refClip.InterestLevel.Value = _newIngest.InterestLevel;
                refClip.FillAndKeyType.Value = (byte)_newIngest.FillAndKeyType;
                refClip.ProtectedStatus.Value = (short)_newIngest.ProtectedStatus;
                //LSM and CAM - LsmSerialNum
                if (isLsmIDValid(_newIngest.LsmID))
                {
                    // For a valid ID, the first three digits become LsmID and the fourth
                    // character, upper-cased, becomes Camera. For example "012b 03" gives LsmID 12
                    // and Camera 'B'. A space in the camera position is stored as a space.
                    string lsmID = _newIngest.LsmID.Substring(0, 3);
                    short sLsmID = 0;
                    if (short.TryParse(lsmID, out sLsmID))
                    {
                        refClip.LsmID.Value = sLsmID;
                        refClip.Camera.Value = _newIngest.LsmID.ToUpper().Substring(3, 1)[0];
                    }
                }
                //get corresponding LSMSerialNumber
                if (_newIngest.ListOfSourceItem.Count > 0)
                {
                    // Runs even when the LSM ID failed validation. GetSerialNumberFromLsmID then
                    // returns -1 for an ID that is not seven characters long, and the serial
                    // number field is left unset.
                    int lsmSerialNum = GetSerialNumberFromLsmID(_newIngest.LsmID, (int)((SourceItem)_newIngest.ListOfSourceItem[0]).LsmSerialNum);
                    if (lsmSerialNum != -1)
                    {
                        refClip.LsmSerialNum.Value = lsmSerialNum;
                    }
                }
                
                //keywords
                string[] currentclipkeywords = _newIngest.Keywords;

                if (currentclipkeywords != null)
                {
                    for (int j = 0; j < currentclipkeywords.Length; j++)
                    {
                        // Keyword j goes into slot j of the clip's keyword collection, with
                        // surrounding white space trimmed.
                        refClip.Keywords[j].Value = currentclipkeywords[j].Trim();
                    }
                }

                int[] publishto = new int[_newIngest.PublishToList.Length];
                publishto = _newIngest.PublishToList;

                // Null or empty tape, UM, variant and owner strings leave the matching clip fields
                // untouched.
                if (!String.IsNullOrEmpty(_newIngest.TapeID))
                {
                    refClip.TapeID.Value = _newIngest.TapeID;

                }
                if (!String.IsNullOrEmpty(_newIngest.UmID))
                {
                    refClip.ClipLouthID.Value = _newIngest.UmID;
                }
                if (!String.IsNullOrEmpty(_newIngest.VarID))
                {
                    refClip.VarID.Value = _newIngest.VarID;
                }
                if (!String.IsNullOrEmpty(_newIngest.Owner))
                {
                    refClip.Owner.Value = _newIngest.Owner;
                }
                // The metadata profile is attached only when a profile is chosen and a controller
                // exists. The controller then saves its profile under the current user ID and
                // saves its values at once, before any clip is stored.
                if (_newIngest.ProfileID != -1)
                {
                    if (_newIngest.MetadataController != null)
                    {
                        refClip.ProfileID.Value = _newIngest.ProfileID;
                        refClip.MetadataController = _newIngest.MetadataController;
                        _newIngest.MetadataController.SaveCurrentProfile(UserManager.CUserManager.UserManager.UserID);
                        _newIngest.MetadataController.SaveCurrentValues();
                    }
                }

                //creates timecodes
                if (_newIngest.ClipFrequency == FrmNewIngest.NewIngestObject.ClipFrequencyEnum.OneShot)
                {
                    // One-shot mode produces exactly one clip. TCIn gets a clone of the
                    // time-of-day start, so the two fields do not share one TimeCode object.
                    refClip.TCInTOD.Value = _newIngest.OneShotStartTime;
                    refClip.TCIn.Value = (TimeCode)refClip.TCInTOD.Value.Clone();
                    // Without a stop time the clip gets only an in point; the out timecodes and
                    // duration keep the values the new clip started with.
                    if(_newIngest.OneShotStopTime != null && !_newIngest.OneShotStopTime.IsNull)
                    {
                        refClip.TCOutTOD.Value = _newIngest.OneShotStopTime;
                        refClip.TCOut.Value = (TimeCode)refClip.TCOutTOD.Value.Clone();
                        refClip.TCDuration.Value = (int)_newIngest.OneShotDuration;
                    }

                    clipsToCreate.Add(refClip);
                }
                else if (_newIngest.ClipFrequency == FrmNewIngest.NewIngestObject.ClipFrequencyEnum.Repeat)
                {
                    uint nCompteur = 0;
                    DateTime dtStartDate = _newIngest.RepeatStartDate;
                    DateTime dtEndDate = _newIngest.RepeatStopDate;

                    //diff time in seconds
                    uint duration = _newIngest.RepeatDuration.ToIRQ();

                    DateTime _date = dtStartDate;
                    // Repeat mode sets group type 2 and a GUID with its hyphens removed (32 hex
                    // digits) on the template before cloning. This way every clip of the schedule
                    // carries the same group key that CreateGroup stores below.
                    refClip.GroupType.Value = 2;
                    refClip.GroupGuid.Value = Guid.NewGuid().ToString().Replace("-", "");
                    // Walks one day at a time from the start date through the end date inclusive,
                    // creating a clip only on selected weekdays. A seven-day range starting on a
                    // Monday, with Monday and Wednesday selected, gives two clips.
                    while (_date <= dtEndDate)
                    {
                        if (_newIngest.RepeatFrequency.Contains(_date.DayOfWeek))
                        {
                            nCompteur++;
                            Clip newClip = (Clip)refClip.Clone();
                            DateTime date = _date;
                            // A copy or move keeps the original name. Otherwise clips are numbered
                            // from 1 in date order, such as News1 and News2.
                            if(_newIngest.FromCopyMove)
                            {
                                newClip.IPClipName.Value = _newIngest.ClipName;
                            }
                            else
                            {
                                newClip.IPClipName.Value = _newIngest.ClipName + nCompteur;
                            }

                            // The day's date replaces the template's date while its frame and
                            // parity are kept. The time of day is then set from RepeatStartTime.
                            newClip.TCInTOD.Value.SetDateTime(date, newClip.TCInTOD.Value.Frame, newClip.TCInTOD.Value.Parity);
                            newClip.TCInTOD.Value.SetIRQ(_newIngest.RepeatStartTime.ToIRQ());
                            newClip.TCInTOD.Value.Type = _newIngest.TC_Type;

                            // A stop time earlier than the start time means the window crosses
                            // midnight, so the out point falls on the next day. For example, 23:00
                            // to 01:00 starting on a Friday ends on Saturday.
                            newClip.TCOutTOD.Value.SetDateTime((_newIngest.RepeatStopTime.ToIRQ() < _newIngest.RepeatStartTime.ToIRQ()) ? date.AddDays(1) : date, newClip.TCOutTOD.Value.Frame, newClip.TCOutTOD.Value.Parity);
                            newClip.TCOutTOD.Value.SetIRQ(_newIngest.RepeatStopTime.ToIRQ());
                            newClip.TCOutTOD.Value.Type = _newIngest.TC_Type;
                            newClip.TCDuration.Value = (int)duration;

                            clipsToCreate.Add(newClip);
                        }
                        _date = _date.AddDays(1);
                    }

                    List<DayOfWeek> lstDayOfWeek = _newIngest.RepeatFrequency;
                    // Saves the group with the daily start time, RepeatDuration and an interval of
                    // -1; only the repeat-every branch passes a real interval.
                    CreateGroup(lstDayOfWeek, dtStartDate, dtEndDate, 2, refClip.GroupGuid.Value, _newIngest.RepeatStartTime, (int)duration, -1);
                }
                else if (_newIngest.ClipFrequency == FrmNewIngest.NewIngestObject.ClipFrequencyEnum.RepeatEvery)
                {
                    uint nCompteur = 0;
                    // Repeat-every mode starts clips at a fixed step of seconds between two full
                    // date-times rather than once per day.
                    DateTime dtStartDate = _newIngest.RepeatEveryStartDateTime;
                    DateTime dtEndDate = _newIngest.RepeatEveryStopDateTime;

                    //diff time in seconds
                    int frequence = (_newIngest.RepeatEveryEvery.Hour * 3600) + (_newIngest.RepeatEveryEvery.Minute * 60) + _newIngest.RepeatEveryEvery.Second;
                    // Both this duration and the interval above are whole seconds built from the
                    // hour, minute and second fields. An interval of 00:30:00 gives 1800 and a
                    // duration of 00:10:00 gives 600.
                    int duration = (_newIngest.RepeatEveryDuration.Hour * 3600) + (_newIngest.RepeatEveryDuration.Minute * 60) + _newIngest.RepeatEveryDuration.Second;

                    refClip.GroupType.Value = 0;//loop every
                    refClip.GroupGuid.Value = Guid.NewGuid().ToString().Replace("-", "");
                    // A start is used only while start plus duration still ends by the end
                    // date-time, and at most 999 clips are created. With a 10:00 start, an 11:00
                    // end, an 1800-second step and a 600-second duration, starts at 10:00 and
                    // 10:30 qualify, and 11:00 ends the loop. Starts on days missing from
                    // RepeatEveryFrequency are skipped without counting toward the 999.
                    for (DateTime _date = dtStartDate; _date.AddSeconds(duration) <= dtEndDate && nCompteur < 999; _date = _date.AddSeconds(frequence))
                    {
                        if (_newIngest.RepeatEveryFrequency.Contains(_date.DayOfWeek))
                        {
                            nCompteur++;
                            Clip newClip = (Clip)refClip.Clone();
                            // Names are always numbered in this mode; FromCopyMove is not
                            // consulted here.
                            newClip.IPClipName.Value = _newIngest.ClipName + nCompteur;

                            DateTime dt = new DateTime(_date.Year, _date.Month, _date.Day, _date.Hour, _date.Minute, _date.Second);
                            // A fresh TimeCode in the request's video format holds the start, with
                            // frame 0 and parity false.
                            TimeCode tc = new TimeCode(_newIngest.VideoFormat);
                            tc.SetDateTime((uint)_date.Year, (uint)_date.Month, (uint)_date.Day, (uint)_date.Hour, (uint)_date.Minute, (uint)_date.Second, 0, false);
                            newClip.TCInTOD.Value = tc;
                            newClip.TCInTOD.Value.Type = _newIngest.TC_Type;
                            // The out point is the in point plus RepeatEveryDuration. TCDuration
                            // takes that duration's ToIRQ value, not the seconds used for the loop
                            // bound.
                            newClip.TCOutTOD.Value = newClip.TCInTOD.Value + _newIngest.RepeatEveryDuration;
                            newClip.TCOutTOD.Value.Type = _newIngest.TC_Type;
                            newClip.TCDuration.Value = (int)_newIngest.RepeatEveryDuration.ToIRQ();

                            clipsToCreate.Add(newClip);
                        }
                    }

                    List<DayOfWeek> lstDayOfWeek = _newIngest.RepeatEveryFrequency;
                    // An interval group is saved with an empty start time and with the group type
                    // 0, the same type given to its clips. Its duration comes from
                    // RepeatEveryDuration, which the clips themselves use.
                    CreateGroup(lstDayOfWeek, dtStartDate, dtEndDate, 0, refClip.GroupGuid.Value, TimeCode.Empty, (int)_newIngest.RepeatEveryDuration.ToIRQ(), (int)_newIngest.RepeatEveryEvery.ToIRQ());
                }

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return clipsToCreate;
        }
        /// <summary>
        /// Log type passed with every logged exception and to each CIpRemoteDb opened in this part
        /// of the class.
        /// </summary>
        private static int m_LogType = 17;

        /// <summary>
        /// Writes one IngestGroup row describing a repeat schedule. The day list is reduced to
        /// seven boolean flags, so its order and any duplicates do not matter. Failures are logged
        /// and not rethrown, so the caller cannot tell whether the row was stored.
        /// </summary>
        public void CreateGroup(List<DayOfWeek> _dayList, DateTime _dateFrom, DateTime _dateTo, byte _groupType, string _groupGuid, TimeCode _tcIn, int _duration, int _frequence)
        {
            CIpRemoteDb.CIpRemoteDb clsDatabase = null;
            SqlDataReader oDataReader = null;

            int id = -1;
            try
            {
                clsDatabase = new CIpRemoteDb.CIpRemoteDb("CreateGroup", m_LogType);
                //Creating new group
                IngestGroup newGroup = new IngestGroup();

                newGroup.DateFrom.Value = _dateFrom;
                newGroup.DateTo.Value = _dateTo;
                newGroup.Duration.Value = _duration;
                newGroup.Frequence.Value = _frequence;
                newGroup.Friday.Value = _dayList.Contains(DayOfWeek.Friday);
                newGroup.GroupGuid.Value = _groupGuid;
                newGroup.GroupType.Value = _groupType;
                newGroup.Monday.Value = _dayList.Contains(DayOfWeek.Monday);
                newGroup.Saturday.Value = _dayList.Contains(DayOfWeek.Saturday);
                newGroup.Sunday.Value = _dayList.Contains(DayOfWeek.Sunday);
                newGroup.TCIn.Value = _tcIn;
                newGroup.Thursday.Value = _dayList.Contains(DayOfWeek.Thursday);
                newGroup.Tuesday.Value = _dayList.Contains(DayOfWeek.Tuesday);
                newGroup.Wednesday.Value = _dayList.Contains(DayOfWeek.Wednesday);

                newGroup.InsertInDB(clsDatabase, false);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so an error while closing or destroying is logged
                // instead of escaping the method.
                try
                {
                    if (oDataReader != null)
                    {
                        oDataReader.Close();
                        oDataReader = null;
                    }

                    if (clsDatabase != null)
                    {
                        clsDatabase.Destroy();
                        clsDatabase = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Accepts exactly seven characters: digits at positions 0 to 2, a camera letter A to F in
        /// either case or a space at 3, anything at 4, and digits at 5 and 6. For example "123a 45"
        /// passes. A null string, or one shorter than four characters, throws on the index and
        /// returns false through the catch.
        /// </summary>
        public static bool isLsmIDValid(string _LsmID)
        {
            try
            {
                //LSM[a-f].
                Char camera = Char.ToUpper(_LsmID[3]);
                if (_LsmID.Length == 7 && Char.IsDigit(_LsmID[0]) && Char.IsDigit(_LsmID[1]) && Char.IsDigit(_LsmID[2])
                    && Char.IsDigit(_LsmID[5]) && Char.IsDigit(_LsmID[6])
                    && ((Char.IsLetter(camera) && camera >= 'A' && camera <= 'F') || camera == ' '))
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Get LsmSerialNumber relative to the given LsmID
        /// </summary>
        /// <returns>-1 if error</returns>
        public static int GetSerialNumberFromLsmID(string _LsmID, int SourceLsmSerialNum)
        {
            // Returns the SerialNumber of the first row the query yields. It returns -1 when the
            // ID is not seven characters long, when characters 5 and 6 do not convert to a byte,
            // when the select does not report OK, when no row matches, or when an error is logged.
            CIpRemoteDb.CIpRemoteDb clsDatabase = null;
            SqlDataReader oDataReader = null;
            int serialNumber = -1;
            string lsm = "";
            try
            {
                clsDatabase = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);
                string num = "";
                if (_LsmID.Length == 7)
                {
                    num = _LsmID.Substring(5, 2);
                    // Convert.ToByte throws for non-numeric text such as "x3"; the catch logs it
                    // and -1 is returned.
                    byte serialNum = System.Convert.ToByte(num);
                    // Matches rows whose NumUser equals @2 and whose SerialNumber is @1, or that
                    // share an SdtiNetworkId with some row whose SerialNumber is @1. Through that
                    // EXISTS clause, a storage on the same network as the source can also be
                    // returned.
                    lsm = "SELECT L1.SerialNumber FROM dbo.Storage AS L1" +
                            " WHERE L1.NumUser = @2 " +
                                    " AND (L1.SerialNumber = @1" +
                                          " OR EXISTS (SELECT L2.SerialNumber " +
                                                        " FROM dbo.Storage AS L2" +
                                                        " WHERE L2.SdtiNetworkId = L1.SdtiNetworkId " +
                                                        " AND L2.SerialNumber= @1)) ";
                    if (clsDatabase.Select(ref oDataReader, lsm, SourceLsmSerialNum, serialNum) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (!oDataReader.HasRows)
                        {
                            oDataReader.Close();
                            return -1;
                        }

                        // Read the single SerialNumber we want.
                        if (oDataReader.Read())
                        {
                            // Only the first row is read; any further matches are ignored.
                            serialNumber = (int)oDataReader.GetSqlInt32(0);
                        }

                        // Close reader.
                        oDataReader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (oDataReader != null)
                    {
                        oDataReader.Close();
                        oDataReader = null;
                    }

                    if (clsDatabase != null)
                    {
                        clsDatabase.Destroy();
                        clsDatabase = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            return serialNumber;
        }

        /// <summary>
        /// Finds the group row by its GUID and loads it by ID. With no match, the newly
        /// constructed, unloaded IngestGroup is returned rather than null. With several matches,
        /// the last non-null ID read wins.
        /// </summary>
        public static IngestGroup GetGroup(string _groupGuid)
        {
            CIpRemoteDb.CIpRemoteDb clsDatabase = null;
            SqlDataReader oDataReader = null;
            int id = -1;
            IngestGroup ret = new IngestGroup();
            try
            {
                clsDatabase = new CIpRemoteDb.CIpRemoteDb("GetGroup", m_LogType);
                //Getting the group
                string query = "Select ID from IngestGroup where GroupGuid = @1";
                clsDatabase.Select(ref oDataReader, query, _groupGuid);
                while (oDataReader.Read())
                {
                    if (!oDataReader.IsDBNull(0))
                    {
                        id = oDataReader.GetInt32(0);
                    }
                }
                if (id != -1)
                {
                    ret.ID.Value = id;
                    ret.LoadFromDB(false);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (oDataReader != null)
                    {
                        oDataReader.Close();
                        oDataReader = null;
                    }

                    if (clsDatabase != null)
                    {
                        clsDatabase.Destroy();
                        clsDatabase = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reverses the flag mapping in CreateGroup, returning the set days in Monday-to-Sunday
        /// order. That order differs from DayOfWeek numbering, where Sunday is 0. A null group is
        /// logged and gives an empty list.
        /// </summary>
        public static List<DayOfWeek> GetDayInGroup(IngestGroup _repeatGroup)
        {
            List<DayOfWeek> ret = new List<DayOfWeek>();
            try
            {
                if(_repeatGroup.Monday.Value)
                {
                    ret.Add(DayOfWeek.Monday);
                }
                if (_repeatGroup.Tuesday.Value)
                {
                    ret.Add(DayOfWeek.Tuesday);
                }
                if (_repeatGroup.Wednesday.Value)
                {
                    ret.Add(DayOfWeek.Wednesday);
                }
                if (_repeatGroup.Thursday.Value)
                {
                    ret.Add(DayOfWeek.Thursday);
                }
                if (_repeatGroup.Friday.Value)
                {
                    ret.Add(DayOfWeek.Friday);
                }
                if (_repeatGroup.Saturday.Value)
                {
                    ret.Add(DayOfWeek.Saturday);
                }
                if (_repeatGroup.Sunday.Value)
                {
                    ret.Add(DayOfWeek.Sunday);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Context menu element to block action when it is not possible
        /// </summary>
        public enum EnumContextMenuBlock
        {
            /// <summary>
            /// Explicit numbers fix each member's integer value regardless of the order of
            /// declaration.
            /// </summary>
            NewSchedule         = 0,
            Edit                = 1,
            Delete              = 2,
            StartIngestNow      = 3,
            ConverttoOneShot    = 4,
            RestartStream       = 5,
            KillStream          = 6,
            PurgeConfiguration  = 7,
            Gang                = 8,
            Ungang              = 9,
            SendTo              = 10,
            BackupToNL          = 11,
            ImportIngestList    = 12,
            ExportIngestList    = 13,
            CreateLogsheetFromAsset = 14,
            LinkLogsheetToAsset = 15,  
            ShowPropertiesWindow = 16,
            StopIngest = 17,
            StartIngest = 18,
            SetTarget = 19,
            Publish = 20,
        }

        public enum EnumFilter
        {
            CdmIILoRes          = 0,
            StreamsHiRes        = 1,
            StreamsLoRes        = 2,
            OfflineChannels     = 3,
            MySchedulesOnly     = 4,
            SelectedOnly        = 5,
            Categories          = 6,
            RecordersLoRes      = 7,
        }

        private delegate void delegateDeleteBlock(List<CBlock> _blocks, int _track);

        private delegate void delegateShowProperties(CBlock _block, SourceCtrlSourceItem _si);
    }

    /// <summary>
    /// Params of the threads Import and Export
    /// </summary>
    public class ExportThreadParameters
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ExportThreadParameters() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_DestinationFile"></param>
        /// <param name="_ingestList"></param>
        public ExportThreadParameters(string _DestinationFile, List<CIngest> _ingestList)
        {
            // Both references are stored as given; the list is not copied, so later changes the
            // caller makes to it are seen through IngestList.
            DestinationFile = _DestinationFile;
            IngestList = _ingestList;
        }

        /// <summary>
        /// File where to export the list
        /// </summary>
        public string DestinationFile;
        /// <summary>
        /// List to export
        /// </summary>
        public List<CIngest> IngestList;
    }
}
