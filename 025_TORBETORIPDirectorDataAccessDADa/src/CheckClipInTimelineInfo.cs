/*
 * Groups timeline fields (ID, name, LsmTimeLineNum), storage fields (name, user number) and the
 * display keys of an asset item and its virtual asset into one object. Instances come either from
 * constructor arguments or from the current SqlDataReader row. The reader constructor matches
 * columns by name and replaces NULLs with defaults. Exceptions during the read are logged and
 * swallowed, so a partly filled object can result.
 */
using System;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class CheckClipInTimelineInfo : IDACheckClipInTimelineInfo
    {
        #region IDACheckClipInTimelineInfo Members

        public int TimelineID { get; set; }

        public string TimelineName { get; set; }

        public Int16 TimeLineLsmTimeLineNum { get; set; }

        public string StorageName { get; set; }

        public byte StorageNumUser { get; set; }

        public string AssetItemName { get; set; }

        public string AssetItemDisplayLsmKey { get; set; }

        public string AssetVirtualDisplayLsmKey { get; set; }
        #endregion

        /// <summary>
        /// Logger category for exceptions caught in the reader constructor.
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// All arguments are optional: the timeline ID and number default to -1, the storage user
        /// number to 0, and every string to empty.
        /// </summary>
        public CheckClipInTimelineInfo(int _timelineID = -1, string _timelineName = "",Int16 _timeLineLsmTimeLineNum = -1, string _storageName = "", byte _storageNumUser = 0, string _assetItemName = "", string _assetItemDisplayLsmKey = "", string _assetVirtualDisplayLsmKey = "")
        {
            TimelineID = _timelineID;
            TimelineName = _timelineName;
            TimeLineLsmTimeLineNum = _timeLineLsmTimeLineNum;
            StorageName = _storageName;
            StorageNumUser = _storageNumUser;
            AssetItemName = _assetItemName;
            AssetItemDisplayLsmKey = _assetItemDisplayLsmKey;
            AssetVirtualDisplayLsmKey = _assetVirtualDisplayLsmKey;
        }

        /// <summary>
        /// Reads the row the reader currently points at. Columns not named in the switch are
        /// ignored. A listed column absent from the result leaves its property at the type default
        /// (0 or null), not at the -1 or empty string of the other constructor.
        /// </summary>
        public CheckClipInTimelineInfo(SqlDataReader _dataReader)
        {
            try
            {
                if (_dataReader != null)
                {
                    for (int CounterLoop = 0; CounterLoop < _dataReader.FieldCount; CounterLoop++)
                    {
                        string FiledName = _dataReader.GetName(CounterLoop);
                        // The string switch compares names exactly and case-sensitively, so query
                        // aliases must match these strings.
                        switch (FiledName)
                        {
                            case "TimelineID":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    TimelineID = _dataReader.GetInt32(CounterLoop);
                                }
                                else
                                {
                                    TimelineID = -1;
                                }
                                break;

                            case "TimelineName":
                                    // Like the numeric columns, the string columns are read
                                    // with a DB null check.
                                    TimelineName = _dataReader.IsDBNull(CounterLoop) ? string.Empty : _dataReader.GetString(CounterLoop);
                                break;

                            case "TimeLineLsmTimeLineNum":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    // GetInt16 expects a smallint column; any other column type
                                    // throws, and the exception is caught and logged below.
                                    TimeLineLsmTimeLineNum = _dataReader.GetInt16(CounterLoop);
                                }
                                else
                                {
                                    // A NULL number becomes Int16.MinValue (-32768), unlike the -1
                                    // default of the argument constructor. Code testing for "no
                                    // number" therefore sees a different value depending on how
                                    // the object was built.
                                    TimeLineLsmTimeLineNum = Int16.MinValue;
                                }
                                break;

                            case "StorageName":
                                StorageName = _dataReader.IsDBNull(CounterLoop) ? string.Empty : _dataReader.GetString(CounterLoop);
                                break;

                            case "StorageNumUser":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    // GetByte expects a tinyint column; a NULL becomes 0, the same
                                    // as the constructor default.
                                    StorageNumUser = _dataReader.GetByte(CounterLoop);
                                }
                                else
                                {
                                    StorageNumUser = 0;
                                }
                                break;

                            case "AssetItemName":
                                AssetItemName = _dataReader.IsDBNull(CounterLoop) ? string.Empty : _dataReader.GetString(CounterLoop);
                                break;

                            case "AssetItemDisplayLsmKey":
                                AssetItemDisplayLsmKey = _dataReader.IsDBNull(CounterLoop) ? string.Empty : _dataReader.GetString(CounterLoop);
                                break;

                            case "AssetVirtualDisplayLsmKey":
                                AssetVirtualDisplayLsmKey = _dataReader.IsDBNull(CounterLoop) ? string.Empty : _dataReader.GetString(CounterLoop);
                                break;

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The error is only logged; properties filled before the failing column keep their
                // values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
