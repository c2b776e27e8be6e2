/*
 * Keeps the RemoteB panel's function-key LEDs and favourite channels in step with the player, and
 * picks which command handler receives the panel's input. CheckFKeyStatus reads the key-to-action
 * maps and the F-key channel maps and sends SetLed commands through m_RemoteBController.
 * LoadFavouriteChannelFromDB fills the F-key associations and m_SendToList from the tables keyed
 * by m_MachineGuid. SaveFavouriteChannelInDB and SaveSendToListInDB write those tables back. The
 * RemoteBCommandHandler getter searches every open IRemoteBCommandHandler form for one bound to
 * the same PGM channel. If none is found it falls back to the OCX command and then to this
 * instance's own command.
 */
namespace RemoteBInterface
{
using CLog = Log.CLog;
    using RenlaNix;
    using ComponentManager;
    using ControlPanel;
    using TorvoLinReturnCode;
    using IpdClientDB;
    using IpdContextMenu;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;
    using IPClipManager;
    using IpdDataObject;
    using IpdInterfaces;
    using LicenceMgr;
    using Log;
    using MonitoringManager;
    using PlayerControler;
    using PlaylistControler;
    using PlaylistPanel;
    using RemoteController;
    using System.Timers;
    using RecorderControler;
    using CIpRemoteDb;
    using WheelController;
    using System.Text;

    public partial class CRemoteB : IRemoteConfig, IChannelView, IMonitorable, IChildForm
    {
        /// <summary>
        /// Static backing field for the custom add/remove accessors of EventChannelChanged, so
        /// subscribers are shared by every CRemoteB instance rather than held per panel.
        /// </summary>
        private static event EventChannelChangedHandler m_EventChannelChanged;
        /// <summary>
        /// Static backing field for EventConnectionChanged; like the channel event, one list of
        /// subscribers serves all instances.
        /// </summary>
        private static event EventConnectionChangedHandler m_EventConnectionChanged;

        /// <summary>
        /// Check the 6 FKey to see if they are linked to a channel allowing to turn on the led for this key
        /// </summary>
        public void CheckFKeyStatus(bool _resetAllKeyToNone)
        {
            // Any exception while building or sending LED commands is logged and ends the refresh,
            // so keys not yet reached keep their previous LED state.
            try
            {
                // Set to false when a matching channel is found or when the player is not on PGM;
                // nothing in this method reads it afterwards.
                bool resetSourcePlayFKey = true;
                #region Disable color not linked to PGM
                // Without a PGM link, the transport-related keys (prev, next, reset, rec, play,
                // and the key bound to KEY_END) have their LEDs switched off. With a PGM link,
                // only a LoRes player takes the else-if branch that recolours its in/out keys.
                if (!m_PlayerControler.IsLinkedToPGM)
                {
                    // Each of the six keys starts as UNKNOWN, and the loop fills it with the key
                    // whose action matches.
                    RemoteKey prevKey = RemoteKey.UNKNOWN;
                    RemoteKey nextKey = RemoteKey.UNKNOWN;
                    RemoteKey resetKey = RemoteKey.UNKNOWN;
                    RemoteKey recKey = RemoteKey.UNKNOWN;
                    RemoteKey playKey = RemoteKey.UNKNOWN;
                    RemoteKey freezeKey = RemoteKey.UNKNOWN;

                    // The scan runs over the unshifted action map first; if one action is bound to
                    // several keys, the last one enumerated wins.
                    foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> _pair in m_ActionsDico)
                    {
                        if (_pair.Value == CIPRemoteConstants.RemoteBAction.NEXT)
                            nextKey = _pair.Key;
                        if (_pair.Value == CIPRemoteConstants.RemoteBAction.PREV)
                            prevKey = _pair.Key;
                        if (_pair.Value == CIPRemoteConstants.RemoteBAction.RESET)
                            resetKey = _pair.Key;
                        if (_pair.Value == CIPRemoteConstants.RemoteBAction.KEY_PLAY)
                            playKey = _pair.Key;
                        if (_pair.Value == CIPRemoteConstants.RemoteBAction.KEY_REC)
                            recKey = _pair.Key;
                        if (_pair.Value == CIPRemoteConstants.RemoteBAction.KEY_END)
                            freezeKey = _pair.Key;

                        // The loop stops early once all six actions are resolved, since no later
                        // entry can change the result.
                        if (prevKey != RemoteKey.UNKNOWN && nextKey != RemoteKey.UNKNOWN && resetKey != RemoteKey.UNKNOWN && recKey != RemoteKey.UNKNOWN && playKey != RemoteKey.UNKNOWN && freezeKey != RemoteKey.UNKNOWN)
                            break;
                    }

                    // The shifted map is searched only when none of the six actions was found
                    // unshifted. If even one was found, any missing ones stay UNKNOWN and are not
                    // looked up among the shift bindings.
                    if (prevKey == RemoteKey.UNKNOWN && nextKey == RemoteKey.UNKNOWN && resetKey == RemoteKey.UNKNOWN && recKey == RemoteKey.UNKNOWN && playKey == RemoteKey.UNKNOWN && freezeKey == RemoteKey.UNKNOWN)
                    {
                        foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> _pair in m_ShiftActionsDico)
                        {
                            if (_pair.Value == CIPRemoteConstants.RemoteBAction.NEXT)
                                nextKey = _pair.Key;
                            if (_pair.Value == CIPRemoteConstants.RemoteBAction.PREV)
                                prevKey = _pair.Key;
                            if (_pair.Value == CIPRemoteConstants.RemoteBAction.RESET)
                                resetKey = _pair.Key;
                            if (_pair.Value == CIPRemoteConstants.RemoteBAction.KEY_PLAY)
                                playKey = _pair.Key;
                            if (_pair.Value == CIPRemoteConstants.RemoteBAction.KEY_REC)
                                recKey = _pair.Key;
                            if (_pair.Value == CIPRemoteConstants.RemoteBAction.KEY_END)
                                freezeKey = _pair.Key;


                            // Same early exit as for the unshifted scan, once all six keys are
                            // known.
                            if (prevKey != RemoteKey.UNKNOWN && nextKey != RemoteKey.UNKNOWN && resetKey != RemoteKey.UNKNOWN && playKey != RemoteKey.UNKNOWN && recKey != RemoteKey.UNKNOWN && freezeKey != RemoteKey.UNKNOWN)
                                break;
                        }
                    }
                    // All six off-commands are sent even for actions that resolved to no key, so
                    // the unresolved ones carry RemoteKey.UNKNOWN to the controller.
                    m_RemoteBController.SendCommand(new SetLed(prevKey, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                    m_RemoteBController.SendCommand(new SetLed(nextKey, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                    m_RemoteBController.SendCommand(new SetLed(recKey, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                    m_RemoteBController.SendCommand(new SetLed(resetKey, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                    m_RemoteBController.SendCommand(new SetLed(playKey, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                    m_RemoteBController.SendCommand(new SetLed(freezeKey, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                }
                #endregion
                else if (m_PlayerControler.IsLoResPlayer)
                    CheckInOutColor();

                //FKey Player/Source//Favourite Settings
                Dictionary<RemoteKey, FKeyChannel> fKeyDico = m_FKeyChannelDico;
                // Favourite mode swaps which F-key assignment set is displayed; both maps share
                // the same key/value shape, so the loop below handles either.
                if (m_IsInFavouriteMode)
                    fKeyDico = m_FKeyFavouriteChannelDico;

                // Each F-key entry holds a PlayerItem, a SourceItem or neither. Player keys use
                // orange, source keys use green, and fast blinking marks the one matching what is
                // currently playing.
                foreach (KeyValuePair<RemoteKey, FKeyChannel> _pair in fKeyDico)
                {
                    // On PGM, blinking reflects the live channel. Off PGM, keys only show steady
                    // colours, or go dark when a reset is requested outside favourite mode.
                    if (m_PlayerControler.IsLinkedToPGM)
                    {
                        //If the channel linked to the FKEY is a Player Channel
                        if (_pair.Value.PlayerItem != null)
                        {
                            // A player key blinks when its serial and channel number equal the
                            // current channel. It also blinks when its serial is int.MaxValue and
                            // this player is LoRes; for example, a LoRes favourite blinks on a
                            // LoRes player whatever its channel number.
                            if ((_pair.Value.PlayerItem.LsmSerialNum == m_PlayerControler.CurrentChannelInfo.LsmSerialNumber && (byte)_pair.Value.PlayerItem.Num == m_PlayerControler.CurrentChannelInfo.ChannelNum) || (_pair.Value.PlayerItem.LsmSerialNum == int.MaxValue && m_PlayerControler.IsLoResPlayer))
                            {
                                // Fastest orange blink marks the active player channel; every
                                // other player key is set to steady orange in the else branch.
                                m_RemoteBController.SendCommand(new SetLed(_pair.Key, LedColor.LED_ORANGE, LedBlink.LED_BLINKING_FASTEST));
                                resetSourcePlayFKey = false;
                            }
                            else
                                m_RemoteBController.SendCommand(new SetLed(_pair.Key, LedColor.LED_ORANGE, LedBlink.LED_BLINKING_OFF));//Orange
                        }
                        //If the channel linked to the FKEY is a Source Channel
                        else if (_pair.Value.SourceItem != null)
                        {
                            //In PGM the Source is linked to a playChannel
                            if (_pair.Value.SourceItem.LsmSerialNum.Value == m_PlayerControler.TrainIDLSMEx.LsmSerialNum.Value && _pair.Value.SourceItem.Num.Value == CUtilities.GetCameraID(m_PlayerControler.TrainIDLSMEx.Camera.Value))
                                m_RemoteBController.SendCommand(new SetLed(_pair.Key, LedColor.LED_GREEN, LedBlink.LED_BLINKING_FASTEST));
                            else
                                m_RemoteBController.SendCommand(new SetLed(_pair.Key, LedColor.LED_GREEN, LedBlink.LED_BLINKING_OFF));
                        }
                        else if (_resetAllKeyToNone)
                            m_RemoteBController.SendCommand(new SetLed(_pair.Key, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                    }
                    //Not linked to a PGM
                    else
                    {
                        //If the channel linked to the FKEY is a Player Channel
                        if (_pair.Value.PlayerItem != null)
                        {
                            // Outside favourite mode a reset request darkens player keys. In
                            // favourite mode they stay steady orange even when a reset is asked
                            // for.
                            if (_resetAllKeyToNone && !m_IsInFavouriteMode)
                                m_RemoteBController.SendCommand(new SetLed(_pair.Key, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                            else
                                m_RemoteBController.SendCommand(new SetLed(_pair.Key, LedColor.LED_ORANGE, LedBlink.LED_BLINKING_OFF));

                        }
                        //If the channel linked to the FKEY is a Source Channel
                        else if (_pair.Value.SourceItem != null)
                        {
                            // Same rule as for player keys, applied to source keys in green.
                            if (_resetAllKeyToNone && !m_IsInFavouriteMode)//Turn off FKeys
                                m_RemoteBController.SendCommand(new SetLed(_pair.Key, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                            else//Turn On Source
                                m_RemoteBController.SendCommand(new SetLed(_pair.Key, LedColor.LED_GREEN, LedBlink.LED_BLINKING_OFF));

                        }
                        else if (_resetAllKeyToNone)
                            m_RemoteBController.SendCommand(new SetLed(_pair.Key, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));

                        // Reached for every entry when not on PGM, regardless of which branch ran
                        // above.
                        resetSourcePlayFKey = false;
                    }
                }
            }
            catch (Exception _ex)
            {
                // Failures are only logged; callers get no indication that the LEDs may be out of
                // step.
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        #region Send To List region


        /// <summary>
        /// Save the favourite channel in DB
        /// </summary>
        private void SaveFavouriteChannelInDB(RemoteKey _key, FKeyChannel _fkChannel)
        {
            // reader is never assigned in this method; the finally block handles it only in the
            // same way as the other DB methods.
            CIpRemoteDb db = null;
            SqlDataReader reader = null;
            int nReturnCode = 0;
            try
            {
                // Each call opens its own CIpRemoteDb, and the finally block always destroys it,
                // including on the early return from the delete branch.
                db = new CIpRemoteDb("Save", m_LogType);

                // Parameters are positional: @1 type, @2 serial, @3 number, @4 key byte, @5
                // machine GUID. The insert below lists its columns in this same order, so one
                // array serves both statements.
                String lszSQL = "update RemoteBFavouriteChannel set ChannelType = @1, ChannelSN = @2 , ChannelNum = @3 where FKEY = @4 and MachineGuid = @5";
                object[] lParamArray = new object[5];
                // A player item takes precedence if both items are set, and its LsmSerialNum and
                // Num values are stored as the channel identity.
                if (_fkChannel.PlayerItem != null)
                {
                    lParamArray[0] = CIPRemoteConstants.ChannelType.PLAY;
                    lParamArray[1] = _fkChannel.PlayerItem.LsmSerialNum.Value;
                    lParamArray[2] = _fkChannel.PlayerItem.Num.Value;
                    lParamArray[3] = (byte)_key;
                    lParamArray[4] = m_MachineGuid;
                }
                else if (_fkChannel.SourceItem != null)
                {
                    // A source key stores SOURCE with the source's serial and number, so
                    // LoadFavouriteChannelFromDB can rebuild it as a recorder source.
                    lParamArray[0] = CIPRemoteConstants.ChannelType.SOURCE;
                    lParamArray[1] = _fkChannel.SourceItem.LsmSerialNum.Value;
                    lParamArray[2] = _fkChannel.SourceItem.Num.Value;
                    lParamArray[3] = (byte)_key;
                    lParamArray[4] = m_MachineGuid;
                }
                else
                {
                    // With neither item set, the key is unassigned, and its row for this machine
                    // is deleted instead of updated. The same five-slot array is reused with only
                    // @1 and @2 filled.
                    lParamArray[0] = (byte)_key;
                    lParamArray[1] = m_MachineGuid;
                    db.Delete(out nReturnCode, "Delete from RemoteBFavouriteChannel where FKEY = @1 and MachineGuid = @2", lParamArray);
                    return;
                }

                // The update runs first so an existing row for this key and machine is overwritten
                // in place.
                db.Update(out nReturnCode, lszSQL, lParamArray);

                // Only when Update leaves nReturnCode at 0 is the same parameter set inserted as a
                // new row. Any other code skips the insert.
                if (nReturnCode == 0)
                {
                    lszSQL = "Insert into RemoteBFavouriteChannel (ChannelType,ChannelSN,ChannelNum,FKEY,MachineGuid) values (@1,@2,@3,@4,@5)";
                    db.Insert(out nReturnCode, lszSQL, lParamArray);
                }
            }
            catch (Exception _ex)
            {
                // A database failure is logged and the in-memory favourite assignment is left as
                // it was.
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                // Cleanup has its own try so that a failure in Close or Destroy is logged rather
                // than escaping the finally block.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Save the SendToList in DB
        /// </summary>
        public void SaveSendToListInDB()
        {
            // reader stays null throughout; only the db object actually needs releasing here.
            CIpRemoteDb db = null;
            SqlDataReader reader = null;
            int nReturnCode = 0;
            string lszSQL = "";
            object[] lParamArray = new object[5];
            try
            {
                db = new CIpRemoteDb("SaveSendToListInDB", m_LogType);
                // With an empty m_SendToList nothing is deleted or inserted, so rows already
                // stored for this machine remain in the table.
                if (m_SendToList.Count > 0)
                {
                    lParamArray = new object[5];
                    lszSQL = "Delete from RemoteBSendToList where MachineGuid = @1";
                    // The delete takes the GUID directly as its single parameter instead of an
                    // array; every row for this machine is removed before the list is rewritten.
                    db.Delete(out nReturnCode, lszSQL, m_MachineGuid);
                    // The inserts run only when the delete's return code is zero or positive.
                    if (nReturnCode >= 0)
                    {
                        // Each item's ID, FullPath, IsDefault, Type (stored as a byte) and the
                        // machine GUID fill @1 to @5 in that order.
                        lszSQL = "Insert into RemoteBSendToList (ID,FullPath,IsDefault,Type,MachineGuid) values (@1,@2,@3,@4,@5)";
                        foreach (IPClipManager.SendToList.TreeItem _item in m_SendToList)
                        {
                            // The code is reset before every insert and overwritten by each call,
                            // so after the loop it reflects only the last row written.
                            nReturnCode = 0;
                            lParamArray[0] = _item.ID;
                            lParamArray[1] = _item.FullPath;
                            lParamArray[2] = _item.IsDefault;
                            lParamArray[3] = (byte)_item.Type;
                            lParamArray[4] = m_MachineGuid;
                            db.Insert(out nReturnCode, lszSQL, lParamArray);
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // Logging is the only signal of failure. If it happens after the delete, the table
                // can hold fewer items than the list.
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Load the favouriteChannel form the db
        /// </summary>
        private void LoadFavouriteChannelFromDB()
        {
            // A single reader variable serves both queries below and is closed between them.
            CIpRemoteDb db = null;
            SqlDataReader reader = null;

            try
            {
                // Opens a new connection object for this load, labelled "Save" like the one in
                // SaveFavouriteChannelInDB.
                db = new CIpRemoteDb("Save", m_LogType);

                // Columns are read by position: 1 channel type, 2 serial, 3 channel number, 4
                // F-key byte. Column 0 is not read, so the table's column order must keep these
                // positions.
                String lszSQL = "Select * from RemoteBFavouriteChannel where MachineGuid = @1";
                // Rows are processed only when Select returns the OK code. Otherwise the
                // favourites step is skipped and the Send-To query still runs.
                if (db.Select(ref reader, lszSQL, m_MachineGuid) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        // Rows with a null channel type are skipped entirely, so their F-key stays
                        // unassigned.
                        if (!reader.IsDBNull(1))
                        {
                            if (reader.GetByte(1) == (int)CIPRemoteConstants.ChannelType.PLAY)
                            {
                                // A partial PlayerItem is built as a filter (serial, number,
                                // ONLINE) and then used to fetch the matching stored player items.
                                PlayerItem _playerItem = new PlayerItem();
                                _playerItem.LsmSerialNum.Value = reader.GetInt32(2);
                                _playerItem.Online.Value = CIPRemoteConstants.OnlineStatus.ONLINE;
                                _playerItem.Num.Value = reader.GetByte(3);
                                List<PlayerItem> _plyItems = new List<PlayerItem>();
                                // The int.MaxValue serial skips the database lookup, so a LoRes
                                // favourite is associated straight from the row values.
                                if (_playerItem.LsmSerialNum.Value == int.MaxValue) //Verify if it is a LoRes
                                    _plyItems.Add(_playerItem);
                                else
                                   _plyItems =  _playerItem.SelectFromDB<PlayerItem>(false);

                                // The key is associated only when exactly one player matches; zero
                                // matches (for example an offline channel) or several leave the
                                // key unassigned.
                                if (_plyItems.Count == 1)
                                    AssociateFKeyPlayChannel((RemoteKey)reader.GetByte(4), _plyItems[0],true,true);
                            }
                            else if (reader.GetByte(1) == (int)CIPRemoteConstants.ChannelType.SOURCE)
                            {
                                // The filter requires a RECORDER type, ACTIVE status and ONLINE
                                // state as well as the stored serial and number.
                                SourceItem _sourceItem = new SourceItem();
                                _sourceItem.Type.Value = CIPRemoteConstants.SourceItemType.RECORDER;
                                _sourceItem.Num.Value = reader.GetByte(3);
                                _sourceItem.LsmSerialNum.Value = reader.GetInt32(2);
                                _sourceItem.Status.Value = CIPRemoteConstants.SQLStatus.ACTIVE;
                                _sourceItem.Online.Value = CIPRemoteConstants.OnlineStatus.ONLINE;
                                List<SourceItem> _srcItems = _sourceItem.SelectFromDB<SourceItem>(false);
                                // As for players, only a single unambiguous match is bound to the
                                // F-key through AssociateFKeyRecChannel.
                                if (_srcItems.Count == 1)
                                    AssociateFKeyRecChannel((RemoteKey)reader.GetByte(4), _srcItems[0], true, true);
                            }
                        }
                    }
                    // The reader must be closed here because the same variable is passed by ref to
                    // the Send-To select below.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                //Send To List load
                lszSQL = "Select ID, FullPath,IsDefault,Type from RemoteBSendToList where MachineGuid = @1";
                if (db.Select(ref reader, lszSQL, m_MachineGuid) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // The list is cleared only after a successful select; on failure the in-memory
                    // list is left untouched.
                    m_SendToList.Clear();
                    while (reader.Read())
                    {
                        // Rows with a null FullPath are dropped; the other three columns are read
                        // without null checks.
                        if (!reader.IsDBNull(1))
                        {
                            // The stored Type byte is cast back to TreeItemType, the reverse of
                            // the (byte) cast used in SaveSendToListInDB.
                            IPClipManager.SendToList.TreeItem _item = new IPClipManager.SendToList.TreeItem((IPClipManager.SendToList.TreeItemType)reader.GetByte(3), reader.GetInt32(0), reader.GetBoolean(2), reader.GetString(1));
                            m_SendToList.Add(_item);
                        }
                    }
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    // Closes a reader left open when an exception interrupted either query.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion Send To List

        #region Events
        #region RemoteBCommand
        /// <summary>
        /// Command object supplied from outside. RemoteBCommandHandler prefers it over
        /// m_RemoteBCommand only while its player controller is linked to PGM.
        /// </summary>
        public RemoteBCommand RemoteBCommandOCX
        {
            get { return m_RemoteBCommandOCX; }
            set
            {
                // The field is stored before linking, so it keeps the new value even if
                // LinkToExistingPlayerControler throws.
                m_RemoteBCommandOCX = value;
                try
                {
                    // Setting null just clears the field; the player controller is left linked to
                    // whatever it last followed.
                    if (value != null)
                        m_PlayerControler.LinkToExistingPlayerControler(m_RemoteBCommandOCX.PlayerControler);
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
        }

        /// <summary>
        /// Returns the playlist command handler of another open form bound to this panel's PGM
        /// channel, or null when this panel is off PGM or nothing matches.
        /// </summary>
        public RemoteBCommand GetPlaylistHandler()
        {
            RemoteBCommand resHandler = null;
            try
            {
                if (m_RemoteBCommand.PlayerControler.IsLinkedToPGM)
                {
                    // The component manager is asked for every open container form implementing
                    // IRemoteBCommandHandler; each is then tested against this panel's channel
                    // serial and number.
                    foreach (IContainerForm _cforms in ComponentManager.CComponentManager.componentManager.GetAllIContainerFormFromType<IRemoteBCommandHandler>())
                    {
                        IRemoteBCommandHandler _handler = (IRemoteBCommandHandler)_cforms;
                        if (_handler.GetRemoteBCommand() != null && _handler.GetRemoteBCommand().PlayerControler != null && _handler.GetRemoteBCommand().PlayerControler.IsLinkedToPGM
                                && _handler.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.LsmSerialNumber == m_RemoteBCommand.PlayerControler.CurrentChannelInfo.LsmSerialNumber
                                && _handler.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.ChannelNum == m_RemoteBCommand.PlayerControler.CurrentChannelInfo.ChannelNum
                                && _handler.GetRemoteBCommand() is RemoteBCommandsPlaylist)//Must be a Playlist Handler
                        {
                            // When several forms match, the last one enumerated is kept, unless a
                            // PlaylistView already linked to a playlist is met; that one ends the
                            // search and wins.
                            resHandler = _handler.GetRemoteBCommand();
                            if (_handler is PlaylistView && ((PlaylistView)_handler).IsLinkedToPlaylist)
                                break;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // On an exception the handler found so far, possibly null, is still returned.
                CLog.Log.AddException(m_LogType, _ex);
            }
            return resHandler;
        }

        /// <summary>
        /// Chooses which command object should receive the panel's input. Matching handlers of open
        /// forms come first, then the OCX command if it is on PGM, and finally this panel's own
        /// m_RemoteBCommand.
        /// </summary>
        private RemoteBCommand RemoteBCommandHandler
        {
            get
            {
                RemoteBCommand resHandler = null;
                try
                {
                    resHandler = null;
                    // Off PGM the form search is skipped entirely, and only the OCX check and the
                    // default below apply.
                    if (m_RemoteBCommand.PlayerControler.IsLinkedToPGM)
                    {
                        // In MASTER or DIFFUSION mode a playlist handler is sought, first among
                        // PlaylistView forms and then among ControlPanel forms.
                        if (m_RemoteBCommand.PlayerControler.ChannelDiffMode == enumDiffModePlayer.MASTER || m_RemoteBCommand.PlayerControler.ChannelDiffMode == enumDiffModePlayer.DIFFUSION)
                        {
                            foreach (IContainerForm _cforms in ComponentManager.CComponentManager.componentManager.GetAllIContainerFormFromType<IRemoteBCommandHandler>())
                            {
                                IRemoteBCommandHandler _handler = (IRemoteBCommandHandler)_cforms;
                                // Every candidate must have a command and a controller linked to
                                // PGM before its channel is compared.
                                if (_handler.GetRemoteBCommand() != null && _handler.GetRemoteBCommand().PlayerControler != null && _handler.GetRemoteBCommand().PlayerControler.IsLinkedToPGM)
                                {
                                    //High Res player channel or low res is linked to HighRes Player
                                    if ((_handler.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.LsmSerialNumber == m_RemoteBCommand.PlayerControler.CurrentChannelInfo.LsmSerialNumber
                                            && _handler.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.ChannelNum == m_RemoteBCommand.PlayerControler.CurrentChannelInfo.ChannelNum) ||
                                        (m_RemoteBCommand.PlayerControler.IsLoResPlayer && m_RemoteBCommand.PlayerControler.IsLoResPlayer == _handler.GetRemoteBCommand().PlayerControler.IsLoResPlayer))
                                    {
                                        // PrefilterCommand is evaluated only for channel matches,
                                        // and before the type checks. The last PlaylistView with a
                                        // playlist command that passes is kept.
                                        if (_handler.GetRemoteBCommand().PrefilterCommand() && _handler.GetRemoteBCommand() is RemoteBCommandsPlaylist && _handler is PlaylistView)
                                            resHandler = _handler.GetRemoteBCommand();
                                    }
                                }
                            }
                            //We checke if we had one playlist out of a PGM with remoteB attached
                            if (resHandler == null)
                            {
                                // The ControlPanel search runs only when no PlaylistView
                                // qualified, using the same channel and LoRes tests.
                                foreach (IContainerForm _cforms in ComponentManager.CComponentManager.componentManager.GetAllIContainerFormFromType<IRemoteBCommandHandler>())
                                {
                                    IRemoteBCommandHandler _handler = (IRemoteBCommandHandler)_cforms;
                                    if (_handler.GetRemoteBCommand() != null && _handler.GetRemoteBCommand().PlayerControler != null && _handler.GetRemoteBCommand().PlayerControler.IsLinkedToPGM)
                                    {
                                        //High Res player channel or low res is linked to HighRes Player
                                        if ((_handler.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.LsmSerialNumber == m_RemoteBCommand.PlayerControler.CurrentChannelInfo.LsmSerialNumber
                                                && _handler.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.ChannelNum == m_RemoteBCommand.PlayerControler.CurrentChannelInfo.ChannelNum) ||
                                            (m_RemoteBCommand.PlayerControler.IsLoResPlayer && m_RemoteBCommand.PlayerControler.IsLoResPlayer == _handler.GetRemoteBCommand().PlayerControler.IsLoResPlayer))
                                        {
                                            if (_handler.GetRemoteBCommand().PrefilterCommand() && _handler.GetRemoteBCommand() is RemoteBCommandsPlaylist && _handler is ControlPanel)
                                                resHandler = _handler.GetRemoteBCommand();
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_GetClientDB || m_BrowsingModeActif)
                        {
                            foreach (IContainerForm _cforms in ComponentManager.CComponentManager.componentManager.GetAllIContainerFormFromType<IRemoteBCommandHandler>())
                            {
                                IRemoteBCommandHandler _handler = (IRemoteBCommandHandler)_cforms;
                                if (_handler.GetRemoteBCommand() != null && _handler.GetRemoteBCommand().PlayerControler != null && _handler.GetRemoteBCommand().PlayerControler.IsLinkedToPGM &&
                                    _handler.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.LsmSerialNumber == m_RemoteBCommand.PlayerControler.CurrentChannelInfo.LsmSerialNumber &&
                                    _handler.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.ChannelNum == m_RemoteBCommand.PlayerControler.CurrentChannelInfo.ChannelNum &&
                                    _handler.GetRemoteBCommand().PrefilterCommand() && _handler.GetRemoteBCommand() is RemoteBCommandsGrid)
                                {
                                    resHandler = _handler.GetRemoteBCommand();
                                }
                            }
                        }
                        //We checke if we had one playlist out of a PGM with remoteB attached
                        if (resHandler == null)
                        {
                            foreach (IContainerForm _cforms in ComponentManager.CComponentManager.componentManager.GetAllIContainerFormFromType<IRemoteBCommandHandler>())
                            {
                                IRemoteBCommandHandler _handler = (IRemoteBCommandHandler)_cforms;
                                if (_handler.GetRemoteBCommand() != null && _handler.GetRemoteBCommand().PlayerControler != null && _handler.GetRemoteBCommand().PlayerControler.IsLinkedToPGM &&
                                    _handler.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.LsmSerialNumber == m_RemoteBCommand.PlayerControler.CurrentChannelInfo.LsmSerialNumber &&
                                    _handler.GetRemoteBCommand().PlayerControler.CurrentChannelInfo.ChannelNum == m_RemoteBCommand.PlayerControler.CurrentChannelInfo.ChannelNum &&
                                    _handler.GetRemoteBCommand().PrefilterCommand())
                                {
                                    resHandler = _handler.GetRemoteBCommand();
                                    // The return is immediate, so later forms are neither tested
                                    // nor prefiltered.
                                    return resHandler;
                                }
                            }
                        }
                        else
                            return resHandler;
                    }

                    // The OCX command is used only while its player controller is linked to PGM.
                    // Otherwise the field is cleared, so later calls stop considering it until it
                    // is set again.
                    if (m_RemoteBCommandOCX != null)
                    {
                        if (m_RemoteBCommandOCX.PlayerControler != null)
                        {
                            if (m_RemoteBCommandOCX.PlayerControler.IsLinkedToPGM)
                                return m_RemoteBCommandOCX;

                            m_RemoteBCommandOCX = null;
                        }
                        else
                            m_RemoteBCommandOCX = null;
                    }

                    // Default when no other handler qualifies, and also the value returned after
                    // any exception in the search.
                    return m_RemoteBCommand;
                }
                catch (System.Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                    return m_RemoteBCommand;
                }
            }
        }
        #endregion RemoteBCommand

        /// <summary>
        /// Custom accessors store subscribers in the static m_EventChannelChanged field and
        /// silently swallow any exception.
        /// </summary>
        public static event EventChannelChangedHandler EventChannelChanged
        {
            add
            {
                try
                {
                    // The equality compares the whole current delegate with value, so a repeat
                    // subscription is refused only when that handler is already the sole
                    // subscriber.
                    if (m_EventChannelChanged != value)
                        m_EventChannelChanged += value;
                }
                catch
                {
                }
            }
            remove
            {
                try
                {
                    // Removing a handler that was never added leaves the list unchanged, since
                    // delegate removal just finds no match.
                    m_EventChannelChanged -= value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Mirrors EventChannelChanged, with the static m_EventConnectionChanged as the store.
        /// </summary>
        public static event EventConnectionChangedHandler EventConnectionChanged
        {
            add
            {
                try
                {
                    // As with the channel event, a duplicate is caught only when it would equal
                    // the entire existing invocation list.
                    if (m_EventConnectionChanged != value)
                        m_EventConnectionChanged += value;
                }
                catch
                {
                }
            }
            remove
            {
                try
                {
                    m_EventConnectionChanged -= value;
                }
                catch
                {
                }
            }
        }
        #endregion Events

        #region PGM_Events
        /// <summary>
        /// The Beep sound has been active
        /// </summary>
        private void m_RemoteBCommand_EventSetBeep(object sender, EventArgs e)
        {
            // Handler for the command object's beep event; it sounds the buzzer through
            // ActiveBuzzer and logs any failure.
            try
            {
                ActiveBuzzer();
            }
            catch (System.Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        #endregion PGM_Events

        /// <summary>
        /// Puts the wheel into variable-speed mode. _key is the key that requested it, and _Shift
        /// selects the shifted variant.
        /// </summary>
        private void ActiveVar(RemoteKey _key, bool _Shift)
        {
            try
            {
                // An active soft lock is cleared first and the wheel brake released, so the wheel
                // can turn in var-speed mode.
                if (m_SoftLockActif)
                {
                    m_SoftLockActif = false;
                    m_RemoteBController.SendCommand(new SetWheelBrake(WheelBrake.WHEEL_BRAKE_OFF));
                }
                RemoteKey spinClockwiseKey = RemoteKey.UNKNOWN; //spin cw1
                RemoteKey spinCounterClockwiseKey = RemoteKey.UNKNOWN; //spin ccw1
                Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction> currentDico = m_ActionsDico;
                // Only the unshifted action map is searched for the two spin keys, and the search
                // stops once both are found.
                foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> _pair in currentDico)
                {
                    if (_pair.Value == CIPRemoteConstants.RemoteBAction.SPIN_CW1)
                        spinClockwiseKey = _pair.Key;
                    if (_pair.Value == CIPRemoteConstants.RemoteBAction.SPIN_CCW1)
                        spinCounterClockwiseKey = _pair.Key;

                    if (spinClockwiseKey != RemoteKey.UNKNOWN && spinCounterClockwiseKey != RemoteKey.UNKNOWN)
                        break;
                }

                // The spin LEDs are switched off only when both spin actions are bound; with one
                // or none bound, no spin LED is touched.
                if (spinClockwiseKey != RemoteKey.UNKNOWN && spinCounterClockwiseKey != RemoteKey.UNKNOWN)
                {
                    m_RemoteBController.SendCommand(new SetLed(spinClockwiseKey, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                    m_RemoteBController.SendCommand(new SetLed(spinCounterClockwiseKey, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                    // spinClockwiseKey is sent off twice; spinCounterClockwiseKey only once.
                    m_RemoteBController.SendCommand(new SetLed(spinClockwiseKey, LedColor.LED_OFF, LedBlink.LED_BLINKING_OFF));
                }
                if (_Shift)
                {
                    // On PGM, the player's current speed numerator and denominator go to the wheel
                    // controller as wheel data with the shift flag set, and m_MustResendVarSpeed
                    // is cleared.
                    if (m_PlayerControler.IsLinkedToPGM)
                    {
                        m_MustResendVarSpeed = false;
                        ReceivedCommandDataWheel _wheelData = new ReceivedCommandDataWheel((byte)0, _Shift, (byte)0, (byte)0, m_PlayerControler.SpeedN, (ushort)m_PlayerControler.SpeedD);
                        m_WheelController.SendCommand(_wheelData);
                    }
                    // The local mode records the shifted variant while the panel itself is sent
                    // plain WHEELMODE_VAR_SPEED at position 0. The fast green blink marks shift on
                    // the requesting key.
                    m_CurrentWheelMode = WheelMode.WHEELMODE_VAR_SPEED_SHIFT;
                    m_RemoteBController.SendCommand(new SetLed(_key, LedColor.LED_GREEN, LedBlink.LED_BLINKING_FASTEST));
                    m_RemoteBController.SendCommand(new SetWheelMode(WheelMode.WHEELMODE_VAR_SPEED, 0));
                }
                else
                {
                    // Unshifted, the key shows steady green. The panel starts at the position
                    // getVarPosition computes from SpeedN and SpeedD, so the wheel matches the
                    // current play speed.
                    m_RemoteBController.SendCommand(new SetLed(_key, LedColor.LED_GREEN, LedBlink.LED_BLINKING_OFF));
                    m_CurrentWheelMode = WheelMode.WHEELMODE_VAR_SPEED;
                    m_RemoteBController.SendCommand(new SetWheelMode(WheelMode.WHEELMODE_VAR_SPEED, m_WheelController.getVarPosition(m_PlayerControler.SpeedN, (ushort)m_PlayerControler.SpeedD)));
                }
            }
            catch (Exception _ex)
            {
                // A failure part-way can leave the LEDs, the local wheel mode and the panel's
                // wheel mode out of step; it is only logged.
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
    }

}
