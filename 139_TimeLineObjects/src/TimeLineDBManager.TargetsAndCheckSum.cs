/*
 * Groups timeline operations that go to the remote command client (make-online, timeline update),
 * to the archive manager (SendToTarget) or straight to the database through CIpRemoteDb and
 * IpdConnection (locator deletion, slot and VarID checks, asset renaming). The database methods
 * each open their own connection, run their steps in a fixed order and release the connection in a
 * finally block. Exceptions are logged through Log.CLog.Log.AddException instead of being thrown.
 * performCheckSumTimeline calls doLoadTimeLineForCheckSum to rebuild a timeline's tracks and
 * elements from one joined query, with BRAW element time codes corrected. It then folds element
 * fields into two running sums returned through out parameters.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;


#endregion

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects
{
    public partial class TimeLineDBManager
    {
        #region Makeonline

        /// <summary>
        /// Sends the make-online command for _tl to the routing address that manages its LSM serial
        /// number and returns the status that command reports. Returns 0 when the address lookup
        /// fails or an exception is logged, so callers cannot tell those cases from a reported
        /// status of 0.
        /// </summary>
        public UInt32 Makeonline(IpdDataObject.Timeline _tl, byte _instanceNb, int _ownerID)
        {
            int UserID;

            try
            {

                // The current user's ID is the default; a positive _ownerID replaces it, while 0
                // or a negative value keeps the current user.
                UserID = UserManager.CUserManager.UserManager.UserID;

                if (_ownerID > 0)
                {
                    UserID = _ownerID;
                }

                UInt32 estatus = 0;

                // A fresh CAVSP client is built for this call only, with version 1.1.1 and
                // checksum off; the numeric arguments are passed as they stand.
                IpdDataObject.Version piVersion = new IpdDataObject.Version(1, 1, 1);
                bool bCheckSum = false;
                int[] piNumbers = new int[] { 1, 4, 6 };

                CAVSP.CAVSP pAVSP = new CAVSP.CAVSP(piVersion, bCheckSum, 3, piNumbers);

                // Request
                UInt32 rIpAddr = UInt32.MaxValue;
                // Looks up which routing address manages the timeline's LSM; if the lookup returns
                // false no command is sent and the method falls through to return 0.
                if (TimeLineUtil.GetNumRoutageSynchroDBManagingThisLsm((int)_tl.LsmSerialNum, out rIpAddr))
                {

                    if (rIpAddr >= 0)
                    {
                        IpdDataObject.LsmSerialNum lsmSerial = new IpdDataObject.LsmSerialNum(_tl.LsmSerialNum.Value);
                        pAVSP.IpClientTimeLineCommand.makeOnline(rIpAddr, 4, _tl.ID.Value, 5, lsmSerial, UserID, _instanceNb, out estatus);


                        return estatus;
                    }

                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            // Reached only when the lookup failed or an exception was logged.
            return 0;

        }

        #endregion

        #region Execute

        /// <summary>
        /// Archives each ID in _ListID to target _TargetID, one ArchivePlayList call per ID with a
        /// one-element array. A null or empty list does nothing. Because the try wraps the whole
        /// loop, an exception on one ID is logged and the IDs after it are not sent.
        /// </summary>
        public void SendToTarget(int _TargetID, Control _ParentControl, List<int> _ListID)
            {
                try
                {
                    if (_ListID != null && _ListID.Count > 0)
                    {
                        foreach (int op in _ListID)
                        {
                            XFileManager.CXFileManager.XFileManager.ArchivePlayList(_TargetID, _ParentControl, true, new int[] { op });
                        }
                    }

                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

        #endregion

        #region Modify

        /// <summary>
        /// Pushes the edited timeline to its remote controller, then mirrors the change into the
        /// database, its publish groups and its bins, in that order. If the routing address can't
        /// be found, the method logs and returns before any database, publish or bin change. Bin
        /// membership is replaced, not merged: the timeline is removed from every bin it is in,
        /// then inserted into each ID in _binID, so an empty list leaves it in no bin.
        /// </summary>
        public void UpdateTimeline(IpdDataObject.Timeline _timeline, List<int> _binID, int[] _publishGroupID)
        {
            IpdDataObject.TimelineArg pArgObject = null;
            IpdDataObject.LsmSerialNum LsmSerialNum = new IpdDataObject.LsmSerialNum(_timeline.LsmSerialNum.Value);
            UInt32 estatus = 0;
            uint rIpAddr = 0;
            
            // m_Conn supplies the pAVSP client used for the remote command and is disposed in
            // finally on every path.
            IpdConnection.IpdConnection m_Conn = null;
            try
            {
                //Connect + Load bins
                m_Conn = new IpdConnection.IpdConnection("UpdateTimeline", m_LogType);

                //arrangement file
                IpdDataObject.Timeline m_objTimeline = _timeline;
                // The argument object carries the timeline's slot number, name, track count, audio
                // configuration and initial time code. TLVersion is fixed at 1, and the slot
                // number is narrowed to a byte, so a slot of 300 would become 44.
                pArgObject = new IpdDataObject.TimelineArg();
                (pArgObject as IpdDataObject.TimelineArgBase).TLVersion.Value = (byte)1;
                (pArgObject as IpdDataObject.TimelineArgBase).NumTimeline.Value = (byte)m_objTimeline.LsmTimeLineNum.Value;
                pArgObject.Name.Value = m_objTimeline.Name.Value;
                pArgObject.TrackNumber.Value = (UInt16)m_objTimeline.NumberOfTracks.Value;
                pArgObject.ConfigAudio.Value = m_objTimeline.AudioConfiguration.Value;
                pArgObject.TimeLineRefTimeCode.Value = m_objTimeline.InitialTC.Value;

                if (!m_objTimeline.VarID.IsNull)
                {
                    // VarId_Size is the trimmed length while VarID keeps the untrimmed text: a
                    // VarID of "AB  " gives a size of 2.
                    pArgObject.VarId_Size.Value = (byte)m_objTimeline.VarID.Value.Trim().Length;
                }
                pArgObject.VarID.Value = m_objTimeline.VarID.Value;
                
                //ipMaitre
                estatus = 0;

                // Unlike Makeonline, this lookup goes through the SdtiNetworkClient singleton and
                // passes the raw serial number value.
                if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(m_objTimeline.LsmSerialNum.Value, out rIpAddr))
                {
                    m_Conn.pAVSP.IpClientTimeLineCommand.UpdateTimeline(rIpAddr, 4, true, LsmSerialNum, 0, pArgObject, UserManager.CUserManager.UserManager.UserID, out estatus);
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "ContextMenuGal_ItemClicked - Reload - Error while GetNumRoutageSynchroDBManagingThisLsm");
                    return;
                }

                //Database to UILogic.
                UpdateTimeline(_timeline.Name.Value, _timeline.Description.Value, _timeline.KWID1.Value, _timeline.KWID2.Value, _timeline.KWID3.Value, _timeline.KWID4.Value, _timeline.KWID5.Value, _timeline.ProfileID.Value, _timeline.EstimatedDuration.Value.ToDB(), _timeline.ID.Value);

                // The database row has just been updated by the overload that takes the scalar
                // fields, with the estimated duration converted by ToDB; publishing to
                // _publishGroupID follows.
                PublishTimeline(_timeline.ID.Value, _publishGroupID);

                // Moving Timeline to _binID 

                int[] binIDs = BinManager.BinManager.Instance.GetBins(_timeline.ID.Value, RenlaNix.CIPRemoteConstants.BinElemType.etTimeline).ToArray();

                // Removes the timeline from every bin GetBins reports for it, before the requested
                // bins are added.
                foreach (int currentBin in binIDs)
                    BinManager.BinManager.Instance.RemoveElemFromBin(currentBin, _timeline.ID.Value, RenlaNix.CIPRemoteConstants.BinElemType.etTimeline);

                // _binID must be non-null: a null list throws here after the timeline has already
                // left its bins, and the exception is only logged.
                if (_binID.Count > 0)
                {

                    for (int i = 0; i < _binID.Count; i++)
                    {
                        // A failed insert is logged for that bin and the loop goes on with the
                        // next bin.
                        if (BinManager.BinManager.Instance.InsertElemInBin(_binID[i], _timeline.ID.Value, RenlaNix.CIPRemoteConstants.BinElemType.etTimeline) != (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(m_LogType, "Insert Bin: error timeline ID: " + _timeline.ID.Value + " binId: " + _binID[i]);
                        }
                    }
                }


            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (m_Conn != null)
                {
                    m_Conn.Dispose();
                    m_Conn = null;
                }
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes every Locator row whose ParentId is _timelineID. The affected-row count is not
        /// examined, so deleting zero rows is not an error. A failing Delete is logged with the ID,
        /// an exception is logged, and either way the connection is destroyed in finally.
        /// </summary>
        public void DeleteLocators(int _timelineID)
        {
            CIpRemoteDb.CIpRemoteDb m_DbConnexion = null;
            int affectedLines = -1;

            try
            {
                //Connect to Database.
                m_DbConnexion = new CIpRemoteDb.CIpRemoteDb("DeleteLocators", m_LogType);

                // Delete Timeline in Database.
                string getLocatorRequest = "Delete From Locator where ParentId =@1";

                if (m_DbConnexion.Delete(out affectedLines, getLocatorRequest, _timelineID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Timeline - DeleteLocators - error on tlid : " + _timelineID);
                    return;
                }


            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Destroy runs inside its own try, so a cleanup failure is logged instead of being
                // thrown out of finally, where it would replace the method's outcome.
                try
                {
                    if (m_DbConnexion != null)
                    {
                        m_DbConnexion.Destroy();
                        m_DbConnexion = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        #endregion

        #region Check

        /// <summary>
        /// Returns true when _varID is already taken on LSM _serialNum by a playlist item or a
        /// timeline. Playlist items are checked first, and a hit returns at once; timelines are
        /// checked only otherwise. A query error or exception returns false, the same answer as an
        /// unused VarID.
        /// </summary>
        public bool CheckIfVarIDAlreadyUsed(string _varID, int _serialNum)
        {
            CIpRemoteDb.CIpRemoteDb m_DbConnexion = null;

            try
            {
                object result = null; 
                m_DbConnexion = new CIpRemoteDb.CIpRemoteDb("CheckIfVarIDAlreadyUsed", m_LogType);

                // Check in Playlist
                string getClipQueryPlaylist = "Select ID From PlaylistItem where VarID = @1 and LsmSerialNum = @2";

                if (m_DbConnexion.Scalar(ref result, getClipQueryPlaylist, _varID, _serialNum) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Timeline - CheckIfVarIDAlreadyUsed - error ");
                    return false;
                }

                // Any non-null result counts as a match. result is still null when the second
                // query runs, because a non-null first result has already returned.
                if (result != null)
                    return true;

                // Check in Timeline
                string getClipQueryTiemline = "Select ID From TimeLine where VarID = @1 and LsmSerialNum = @2";

                if (m_DbConnexion.Scalar(ref result, getClipQueryTiemline, _varID, _serialNum) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Timeline - CheckIfVarIDAlreadyUsed - error ");
                    return false;
                }

                if (result != null)
                    return true;

                return false;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
            finally
            {
                try
                {
                    if (m_DbConnexion != null)
                    {
                        m_DbConnexion.Destroy();
                        m_DbConnexion = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Returns true only when slot _num on LSM _serialNum is used by no timeline and no
        /// playlist item. For example, 1 matching timeline and 0 playlist items sum to 1, giving
        /// false. A query error or exception also gives false, so callers see the slot as taken.
        /// </summary>
        public bool CheckIfEmplacementFree(int _serialNum, short _num)
        {
            CIpRemoteDb.CIpRemoteDb m_DbConnexion = null;

            try
            {
                m_DbConnexion = new CIpRemoteDb.CIpRemoteDb("CheckIfVarIDAlreadyUsed", m_LogType);
                object result = null;

                // Counts timelines and playlist items using slot @1 on this LSM separately and
                // adds the two counts, so a row in either table marks the slot as taken.
                string checkIfEmplacementFree = "SELECT (SELECT COUNT(*) FROM TimeLine WHERE TimeLine.LsmTimeLineNum = @1 AND TimeLine.LsmSerialNum = @2) + (SELECT COUNT(*) FROM PlaylistItem WHERE PlaylistItem.LsmPlaylistNum = @1 AND PlaylistItem.LsmSerialNum = @2) ";

                // Parameter order matters: _num binds to @1 (the slot number) and _serialNum to
                // @2.
                if (m_DbConnexion.Scalar(ref result, checkIfEmplacementFree, _num, _serialNum) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    return false;
                }

                if (Convert.ToInt32(result) > 0)
                {
                    return false;
                }

                return true;

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
            finally
            {
                try
                {
                    if (m_DbConnexion != null)
                    {
                        m_DbConnexion.Destroy();
                        m_DbConnexion = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        #endregion

        #region Assets sql queries

        /// <summary>
        /// Renames the AssetItem whose ClipLouthID is _louthID, then the Asset that item points to,
        /// both to _name. An update that returns OK but touches no row is retried once after 500
        /// ms. Errors are logged and the next step still runs; nothing is reported to the caller.
        /// </summary>
        public void updateAssetItemName(string _louthID, string _name)
        {
            IpdConnection.IpdConnection m_Conn = null;
            try
            {
                Log.CLog.Log.AddLog(m_LogType, "updateAssetItemName - loutid : " + _louthID + " name:" + _name);
                m_Conn = new IpdConnection.IpdConnection("updateAssetItemName", m_LogType);

                // AssetItem update.
                string updateAssetItemNameQuery = "update AssetItem set Name = @1 where ClipLouthID = @2";

                //On met à jour AssetItem
                int affectedLines = 0;
                if (m_Conn.pIpRemoteDb.Update(out affectedLines, updateAssetItemNameQuery, _name, _louthID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "updateAssetItemName - Error while updating AssetItem - " + _louthID);
                }
                else if (affectedLines == 0)
                {
                    // One retry after a half-second pause, for an update that returned OK but
                    // matched no row; the affected count of the retry is not checked.
                    System.Threading.Thread.Sleep(500);

                    //On ressaye
                    if (m_Conn.pIpRemoteDb.Update(out affectedLines, updateAssetItemNameQuery, _name, _louthID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + _louthID);
                    }
                }

                //On récupère le AssetID dans AssetItem
                updateAssetItemNameQuery = "Select AssetId from AssetItem where ClipLouthID = @1";

                object result = null;

                // The AssetId read here becomes the @2 key of the Asset update; if this select
                // fails, the Asset name is left unchanged.
                if (m_Conn.pIpRemoteDb.Scalar(ref result, updateAssetItemNameQuery, _louthID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "updateAssetItemName - Error while selecting AssetItem - " + _louthID);
                }
                else
                {
                    updateAssetItemNameQuery = "update Asset set Name = @1 where ID = @2";

                    //On met à jour le Asset
                    if (m_Conn.pIpRemoteDb.Update(out affectedLines, updateAssetItemNameQuery, _name, result) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + _louthID);
                    }

                    // This check is a separate if rather than chained to the error branch, so it
                    // runs whenever affectedLines is 0 after the first Asset update.
                    if (affectedLines == 0)
                    {
                        System.Threading.Thread.Sleep(500);

                        //On ressaye
                        if (m_Conn.pIpRemoteDb.Update(out affectedLines, updateAssetItemNameQuery, _name, result) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + _louthID);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (m_Conn != null)
                    m_Conn.Dispose();
            }
        }

        public bool updateAssetItemNameIfDifferent(int _elemID, string _newName, string _louthIdCmd)
        {
            IpdConnection.IpdConnection m_Conn = null;

            try
            {
                m_Conn = new IpdConnection.IpdConnection("updateAssetItemNameIfDifferent", m_LogType);

                //On récupère le louth ID du clip
                string updateAssetItemNameQuery = "select ClipLouthID from TimelineElem where ID = @1";

                object result = null;

                if (m_Conn.pIpRemoteDb.Scalar(ref result, updateAssetItemNameQuery, _elemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "updateAssetItemNameIfDifferent - Error while selecting Timelineelem - " + _elemID);
                }
                else
                {
                    // AssetItem update.

                    if (result.ToString() == "@BLKCLP!")
                        return false;

                    if (result.ToString()!=_louthIdCmd)
                        return false;

                    // The extra Name != @1 condition skips rows that already carry the new name,
                    // so affectedLines is also 0 when nothing needed changing, and that still
                    // triggers the 500 ms retry below.
                    updateAssetItemNameQuery = "update AssetItem set Name = @1 where ClipLouthID = @2 and Name != @1";

                    //On met à jour AssetItem
                    int affectedLines = 0;
                    if (m_Conn.pIpRemoteDb.Update(out affectedLines, updateAssetItemNameQuery, _newName, result) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "updateAssetItemNameIfDifferent - Error while updating AssetItem - " + result);
                    }
                    else if (affectedLines == 0)
                    {
                        System.Threading.Thread.Sleep(500);

                        //On ressaye
                        if (m_Conn.pIpRemoteDb.Update(out affectedLines, updateAssetItemNameQuery, _newName, result) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(m_LogType, "updateAssetItemNameIfDifferent - Error while updating Asset - " + result);
                        }
                    }

                    //On récupère le AssetID dans AssetItem

                    updateAssetItemNameQuery = "Select AssetId from AssetItem where ClipLouthID = @1";

                    object resultAsset = null;

                    // The item is looked up by the element's ClipLouthID read above; by this point
                    // it equals _louthIdCmd.
                    if (m_Conn.pIpRemoteDb.Scalar(ref resultAsset, updateAssetItemNameQuery, result) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "updateAssetItemName - Error while selecting AssetItem - " + result);
                    }
                    else
                    {

                        updateAssetItemNameQuery = "update Asset set Name = @1 where ID = @2";

                        //On met à jour le Asset
                        if (m_Conn.pIpRemoteDb.Update(out affectedLines, updateAssetItemNameQuery, _newName, resultAsset) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + result);
                        }

                        // As in updateAssetItemName, a zero count after the Asset update leads to
                        // one retry after 500 ms.
                        if (affectedLines == 0)
                        {
                            System.Threading.Thread.Sleep(500);

                            //On ressaye
                            if (m_Conn.pIpRemoteDb.Update(out affectedLines, updateAssetItemNameQuery, _newName, resultAsset) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                Log.CLog.Log.AddError(m_LogType, "updateAssetItemName - Error while updating Asset - " + result);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (m_Conn != null)
                    m_Conn.Dispose();
            }
            return true;
        }

        #endregion

        #region CheckSum

        /// <summary>
        /// Computes two checksums of timeline _numTL on LSM _serialNum and returns them through
        /// _checkSumXT and _checkSumDB; the return value is 0 on every path. The timeline ID comes
        /// from getTimeLineIDFromLsmNum, and the tracks and elements come from
        /// doLoadTimeLineForCheckSum on this method's own connection. If loading yields null, both
        /// sums stay 0; an exception resets both to 0.
        /// </summary>
        public UInt64 performCheckSumTimeline(int _serialNum, short _numTL, out UInt64 _checkSumXT, out UInt64 _checkSumDB)
        {
            _checkSumXT = 0;
            _checkSumDB = 0;

            CIpRemoteDb.CIpRemoteDb m_IpRemoteDb = null;
            try
            {
                //Connect to DataBase
                m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("performCheckSumTimeline", m_LogType);

                //Get TimelineID from serial num and num
                int timeLineID = getTimeLineIDFromLsmNum(_serialNum, _numTL);

                //Load timeline
                IpdDataObject.Timeline timeLine = doLoadTimeLineForCheckSum(timeLineID, m_IpRemoteDb);

                if (timeLine != null)
                {
                    //Compute checksum
                    int frameRate = 0;
                    // Both sums add IRQIn and the three effect fields of every element across all
                    // tracks; they differ in how speed and in/out points are counted.
                    foreach (IpdDataObject.TimelineTrack track in timeLine.Tracks)
                    {
                        foreach (IpdDataObject.TimelineElem elem in track.Elems)
                        {
                            _checkSumXT += elem.IRQIn.Value;
                            _checkSumDB += elem.IRQIn.Value;

                            // _checkSumXT adds the raw speed numerator and denominator; SpeedN is
                            // cast to UInt16 first, so a numerator of -1 adds 65535.
                            _checkSumXT += (UInt16)elem.SpeedN.Value;
                            _checkSumXT += elem.SpeedD.Value;

                            // _checkSumDB instead adds the speed ratio as a rounded percentage:
                            // SpeedN 1 with SpeedD 2 gives 50, and SpeedN 3 with SpeedD 2 gives
                            // 150.
                            frameRate = (int)Math.Round((((float)elem.SpeedN.Value / (float)elem.SpeedD.Value) * 100));
                            _checkSumDB += (ulong)frameRate;

                            _checkSumXT += elem.EffectType.Value;
                            _checkSumXT += elem.EffectDuration.Value;
                            _checkSumXT += elem.EffectPos.Value;

                            _checkSumDB += elem.EffectType.Value;
                            _checkSumDB += elem.EffectDuration.Value;
                            _checkSumDB += elem.EffectPos.Value;

                            // Elements whose ClipLouthID is the literal "@BLKCLP!" add no in/out
                            // values to either sum.
                            if (elem.ClipLouthID.Value != "@BLKCLP!")
                            {
                                _checkSumXT += (UInt32)elem.FieldShortIn;
                                _checkSumXT += (UInt32)elem.FieldShortOut;

                                // Only the remainder modulo 97 of each time code's Units is added,
                                // so each term stays below 97: Units of 1000 adds 30.
                                _checkSumDB += elem.TCIn.Value.Units % 97; // To avoid over int64 overflow.
                                _checkSumDB += elem.TCOut.Value.Units % 97; // To avoid over int64 overflow.
                            }
                        }
                    }
                }

                // Reached once the sums are complete; the result lives only in the out parameters.
                return (0);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);

                _checkSumXT = 0;
                _checkSumDB = 0;

                return (0);
            }
            finally
            {
                try
                {
                    if (m_IpRemoteDb != null)
                    {
                        m_IpRemoteDb.Destroy();
                        m_IpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }


        /// <summary>
        /// Whether the site keeps the raw time codes of BRAW (DLI) clips on timeline elements.
        /// No setting of this code base turns that mode on, so the elements are corrected.
        /// </summary>
        private bool IfCaddyBill()
        {
            return false;
        }

        /// <summary>
        /// Rebuilds a timeline's enabled tracks and elements from one query that joins each element
        /// to its BRAW asset item and that item's asset. It uses the caller's connection and does
        /// not destroy it. Rows come ordered by track type, track number and IRQIn, and a new track
        /// is opened whenever the track ID differs from the previous row, so each track's rows must
        /// arrive together. Elements joined to an asset get their in/out time codes corrected from
        /// the asset item's time codes. Returns null after logging an exception; the returned
        /// timeline carries only ID and Tracks.
        /// </summary>
        public IpdDataObject.Timeline doLoadTimeLineForCheckSum(int _timeLineID, CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            SqlDataReader reader = null;
            IpdDataObject.Timeline newTL;
            String loadTimelineTrackElemBraw;
            IpdDataObject.TimelineTrack newTrack = null;
            IpdDataObject.TimelineElem newElem = null;
            int iTrackID = 0, iTrackIDTemp = 0;
            TimeCode tempTC1;
            TimeCode tempTC2;
            TimeCode tempTC3;
            TimeCode tempTC4;
            TimeCode tempTC5;
            Byte differenceType;


            try
            {
                newTL = new IpdDataObject.Timeline();
                newTL.ID.Value = _timeLineID;
                newTL.Tracks = new List<IpdDataObject.TimelineTrack>();

                // The left joins keep elements that have no asset item, because the filter accepts
                // AssetItem.ID IS NULL or a BRAW item; such elements arrive with null columns 14
                // to 18 and skip the correction below.
                loadTimelineTrackElemBraw = @"SELECT     TimeLineTrack.ID, TimeLineElem.ID AS Expr1, TimeLineElem.IRQIn, TimeLineElem.TCIn, TimeLineElem.TCOut, TimeLineElem.SpeedN, 
                                TimeLineElem.SpeedD, TimeLineElem.EffectType, TimeLineElem.EffectDuration, TimeLineElem.EffectPos, TimeLineElem.FieldShortIn, 
                                TimeLineElem.FieldShortOut, TimeLineElem.ClipLouthID, TimeLineElem.TcTypeTransmitted, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, AssetItem.AssetItemUserTCIn, 
                                AssetItem.AssetItemUserTCOut, Asset.PrimaryType 
                                FROM         TimeLineElem INNER JOIN 
                                TimeLineTrack ON TimeLineElem.TrackID = TimeLineTrack.ID LEFT JOIN 
                                AssetItem ON TimeLineElem.ClipLouthID = AssetItem.ClipLouthID LEFT JOIN 
                                Asset ON AssetItem.AssetID = Asset.ID 
                                WHERE     (TimeLineTrack.TimeLineID = @1) AND (TimeLineTrack.SQLStatus = @2) AND (TimeLineElem.SQLStatus = @2) AND (AssetItem.ID IS NULL OR AssetItem.Type = @3) 
                                ORDER BY TimeLineTrack.Type, TimeLineTrack.TrackNumber, TimeLineElem.IRQIn";


                // @1 is the timeline ID, @2 the enabled SQL status applied to both tracks and
                // elements, and @3 the BRAW asset item type.
                if (_ipRemoteDb.Select(ref reader, loadTimelineTrackElemBraw, newTL.ID.Value, (int)RenlaNix.CIPRemoteConstants.SQLStatus.ieEnable, RenlaNix.CIPRemoteConstants.AssetItemType.etBraw) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        iTrackID = reader.GetInt32(0);

                        // iTrackIDTemp starts at 0, so the first row with a non-zero track ID
                        // opens the first track.
                        if (iTrackID != iTrackIDTemp)
                        {
                            newTrack = new IpdDataObject.TimelineTrack();
                            newTL.Tracks.Add(newTrack);
                            newTrack.ID.Value = iTrackID;
                            newTrack.Elems = new List<IpdDataObject.TimelineElem>();
                            newTrack.TimeLine = newTL;
                        }

                        newElem = new IpdDataObject.TimelineElem();

                        // Each column is copied only when it is not NULL; a NULL leaves the
                        // element's default value in place.
                        if (!reader.IsDBNull(1))
                        {
                            newElem.ID.Value = reader.GetInt32(1);
                        }
                        if (!reader.IsDBNull(2))
                        {
                            newElem.IRQIn.Value = (UInt32)reader.GetInt32(2);
                        }
                        if (!reader.IsDBNull(3))
                        {
                            newElem.TCIn.Value.FromDB((UInt64)reader.GetInt64(3));
                        }
                        if (!reader.IsDBNull(4))
                        {
                            newElem.TCOut.Value.FromDB((UInt64)reader.GetInt64(4));
                        }
                        // VideoFormat is taken from TCIn as read from the database; the
                        // PrimaryType branch below overwrites it.
                        newElem.VideoFormat.Value = (Byte)newElem.TCIn.Value.VideoFormat;

                        if (!reader.IsDBNull(5))
                        {
                            newElem.SpeedN.Value = reader.GetInt16(5);
                        }
                        if (!reader.IsDBNull(6))
                        {
                            newElem.SpeedD.Value = Convert.ToUInt16(reader.GetInt16(6));
                        }
                        if (!reader.IsDBNull(7))
                        {
                            newElem.EffectType.Value = reader.GetByte(7);
                        }
                        if (!reader.IsDBNull(8))
                        {
                            newElem.EffectDuration.Value = (UInt16)reader.GetInt16(8);
                        }
                        if (!reader.IsDBNull(9))
                        {
                            newElem.EffectPos.Value = (UInt16)reader.GetInt16(9);
                        }
                        if (!reader.IsDBNull(10))
                        {
                            newElem.FieldShortIn.Value = (UInt32)reader.GetInt32(10);
                        }
                        if (!reader.IsDBNull(11))
                        {
                            newElem.FieldShortOut.Value = (UInt32)reader.GetInt32(11);
                        }
                        if (!reader.IsDBNull(12))
                        {
                            newElem.ClipLouthID.Value = reader.GetString(12);
                        }
                        if (!reader.IsDBNull(13))
                        {
                            newElem.TcTypeTransmitted.Value = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)reader.GetByte(13);
                        }

                        differenceType = 0; // No BRAW or BRAW with same PrimaryType.
                        
                        // Correction runs only for elements joined to an asset (column 18,
                        // Asset.PrimaryType, not NULL) and only while IfCaddyBill is false. That
                        // byte selects the case: 0 and 1 are handled, and any other value leaves
                        // the time codes as read.
                        if (!reader.IsDBNull(18) && !this.IfCaddyBill())
                        {
                            differenceType = reader.GetByte(18);  // In case of BRAW (DLI) clip has been modify

                            // tempTC1 holds the asset item's TOD in-point (column 14) and tempTC4
                            // its user in-point (column 16); a NULL column leaves a new TimeCode
                            // in place.
                            tempTC1 = new TimeCode();
                            if (!reader.IsDBNull(14))
                            {
                                tempTC1.FromDB((UInt64)reader.GetInt64(14));
                            }
                            tempTC4 = new TimeCode();
                            if (!reader.IsDBNull(16))
                            {
                                tempTC4.FromDB((UInt64)reader.GetInt64(16));
                            }

                            // Frame rate has been changed.
                            if (differenceType == 0)
                            {
                                // Only elements sent as SOM are shifted, by the offset SubTimeCode
                                // gives from the TOD and user in-points. TCOut is shifted by the
                                // same offset, and the type switches to IRQ only when TCOut is not
                                // null.
                                if (newElem.TcTypeTransmitted.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.ieTCP_SOM)
                                {
                                    tempTC2 = TimeCode.SubTimeCode(tempTC1, tempTC4);
                                    newElem.TCIn.Value = TimeCode.AddTimeCode(newElem.TCIn.Value, tempTC2);
                                    if (!newElem.TCOut.Value.IsNull)
                                    {
                                        newElem.TCOut.Value = TimeCode.AddTimeCode(newElem.TCOut.Value, tempTC2);
                                        newElem.TcTypeTransmitted.Value = RenlaNix.CIPRemoteConstants.TC_PRIMARY.ieTCP_IRQ;
                                    }
                                }
                            }
                            // PrimaryType has been changed.
                            else if (differenceType == 1)
                            {
                                // Only elements sent as IRQ are handled. TCIn is shifted by the
                                // offset taken in the opposite order from case 0. The element's
                                // duration tempTC5 is rounded into the user in-point's video
                                // format, and TCOut is rebuilt as the new TCIn plus that duration,
                                // so the length carries across the format change; the type then
                                // becomes SOM.
                                if (newElem.TcTypeTransmitted.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.ieTCP_IRQ)
                                {
                                    tempTC3 = TimeCode.SubTimeCode(tempTC4, tempTC1);
                                    tempTC5 = TimeCode.SubTimeCode(newElem.TCOut.Value, newElem.TCIn.Value);
                                    tempTC5 = TimeCode.GetRoundedTimeCodeFromDifferentFormats(tempTC5, (byte)tempTC4.VideoFormat);
                                    newElem.TCIn.Value = TimeCode.AddTimeCode(newElem.TCIn.Value, tempTC3);
                                    newElem.TCIn.Value.VideoFormat = tempTC4.VideoFormat; // decode hacked by StartDecodXT...
                                    newElem.VideoFormat.Value = (Byte)tempTC4.VideoFormat; // same reason than just above.

                                    if (!newElem.TCOut.Value.IsNull)
                                    {
                                        // Wavy workaound to help the XT in the re-factoring exercise.
                                        newElem.TCOut.Value = TimeCode.AddTimeCode(newElem.TCIn.Value, tempTC5);
                                        newElem.TCOut.Value.VideoFormat = tempTC4.VideoFormat;
                                    }

                                    newElem.TcTypeTransmitted.Value = RenlaNix.CIPRemoteConstants.TC_PRIMARY.ieTCP_SOM;
                                }
                            }
                        }

                        // The element joins the track opened by this row or an earlier one;
                        // iTrackIDTemp then records this row's track for the next comparison.
                        newElem.Track = newTrack;
                        newTrack.Elems.Add(newElem);

                        iTrackIDTemp = iTrackID;
                    }
                }

                reader.Close();
                reader = null;

                return (newTL);

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return (null);
            }
            finally
            {
                // The finally closes the reader only when an exception left it open; on the normal
                // path it was already closed and set to null.
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }


        }

        /// <summary>
        /// Its signature matches doLoadTimeLineForCheckSum, so that method can be bound to it.
        /// </summary>
        internal delegate IpdDataObject.Timeline DelegateLoadTimeline(int _timeLineID, CIpRemoteDb.CIpRemoteDb _ipRemoteDb);

        #endregion

    }

    /// <summary>
    /// Plain holder pairing a LouthID string with an integer ID; both properties read and write
    /// their backing fields directly, with no checks.
    /// </summary>
    class PairLouthIDAssetItemID
    {
        private string m_louthID;
        public string LouthID
        {
            get { return m_louthID; }
            set { m_louthID = value; }
        }

        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
    }
}
