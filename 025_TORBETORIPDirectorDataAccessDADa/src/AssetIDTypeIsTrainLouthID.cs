/*
 * Holds one asset row's ID, item type, train flag, media item ID and SourceLouthID as settable
 * properties. Instances are built either from optional constructor arguments or from the current
 * row of a SqlDataReader. The reader constructor matches columns by name and turns database NULLs
 * into fixed defaults. It logs read errors instead of throwing, so a failing read still yields an
 * object.
 */
using System;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AssetIDTypeIsTrainLouthID : IDAAssetIDTypeIsTrainLouthID
    {
        #region IDAAssetIDTypeIsTrainLouthID Members

        public int AssetID { get; set; }

        public CIPRemoteConstants.AssetItemType Type { get; set; }

        public bool IsTrain { get; set; }

        public int MediaItemID { get; set; }

        public string SourceLouthID { get; set; }

        #endregion

        /// <summary>
        /// Category label passed to the logger when the reader constructor catches an exception.
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// MediaItemID is set to -1 whatever the other arguments are; the next constructor is the
        /// one that accepts a media item ID.
        /// </summary>
        public AssetIDTypeIsTrainLouthID(int _assetID = -1, CIPRemoteConstants.AssetItemType _type = CIPRemoteConstants.AssetItemType.VIDEO, bool _isTrain = false, string _sourcelouthID = "")
        {
            AssetID = _assetID;
            Type = _type;
            IsTrain = _isTrain;
            MediaItemID = -1;
            SourceLouthID = _sourcelouthID;
        }

        /// <summary>
        /// Same as the constructor above but also takes the media item ID, which defaults to -1
        /// like the asset ID.
        /// </summary>
        public AssetIDTypeIsTrainLouthID(int _assetID = -1, CIPRemoteConstants.AssetItemType _type = CIPRemoteConstants.AssetItemType.VIDEO, bool _isTrain = false, int _mediaItemID = -1, string _sourcelouthID = "")
        {
            AssetID = _assetID;
            Type = _type;
            IsTrain = _isTrain;
            MediaItemID = _mediaItemID;
            SourceLouthID = _sourcelouthID;
        }


        /// <summary>
        /// Reads only the row the reader is already positioned on. Columns not named in the switch
        /// are ignored. A listed column that is absent from the result leaves its property at the
        /// type default (0, false, null or the zero enum value), not at the -1 or empty-string
        /// defaults of the other constructors.
        /// </summary>
        public AssetIDTypeIsTrainLouthID(SqlDataReader _dataReader)
        {
            try
            {
                if (_dataReader != null)
                {
                    // Visits every column by index and dispatches on its name, so the column order
                    // in the query does not matter.
                    for (int CounterLoop = 0; CounterLoop < _dataReader.FieldCount; CounterLoop++)
                    {
                        string FiledName = _dataReader.GetName(CounterLoop);
                        switch (FiledName)
                        {
                            case "AssetItemAssetID":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    AssetID = _dataReader.GetInt32(CounterLoop);
                                }
                                else
                                {
                                    AssetID = -1;
                                }
                                break;

                            case "AssetItemType":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    // The column is read as a single byte and cast straight to the
                                    // enum, so the query must return a tinyint; a byte with no
                                    // matching member is kept as an unnamed enum value.
                                    Type = (CIPRemoteConstants.AssetItemType)_dataReader.GetByte(CounterLoop);
                                }
                                else
                                {
                                    Type = CIPRemoteConstants.AssetItemType.VIDEO;
                                }
                                break;

                            case "AssetItemIsTrain":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    IsTrain = _dataReader.GetBoolean(CounterLoop);
                                }
                                else
                                {
                                    IsTrain = false;
                                }
                                break;
                            case "AssetItemMediaItemID":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    MediaItemID = _dataReader.GetInt32(CounterLoop);
                                }
                                else
                                {
                                    MediaItemID = -1;
                                }
                                break;

                            case "AssetItemSourceLouthID":
                                if (_dataReader.IsDBNull(CounterLoop) == false)
                                {
                                    SourceLouthID = _dataReader.GetString(CounterLoop);
                                }
                                else
                                {
                                    SourceLouthID = "";
                                }
                                break;

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The error is logged and swallowed; properties assigned before the failing column
                // keep their values and the rest stay at type defaults.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
