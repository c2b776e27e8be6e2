/*
 * Turns load requests into preload, chain and transport calls on the wrapped player m_Player. A
 * request can name a numeric clip or asset ID, a seven-character LSM ID, a clip name, a VarID or a
 * Louth ID. Most load overloads fill in defaults and funnel into one eight-argument LoadClip,
 * which checks locks, player readiness and grid type before calling PreloadClipOnAssetItem. The
 * text lookups first find an AssetID in the AssetItem table, through a CIpRemoteDb connection or
 * an AssetItem select, map it with GetAssetItemID, and then take the same LoadClip path. Transport
 * helpers such as FastForward, Next and Skip forward to m_Player or the AVSP client under
 * readiness checks. Most public methods catch their own exceptions and log them under m_LogType,
 * so failures appear in the log, and as false in boolean methods, rather than as thrown
 * exceptions.
 */
#region Using directives
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;

using ErrorManager;
using UserManager;

using TorvoLinReturnCode;
using IpdDataObject;

using TimeLineObjects;

using CIpRemoteDb;

using Log;
using LoggingManager;

using MonitoringManager;

using IpdUtilities;

using CAVSP;
using ChannelManager;
#endregion

namespace PlayerControler {
    /// <summary>
    ///  Class to manage loading and starting players
    /// </summary>
    public partial class CPlayerControler : IMonitorable {

        #region MethodesPublic


        /// <summary>
        /// Preload a timeline on the players managed by the Player controler
        /// </summary>
        /// <param name="_numTL">the timeline to preload</param>
        /// <param name="_position">frame on which the tl is located</param>
        /// <param name="_modeSwitch2Diff">auto switch in Diff mode</param>
        /// <param name="_modeEdit">Edit mode of the tl</param>
        /// <param name="_modeDiff">Diff mode of the tl</param>
        /// <param name="_play">auto playing</param>
        /// <param name="_speedN">speed numerator of the preload</param>
        /// <param name="_speedD">speed denominator of the preload</param>
        /// <param name="_instance">instance to preload</param>
        /// <param name="_insFIFO">Add the tl in the fifo</param>
        public void PreloadTimeLine(
            Byte _numTL
            , UInt16 _position
            , UInt32 _field
            , Byte _modeSwitch2Diff
            , Byte _modeEdit
            , Byte _modeDiff
            , Byte _play
            , Int16 _speedN
            , UInt16 _speedD
            , Byte _instance
            , bool _insFIFO
            )
        {
            // All arguments go to m_Player unchanged. An exception is logged and swallowed, so the
            // caller gets no sign that the preload failed.
            try { 
                m_Player.PreloadTimeLine(
                    _numTL
                    , _position
                    , _field
                    , _modeSwitch2Diff
                    , _modeEdit
                    , _modeDiff
                    , _play
                    , _speedN
                    , _speedD
                    , _instance
                    , _insFIFO
                    );
            } catch(Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        } //PreloadTimeLine

        /// <summary>
        /// The flag goes straight to m_Player.StopPlay; what it verifies is decided there.
        /// </summary>
        public void StopPlay(bool _VerifyOnAir)
        {
            try
            {
                m_Player.StopPlay(_VerifyOnAir);
            } catch(Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Load a AssetID into the current State player
        /// </summary>
        /// <param name="_AssetID">AssetID to load</param>
        /// <param name="_AtTC">TC to load at</param>
        public void LoadAsset(int _AssetID, TimeCode _AtTC) {
            // The caller's AssetID is first mapped to an asset item ID through GetAssetItemID,
            // because the ASSET_GRID branch of the main LoadClip uses the ID it receives as an
            // asset item ID without mapping it again. Chain and play are both false, and the
            // five-argument overload reads the timecode type from the player's current primary TC.
            try {
                LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, false, GetAssetItemID(_AssetID), false,
                    _AtTC);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Load a AssetID into the current State player
        /// </summary>
        /// <param name="_AssetID">AssetID to load</param>
        /// <param name="_AtTC">TC to load at</param>
        /// <param name="_TCType">TC type to use for load at TC</param>
        public void LoadAsset(int _AssetID, TimeCode _AtTC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType) {
            // Same mapping as above, but the caller chooses the timecode type in which _AtTC is
            // read. Resetting the user's in/out points stays at its default of true, and train
            // loading stays off.
            try {
                LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, false, GetAssetItemID(_AssetID), false,
                    _AtTC, _TCType);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Load a AssetID into the current State player
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <param name="_AtTC"></param>
        public void LoadAsset(int _AssetID, TimeCode _AtTC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType,bool _Chain, bool _Play, bool _LoadTrainIfPossible) {
            // The fullest LoadAsset form: chain, play and train loading all come from the caller.
            // LoadClipInfoBasedOnLsmID uses it to load, and optionally play, the first matching
            // clip.
            try {
                LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, _Chain, GetAssetItemID(_AssetID), _Play,
                    _AtTC, _TCType, _LoadTrainIfPossible);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Chain a _IPClipID into the current State player
        /// </summary>
        /// <param name="_IPClipID"></param>
        public void ChainClip(Int32 _IPClipID) {
            // Chaining goes through the same ASSET_GRID path with _chain true and play false.
            // _IPClipID is not mapped, so it must already be an asset item ID.
            try {
                LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, true, _IPClipID, false);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
		/// Load a _IPClipID into the current State player
		/// </summary>
		/// <param name="_IPClipID"></param>
		public void LoadClip(Int32 _IPClipID) {
			// Plain load with no chain and no play. The four-argument overload below adds
			// TimeCode.Empty and the ABSTIME timecode type, then the six-argument one resets
			// in/out points and leaves train loading off.
			try {
                LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, false, _IPClipID, false);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// Load a _IPClipID into the current State player
        /// </summary>
        /// <param name="_IPClipID">IpClipID to Load</param>
        /// <param name="_AtTc">At TC to load</param>
        public void LoadClip(Int32 _IPClipID, TimeCode _AtTc) {
            try {
                // The timecode type is the player's current primary TC type, read by casting
                // infoPlayer.Tc to DataPrimitif of TimeCodeGlobalInfo. An InvalidCastException
                // from that cast is logged by this catch. In/out points are reset, and train
                // loading is off.
                LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, false, _IPClipID, false, _AtTc, ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCodeGlobalInfo>)infoPlayer.Tc).Value.PrimaryTcType.Value, true, false);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Load a _IPClipID into the current State player
        /// </summary>
        /// <param name="_IPClipID">IpClipID to Load</param>
        /// <param name="_AtTc">At TC to load</param>
        public void LoadClip(Int32 _IPClipID, TimeCode _AtTc, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType) {
            try {
                // Like the overload above, except that the timecode type comes from the caller
                // instead of infoPlayer.Tc.
                LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, false, _IPClipID, false, _AtTc, _TCType, true, false);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Load a _IPClipID into the current State player
        /// </summary>
        /// <param name="_IPClipID">IpClipID to Load</param>
        /// <param name="_AtTc">At TC to load</param>
        public void LoadClip(Int32 _IPClipID, TimeCode _AtTc, bool _loadTrainIfPossible) {
            try {
                // Differs from the two-argument timecode form only in the train flag; the timecode
                // type is still read from infoPlayer.Tc.
                LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, false, _IPClipID, false, _AtTc, ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCodeGlobalInfo>)infoPlayer.Tc).Value.PrimaryTcType.Value, true, _loadTrainIfPossible);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Load a _IPClipID into the current State player
        /// </summary>
        /// <param name="_IPClipID">IpClipID to Load</param>
        /// <param name="_AtTc">At TC to load</param>
        public void LoadClip(Int32 _IPClipID, TimeCode _AtTc, bool _loadTrainIfPossible, bool _ResetInOutSetByUser) {
            try {
                // Among these ID-based overloads, only this one lets the caller pass false to keep
                // in/out points set by the user. The call below puts the reset flag before the
                // train flag, the reverse of this method's own parameter order.
                LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, false, _IPClipID, false, _AtTc, ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCodeGlobalInfo>)infoPlayer.Tc).Value.PrimaryTcType.Value, 
                    _ResetInOutSetByUser, _loadTrainIfPossible);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Load a _IPClipID into the current State player
        /// </summary>
        /// <param name="_IPClipID">IpClipID to Load</param>
        /// <param name="_AtTc">At TC to load</param>
        public void LoadClip(Int32 _IPClipID, TimeCode _AtTc, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadTrainIfPossible) {
            try {
                // The caller supplies both the TC type and the train flag; in/out points are
                // always reset.
                LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, false, _IPClipID, false, _AtTc, _TCType, true, _loadTrainIfPossible);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        /// <summary>
        /// Short form for callers that only choose chain and play; the grid type is fixed to
        /// ASSET_GRID.
        /// </summary>
        public void LoadClip(Boolean _chain, Int32 _IPClipID, Boolean _play) {
			try {
				LoadClip(RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID, _chain, _IPClipID, _play);
			} catch(Exception ex)
			{
                CLog.Log.AddException(m_LogType, ex);
            }
		}

		public void LoadClip(RenlaNix.CIPRemoteConstants.GridElementType _Type, Boolean _chain, Int32 _IPClipID, Boolean _play) {
			try {
                // TimeCode.Empty and PRIMARY_TIMECODE_ABSTIME are the defaults that every short
                // overload routed through here ends up with.
                LoadClip(_Type, _chain, _IPClipID, _play, TimeCode.Empty, RenlaNix.CIPRemoteConstants.TC_PRIMARY.PRIMARY_TIMECODE_ABSTIME);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
		}


        /// <summary>
        /// This overload and the three that follow have no try/catch of their own. The final
        /// LoadClip logs its own errors, but a failure while reading infoPlayer.Tc for the default
        /// TC type happens in this frame. It therefore reaches the caller unless the caller catches
        /// it, as LoadAsset does.
        /// </summary>
        public void LoadClip(RenlaNix.CIPRemoteConstants.GridElementType _Type, Boolean _chain, Int32 _IPClipID, Boolean _play, TimeCode _AtTc) {
            LoadClip(_Type, _chain, _IPClipID, _play, _AtTc, ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCodeGlobalInfo>)infoPlayer.Tc).Value.PrimaryTcType.Value, true, false);
        }

        /// <summary>
        /// Keeps the caller's TC type and fills in both flags: in/out reset true, train loading
        /// false.
        /// </summary>
        public void LoadClip(RenlaNix.CIPRemoteConstants.GridElementType _Type, Boolean _chain, Int32 _IPClipID, Boolean _play, TimeCode _AtTc, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType) {
            LoadClip(_Type, _chain, _IPClipID, _play, _AtTc, _TCType, true, false);
        }

        /// <summary>
        /// Same default TC type reading as the five-argument form, with only the train flag taken
        /// from the caller.
        /// </summary>
        public void LoadClip(RenlaNix.CIPRemoteConstants.GridElementType _Type, Boolean _chain, Int32 _IPClipID, Boolean _play, TimeCode _AtTc, bool _loadTrainIfPossible) {
            LoadClip(_Type, _chain, _IPClipID, _play, _AtTc, ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCodeGlobalInfo>)infoPlayer.Tc).Value.PrimaryTcType.Value, true, _loadTrainIfPossible);
        }

        /// <summary>
        /// Adds only the in/out reset flag, fixed to true.
        /// </summary>
        public void LoadClip(RenlaNix.CIPRemoteConstants.GridElementType _Type, Boolean _chain, Int32 _IPClipID, Boolean _play, TimeCode _AtTc, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadTrainIfPossible) {
            LoadClip(_Type, _chain, _IPClipID, _play, _AtTc, _TCType, true, _loadTrainIfPossible);
        }


        /// <summary>
        /// Every other LoadClip and LoadAsset overload in this file ends here. The load is refused,
        /// and an error logged, when preload is locked, when the grid type is neither PLAYLIST_GRID
        /// nor ASSET_GRID, or when the player is not ready. Each of these log lines prints all
        /// three conditions, so the log shows which one failed.
        /// </summary>
        public void LoadClip(RenlaNix.CIPRemoteConstants.GridElementType _Type, Boolean _chain, Int32 _IPClipID, Boolean _play, TimeCode _AtTc, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadTrainIfPossible) {
            // Stays -1 until a branch below assigns it; it is passed on only after the type and
            // readiness checks pass.
            int lAssetItemId = -1;

            try
            {
                // CheckLocks is called before IsPreloadClipLocked or any other lock property is
                // read below; keep that order if the checks are rearranged.
                CheckLocks();

                if (!IsPreloadClipLocked)
                {
                    //Cas tres bizarre par fois : L'user loade un asset ID en argument super louche !! (e.g Clip ID dans une fenetre Asset ID)
                    if (_Type == RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_GRID || _Type == RenlaNix.CIPRemoteConstants.GridElementType.ASSET_GRID)
                    {
                        // Readiness is tested only after the grid type is accepted.
                        if (IsPlayerReady)
                        {
                            if (_Type == RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_GRID)
                            {
                                // A playlist grid supplies an ID that still has to be mapped
                                // through GetAssetItemID; an asset grid already supplies the asset
                                // item ID.
                                lAssetItemId = GetAssetItemID(_IPClipID);
                            }
                            else
                            {
                                lAssetItemId = _IPClipID;
                            }

                            // ForceIDChangedEvent is set only when all three conditions hold: the
                            // timeline is locked, the requested item is the one already loaded,
                            // and the channel index is odd. For example, channel index 3 gives 3 %
                            // 2 = 1 and sets the flag, while index 2 gives 0 and leaves it
                            // unchanged. The flag is never cleared here.
                            if ((bool)m_Player.IPDirectorZalneVel.IsTimeLineLocked && lAssetItemId == this.CurrentAssetItem.ID.Value &&
                                                                                                (CurrentChannelInfo.ChannelIndex % 2) != 0)
                                this.ForceIDChangedEvent = true;

                            // The mapped asset item ID is passed, as used for the comparison above.
                            m_Player.PreloadClipOnAssetItem(lAssetItemId, _chain, _play, _AtTc, _TCType, _ResetInOutSetByUser, _loadTrainIfPossible);
                        }
                        else
                            Log.CLog.Log.AddError(m_LogType,
                                      "Unable to load clip : IspreloadClipLocked = "
                                      + IsPreloadClipLocked + " - _Type = "
                                      + _Type + " - IsPlayerReady = "
                                      + IsPlayerReady);
                    } //if
                    else
                        Log.CLog.Log.AddError(m_LogType,
                                      "Unable to load clip : IspreloadClipLocked = "
                                      + IsPreloadClipLocked + " - _Type = "
                                      + _Type + " - IsPlayerReady = "
                                      + IsPlayerReady);
                } //if
                else
                    Log.CLog.Log.AddError(m_LogType,
                                      "Unable to load clip : IspreloadClipLocked = "
                                      + IsPreloadClipLocked + " - _Type = "
                                      + _Type + " - IsPlayerReady = "
                                      + IsPlayerReady);

             }catch(Exception ex)
                    {
                        // An exception from GetAssetItemID, CurrentAssetItem or
                        // PreloadClipOnAssetItem is logged, and the load is dropped without any
                        // signal to the caller.
                        CLog.Log.AddException(m_LogType, ex);
                    }
		}



        /// <summary>
        /// Load clip info based on LSM different number.
        /// </summary>
        /// <param name="_lsmID"></param>
        /// <param name="_TC"></param> 
        public bool LoadClipInfoBasedOnLsmID(string _lsmID, TimeCode _TC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            try
        {
                // Chain and play both default to false here.
                return LoadClipInfoBasedOnLsmID(false, _lsmID, _TC, _TCType, false);
                }catch(Exception ex)
                {
                CLog.Log.AddException(m_LogType, ex);
            }

                return false;
            }
  
        public bool LoadClipInfoBasedOnLsmID(bool _chain, string _lsmID, TimeCode _TC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType)
        {

            try
                     {
                // Chain comes from the caller; play stays false.
                return LoadClipInfoBasedOnLsmID(_chain, _lsmID, _TC, _TCType, false);
            }
            catch (Exception ex)
                        {
                         CLog.Log.AddException(m_LogType, ex);
                     }

                   return false;
        }


        /// <summary>
        /// Load clip info based on LSM different number.
        /// </summary>
        /// <param name="_lsmID"></param>
        /// <param name="_TC"></param>
        public bool LoadClipInfoBasedOnLsmID(string _lsmID, TimeCode _TC) {
            try {
                // The TC type is read from infoPlayer.Tc; chain and play are both false.
                return LoadClipInfoBasedOnLsmID(false, _lsmID, _TC, ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCodeGlobalInfo>)infoPlayer.Tc).Value.PrimaryTcType.Value, false);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }

        public bool LoadClipInfoBasedOnLsmID(bool _chain, string _lsmID, TimeCode _TC) {
            try {
                // Chain comes from the caller, and the TC type from the player's current primary
                // TC.
                return LoadClipInfoBasedOnLsmID(_chain, _lsmID, _TC, ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCodeGlobalInfo>)infoPlayer.Tc).Value.PrimaryTcType.Value, false);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }

        public bool LoadClipInfoBasedOnLsmID(bool _chain, string _lsmID, TimeCode _TC, bool _play) {
            try {
                // Like the overload above, but the caller also sets the play flag passed down to
                // LoadAsset.
                return LoadClipInfoBasedOnLsmID(_chain, _lsmID, _TC, ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCodeGlobalInfo>)infoPlayer.Tc).Value.PrimaryTcType.Value, _play);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }

        /// <summary>
        /// Parses a seven-character LSM ID into an IDLSMEx holding camera, LSM ID and LSM serial
        /// number. Positions 0-2 hold the LSM ID, position 3 the camera letter, and 5-6 the user
        /// number. Position 4 is not read, and '!' is treated as a blank. Any other length keeps
        /// the defaults, which resolve to LSM ID 0, camera 'A' and the current channel's serial
        /// number. Returns null only if parsing or a lookup throws.
        /// </summary>
        public IDLSMEx GetIDLsmExFromLsmID(string _lsmID) {
            IDLSMEx idLSMEx = null;
            System.Char lCamera = ' ';
            System.String lString = "";
            System.Int16 lLSMId = 0;
            System.Int32 lGestUserNb = -1;
            int lLsmSerialNumber = 0;

            try {
                // Worked example: "12!B!03" becomes "12 B 03", giving camera 'B', LSM ID 12 and
                // user number 3. The serial number for user 3 then comes from
                // sGetSerialNumBasedOnNumUser.
                if (_lsmID.Length == 7) {
                    //Fill the blank
                    _lsmID = _lsmID.Replace('!', ' ');

                    // A blank camera here is resolved further down.
                    lCamera = _lsmID[3];

                    //Construct LSM
                    lString = _lsmID.Substring(0, 3);
                    lString = lString.Trim();
                    // A blank LSM field keeps lLSMId at 0, which later selects camera 'A' if the
                    // camera is blank too. Non-digit text makes Convert.ToInt16 throw
                    // FormatException, sending control to the catch, so the method returns null.
                    if (lString.Length > 0)
                        lLSMId = Convert.ToInt16(lString);

                    //Construct GestUser
                    lString = _lsmID.Substring(5, 2);
                    lString = lString.Trim();

                    // A blank user field keeps -1, so the current channel's own LSM serial number
                    // is used.
                    if (lString.Length > 0)
                        lGestUserNb = Convert.ToInt32(lString);
                } //if

                // -1 is also the value for any input whose length is not seven.
                if (lGestUserNb == -1)
                {
                    //On current LSM
                    lLsmSerialNumber = CurrentChannelInfo.LsmSerialNumber;
                }
                else {

                    // An explicit user number means the serial number is looked up for that user.
                    lLsmSerialNumber = sGetSerialNumBasedOnNumUser((int)lGestUserNb);
                } //else

                // For a blank camera with a non-zero LSM ID, the lowest camera letter stored for
                // that LSM ID and serial number is used; with LSM ID 0 the camera becomes 'A'. If
                // sSearchFirstClip finds nothing, it returns ' ', and that blank is stored.
                if (lCamera == ' ') {
                    if (lLSMId != 0) {
                        lCamera = sSearchFirstClip(lLSMId, lLsmSerialNumber);
                    } else {
                        lCamera = 'A';
                    } //else
                } //if

                // The object is built only after all parsing and lookups succeed, so the caller
                // gets either a filled IDLSMEx or null.
                idLSMEx = new IDLSMEx();
                idLSMEx.Camera.Value = lCamera;
                idLSMEx.LsmID.Value = lLSMId;
                idLSMEx.LsmSerialNum.Value = lLsmSerialNumber;
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }

            return idLSMEx;
        }

        /// <summary>
        /// Parses _lsmID, selects the matching asset items and loads the AssetID of the first one
        /// through LoadAsset. Returns true as soon as that request is issued. LoadAsset logs its
        /// own failures, so true does not confirm that the player loaded anything. Returns false
        /// when the player is not ready, preload is locked, parsing fails or nothing matches.
        /// </summary>
        public bool LoadClipInfoBasedOnLsmID(bool _chain, string _lsmID, TimeCode _TC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _play) {
            List<AssetItem> lAssetItemList = null;
            IDLSMEx lAssetItemIdEx = null;

            try {
                if (IsPlayerReady && !IsPreloadClipLocked) {
                    lAssetItemIdEx = GetIDLsmExFromLsmID(_lsmID);
                    if(lAssetItemIdEx!=null)
                    {
                        // The fields set here (LSM ID, camera, serial number, ONLINE status and
                        // CLIP type) are the values on this object when SelectFromDB is called on
                        // it.
                        AssetItem lAssetItem = new AssetItem();
                        lAssetItem.LsmID.Value = lAssetItemIdEx.LsmID.Value;
                        lAssetItem.Camera.Value = lAssetItemIdEx.Camera.Value;
                        lAssetItem.LsmSerialNum.Value = lAssetItemIdEx.LsmSerialNum.Value;
                        lAssetItem.Online.Value = RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE;
                        lAssetItem.Type.Value = RenlaNix.CIPRemoteConstants.AssetItemType.CLIP;
                        lAssetItemList = lAssetItem.SelectFromDB<AssetItem>(false);

                        // When several items match, only the first in the returned list is loaded,
                        // and train loading is always off on this path.
                        if (lAssetItemList != null && lAssetItemList.Count > 0)
                        {
                            LoadAsset(lAssetItemList[0].AssetID.Value, _TC, _TCType, _chain, _play, false);
                            return true;
                        }
                    }
                } //if
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        } //LoadClipInfoBasedOnLsmID

        
        /// <summary>
        /// Load clip into player.
        /// </summary>
        /// <param name="_dataReader"></param>
        /// <returns></returns>
		private bool LoadClipOnPlayer(SqlDataReader _DataReader)
		{
            // The reader must already be positioned on a row. Column 0 is read as an Int32 clip ID
            // and handed to LoadClip(int) without mapping. The result is true unless that read
            // throws, as it does when Read was not called or the column is NULL.
            Boolean lbReturnValue = false;

            try {
                LoadClip(_DataReader.GetInt32(0));
                lbReturnValue = true;
            } catch(Exception ex)
        {
                CLog.Log.AddException(m_LogType, ex);
      }

			return lbReturnValue;

		}
		
        /// <summary>
        /// Looks up an online AssetItem by name, limited by the user's AssetItemClause, and loads
        /// the first AssetID found after mapping it with GetAssetItemID. When the exact query runs
        /// but returns no row, a second query compares UPPER(Name) with the upper-cased name. Only
        /// a miss on that second query is shown to the user. An empty name runs no query and
        /// returns false.
        /// </summary>
        public bool LoadClipInfoBasedOnClipName(string _clipName)
		{
			CIpRemoteDb.CIpRemoteDb lipRemoteDB = null;
			SqlDataReader lClipDataReader = null;
			string lStrSql = string.Empty;
			Boolean lbTryWithUpper = false;
			Boolean lbReturnValue;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode;

			try 
	{
		lbReturnValue = false;
		lCode = TorvoLinReturnCode.General.Default.OK;

                // The connection object is created before the name is checked, so it exists even
                // for an empty name; the finally block destroys it on every path.
                lipRemoteDB = new CIpRemoteDb.CIpRemoteDb("PlayerControler - LoadClipInfoBasedOnClipName", m_LogType);

                if(_clipName.Length != 0) 
	{
                    // SQLSERVER
                    lStrSql = "select AssetID";
                    lStrSql += " from AssetItem ";
                    lStrSql += " where Online=" + ((int)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE).ToString();
                    // Each single quote is doubled so the name stays inside the SQL string
                    // literal; for example, it's becomes it''s.
                    lStrSql += " and Name = '" + _clipName.Replace("'", "''") + "'";
                    lStrSql += " AND " + UserManager.CUserManager.UserManager.AssetItemClause;

try
                    {
                        // A query is attempted only when Status is 1. With any other status, both
                        // queries are skipped and the method returns false.
                        if(lipRemoteDB.Status == 1)
                {

                            //----->SQLSERVER
                            lCode = lipRemoteDB.Select(ref lClipDataReader,lStrSql);
                    //SQLSERVER<-----

                            if(lCode == TorvoLinReturnCode.General.Default.OK)
	{
		// The retry flag is set only when the exact query succeeded and returned no rows. A failed
		// select is logged below and not retried. Only the first row is used.
		if(lClipDataReader.Read()) 
                                {
                                    LoadClip(GetAssetItemID(lClipDataReader.GetInt32(0)));
			lbReturnValue = true;
				}
            else
				{
				lbTryWithUpper = true;
				}
                }
	else
	{
                                CLog.Log.AddError(m_LogType,
                                    "CPlayerControler : LoadClipInfoBasedOnClipName : Error in ipRemoteDB["
                        + lipRemoteDB.ToString()
                        + "].FreeSelect(" + lStrSql + ") Error : " + lCode);
	}

                            // Closing here lets lClipDataReader be reused by the upper-case query;
                            // the finally block closes it again only if a path left it open.
                            if(lClipDataReader != null)
	{
                                lClipDataReader.Close();
                                lClipDataReader = null;
	}
                        } //if(lipRemoteDB.Status == 1)
                    }
                    catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            // Status is checked again, and the retry runs only if the exact query found nothing.
            if(lipRemoteDB.Status == 1)
	{

                        if(lbTryWithUpper)
	{
                            try
            {
                // SQLSERVER
                lStrSql = "select AssetID";
                lStrSql += " from AssetItem ";
                                lStrSql += " where Online=" + ((int)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE).ToString();
                // Both sides are upper-cased, so "clip a" finds a row named "Clip A". Quote
                // doubling is applied after ToUpper.
                lStrSql += " and UPPER(Name) = '" + _clipName.ToUpper().Replace("'", "''") + "'";
                lStrSql += " AND " + UserManager.CUserManager.UserManager.AssetItemClause;

                lCode = lipRemoteDB.Select(ref lClipDataReader,lStrSql);

                            if(lCode == TorvoLinReturnCode.General.Default.OK)
                {
                    if(lClipDataReader.Read()) 
					{
                                    LoadClip(GetAssetItemID(lClipDataReader.GetInt32(0)));
                        lbReturnValue = true;
					}
                    else
					{
                        // The message key is reported against the controller's parent form, with
                        // the clip name as its argument.
                        ErrorManager.CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_CANTLOADCLIPNOCLIPWITHNAME", _clipName);
                        CLog.Log.AddError(m_LogType,
                                        " CPlayerControler :LoadClipInfoBasedOnClipName : Cannot load the Clip : No clip found with name="
                            + _clipName);
					}
                }
                else
				{
                    CLog.Log.AddError(m_LogType,
                                        "CPlayerControler : LoadClipInfoBasedOnClipName :Error in ipRemoteDB["
                        + lipRemoteDB.ToString()
                        + "].FreeSelect(" + lStrSql + ") Error : " + lCode);
				}

                            if(lClipDataReader != null)
				{
                                lClipDataReader.Close();
                                lClipDataReader = null;
				}
}
                            catch(Exception ex)
                {
                            CLog.Log.AddException(m_LogType, ex);
                }
                        } //if(lbTryWithUpper)
	}
                } //if
       

                // Returning inside try still runs the finally block, which closes the reader and
                // destroys the connection before the value reaches the caller.
                return lbReturnValue;

	}
                catch(Exception ex)
                {
                CLog.Log.AddException(m_LogType, ex);
                }
                    finally
                    {
                if(lClipDataReader != null)
	{
                    lClipDataReader.Close();
                    lClipDataReader = null;
	}

                if(lipRemoteDB != null)
	{
                    lipRemoteDB.Destroy();
                    lipRemoteDB = null;
	}


                    }

            // Reached only after an exception has been logged.
            return false;

		}



        /// <summary>
        /// Load clip info based on the Vario ID clip number
        /// </summary>
        /// <param name="_clipVarId"></param>
        public Boolean LoadClipInfoBasedOnClipVarID(string _clipVarId) {

            // Same lookup pattern as the name search but on the VarID column, with no
            // case-insensitive retry, so a VarID with no match is reported to the user at once.
            CIpRemoteDb.CIpRemoteDb lipRemoteDB = null;
            SqlDataReader lClipDataReader = null;
            string lStrSql = string.Empty;
            Boolean lbReturnValue = false;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK;

            try {
                lipRemoteDB = new CIpRemoteDb.CIpRemoteDb("PlayerControler - LoadClipInfoBasedOnClipVarID", m_LogType);

                // An empty VarID skips the query and returns false.
                if (_clipVarId.Length != 0) {
                    // SQLSERVER
                    lStrSql = "select AssetID";
                    lStrSql += " from AssetItem ";
                    lStrSql += " where Online=" + ((int)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE).ToString();
                    lStrSql += " and VarID = '" + _clipVarId.Replace("'", "''") + "'";
                    lStrSql += " AND " + UserManager.CUserManager.UserManager.AssetItemClause;

                    // Unlike the name lookup, a Status other than 1 is written to the log here.
                    if(lipRemoteDB.Status == 1) 
					{
					// SQLSERVER
                        lCode = lipRemoteDB.Select(ref lClipDataReader, lStrSql);

                        if (lCode == TorvoLinReturnCode.General.Default.OK) {
                            // Only the first row's AssetID is mapped and loaded.
                            if (lClipDataReader.Read()) {
                                LoadClip(GetAssetItemID(lClipDataReader.GetInt32(0)));
                                lbReturnValue = true;
                            } else {
                                ErrorManager.CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_CANTLOADCLIPNOCLIPWITHVARID", _clipVarId);
                                CLog.Log.AddError(m_LogType,
                                    " CPlayerControler :LoadClipInfoBasedOnClipVarId : Cannot load the Clip : No clip found with VarId=" + _clipVarId);
                            } //else
                        } //if

                        // The reader is closed here; the finally block handles paths that skip
                        // this.
                        if (lClipDataReader != null) {
                            lClipDataReader.Close();
                            lClipDataReader = null;
                        } //if
                    } else {
                        CLog.Log.AddError(m_LogType, "CPlayerControler : LoadClipInfoBasedOnClipVarId : Error in ipRemoteDB["
                            + lipRemoteDB.ToString()
                            + "].FreeSelect(" + lStrSql + ") Error : " + lCode);
                    } //else
                } //if

                return lbReturnValue;
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            } finally {
                if (lClipDataReader != null) {
                    lClipDataReader.Close();
                    lClipDataReader = null;
                } //if

                if (lipRemoteDB != null) {
                    lipRemoteDB.Destroy();
                    lipRemoteDB = null;
                } //if
            } //finally

            return false;
        }

        /// <summary>
        /// Load clip info based on the Louth ID clip number
        /// </summary>
        /// <param name="_clipLouthId"></param>
        public Boolean LoadClipInfoBasedOnClipLouthId(string _clipLouthId) {
            // Same lookup again, this time matching the ClipLouthID column. An unmatched ID is
            // reported to the user under the CONTROLPANEL_ERROR_CANTLOADCLIPNOCLIPWITHUMID key.
            CIpRemoteDb.CIpRemoteDb lipRemoteDB = null;
            SqlDataReader lClipDataReader = null;
            string lStrSql = string.Empty;
            Boolean lbReturnValue = false;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK;

            try {
                lipRemoteDB = new CIpRemoteDb.CIpRemoteDb("PlayerControler - LoadClipInfoBasedOnClipVarID", m_LogType);

                // An empty ID skips the query and returns false.
                if (_clipLouthId.Length != 0) {
                    // SQLSERVER
                    lStrSql = "select AssetID";
                    lStrSql += " from AssetItem ";
                    lStrSql += " where Online=" + ((int)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE).ToString();
                    lStrSql += " and ClipLouthID = '" + _clipLouthId.Replace("'", "''") + "'";
                    lStrSql += " AND " + UserManager.CUserManager.UserManager.AssetItemClause;

                    if(lipRemoteDB.Status == 1) {
                        // SQLSERVER
                        lCode = lipRemoteDB.Select(ref lClipDataReader, lStrSql);

                        if (lCode == TorvoLinReturnCode.General.Default.OK) {
                            if (lClipDataReader.Read()) {
                                LoadClip(GetAssetItemID(lClipDataReader.GetInt32(0)));
                                lbReturnValue = true;
                            } else {
                                ErrorManager.CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_CANTLOADCLIPNOCLIPWITHUMID", _clipLouthId);
                                CLog.Log.AddError(m_LogType,
                                    " CPlayerControler :LoadClipInfoBasedOnClipLouthId : Cannot load the Clip : No clip found with LouthId=" + _clipLouthId);
                            } //else
                        } //if

                        lClipDataReader.Close();
                        lClipDataReader = null;
                    } else {
                        CLog.Log.AddError(m_LogType, "CPlayerControler : LoadClipInfoBasedOnClipLouthId : Error in ipRemoteDB["
                                + lipRemoteDB.ToString()
                                + "].FreeSelect(" + lStrSql + ") Error : " + lCode);
                    } //else
                } //if

                return lbReturnValue;
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            } finally {
                if (lClipDataReader != null) {
                    lClipDataReader.Close();
                    lClipDataReader = null;
                } //if

                if (lipRemoteDB != null) {
                    lipRemoteDB.Destroy();
                    lipRemoteDB = null;
                } //if
            } //finally

            return false;
        }

        /// <summary>
        /// Instance wrapper around the static query builder; on an exception it logs and returns
        /// the empty string.
        /// </summary>
        internal string BuildLoadClsdfdipQuery(int _clipID, string _clipName, Int16 _lsmID, Char _camera, int _lsmSerialNum, bool _CaseSensitive) {
            System.String lStrSql = "";

            try {
                lStrSql = sBuildLoadCsdflipQuery(_clipID, _clipName, _lsmID, _camera, _lsmSerialNum, _CaseSensitive);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }


            return lStrSql;
        }

        /// <summary>
        /// Builds a SELECT on AssetItem for one clip, choosing the filter by priority: a positive
        /// _clipID first, then a non-null _clipName, then a non-negative _lsmID together with
        /// camera and serial number. For example, _clipID 0, _clipName null and _lsmID 5 with
        /// camera 'B' takes the LSM branch. If no branch applies, an error is logged and the empty
        /// string is returned.
        /// </summary>
        internal static string sBuildLoadCsdflipQuery(int _clipID, string _clipName, Int16 _lsmID, Char _camera, int _lsmSerialNum, bool _CaseSensitive) {
            System.String lStrSql = "";

            try {
                if (_clipID > 0) //SQLSERVER
                {
                    // The ID and name branches return six columns. The LSM branch below returns
                    // four, leaving out LsmID and Camera, which the caller already passed in.
                    lStrSql = "select distinct BorneIn,BorneOut,LsmSerialNum,Online,LsmID,Camera";

                    lStrSql += " from AssetItem ";
                    lStrSql += " where Online=" + ((int)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE).ToString();
                    lStrSql += " and AssetItem.ID=" + _clipID.ToString();
                } else if (_clipName != null) {
                    //On charge un CLIP
                    //SQLSERVER
                    lStrSql = "select distinct BorneIn,BorneOut,LsmSerialNum,Online,LsmID,Camera";

                    lStrSql += " from AssetItem ";
                    lStrSql += " where Online=" + ((int)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE).ToString();
                    // _CaseSensitive chooses between an exact Name comparison and comparing
                    // UPPER(Name) with the upper-cased name, as in the two-step lookup of
                    // LoadClipInfoBasedOnClipName.
                    if (_CaseSensitive)
                        lStrSql += " and Name = '" + _clipName.Replace("'", "''") + "'";
                    else
                        lStrSql += " and UPPER(Name) = '" + _clipName.ToUpper().Replace("'", "''") + "'";
                    lStrSql += " AND " + UserManager.CUserManager.UserManager.AssetItemClause;

                } else if (_lsmID >= 0) {
                    // SQLSERVER

                    lStrSql = "select distinct BorneIn,BorneOut,LsmSerialNum,Online";

                    lStrSql += " from AssetItem ";
                    lStrSql += " where LsmID = " + _lsmID.ToString();
                    // The camera character is quoted and its quote doubled, so a camera of ' still
                    // yields a valid literal.
                    lStrSql += " and Camera = '" + _camera.ToString().Replace("'", "''") + "'";
                    lStrSql += " and Online=" + ((int)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE).ToString();
                    lStrSql += " and LsmSerialNum = " + _lsmSerialNum.ToString();
                    lStrSql += " AND " + UserManager.CUserManager.UserManager.AssetItemClause;

                } else {
                    Log.CLog.Log.AddError(m_LogType,
                                "CPlayerControler : BuildLoadClipQuery : Invalid arguments");

                }
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }

            return lStrSql;
        }

        /// <summary>
        /// Instance wrapper: it returns ' ' when the static search throws.
        /// </summary>
        public char SearchFirstClip(Int16 _lsmID, int _serialNum) {
            System.Char lCamera = ' ';

            try{
                lCamera = sSearchFirstClip(_lsmID, _serialNum);
            }catch(Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
      }

            return lCamera;
        }

        /// <summary>
        /// Returns the first character of the lowest Camera value stored for an LSM ID and serial
        /// number. It returns ' ' when no row has a non-empty camera, when Status is not 1 or when
        /// the query fails. The query has no Online or user clause, so offline items also count.
        /// </summary>
        public static char sSearchFirstClip(Int16 _lsmID, int _serialNum) {
            CIpRemoteDb.CIpRemoteDb lipRemoteDB = null;
            System.Char lCamera = ' ';
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode;
            SqlDataReader lClipDataReader = null;

            try  {
                    lipRemoteDB = new CIpRemoteDb.CIpRemoteDb("PlayerControler - SearchFirstClip", m_LogType);
                    string lStrSql = "select Camera from AssetItem where LsmID="
                        + _lsmID.ToString()
                        + " and LsmSerialNum="
                        + _serialNum.ToString()
                        + " order by Camera asc";

                    if(lipRemoteDB.Status == 1) {
                        lCode = lipRemoteDB.Select(ref lClipDataReader, lStrSql);

                        if (lCode == TorvoLinReturnCode.General.Default.OK) {
                            // Rows arrive in ascending Camera order, and the loop stops at the
                            // first non-empty value, so cameras "", "B", "C" give 'B'.
                            while (lClipDataReader.Read() && lCamera == ' ') {
                                System.String lString = "";

                                lString = lClipDataReader.GetString(0);

                                if (lString.Length > 0)
                                    lCamera = lString[0];
                            }

                            lClipDataReader.Close();
                            lClipDataReader = null;
                        } else {
                            CLog.Log.AddError(m_LogType, "CPlayerControler :SearchFirstClip , Error in ipRemoteDB" + lipRemoteDB.ToString()
                               + ".FreeSelect(" + lStrSql + ") Error : " + lCode);
                        }
                    }
                    
                }
                catch(Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

                finally {
                    if (lClipDataReader != null) {
    lClipDataReader.Close();
	lClipDataReader = null;
    }

                    if(lipRemoteDB != null) {
                        lipRemoteDB.Destroy();
                        lipRemoteDB = null;
			}
                } //finally

            return lCamera;
        }

        /// <summary>
        /// Method used to Load a clip on the Tl
        /// </summary>
        /// <param name="_clip"></param>
        public void DoClipLoad(IDLSMEx _clip, UInt32 _field, byte _borneType, uint _borneIn, uint _borneOut) {

            // Short form with play set to false.
            try{
                DoClipLoad(_clip, _field, _borneType, _borneIn, _borneOut, false);
            }catch(Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
        } //DoClipLoad

        public void DoClipLoad(IDLSMEx _clip,UInt32 _field, byte _borneType, uint _borneIn, uint _borneOut , bool _play) {

            try{
                // A fixed true is passed as the last argument, so callers of this method cannot
                // change it.
                m_Player.PreloadClip(_clip,_field, _borneType, _borneIn, _borneOut, _play, true);
            }catch(Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
        } //DoClipLoad

        public void DoClipChain(IDLSMEx _clip, UInt32 _field, byte _borneType, uint _borneIn, uint _borneOut) {

            try{
            // The same SPEED_DENOMI value is passed for both ushort arguments that follow the
            // field.
            m_Player.Chain(_clip,
                _field,
                (ushort)RenlaNix.CIPRemoteConstants.SPEED_DENOMI,
                (ushort)RenlaNix.CIPRemoteConstants.SPEED_DENOMI,
                _borneType,
                _borneIn,
                _borneOut);

            }catch(Exception ex)
                        {
                CLog.Log.AddException(m_LogType, ex);
  }
        } //DoClipChain

        /// <summary>
        /// Preload the log train at _logTc 
        /// </summary>
        /// <param name="_logID"></param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadTrainAtLogTC(int _logID) {
            // The log ID and this controller are handed to the LoggingManager singleton.
            // ClientDB.General.OK is returned in every case, even when DoViewLog throws.
            try {
                //Get the log controler and load train.
                LoggingManager.LoggingManager.Instance.DoViewLog(_logID, this);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }

            return TorvoLinReturnCode.ClientDB.General.OK;
        }


        public void FastForward() {
            try {
                // Nothing happens unless the player is ready and transport commands are not
                // locked.
                if (IsPlayerReady && !IsTransportCommandLocked) {
                    // This ratio stays in effect if the user setting call leaves it unchanged.
                    Settings.FFSpeed lFFSpeed = new Settings.FFSpeed((int)100, (int)(3));
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.FFSPEED, ref lFFSpeed);
                    // The speed is the ratio times 100, using integer division: 100 * 100 / 3 =
                    // 3333. A result outside the Int16 range makes Convert.ToInt16 throw
                    // OverflowException, which the catch logs, and no play follows.
                    System.Int16 lSpeed = Convert.ToInt16((lFFSpeed.Numerator * 100) / lFFSpeed.Denominator);
                    // The speed is clamped to plus or minus MaxBrowseSpeed, keeping its sign. For
                    // example, with a maximum of 1000, 3333 becomes 1000 and -3333 becomes -1000.
                    if (Math.Abs(lSpeed) > UserManager.CUserManager.UserManager.MaxBrowseSpeed) {
                        if (lSpeed > 0)
                            lSpeed = Convert.ToInt16(UserManager.CUserManager.UserManager.MaxBrowseSpeed);
                        else
                            lSpeed = Convert.ToInt16(-UserManager.CUserManager.UserManager.MaxBrowseSpeed);
                    }

                    Play(lSpeed,false);
                }
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        } //FastForward


        public void Next(Boolean _checkPlaylist) {
            try {
                // Three cases, in this order. In ROLL state, Next goes through the AVSP client to
                // the synchro DB routing found for the current LSM serial number. Otherwise, when
                // the current playlist element has an item ID other than -1 and an ID above 0,
                // GotoNextPlaylist moves on. Otherwise m_Player.Next handles it.
                if (m_Player.StatePlayer == PlayerControler.enumStatePlayer.ROLL) {

                    UInt32 lSDTINumDB=UInt32.MaxValue;
                    // If no routing is found for this LSM, nothing is sent in ROLL state. The roll
                    // group and player number come from m_Player.InfoPlayer.
                    if (GetNumRoutageSynchroDBManagingThisLsm(CurrentChannelInfo.LsmSerialNumber, out lSDTINumDB)) {
                        if (lSDTINumDB >= 0)
                            m_AVSP.IpClientPlayCommand.Next(lSDTINumDB, 4, m_Player.InfoPlayer.RollGroup.Value, m_Player.InfoPlayer.RollPlayerNum.Value);
                    }

                } else if ((m_Player.CurrentPlaylistElem.PlaylistItemID.Value != -1) &&
                        (m_Player.CurrentPlaylistElem.ID.Value > 0)) {
                            GotoNextPlaylist();
                } else {
                    m_Player.Next();
                }

            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Next() {
            try {
                // Goes straight to m_Player.Next, with no ROLL or playlist check.
                m_Player.Next();
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Next from a number of images of the clip
        /// </summary>
        /// <param name="_step"></param>
        public void Next(int _step) {
            try {
                // The step count is passed to m_Player unchanged.
                m_Player.Next(_step);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Next from a given Playlist
        /// </summary>
        /// <param name="_Elem"></param>
        public void Next(PlaylistElem _Elem) {
            try {
                // The playlist element is passed to m_Player without any state check.
                m_Player.Next(_Elem);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Skip to a given Playlist element
        /// </summary>
        public void Skip(PlaylistElem _Elem) {
            try {
                // Skips to the given element with no readiness check, unlike the parameterless
                // Skip below.
                m_Player.Skip(_Elem);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Skip() {
            try {
                // Skips only when the player is ready and m_OldSpeedN, which this method only
                // reads, is not 0.
                if (IsPlayerReady && m_OldSpeedN != 0) {
                    m_Player.Skip();
                }
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
