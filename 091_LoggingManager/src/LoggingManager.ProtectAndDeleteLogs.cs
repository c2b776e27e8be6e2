/*
 * Protects logged time ranges as clips on recorder media, and deletes logs with optional
 * auto-export and client notification. The protect path gets the in/out bounds of three timecode
 * kinds, either for a whole logsheet (DoProtectAllLogs) or for chosen logs (ProtectLogs, reached
 * through the dialog in DoProtectLogs). InternalProtectLogs then widens those bounds, picks one
 * pair per media from its association type, and calls SaveTrain to build and create one clip per
 * media. The delete path removes rows through the DeleteLog overloads, exports when the logsheet
 * asks for it, and broadcasts deletion events. DoDeleteLogs collects all its events into a single
 * broadcast.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using System.Windows.Forms;

using IPClipManager;
using CIpRemoteDb;
using JallaDex;
using ComponentManager;
using IpdUtilities;
using ScreenManager;
using XFileManager;
using static RenlaNix.CIPRemoteConstants;

namespace LoggingManager
{
    /// <summary>
    /// The main operational class for logging management in IpDirector.
    /// </summary>
    public partial class LoggingManager : IDisposable
    {
        #region Public functions

        /// <summary>
        /// Protects the full span of every log on a logsheet onto all of that logsheet's relevant
        /// medias, with no user choice of media. Returns OK when _LogSheetID is positive and
        /// nothing throws. A non-positive ID, or any exception, ends at NOT_OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DoProtectAllLogs(int _LogSheetID)
        {
            CIpRemoteDb.CIpRemoteDb myRemoteDB = null;
            SqlDataReader myReader = null;
            try
            {
                if (_LogSheetID>0)
                {
                    IpdDataObject.Logsheet myLogSheet = new IpdDataObject.Logsheet();
                    myLogSheet.ID.Value = _LogSheetID;
                    // The loaded logsheet is passed on to InternalProtectLogs, which reads its
                    // PmIndex and ID, and to SaveTrain, which builds clip names from its Name.
                    myLogSheet.LoadFromDBEx();

                    // The aggregate returns one row holding the min and max of each timecode
                    // column. When the sheet has no logs, each MIN/MAX is NULL, so the matching
                    // TimeCode below stays null.
                    string sSql = "SELECT Min(TimeCodePrimary), Max(TimeCodePrimary), Min(TimeCodeTod), Max(TimeCodeTod), Min(TimeCodeUser), Max(TimeCodeUser) FROM Log WHERE LogSheetID = " + _LogSheetID;
                    
                    // Created only when the ID is valid, and destroyed in the finally block
                    // whatever happens.
                    myRemoteDB = new CIpRemoteDb.CIpRemoteDb("DoProtectAllLogs", m_LogType);

                    //recuperation de l'ensemble des informations.
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myInPrimary=null;
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myOutPrimary=null;
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myInTod = null;
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myOutTod = null;
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myInUsr = null;
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myOutUsr = null;
                    // When the Select fails, all six bounds stay null. InternalProtectLogs still
                    // runs, but every media then takes its error branch and no clip is made.
                    if (myRemoteDB.Select(ref myReader, sSql) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // An aggregate without GROUP BY always yields exactly one row, so a single
                        // Read is enough.
                        if (myReader.Read())
                        {
                            if (!myReader.IsDBNull(0))
                            {
                                myInPrimary = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                // FromDB takes an unsigned value, so the BIGINT column is read as
                                // Int64 and cast.
                                myInPrimary.FromDB((UInt64)myReader.GetInt64(0));
                            }
                            if (!myReader.IsDBNull(1))
                            {
                                myOutPrimary = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myOutPrimary.FromDB((UInt64)myReader.GetInt64(1));
                            }

                            if (!myReader.IsDBNull(2))
                            {
                                myInTod = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myInTod.FromDB((UInt64)myReader.GetInt64(2));
                            }
                            if (!myReader.IsDBNull(3))
                            {
                                myOutTod = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myOutTod.FromDB((UInt64)myReader.GetInt64(3));
                            }
                            if (!myReader.IsDBNull(4))
                            {
                                myInUsr = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myInUsr.FromDB((UInt64)myReader.GetInt64(4));
                            }
                            if (!myReader.IsDBNull(5))
                            {
                                myOutUsr = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myOutUsr.FromDB((UInt64)myReader.GetInt64(5));
                            }

                        }
                        // please close the reader
                        if (myReader != null)
                        {
                            // Closed and nulled here so the finally block does not close it a
                            // second time.
                            myReader.Close();
                            myReader = null;
                        }
                    }

                    
                    // The media list comes straight from the logsheet, so every relevant media
                    // gets a clip.
                    InternalProtectLogs(myLogSheet, myInPrimary, myOutPrimary, myInTod, myOutTod, myInUsr, myOutUsr, myLogSheet.GetRelevantMedias());

                    return TorvoLinReturnCode.General.Default.OK;
                }
                
            }
            catch (Exception e)
            {
                // Logged and swallowed, so control falls through to the NOT_OK return.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // please close the reader
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }

                    // please destroy the CipRemote
                    if (myRemoteDB != null)
                    {
                        myRemoteDB.Destroy();
                        myRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }

            }
            // Reached when _LogSheetID is zero or negative, or after an exception.
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Turns log IDs into loaded Log objects, then hands them to the interactive DoProtectLogs.
        /// IDs whose LoadFromDB returns false are silently skipped. If none loads, the empty list
        /// makes DoProtectLogs do nothing.
        /// </summary>
        public void DoProtectlogs(List<int> _logIDs, Control _ParentControl)
        {
            try
            {
                List<IpdDataObject.Log> myLogs = new List<IpdDataObject.Log>();
                IpdDataObject.Log pMyLog;
                foreach (int i in _logIDs)
                {
                    pMyLog = new IpdDataObject.Log();
                    pMyLog.ID.Value = i;
                    if (pMyLog.LoadFromDB())
                    {
                        myLogs.Add(pMyLog);
                    }
                }
                this.DoProtectLogs(myLogs, _ParentControl);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same bound query and protect step as DoProtectAllLogs, limited to the given logs and
        /// onto the medias the caller passes. The logsheet comes from the first log only, so every
        /// log in the list is expected to share it. Nothing is returned; failures are only logged.
        /// </summary>
        public void ProtectLogs(List<IpdDataObject.Log> _logs, List<IpdDataObject.LogsheetRelevantMedia> _onMedias)
        {
            CIpRemoteDb.CIpRemoteDb myRemoteDB = null;
            SqlDataReader myReader = null;

            try
            {
                // This guard also protects the IN-list builder below. With no logs, the last
                // character would be the opening parenthesis, and replacing it would break the
                // SQL.
                if (_logs.Count > 0)
                {
                    IpdDataObject.Logsheet pLogSheet = new IpdDataObject.Logsheet();
                    pLogSheet.ID.Value = _logs[0].LogsheetID.Value;
                    pLogSheet.LoadFromDBEx();
                    
                    StringBuilder sSql = new StringBuilder("SELECT Min(TimeCodePrimary), Max(TimeCodePrimary), Min(TimeCodeTod), Max(TimeCodeTod), Min(TimeCodeUser), Max(TimeCodeUser) FROM Log WHERE ID IN (");
                    foreach (IpdDataObject.Log pMyLog in _logs)
                    {
                        sSql.Append(pMyLog.ID.Value);
                        sSql.Append(',');
                    }
                    // Replaces the trailing comma with the closing parenthesis. For IDs 7 and 9,
                    // "...IN (7,9," becomes "...IN (7,9)".
                    sSql[sSql.Length - 1] = ')';


                    myRemoteDB = new CIpRemoteDb.CIpRemoteDb("LogsheetController.ProtectLogs", m_LogType);

                    //recuperation de l'ensemble des informations.
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myInPrimary = null;
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myOutPrimary = null;
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myInTod = null;
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myOutTod = null;
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myInUsr = null;
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myOutUsr = null;
                    // A failed Select leaves all bounds null, with the same per-media error
                    // outcome as in DoProtectAllLogs.
                    if (myRemoteDB.Select(ref myReader, sSql.ToString()) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (myReader.Read())
                        {
                            if (!myReader.IsDBNull(0))
                            {
                                myInPrimary = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myInPrimary.FromDB((UInt64)myReader.GetInt64(0));
                            }
                            if (!myReader.IsDBNull(1))
                            {
                                myOutPrimary = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myOutPrimary.FromDB((UInt64)myReader.GetInt64(1));
                            }

                            if (!myReader.IsDBNull(2))
                            {
                                myInTod = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myInTod.FromDB((UInt64)myReader.GetInt64(2));
                            }
                            if (!myReader.IsDBNull(3))
                            {
                                myOutTod = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myOutTod.FromDB((UInt64)myReader.GetInt64(3));
                            }
                            if (!myReader.IsDBNull(4))
                            {
                                myInUsr = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myInUsr.FromDB((UInt64)myReader.GetInt64(4));
                            }
                            if (!myReader.IsDBNull(5))
                            {
                                myOutUsr = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                myOutUsr.FromDB((UInt64)myReader.GetInt64(5));
                            }

                        }
                        // please close the reader
                        if (myReader != null)
                        {
                            // Closed early so the finally block skips it.
                            myReader.Close();
                            myReader = null;
                        }
                    }

                    // Unlike DoProtectAllLogs, the media list is the caller's selection rather
                    // than every relevant media of the sheet.
                    InternalProtectLogs(pLogSheet, myInPrimary, myOutPrimary, myInTod, myOutTod, myInUsr, myOutUsr, _onMedias);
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
                    // please close the reader
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }

                    // please destroy the CipRemote
                    if (myRemoteDB != null)
                    {
                        myRemoteDB.Destroy();
                        myRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }

            }
        }


        /// <summary>
        /// Shared step of both protect paths. It fetches one clip list ID, reads the auto-archive
        /// setting, and widens each non-null in/out pair by five seconds on each side. For each
        /// media it picks the pair named by the association's target side, then calls SaveTrain.
        /// The counter Cpt is raised only when a clip is attempted, and its final value is stored
        /// back as the logsheet's PmIndex. SubSecond and AddSecond act on the TimeCode instances
        /// the caller passed in.
        /// </summary>
        private void InternalProtectLogs(IpdDataObject.Logsheet _LogSheet, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TcInPrimary, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TcOutPrimary, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TcInTod, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TcOutTod, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TcInUser, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TcOutUser, List<IpdDataObject.LogsheetRelevantMedia> _onMedias)
        {
            // Stays 0 when the stored procedure fails; clip creation still goes ahead with that
            // value.
            int MSListID = 0;
            // Defaults to true, so a missing, empty or unparsable parameter leaves auto-archive
            // on.
            bool m_bAutoArchiveProtectMedia = true;
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            // One GUID per call, shared by every clip created in this run so linked clips across
            // medias carry the same gang value.
            Guid myGangGuid = Guid.NewGuid();

            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myCurrentIn = null;
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode myCurrentOut = null;
            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("LogsheetController.ProtectLogs", m_LogType);
                

                // ---> +++++ Liste d'association des clips
                ParameterData param0 = new ParameterData("@NextValue",
                                                        ParameterDirection.ReturnValue,
                                                        SqlDbType.Int);
                Int32 lReturn = 0;
                // The new ID is read from the ReturnValue parameter param0, not from lReturn.
                if (pIpRemoteDb.ExecuteProcedure(out lReturn, "TorbetorSp_GetNextClipMSListID", param0) == TorvoLinReturnCode.General.Default.OK)
                {
                    MSListID = Convert.ToInt32(param0.Value);
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "LogsheetController.ProtectLogs - Call to TorbetorSp_GetNextClipMSListID returned an error");
                }

                // Archive Protect Media settings
                String sResult = "";
                pIpRemoteDb.GetParameter("AutoArchiveProtectMedia", out sResult);
                // An empty result means the parameter is unset, and the default stays.
                // Boolean.Parse accepts "True" or "false" in any case, with surrounding spaces.
                // Any other text throws, is logged, and leaves the default.
                if (sResult!="")
                {
                    try
                    {
                        m_bAutoArchiveProtectMedia = Boolean.Parse(sResult);
                    }
                    catch (Exception e)
                    {
                        Log.CLog.Log.AddException(m_LogType, e);
                    }
                }
                

                // initialize and indice
                int Cpt = _LogSheet.PmIndex.Value;
                // Numbering starts from the stored PmIndex, so names continue across protect
                // calls. Clips are linked only when more than one media is protected.
                bool bLinkClips = _onMedias.Count > 1;

                // adjust for the guardbands
                if (TcInPrimary != null)
                {
                    // Only the in value is tested. MIN and MAX of the same column are either both
                    // NULL or both set, so the out value is non-null here too.
                    TcInPrimary.SubSecond(5);
                    TcOutPrimary.AddSecond(5);
                }

                if (TcInTod != null)
                {
                    TcInTod.SubSecond(5);
                    TcOutTod.AddSecond(5);
                }

                if (TcInUser != null)
                {
                    TcInUser.SubSecond(5);
                    TcOutUser.AddSecond(5);
                }

                // Each media is handled on its own; a failure inside SaveTrain is caught there and
                // does not stop the loop.
                foreach (IpdDataObject.LogsheetRelevantMedia pLogRec in _onMedias)
                {
                    myCurrentIn = null;
                    myCurrentOut = null;

                    // Only the target side of the association (after _TO_) chooses which pair of
                    // bounds is used. The source side matters later, in SaveTrain, for the clip's
                    // primary type.
                    switch (pLogRec.AssociationType.Value)
                    {
                        case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_PRIMARY_TO_TIMECODE_PRIMARY:
                        case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_TOD_TO_TIMECODE_PRIMARY:
                            {
                                myCurrentIn = TcInPrimary;
                                myCurrentOut = TcOutPrimary;
                                break;
                            }
                        case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_PRIMARY_TO_TIMECODE_TOD:
                        case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_TOD_TO_TIMECODE_TOD:
                            {
                                myCurrentIn = TcInTod;
                                myCurrentOut = TcOutTod;
                                break;
                            }
                        case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_PRIMARY_TO_TIMECODE_USR:
                        case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_TOD_TO_TIMECODE_USR:
                            {
                                myCurrentIn = TcInUser;
                                myCurrentOut = TcOutUser;
                                break;
                            }
                        // Any other association type leaves both bounds null and goes to the error
                        // branch.
                        default:
                            break;
                    }

                    // Cpt advances only when SaveTrain is called, so skipped medias do not use up
                    // a name number.
                    if (myCurrentIn != null && myCurrentOut != null)
                    {
                        SaveTrain(pLogRec, myCurrentIn, myCurrentOut, MSListID, Cpt, m_bAutoArchiveProtectMedia, bLinkClips, _LogSheet, myGangGuid);

                        // must be in 2 method for giving unique pm name
                        Cpt++;
                    }
                    else
                    {
                        // Logged for any null pair, including primary bounds and association types
                        // not listed above; no clip is made for this media.
                        Log.CLog.Log.AddError(m_LogType, String.Format("InternalProtectLog: Either TimecodeTod or TimecodeUSR is null for logsheet:{0} assType:{1}", _LogSheet.ID.Value, pLogRec.AssociationType.Value));
                    }

                }

                // A separate object carrying only ID and PmIndex is written back, so the next
                // protect call continues numbering from Cpt. When no clip was attempted, the value
                // written equals the one read.
                IpdDataObject.Logsheet PttmLogSheetUpdate = new IpdDataObject.Logsheet();
                PttmLogSheetUpdate.ID.Value = _LogSheet.ID.Value;
                PttmLogSheetUpdate.PmIndex.Value = Cpt;
                PttmLogSheetUpdate.UpdateInDB();

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // please destroy the CipRemoteDB
                    if (pIpRemoteDb != null)
                    {
                        // Destroyed in finally so the connection is released even after an
                        // exception.
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Builds and creates one clip for one media. TCIn/TCOut are the already widened bounds,
        /// while LimitIn/LimitOut extend them further by the user's clip guardband. The clip also
        /// gets a name from prefix, logsheet name and counter, optional link data, and the
        /// ON_LOGGING status. CIPClipManager then creates it from the media's asset, and
        /// WaitPMCreation is called when clip IDs come back.
        /// </summary>
        private void SaveTrain(IpdDataObject.LogsheetRelevantMedia _logRec, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, int _MSListID, int _Cpt, bool m_bAutoArchiveProtectMedia, Boolean _LinkClips, IpdDataObject.Logsheet _ls, Guid _GangGuid)
        {
            try
            {
                IpdDataObject.LsmSerialNum pLsm;
                IpdDataObject.Clip pClip;

                Int32 lAssetID = 0;
                UInt32[] pClipIRIDs = null;
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TcIn = null; ;
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TcOut = null;

                // Do the Clip
                pClip = new IpdDataObject.Clip();
                pLsm = new IpdDataObject.LsmSerialNum();
                IpdDataObject.Asset myAsset = _logRec.Media.Value.GetAsset();
                TC_PRIMARY myPrimaryType = myAsset.PrimaryType.Value;
                // The source side of the association (before _TO_) sets the clip's primary type.
                // Unlisted types keep the asset's own PrimaryType.
                switch (_logRec.AssociationType.Value)
                {
                    case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_TOD_TO_TIMECODE_PRIMARY:
                    case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_TOD_TO_TIMECODE_TOD:
                    case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_TOD_TO_TIMECODE_USR:
                        myPrimaryType = TC_PRIMARY.TOD;
                        break;
                    case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_PRIMARY_TO_TIMECODE_PRIMARY:
                    case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_PRIMARY_TO_TIMECODE_TOD:
                    case RenlaNix.CIPRemoteConstants.AssociationType.TIMECODE_PRIMARY_TO_TIMECODE_USR:
                        myPrimaryType = TC_PRIMARY.PRIMARY;
                        break;
                    default:
                        break;
                }

                if (myAsset != null)
                {
                    lAssetID = myAsset.ID.Value;
                }

                pLsm.SerialNum.Value = 0;

                // GetClipGuardbandDuration returns 0 when reading the setting throws, in which
                // case the limits equal TCIn/TCOut.
                TcIn = _tcIn - Convert.ToInt64(GetClipGuardbandDuration(myAsset.VideoFormat.Value));
                TcOut = _tcOut + Convert.ToInt64(GetClipGuardbandDuration(myAsset.VideoFormat.Value));

                pClip.PrimaryType.Value = myPrimaryType;
                pClip.TCIn.Value = _tcIn;
                pClip.TCOut.Value = _tcOut;
                pClip.LimitIn.Value = TcIn;
                pClip.LimitOut.Value = TcOut;

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.NOT_OK;

                // Prefix plus the trimmed name is kept whole up to 21 characters, otherwise cut to
                // 21, then "-" and the counter are appended. With a 3-character prefix and a
                // 25-character name (28 in total), the first 21 characters are kept, so counter 7
                // gives "...-07". Counter 123 gives "...-123", since "00" only sets a minimum
                // width.
                if (_ls.Name.Value.Trim().Length + this.UserManager.MUserSetting.Logger_PMPrefix.Length <= 21)
                {
                    pClip.IPClipName.Value = this.UserManager.MUserSetting.Logger_PMPrefix + _ls.Name.Value.Trim() + "-" + _Cpt.ToString("00");
                }
                else
                {
                    pClip.IPClipName.Value = (this.UserManager.MUserSetting.Logger_PMPrefix + _ls.Name.Value.Trim()).Substring(0, 21) + "-" + _Cpt.ToString("00");
                }

                // Only linked clips get the shared list ID, the gang GUID, and Cpt cast to byte as
                // their position in the list.
                if (_LinkClips)
                {
                    pClip.MSListID.Value = _MSListID;
                    pClip.GangGuid.Value = _GangGuid;
                    pClip.MSListPos.Value = (byte)_Cpt;
                }

                // Every clip created by this path carries the ON_LOGGING protected status.
                pClip.ProtectedStatus.Value = (short)RenlaNix.CIPRemoteConstants.ClipProtectedStatus.ON_LOGGING;

                // The clip manager is given the machine name and application product name as its
                // caller identity.
                IPClipManager.CIPClipManager myIPClip = new IPClipManager.CIPClipManager(null, System.Windows.Forms.SystemInformation.ComputerName + @"\\" + System.Windows.Forms.Application.ProductName, "");
                // The only difference between the two calls is the extra int array argument,
                // passed when auto-archive is on.
                if (m_bAutoArchiveProtectMedia)
                {
                    eRet = myIPClip.makeClipFromAssetID(lAssetID, myAsset.VideoFormat.Value, pClip, false, true, 0x00, out pClipIRIDs, new int[] { -1 });
                }
                else
                {
                    eRet = myIPClip.makeClipFromAssetID(lAssetID, myAsset.VideoFormat.Value, pClip, false, true, 0x00, out pClipIRIDs);
                }

                // Waiting happens only when creation reports OK and at least one clip ID was
                // returned.
                if (eRet == TorvoLinReturnCode.General.Default.OK && pClipIRIDs != null && pClipIRIDs.Length > 0)
                {
                    WaitPMCreation(pClipIRIDs, _ls.ID.Value);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Interactive entry for protecting selected logs. It loads the logsheet of the first log
        /// and offers its relevant medias in frmChooseRecorder. Cancel returns without protecting.
        /// Otherwise ProtectLogs is queued through DoBeginInvoke with the chosen medias, and the
        /// dialog is disposed right after queuing.
        /// </summary>
        public void DoProtectLogs(List<IpdDataObject.Log> _logs, Control _ParentControl)
        {
            try
            {
                if (_logs.Count > 0)
                {
                    IpdDataObject.Logsheet myLogSheet = new IpdDataObject.Logsheet();
                    myLogSheet.ID.Value = _logs[0].LogsheetID.Value;
                    myLogSheet.LoadFromDBEx();

                    List<IpdDataObject.LogsheetRelevantMedia> relemedias = myLogSheet.GetRelevantMedias();
                    frmChooseRecorder frm = new frmChooseRecorder(relemedias);
                    // Positions the dialog relative to the calling control before it is shown.
                    ScreenManager.ScreenManager.SetFormLocation(frm, _ParentControl);

                    if (frm.ShowDialog(RenlaNix.StaticMatrixFunction.FormMatrix.ActiveMdiChild) == DialogResult.Cancel)
                    {
                        frm.Dispose();
                        return;
                    }

                    // The selection is copied out of the form before the form is disposed. The
                    // delegate below captures this list and _logs, not the form.
                    List<IpdDataObject.LogsheetRelevantMedia> onMedias = frm.SelectedMedias;

                    // The protect work is handed to DoBeginInvoke rather than run inline here;
                    // because it only uses the captured lists, disposing frm afterwards does not
                    // affect it.
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(delegate
                    {
                        ProtectLogs(_logs, onMedias);
                    }));
                    

                    if (frm != null)
                    {
                        frm.Dispose();
                        frm = null;
                    }
                }

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Converts the user's Clip_GuardBands setting to IRQ units with ToIRQ; any exception is
        /// logged and 0 is returned.
        /// </summary>
        private uint GetClipGuardbandDuration(byte _videoFormat)
        {
            uint val = 0;
            try
            {
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TC = this.UserManager.MUserSetting.Clip_GuardBands;
                val = TC.ToIRQ();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);

            }
            return val;
        }

        /// <summary>
        /// Aligns a logsheet with the preview player. The offset is the player's timecode units
        /// minus the log's primary timecode units, plus the sheet's existing offset. For example,
        /// player 1000, log 800 and existing offset -50 give 150. If the user confirms, the offset
        /// is saved, the update is broadcast, and a LOGSHEET association is created.
        /// </summary>
        public void DoSynchronizeLog(int _ID, PlayerControler.CPlayerControler _player, Control _parent)
        {
            try
            {
                IpdDataObject.Log pLog = new IpdDataObject.Log();
                pLog.ID.Value = _ID;
                if (pLog.LoadFromDB())
                {
                    IpdDataObject.Logsheet pLs = new IpdDataObject.Logsheet();
                    pLs.ID.Value = pLog.LogsheetID.Value;
                    if (pLs.LoadFromDB())
                    {
                        long diff = (long)(_player.Tc.Units - pLog.TimeCodePrimary.Value.Units);
                        diff += pLs.Offset.Value;
                        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode pDiff = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                        // SetUnits takes an unsigned value, so the magnitude is stored here and
                        // the sign is added as a "-" prefix in the message; -150 is shown as "-"
                        // followed by the timecode for 150 units.
                        pDiff.SetUnits((UInt64)(diff < 0 ? -1 * diff : diff));

                        // %1 in the localized text is replaced with the signed offset before the
                        // Yes/No question is shown.
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(_parent, JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_SYNCHRONIZE_EXPL").Replace("%1", (diff < 0 ? "-" : "") + pDiff.ToString()), JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MENU_SYNCHRONIZE_WITH_PREVIEW"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The new offset replaces the old one; it already includes the old
                            // value through the addition above.
                            pLs.Offset.Value = diff;
                            pLs.SaveIntoDB();
                            IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventUpdated(pLs.ID.Value, pLs);
                            CreateAssociation(AssociationType.LOGSHEET, pLs.ID.Value);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Public entry: deletes by ID in ID export mode with notification on.
        /// </summary>
        public bool DoDeleteLog(int _logID)
        {
            return this.DeleteLog(_logID);
        }

        /// <summary>
        /// Defaults to ID export mode and notification on; the loaded logsheet is discarded.
        /// </summary>
        internal bool DeleteLog(int _logID)
        {
            IpdDataObject.Logsheet pLogSheet = null;
            return this.DeleteLog(_logID, AutoExportMode.ID, true, ref pLogSheet);
        }

        /// <summary>
        /// Same as above, but the caller chooses whether to broadcast the deletion.
        /// </summary>
        internal bool DeleteLog(int _logID, bool _Notify)
        {
            IpdDataObject.Logsheet pLogSheet = null;
            return this.DeleteLog(_logID, AutoExportMode.ID, _Notify, ref pLogSheet);
        }

        /// <summary>
        /// Loads the log and its logsheet, deletes the row, and reports success only when
        /// DeleteFromDB returns true and at least one row was affected. On success, the log is
        /// auto-exported if the logsheet has AutomaticExport. The loaded logsheet is handed back
        /// through _logSheet.
        /// </summary>
        internal bool DeleteLog(int _logID, AutoExportMode _autoExportMode, Boolean _Notify, ref IpdDataObject.Logsheet _logSheet)
        {
            Boolean bSuccess = false;
            // Reset first, so a caller sees null if loading throws before the logsheet is
            // assigned.
            _logSheet = null;
            Guid guidLog = Guid.Empty;
            try
            {
                IpdDataObject.Log myLog = new IpdDataObject.Log();
                myLog.ID.Value = _logID;
                myLog.LoadFromDB();

                _logSheet = new IpdDataObject.Logsheet();
                _logSheet.ID.Value = myLog.LogsheetID.Value;
                _logSheet.LoadFromDB();

                int Update = 0;

                myLog.ID.SetToNull();
                myLog.ID.Value = _logID;

                // The GUID lookup by ID has to happen before the row is deleted, because it is
                // needed for the event entry.
                guidLog = IpdDataObject.Log.GetGuidByID(_logID);
                bSuccess = myLog.DeleteFromDB(out Update) && Update > 0;

                if (bSuccess && _logSheet.AutomaticExport.Value)
                {
                    // Inside this block bSuccess is already true, so both ID and GUID modes
                    // export; other modes do not.
                    if (_autoExportMode == AutoExportMode.ID || (_autoExportMode == AutoExportMode.GUID && bSuccess != false))
                    {
                        AutoExportDeletedLog(myLog);
                    }
                }

                // The deletion event is broadcast whenever _Notify is set, whether or not the
                // delete succeeded.
                if (_Notify)
                {
                    IpdDataObject.Classes.LogEventArg pLogEvent = new IpdDataObject.Classes.LogEventArg();
                    pLogEvent.LogEventArgEntries.Add(new IpdDataObject.Classes.LogEventArgEntry(_logSheet.ID.Value, _logID, _logSheet.Left.Value, _logSheet.Right.Value, guidLog, _logSheet.Guid.Value, myLog.TimeCodePrimary.Value, (byte)myLog.PrimaryType.Value, myLog.ThirdParty_ID.Value));
                    IPDConnection.pAVSP.IpClientLoggingNotify.BroadCastlogDeleted(pLogEvent);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return bSuccess;
        }

        /// <summary>
        /// Variant for a log already loaded by the caller: no reload by ID, and the event uses the
        /// GUID held in the object. Success, export and notification follow the same rules as the
        /// ID overload.
        /// </summary>
        internal bool DeleteLog(IpdDataObject.Log _log, AutoExportMode _autoExportMode, Boolean _Notify, ref IpdDataObject.Logsheet _logSheet)
        {
            Boolean bSuccess = false;
            _logSheet = null;
            try
            {
                

                _logSheet = new IpdDataObject.Logsheet();
                _logSheet.ID.Value = _log.LogsheetID.Value;
                _logSheet.LoadFromDB();

                int Update = 0;
                bSuccess = _log.DeleteFromDB(out Update) && Update > 0;

                if (bSuccess && _logSheet.AutomaticExport.Value)
                {
                    if (_autoExportMode == AutoExportMode.ID || (_autoExportMode == AutoExportMode.GUID && bSuccess != false))
                    {
                        AutoExportDeletedLog(_log);
                    }
                }

                if (_Notify)
                {
                    IpdDataObject.Classes.LogEventArg pLogEvent = new IpdDataObject.Classes.LogEventArg();
                    pLogEvent.LogEventArgEntries.Add(new IpdDataObject.Classes.LogEventArgEntry(_logSheet.ID.Value, _log.ID.Value, _logSheet.Left.Value, _logSheet.Right.Value, _log.Guid.Value, _logSheet.Guid.Value, _log.TimeCodePrimary.Value, (byte)_log.PrimaryType.Value, _log.ThirdParty_ID.Value));
                    IPDConnection.pAVSP.IpClientLoggingNotify.BroadCastlogDeleted(pLogEvent);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return bSuccess;
        }

        /// <summary>
        /// Deletes several logs after a permission check and one confirmation. Each log is deleted
        /// without its own notification. All event entries go out in one broadcast, after one
        /// LOGSHEET_COVERAGE association. A single permission refusal or a non-Yes answer stops the
        /// whole batch.
        /// </summary>
        public void DoDeleteLogs(List<int> _logIDs)
        {
            Guid guidLog = Guid.Empty;
            try
            {
                Boolean bProceed = true;
                // The loop checks every ID and does not stop at the first refusal; any refusal
                // clears bProceed.
                foreach (int iLogID in _logIDs)
                    if (!this.UserManager.CanI(global::UserManager.LOG.EDIT_DELETE_LOG_EVENT, iLogID))
                        bProceed = false;

                string sMsgList;
                if (bProceed)
                {
                    sMsgList = "";

                    // Exactly one ID uses the singular message; other counts use the plural text
                    // with %1 replaced by the count.
                    if (_logIDs.Count == 1)
                        sMsgList = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_DELETESELLOG");
                    else
                        sMsgList = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_DELETESELLOGS").Replace("%1", _logIDs.Count.ToString());

                    //ConfirmMsg
                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(sMsgList,
                                                                    JallaDex.JallaDex.RsxMgr.GetString("LOGGING_CAPTIONMSGBOX") + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_DELETELOG_TITILE"),
                                                                    MessageBoxButtons.YesNo) != DialogResult.Yes) bProceed = false;
                }


                if (bProceed)
                {
                    IpdDataObject.Classes.LogEventArg pLogEvent = new IpdDataObject.Classes.LogEventArg();
                    IpdDataObject.Logsheet _logSheet = null;
                    IpdDataObject.Log myLog = null;

                    foreach (int iLogID in _logIDs)
                    {
                        // Read before DeleteLog removes the row.
                        guidLog = IpdDataObject.Log.GetGuidByID(iLogID);

                        myLog = new IpdDataObject.Log();
                        myLog.ID.Value = iLogID;
                        myLog.LoadFromDB(true);
                        // Notification is off here because the entries are gathered and broadcast
                        // together after the loop.
                        this.DeleteLog(myLog, AutoExportMode.ID, false, ref _logSheet);

                        // An entry is added for every ID, whatever DeleteLog returned.
                        pLogEvent.LogEventArgEntries.Add(new IpdDataObject.Classes.LogEventArgEntry(_logSheet.ID.Value, iLogID, _logSheet.Left.Value, _logSheet.Right.Value, guidLog, _logSheet.Guid.Value, myLog.TimeCodePrimary.Value, (byte)myLog.PrimaryType.Value, myLog.ThirdParty_ID.Value));
                    }

                    // Uses the logsheet of the last log processed, so the batch is expected to
                    // come from one logsheet.
                    CreateAssociation(AssociationType.LOGSHEET_COVERAGE, _logSheet.ID.Value);
                    IPDConnection.pAVSP.IpClientLoggingNotify.BroadCastlogDeleted(pLogEvent);
                }

              
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Counts the logs of a logsheet with a parameterized query. Returns 0 when the query fails
        /// or throws.
        /// </summary>
        public int GetNbrLog(int _LogSheetID)
        {
            int nbrlog = 0;
            String sSQLRequest = "";
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            SqlDataReader pReader = null;
            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNbrLog", m_LogType);

                sSQLRequest = "SELECT COUNT(ID) FROM Log WHERE LogSheetID = @1";

                if (pIpRemoteDb.Select(ref pReader, sSQLRequest, _LogSheetID) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (pReader.Read())
                    {

                        // COUNT yields an SQL int, so the value is read as SqlInt32 before
                        // converting.
                        SqlInt32 nbr = (SqlInt32)pReader.GetSqlValue(0);
                        nbrlog = (int)nbr;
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
                    if (pReader != null)
                    {
                        pReader.Close();
                        pReader = null;
                    }

                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return nbrlog;
        }

        /// <summary>
        /// Runs the same ID query but returns only the ID from the first row read, or 0 when there
        /// are no rows or the query fails. Without ORDER BY, which row comes first is not fixed.
        /// </summary>
        public int GetListLog(int _LogSheetID)
        {
            int nbrlog = 0;
            String sSQLRequest = "";
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            SqlDataReader pReader = null;
            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNbrLog", m_LogType);

                sSQLRequest = "SELECT ID FROM Log WHERE LogSheetID = @1";

                if (pIpRemoteDb.Select(ref pReader, sSQLRequest, _LogSheetID) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (pReader.Read())
                    {
                        SqlInt32 nbr = (SqlInt32)pReader.GetSqlValue(0);
                        nbrlog = (int) nbr;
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
                    if (pReader != null)
                    {
                        pReader.Close();
                        pReader = null;
                    }

                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            // Reader and connection are released in finally before this value is returned.
            return nbrlog;
        }


        #endregion
    }
}//End of namespace
