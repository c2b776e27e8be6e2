/*
 * Holds part of the file manager: a clip-location value type, an archive-thread parameter holder,
 * monitoring output, and the user actions on media items, which are delete, restore, copy and
 * move. Each action checks rights through CUserManager, usually asks for confirmation in a message
 * box, and then hands the job to m_AVSP.IpClientFileCommand. Restores first map each media item to
 * its single master asset item and then call RestoreAssetItem. The progress queries read the
 * shared m_RunningJobsProgress map under a lock on the map itself. The event handlers drop the
 * cached m_BackupUnits under m_BackupUnitsLockObj. Exceptions in every method are logged through
 * CLog and never rethrown.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using IpdDataObject;
using System.Data.SqlClient;
using LorviDor;
using MonitoringManager;
using CLog = Log.CLog;
using CIpRemoteDb;
using RenlaNix;
using CAVSP;
using ErrorManager;
using Settings;
using System.Threading;
using System.Windows.Forms;
using UserManager;
using System.Linq;

namespace XFileManager
{
    public partial class CXFileManager : IMonitorable
    {
        #region Classes
        /// <summary>
        /// Location of a clip on a server given by a serial number, split into page, bank, position
        /// and camera. The constructors keep only values inside their accepted ranges, so any part
        /// outside its range stays at its NULL marker and its Is...Valid property returns false.
        /// </summary>
        public class XTClipLocation
        {
            /// <summary>
            /// Log category passed to CLog.Log.AddException when a constructor fails.
            /// </summary>
            private int m_LogType = 35;

            #region Variables
            /// <summary>
            /// 255 is outside every accepted digit range, so it can mark an unset page, bank or
            /// position without clashing with a real value.
            /// </summary>
            public const byte NULL_Page = 255;
            public const byte NULL_Bank = 255;
            public const byte NULL_Position = 255;
            public const char NULL_Camera = '\uFFFF';

            /// <summary>
            /// Set to true only by the short-ID constructor once bank and camera both validate, or
            /// through the setter; ToString uses it to pick the compact format.
            /// </summary>
            private bool m_FullLsmIDProvided = false;
            /// <summary>
            /// Every constructor overwrites this value, so the -1 default is never observed.
            /// </summary>
            private int m_LsmSerialNum = -1;
            private byte m_Page = NULL_Page;
            private byte m_Bank = NULL_Bank;
            private byte m_Position = NULL_Position;
            private char m_Camera = NULL_Camera;
            private string m_VarID = string.Empty;
            #endregion

            #region Public Propertys
            public int LsmSerialNum
            {
                get { return m_LsmSerialNum; }
            }
            public bool IsLsmSerialValid
            {
                // Only zero counts as invalid here; any other value, including a negative one,
                // passes.
                get { return m_LsmSerialNum != 0; }
            }

            public byte Page
            {
                get { return m_Page; }
            }
            public bool IsPageValid
            {
                get { return m_Page != CXFileManager.XTClipLocation.NULL_Page; }
            }

            public byte Bank
            {
                get { return m_Bank; }
            }
            public bool IsBankValid
            {
                get { return m_Bank != CXFileManager.XTClipLocation.NULL_Bank; }
            }

            public byte Position
            {
                get { return m_Position; }
                // The setter does no range check, unlike the constructors, and LsmID is recomputed
                // from the current value on each read.
                set { m_Position = value; }
            }
            public bool IsPositionValid
            {
                get { return m_Position != CXFileManager.XTClipLocation.NULL_Position; }
            }

            public char Camera
            {
                get { return m_Camera; }
                set { m_Camera = value; }
            }
            public bool IsCameraValid
            {
                get { return m_Camera != CXFileManager.XTClipLocation.NULL_Camera; }
            }

            public bool IsFullLsmIDProvided
            {
                get { return m_FullLsmIDProvided; }
                set { m_FullLsmIDProvided = value; }
            }

            /// <summary>
            /// Packs the three digits as page*100 + bank*10 + position: page 1, bank 2, position 3
            /// gives 123. Unset parts count as 255, so all three unset gives (255*10+255)*10+255 =
            /// 28305, which still fits in a short.
            /// </summary>
            public short LsmID
            {
                get
                {
                    // Short arithmetic with compound assignment; the implicit narrowing back to
                    // short is allowed only on the compound operators.
                    short s_lsmID = m_Page;
                    s_lsmID *= 10;
                    s_lsmID += m_Bank;

                    s_lsmID *= 10;
                    s_lsmID += m_Position;

                    return s_lsmID;
                }
            }

            public string VarID
            {
                get { return m_VarID; }
                set { m_VarID = value; }
            }

            #endregion
            #region Public Methods
            /// <summary>
            /// Every shorter overload passes NULL markers for the parts it leaves out, so those
            /// parts stay invalid.
            /// </summary>
            public XTClipLocation(int _lsmSerialNum) :
                this(_lsmSerialNum, NULL_Page, NULL_Bank, NULL_Position, NULL_Camera)
            {
            }

            public XTClipLocation(int _lsmSerialNum, byte _page) :
                this(_lsmSerialNum, _page, NULL_Bank, NULL_Position, NULL_Camera)
            {
            }

            public XTClipLocation(int _lsmSerialNum, byte _page, byte _bank) :
                this(_lsmSerialNum, _page, _bank, NULL_Position, NULL_Camera)
            {
            }

            public XTClipLocation(int _lsmSerialNum, byte _page, byte _bank, byte _position) :
                this(_lsmSerialNum, _page, _bank, _position, NULL_Camera)
            {
            }

            /// <summary>
            /// Each part is copied only when it is inside its range: page 0–9, bank 1–9, position
            /// 0–9, camera from 'A' to CUtilities.GetCameraMaximum(). A rejected value leaves the
            /// NULL marker in place, and m_FullLsmIDProvided stays false.
            /// </summary>
            public XTClipLocation(int _lsmSerialNum, byte _page, byte _bank, byte _position, char _camera)
            {
                m_LsmSerialNum = _lsmSerialNum;

                if ((_page >= 0x0) && (_page <= 0x9))
                    m_Page = _page;

                // Bank 0 is rejected, unlike page and position, so a zero bank is treated as
                // unset.
                if ((_bank >= 0x1) && (_bank <= 0x9))
                    m_Bank = _bank;

                if ((_position >= 0x0) && (_position <= 0x9))
                    m_Position = _position;

                if ((_camera >= 'A') &&
                    (_camera <= CUtilities.GetCameraMaximum()))
                    m_Camera = _camera;
            }

            public XTClipLocation(int _lsmSerialNum, short _lsmID) :
                this(_lsmSerialNum, _lsmID, NULL_Camera)
            {
            }

            /// <summary>
            /// Splits a packed ID into decimal digits from the right. For 123 the position is 3,
            /// the bank is 2 and the page is 1. Any exception is logged, and the fields set before
            /// it are kept.
            /// </summary>
            public XTClipLocation(int _lsmSerialNum, short _lsmID, char _camera)
            {
                try
                {
                    byte Digit;
                    bool b_IsInvalid = false;

                    m_LsmSerialNum = _lsmSerialNum;

                    // Position is taken without a range check; for a non-negative ID the remainder
                    // is always 0–9.
                    m_Position = (byte)(_lsmID % 10);
                    _lsmID /= 10;
                    Digit = (byte)(_lsmID % 10);
                    // A tens digit of 0, as in 103, marks the ID invalid. The page is then left
                    // unset and the camera is not checked.
                    if ((Digit >= 0x1) && (Digit <= 0x9))
                        m_Bank = Digit;
                    else
                        b_IsInvalid = true;

                    _lsmID /= 10;

                    // Only the hundreds digit is kept as the page, so for 1234 the page becomes 2
                    // and the thousands digit is dropped.
                    if (!b_IsInvalid)
                        m_Page = (byte)(_lsmID % 10);

                    if (!b_IsInvalid)
                    {
                        if ((_camera >= 'A') &&
                            (_camera <= CUtilities.GetCameraMaximum()))
                            m_Camera = _camera;
                        else
                            b_IsInvalid = true;
                    }

                    // Only an ID with a valid bank and a valid camera is recorded as fully
                    // provided; otherwise ToString falls back to the dash format.
                    m_FullLsmIDProvided = !b_IsInvalid;
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            public override string ToString()
            {
                // Compact form, e.g. LsmID 123, camera 'B', serial 5 gives "123B/5".
                if (IsFullLsmIDProvided) return (string.Format("{0}{1}/{2}", LsmID, Camera, LsmSerialNum));

                return string.Format("{0}-{1}-{2}-{3}/{4}", Page, Bank, Position, Camera, LsmSerialNum);
            }

            #endregion

        }

        private partial class ArchiveThreadParameters
        {
            #region Variables
            /// <summary>
            /// Parameter bag for an archive thread. The properties in this part pass values
            /// straight through without validation.
            /// </summary>
            private DestinationTypes m_destinationType;
            private int m_destinationID;
            private Control m_Parent;
            private int[] m_AssetIDs;
            private int[] m_ForcedAssetItemIDs;
            private int m_UserID;
            /// <summary>
            /// Destination slot as a clip location, kept beside the destination type and ID.
            /// </summary>
            private XTClipLocation m_DestinationLsmID;
            private TimeCode m_TcIn;
            private TimeCode m_TcOut;
            private bool m_SilentMode;

            private int m_RestoreFromPlaylistElemID;
            private CIPRemoteConstants.RestoreAssetMode m_RestoreAssetMode;
            /// <summary>
            /// Starts as an empty string rather than null.
            /// </summary>
            private string m_OperationID = "";
            private bool m_IsTimeLine;
            private bool m_RestoreInAnotherAsset;
            #endregion

            #region Properties
            public DestinationTypes DestinationType
            {
                get { return m_destinationType; }
                set { m_destinationType = value; }
            }
            public int RestoreFromPlaylistElemID
            {
                get { return m_RestoreFromPlaylistElemID; }
                set { m_RestoreFromPlaylistElemID = value; }
            }
            public string OperationID
            {
                get { return m_OperationID; }
                set { m_OperationID = value; }
            }
            public int DestinationID
            {
                get { return m_destinationID; }
                set { m_destinationID = value; }
            }
            public Control Parent
            {
                get { return m_Parent; }
                set { m_Parent = value; }
            }
            public int[] AssetIDs
            {
                get { return m_AssetIDs; }
                set { m_AssetIDs = value; }
            }
            public int[] ForcedAssetItemIDs
            {
                get { return m_ForcedAssetItemIDs; }
                set { m_ForcedAssetItemIDs = value; }
            }
            public int UserID
            {
                get { return m_UserID; }
                set { m_UserID = value; }
            }
            #endregion

        }
        #endregion
        #region Variables
        /// <summary>
        /// Shared instance, created once when the type is first used.
        /// </summary>
        public static CXFileManager XFileManager = new CXFileManager();
        #endregion
        #region Public Methods
        /// <summary>
        /// Monitoring callback: fills the grid with the thumbnail path, the two XML queue lengths
        /// and the sender thread state, then adds one row per running job. If an exception occurs,
        /// it is logged and the grid and list keep whatever was added before it.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                _Grid.AddValue("ThumbnailsPath", m_ThumbnailsPath);
                _Grid.AddValue("XMLDocQueue", m_XMLDocQueue.Length.ToString());
                _Grid.AddValue("XMLDocHiPriorityQueue", m_XMLDocHiPriorityQueue.Length.ToString());
                _Grid.AddValue("SendXMLDocThread", m_sendXMLDocThread.ThreadState.ToString());

                List s_list = new MonitoringManager.List(1, "RunningJobsProgress");
                s_list.AddColumn("JobID");
                s_list.AddColumn("ElemID");
                s_list.AddColumn("ElemType");
                s_list.AddColumn("New Elem ID");
                s_list.AddColumn("Progress");
                s_list.AddColumn("Status");
                s_list.AddColumn("AssetID");
                // The list is attached before its rows are filled, so rows added afterwards appear
                // in the already registered list.
                _List.AddList(s_list);

                foreach (KeyValuePair<int, TargetHistoryJob> par in m_RunningJobsProgress)
                {
                    // AssetID can be null in a job, so it is written as "null"; the other columns
                    // are read with .Value directly.
                    s_list.AddRow(new string[] { par.Value.ID.Value.ToString(), par.Value.ElementID.Value.ToString(), par.Value.ElementType.Value.ToString(), par.Value.NewElemID.Value.ToString(), par.Value.ProgressPCT.Value.ToString(), par.Value.Status.Value.ToString(), (par.Value.AssetID.IsNull) ? "null" : par.Value.AssetID.Value.ToString() });
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public string GetName()
        {
            return (@"XFileManager");
        }

        /// <summary>
        /// Deletes media items after confirmation. It counts the asset items that use them to pick
        /// the warning text, asks the user, checks two rights, and then sends a delete job through
        /// IpClientFileCommand. An empty array returns at once.
        /// </summary>
        public void DeleteMediaItem(params int[] _MediaItemIDs)
        {
            CIpRemoteDb.CIpRemoteDb DataAccess = null;
            SqlDataReader Rd = null;
            string SQLCmd = "";
            try
            {
                // Returning here happens inside the try, so the finally block still runs, with
                // nothing to release yet.
                if (_MediaItemIDs.Length == 0) return;

                string MediaItemIDString = "";
                // Builds the IN list, e.g. IDs {4, 7} give "4,7".
                for (int i = 0; i < _MediaItemIDs.Length; i++)
                {
                    if (i > 0) MediaItemIDString += ",";
                    MediaItemIDString += _MediaItemIDs[i].ToString();
                }

                object Result = null;
                int AssetItemCount = 0;
                DataAccess = new CIpRemoteDb.CIpRemoteDb("DeleteMediaItem", m_LogType);
                SQLCmd = "SELECT Count(*) FROM AssetItem WHERE MediaItemID IN (" + MediaItemIDString + ")";

                // AssetItemCount stays 0 when the query fails or returns a non-int, which selects
                // the single-asset wording below.
                if ((DataAccess.Scalar(ref Result, SQLCmd) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    && (Result != null) && (Result != DBNull.Value) && (Result is int))
                {
                    AssetItemCount = (int)Result;
                }


                string Text = "";
                // Four texts cover one or several files times at most one or several asset items;
                // %1 and %2 are replaced with the file count and the asset item count where the
                // text uses them.
                if (_MediaItemIDs.Length > 1)
                {
                    if (AssetItemCount > 1)
                    {
                        Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.XFileManager.DELETE_FILES_ASSETS_MSG).Replace("%1", _MediaItemIDs.Length.ToString()).Replace("%2", AssetItemCount.ToString());
                    }
                    else
                    {
                        Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.XFileManager.DELETE_FILES_ASSET_MSG).Replace("%1", _MediaItemIDs.Length.ToString());
                    }
                }
                else
                {
                    if (AssetItemCount > 1)
                    {
                        Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.XFileManager.DELETE_FILE_ASSETS_MSG).Replace("%1", AssetItemCount.ToString());
                    }
                    else
                    {
                        // One file with zero or one asset item uses a fixed text with no
                        // placeholders.
                        Text = JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_DELETE_FILE_ASSET_MSG");
                    }
                }

                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(RenlaNix.StaticMatrixFunction.FormMatrix,
                                                     Text,
                                                     JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_DELETE_FILE_TITLE"),
                                                     MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Two checks must both pass: the general right to delete files, then
                    // ASSET_ITEM.DELETE on the distinct master asset items of the selected media
                    // items.
                    if (CUserManager.UserManager.CanIDeleteFile())
                    {
                        // GetMasterAssetItem returns null when there is no single master; such
                        // media items add no asset item to the right check.
                        if (CUserManager.UserManager.CanI(ASSET_ITEM.DELETE, _MediaItemIDs.Select((int mi) => { return GetMasterAssetItem(mi); }).Where((AssetItem ai) => ai != null).Select((AssetItem ai) => ai.ID.Value).Distinct().ToArray()))
                        {
                            UInt32 JobID;
                            // The returned JobID is not used afterwards.
                            m_AVSP.IpClientFileCommand.DeleteFiles(m_AVSP.MyMachineID, (byte)RenlaNix.CIPRemoteConstants.XFileZone.eFROM_CONTAINER_ZONE, _MediaItemIDs, CUserManager.UserManager.UserID, out JobID);
                        }
                        else
                        {
                            // The same not-allowed error is raised whichever of the two checks
                            // fails.
                            CErrorManager.ErrorManager.AddError((Form)null, "GENERAL_ERROR_NOTALLOWED");
                        }
                    }
                    else
                    {
                        CErrorManager.ErrorManager.AddError((Form)null, "GENERAL_ERROR_NOTALLOWED");
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so an error while closing the reader or destroying
                // DataAccess is logged and does not escape.
                try
                {
                    if (Rd != null)
                    {
                        Rd.Close();
                        Rd = null;
                    }

                    if (DataAccess != null)
                    {
                        DataAccess.Destroy();
                        DataAccess = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Return a master assetItem from a MediaItemID
        /// </summary>
        /// <param name="_MediaItemID"></param>
        /// <returns></returns>
        private AssetItem GetMasterAssetItem(int _MediaItemID)
        {
            // Looks up asset items by example: same MediaItemID and IsMaster set to MASTER. A
            // result is returned only when exactly one row matches; none, several, or an exception
            // all give null.
            AssetItem assetItem = null;
            try
            {
                AssetItem toSelect =
                    new AssetItem()
                    {
                        MediaItemID = { Value = _MediaItemID },
                        IsMaster = { Value = RenlaNix.CIPRemoteConstants.AssetItemMaster.MASTER }
                    };
                List<AssetItem> reponse = toSelect.SelectFromDB<AssetItem>(false);
                if (reponse != null && reponse.Count == 1)
                {
                    assetItem = reponse[0];
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return assetItem;
        }

        /// <summary>
        /// Restores media items to a given server and page through their master asset items. A
        /// media item with no single master raises an error and is skipped; the rest are still
        /// restored, and nothing is called when none remain.
        /// </summary>
        public void RestoreMediaItem(int _DestinationSerialNum, byte _DestinationPage, params int[] _MediaItemIDs)
        {
            try
            {
                AssetItem assetItem = null;
                List<int> masterAssetItemList = new List<int>();
                foreach (int mediaItemId in _MediaItemIDs)
                {
                    assetItem = GetMasterAssetItem(mediaItemId);

                    if (assetItem != null)
                    {
                        masterAssetItemList.Add(assetItem.ID.Value);
                    }
                    else
                    {
                        CErrorManager.ErrorManager.AddError((Form)null, "XFILEMANAGER_ERROR_NOTMASTERASSETITEMFORTHISMEDIAITEM", mediaItemId);
                    }
                }

                if (masterAssetItemList.Count > 0)
                {
                    // All found masters go in one call, in the order of the input IDs.
                    RestoreAssetItem(_DestinationSerialNum, _DestinationPage, masterAssetItemList.ToArray());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Same mapping as the overload above, but the destination gives no page, so the page-less
        /// RestoreAssetItem overload is used.
        /// </summary>
        public void RestoreMediaItem(int _DestinationSerialNum, params int[] _MediaItemIDs)
        {
            try
            {
                AssetItem assetItem = null;
                List<int> masterAssetItemList = new List<int>();
                foreach (int mediaItemId in _MediaItemIDs)
                {
                    assetItem = GetMasterAssetItem(mediaItemId);

                    if (assetItem != null)
                    {
                        masterAssetItemList.Add(assetItem.ID.Value);
                    }
                    else
                    {
                        CErrorManager.ErrorManager.AddError((Form)null, "XFILEMANAGER_ERROR_NOTMASTERASSETITEMFORTHISMEDIAITEM", mediaItemId);
                    }
                }

                if (masterAssetItemList.Count > 0)
                {
                    RestoreAssetItem(_DestinationSerialNum, masterAssetItemList.ToArray());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void RestoreDefaultXTMediaItem(params int[] _MediaItemIDs)
        {
        }

        public void RestoreOriginalLocationMediaItem(params int[] _MediaItemIDs)
        {

        }

        public void CreateAssetForMediaItem(params int[] _MediaItemIDs)
        {
        }

        /// <summary>
        /// COPY : copy le fichier passé en argument vers le serveur désigné
        /// </summary>
        /// <param name="_view"></param>
        /// <param name="_DirectoryDestination"></param>
        /// <param name="_MediaItemIDs"></param>
        public void CopyMediaItem(Control _view, int _DirectoryDestination, params int[] _MediaItemIDs)
        {
            try
            {
                if (CUserManager.UserManager.CanI(DIRECTORYOp.WRITE, _DirectoryDestination))
                {
                    if (_MediaItemIDs.Length > 0)
                    {
                        // The confirmation text receives the number of media items through %1;
                        // only Yes starts the copy.
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(_view,
                             JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_COPY_MEDIA_ITEM").Replace("%1", _MediaItemIDs.Length.ToString()),
                             JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_COPY_MEDIA_ITEM_TITLE"),
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            // Copies are sent from the container zone under the current user's ID;
                            // no job ID is returned here.
                            m_AVSP.IpClientFileCommand.CopyFiles(m_AVSP.MyMachineID, (byte)RenlaNix.CIPRemoteConstants.XFileZone.eFROM_CONTAINER_ZONE, _DirectoryDestination, _MediaItemIDs, CUserManager.UserManager.UserID);


                        }
                    }
                }
                else
                {
                    // The same error key is used whenever the user lacks write access to the
                    // destination directory.
                    CErrorManager.ErrorManager.AddError("GENERAL_ERROR_NOTALLOWEDTOWRITEONNEARLINE");
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Moves media items to a directory. It refuses when any item already sits in that
        /// directory, and asks for confirmation only when all items share one storage that differs
        /// from the destination's storage. Several locals are reused for different columns in the
        /// second query.
        /// </summary>
        public void MoveMediaItem(Control _view, int _DirectoryDestination, params int[] _MediaItemIDs)
        {
            CIpRemoteDb.CIpRemoteDb DataAccess = null;
            SqlDataReader Rd = null;
            string SQLCmd = "";
            int lsmSerialNumDest = -1;
            string directoryNameDest = "";
            string NasDest = "";
            string UncPathDest = "";
            string UncPath = "";
            string directoryName = "";
            int fullPathPos = -1;
            bool sameStorage = true;
            bool samePath = false;

            try
            {
                bool bSendEvent = false;

                if (_MediaItemIDs.Length > 0)
                {
                    if (CUserManager.UserManager.CanI(DIRECTORYOp.WRITE, _DirectoryDestination))
                    {
                        DataAccess = new CIpRemoteDb.CIpRemoteDb("MoveMediaItem", m_LogType);
                        //get destination directory name
                        SQLCmd = "SELECT FullPath, StorageID, Storage.Name, Storage.UncPath FROM Directory, Storage WHERE Directory.ID = @1 AND Storage.ID=Directory.StorageID";
                        // Reads the destination's FullPath, its StorageID (kept in
                        // lsmSerialNumDest), and the storage Name and UncPath, either of which may
                        // be null.
                        if (DataAccess.Select(ref Rd, SQLCmd, new object[] { _DirectoryDestination }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && Rd.Read())
                        {
                            directoryNameDest = Rd.GetString(0);
                            lsmSerialNumDest = Rd.GetInt32(1);
                            if (!Rd.IsDBNull(2))
                            {
                                NasDest = Rd.GetString(2);
                            }

                            if (!Rd.IsDBNull(3))
                            {
                                UncPathDest = Rd.GetString(3);
                            }
                        }

                        Rd.Close(); Rd = null;

                        // Builds the path shown to the user by swapping the UNC prefix for the
                        // storage name. With Name "NAS1", UncPath "\\srv\share\" and FullPath
                        // "\\srv\share\clips", the result is "NAS1\clips".
                        if (NasDest.Length > 0 && UncPathDest.Length > 0)
                        {
                            UncPath = NasDest + "\\" + directoryNameDest.Substring(UncPathDest.Length);
                        }


                        // Items with no StorageID are left out, so they count toward neither the
                        // same-storage test nor the same-path test.
                        SQLCmd = "SELECT StorageID, FullPath, FileName FROM MediaItem WHERE (StorageID IS NOT NULL) AND ID IN (";
                        for (int i = 0; i < _MediaItemIDs.Length; i++)
                        {
                            if (i > 0) SQLCmd += ",";
                            SQLCmd += _MediaItemIDs[i].ToString();
                        }
                        SQLCmd += ")";
                        if (DataAccess.Select(ref Rd, SQLCmd, new object[] { }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            while (Rd.Read())
                            {
                                NasDest = "";
                                UncPathDest = "";
                                // fullPathPos keeps the StorageID of the first row; any later row
                                // with a different StorageID clears sameStorage.
                                if (fullPathPos == -1)
                                {
                                    fullPathPos = Rd.GetInt32(0);
                                    sameStorage = true;
                                }
                                else
                                {
                                    if (fullPathPos != Rd.GetInt32(0)) sameStorage = false;
                                }

                                // In this loop NasDest holds the item's FullPath and UncPathDest
                                // holds its FileName.
                                if (!Rd.IsDBNull(1))
                                {
                                    NasDest = Rd.GetString(1);
                                }

                                if (!Rd.IsDBNull(2))
                                {
                                    UncPathDest = Rd.GetString(2);
                                }

                                // When the file name occurs in the full path past its start, the
                                // name and one separator are cut from the end.
                                // "\\srv\share\clips\a.mxf" with "a.mxf" gives
                                // "\\srv\share\clips", and equality with the destination means the
                                // item is already there.
                                if (NasDest.Length > 0 && UncPathDest.Length > 0 && NasDest.IndexOf(UncPathDest) > 0)
                                {
                                    NasDest = NasDest.Remove(NasDest.Length - (UncPathDest.Length + 1));
                                    if (NasDest == directoryNameDest)
                                    {
                                        samePath = true;
                                    }
                                }
                            }
                        }
                        Rd.Close(); Rd = null;

                        if (samePath)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(_view,
                                                 JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_MOVE_MEDIA_ITEM_NOT_VALID"),
                                                 JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_MOVE_MEDIA_ITEM_TITLE"),
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Hand);

                            // Returning here happens inside the try, so the finally block still
                            // releases DataAccess.
                            return;
                        }
                        else
                        {
                            // If no row came back, fullPathPos stays -1 and sameStorage stays
                            // true, so this branch runs, finds no storage with ID -1, and leaves
                            // the source name empty.
                            if (sameStorage && lsmSerialNumDest != fullPathPos)
                            {
                                bSendEvent = true;
                                SQLCmd = "SELECT Name FROM Storage WHERE ID=@1";
                                if (DataAccess.Select(ref Rd, SQLCmd, new object[] { fullPathPos }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && Rd.Read())
                                {
                                    directoryName = Rd.GetString(0);
                                }
                                Rd.Close(); Rd = null;
                            }

                            // Short-circuit: with bSendEvent false the move starts without a
                            // dialog. Otherwise %1, %2 and %3 receive the item count, the source
                            // storage name and the destination path.
                            if (!bSendEvent || TORVOLINMessageBox.ZensaRo.MessageBox.Show(_view,
                             JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_MOVE_MEDIA_ITEM").Replace("%1", _MediaItemIDs.Length.ToString()).Replace("%2", directoryName).Replace("%3", UncPath),
                             JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_MOVE_MEDIA_ITEM_TITLE"),
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question) == DialogResult.Yes)
                            {

                                m_AVSP.IpClientFileCommand.MoveFiles(m_AVSP.MyMachineID, (byte)RenlaNix.CIPRemoteConstants.XFileZone.eFROM_CONTAINER_ZONE, _DirectoryDestination, _MediaItemIDs, CUserManager.UserManager.UserID);
                            }
                        }
                    }
                    else
                    {
                        CErrorManager.ErrorManager.AddError("GENERAL_ERROR_NOTALLOWEDTOWRITEONNEARLINE");
                    }
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Rd != null)
                    {
                        Rd.Close();
                        Rd = null;
                    }

                    if (DataAccess != null)
                    {
                        DataAccess.Destroy();
                        DataAccess = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

        }

        /// <summary>
        /// True only when at least one default nearline storage exists and the user has write
        /// rights on the first one returned. No match or an exception gives false.
        /// </summary>
        public bool CanSendToDefaultNearLine()
        {
            bool res = false;

            try
            {
                List<Storage> lstStorage = new Storage
                {
                    Default = { Value = true },
                    Type = { Value = CIPRemoteConstants.StorageType.eNEARLINE }
                }.SelectFromDB<Storage>(false);


                if ((lstStorage != null) && (lstStorage.Count > 0))
                {
                    // The storage ID is passed to the directory write check, with an extra true
                    // argument.
                    if (CUserManager.UserManager.CanI(DIRECTORYOp.WRITE, lstStorage[0].ID.Value, true))
                    {
                        res = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return res;
        }

        /// <summary>
        /// Grab in Default Path
        /// </summary>
        /// <param name="_AssetItemID"></param>
        public void GrabInDefaultPath(int _AssetItemID)
        {
            CIpRemoteDb.CIpRemoteDb DataAccess = null;
            SqlDataReader Rd = null;

            object Result = null;

            string SQLCmd = "";

            try
            {
                DataAccess = new CIpRemoteDb.CIpRemoteDb("GrabInDefaultPath", m_LogType);

                string stringResult = "";
                bool boolResult = false;
                CUserManager.UserManager.GetUserSettingString(CSettingInfo.SettingsID.GRAB_IN_PATH, ref stringResult);
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.GRAB_IN_MODE_TO_FILE, ref boolResult);

                IpdDataObject.Clip clip = new IpdDataObject.Clip();
                // The asset item ID is used as IPClipID to load the clip.
                clip.IPClipID.Value = _AssetItemID;

                if (clip.LoadFromDBEx(false))
                {
                    // The media item is found by the clip's SourceLouthID, and its SourceItemID
                    // selects the source item used in naming.
                    SQLCmd = "SELECT SourceItemID FROM MediaItem WHERE LouthID=@1";

                    if ((DataAccess.Scalar(ref Result, SQLCmd, clip.SourceLouthID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        && (Result != null) && (Result != DBNull.Value) && (Result is int))
                    {
                        SourceCtrlSourceItem sourceCtrlSourceItem = new SourceCtrlSourceItem();
                        sourceCtrlSourceItem.ID.Value = (int)Result;
                        // The load result is not checked, so naming goes on with whatever the
                        // source item holds.
                        sourceCtrlSourceItem.LoadFromDB(false);

                        TimeCode TCIn = clip.TCInTOD.Value;

                        // The autoname is appended directly, so the stored path setting must
                        // already end in whatever separator the name needs.
                        stringResult += IpdUtilities.CAutoname.Instance().GrabAutoname(clip, sourceCtrlSourceItem, TCIn);

                        GrabToFile(clip.TCInTOD.Value, stringResult, _AssetItemID, boolResult);


                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (Rd != null)
                    {
                        Rd.Close();
                        Rd = null;
                    }

                    if (DataAccess != null)
                    {
                        DataAccess.Destroy();
                        DataAccess = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Event IpClientTargetHistoryJobNotify, en cas d'update d'un backup unit on recharge le tableau
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Event_IpClientTargetHistoryJobNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData s_cEvent = (CEventData)e;
                // Convert.ToByte throws on values outside 0–255, and the cast above throws for
                // other EventArgs types; both are caught and logged.
                switch (Convert.ToByte(s_cEvent.intCommande))
                {
                    case 6:
                        // Only command 6 is handled: the cached backup units are set to null under
                        // their lock, and every other command is ignored.
                        lock (m_BackupUnitsLockObj)
                        {
                            m_BackupUnits = null;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception Exc)
            {
                CLog.Log.AddException(m_LogType, Exc);
            }
        }

        void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Drops the cached backup units under the same lock as the notify handler, so both writers
        /// are serialized.
        /// </summary>
        void UserManager_UserHasChanged(int _NewUserID)
        {
            try
            {
                lock (m_BackupUnitsLockObj)
                {
                    m_BackupUnits = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Renvoi true si une job de transfert est en cours concernant un AssetItemID ou un(des) ProgressPCT
        /// Renvoi false si aucune job en cours de concernée par l'AssetItemID
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_ProgressPCT"></param>
        /// <returns></returns>
        public bool GetProgressForPlaylistElem(int _PlaylistElemID, int _AssetItemID, int _AssetID, out int _ProgressPCT)
        {
            bool res = false;
            _ProgressPCT = -1;

            try
            {

                // Holding the map's own lock keeps updates that lock the same object out during
                // enumeration.
                lock (m_RunningJobsProgress)
                {
                    foreach (var kv in m_RunningJobsProgress)
                    {
                        if (kv.Value.XFileJobType.Value == CIPRemoteConstants.XFileJobType.eCOPY_const || kv.Value.XFileJobType.Value == CIPRemoteConstants.XFileJobType.eMOVE_const)
                        {
                            if (kv.Value.ElementType.Value == CIPRemoteConstants.DragDropItemType.eASSETITEM)
                            {
                                // An asset-item job is never matched when _AssetItemID is 0 or
                                // negative, even if _AssetID would match. For a job with ElementID
                                // 10 and NewElemID 25, passing 25 matches through NewElemID.
                                if (_AssetItemID > 0 && (kv.Value.ElementID.Value == _AssetItemID || kv.Value.NewElemID.Value == _AssetItemID || kv.Value.AssetID.Value == _AssetID))
                                {
                                    _ProgressPCT = kv.Value.ProgressPCT.Value;
                                    res = true;
                                    break;
                                }
                            }
                            else if (kv.Value.ElementType.Value == CIPRemoteConstants.DragDropItemType.ePLAYLISTELEM)
                            {
                                if (kv.Value.ElementID.Value == _PlaylistElemID)
                                {
                                    _ProgressPCT = kv.Value.ProgressPCT.Value;
                                    res = true;
                                    break;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return res;
        }

        /// <summary>
        /// Finds a restore-asset-item job whose element is the given asset item and returns the
        /// result of Clone() on it, or null when none matches.
        /// </summary>
        public TargetHistoryJob GetTargetHistoryJobForClipIDInTM(int _AssetItemID)
        {
            TargetHistoryJob res = null;

            try
            {

                lock (m_RunningJobsProgress)
                {
                    foreach (var kv in m_RunningJobsProgress)
                    {
                        if (kv.Value.XFileJobType.Value == CIPRemoteConstants.XFileJobType.eRESTORE_ASSET_ITEM_const)
                        {
                            if (kv.Value.ElementType.Value == CIPRemoteConstants.DragDropItemType.eASSETITEM)
                            {
                                // There is no break, so with several matches the last one in
                                // enumeration order is returned.
                                if (kv.Value.ElementID.Value == _AssetItemID)
                                {
                                    res = (TargetHistoryJob)kv.Value.Clone();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return res;
        }

        /// <summary>
        /// Like the lookup above, but it matches restore and move jobs on any asset item of the
        /// same asset as the given one, so a sibling item's job is found too. It returns null when
        /// the query fails, finds nothing, or no job matches.
        /// </summary>
        public TargetHistoryJob GetTargetHistoryJobCheckAssetForClipIDInTM(int _AssetItemID)
        {
            TargetHistoryJob res = null;
            List<int> assetItemIDs = null;
            string SQLCmd = string.Empty;

            try
            {
                CIpRemoteDb.CIpRemoteDb DataAccess = null;
                SqlDataReader Rd = null;
                try
                {
                    DataAccess = new CIpRemoteDb.CIpRemoteDb("GetTargetHistoryJobCheckAssetForClipID", m_LogType);
                    // The subquery finds the asset of the given item; the outer query lists every
                    // asset item of that asset, the given one included.
                    SQLCmd = "SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.ID = @1) ";
                    if (DataAccess.Select(ref Rd, SQLCmd, new object[] { _AssetItemID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && Rd != null && Rd.HasRows)
                    {
                        assetItemIDs = new List<int>();
                        while (Rd.Read())
                        {
                            if (!Rd.IsDBNull(0))
                            {
                                assetItemIDs.Add(Rd.GetInt32(0));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    try
                    {
                        if (Rd != null)
                        {
                            Rd.Close();
                            Rd = null;
                        }

                        if (DataAccess != null)
                        {
                            DataAccess.Destroy();
                            DataAccess = null;
                        }
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }

                if (assetItemIDs != null && assetItemIDs.Count > 0)
                {
                    lock (m_RunningJobsProgress)
                    {
                        foreach (var kv in m_RunningJobsProgress)
                        {
                            if (kv.Value.XFileJobType.Value == CIPRemoteConstants.XFileJobType.eRESTORE_ASSET_ITEM_const || kv.Value.XFileJobType.Value == CIPRemoteConstants.XFileJobType.eMOVE_const)
                            {
                                // The first matching job in enumeration order wins and its Clone()
                                // result is returned.
                                if (kv.Value.ElementType.Value == CIPRemoteConstants.DragDropItemType.eASSETITEM && assetItemIDs.Contains(kv.Value.ElementID.Value))
                                {
                                    res = (TargetHistoryJob)kv.Value.Clone();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return res;
        }
        #endregion
    }
}
