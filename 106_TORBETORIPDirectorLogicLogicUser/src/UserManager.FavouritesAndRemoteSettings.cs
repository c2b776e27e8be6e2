/*
 * Provides user lookups and per-machine remote-control settings on top of the data-access statics.
 * User queries fill a data object with the values to match, add an ordering, call SelectFromDB and
 * wrap each row through the logic factory. Remote P rows are identified by machine GUID, COM port
 * and channel index: SaveRemotePChannel creates or updates a row, SaveRemotePKey changes one
 * button label on an existing row, and LoadRemotePSettigns reads all rows back. Remote B
 * favourites map a function-key byte to a channel and share the same machine GUID key as the
 * favourite layout. Time-stamped command settings go through one shared settings static that must
 * be loaded before reading and saved after writing.
 */
using System;
using TORBETOR.IPDirector.Logic;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicRemote;
using System.Resources;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    partial class UserManager : MngtActionBase, ILogicUserManagerPrivate
    {
        #region ILogicUserManagerInternal Members

        #region Properties
        #endregion

        #region Methods

        /// <summary>
        /// Converts the logic element enum to the data-layer enum, asks the data layer for the
        /// owning user row and wraps it as an ILogicUser. If the lookup fails or finds no owner,
        /// the result keeps its initial null value. Exceptions are logged and not rethrown, so
        /// callers must check the returned code rather than rely on a throw.
        /// </summary>
        public ReturnCodeGeneric<ILogicUser> GetOwnerOfElement(LogicElements _Element, int _ID)
        {
            ReturnCodeGeneric<ILogicUser> result = new ReturnCodeGeneric<ILogicUser>(null);

            ILogicUser logicUser = null;

            try
            {
                ReturnCodeGeneric<IDAUsers> rc = DAStatic.Instance.UsersStatic.GetOwnerOfElement(LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicElements(_Element), _ID);

                // rc is used directly as a condition, which relies on ReturnCodeGeneric converting
                // to a success flag; a successful call with a null row is still treated as "no
                // owner".
                if (rc && rc.ReturnValue != null)
                {
                    logicUser = LogicFactoryInternal.Instance.CreateILogicUser("GetGroupOfVisibilityForElements", rc.ReturnValue);

                    result.ReturnCode = ReturnCode.OK;
                    result.ReturnValue = logicUser;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Pure pass-through to the data layer keyed by _ProprioID. The object returned there
        /// replaces the local result entirely, so both its code and its list come from that call.
        /// </summary>
        public ReturnCodeGeneric<List<string>> GetUsersNameOfElement(int _ProprioID)
        {
            ReturnCodeGeneric<List<string>> result = new ReturnCodeGeneric<List<string>>(null);

            try
            {
                result = DAStatic.Instance.UsersStatic.GetUsersNameOfElement(_ProprioID);
            }
            catch (Exception e)
            {
                // Only reached on a throw, in which case the caller gets the locally built result
                // holding a null list.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Starts at NOT_OK so that a throw inside the data-layer call is reported as failure
        /// rather than success.
        /// </summary>
        public ReturnCode CheckPublishGroups(LogicElements _Element, List<int> _IDs)
        {
            ReturnCode result = ReturnCode.NOT_OK;

            try
            {
                result = DAStatic.Instance.UsersStatic.CheckPublishedGroups(LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicElements(_Element), _IDs);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Returns the logins of enabled normal users sorted by login, optionally with a fixed "XT
        /// Generic User" entry first. On query failure the list is discarded and the result keeps
        /// its null value.
        /// </summary>
        public ReturnCodeGeneric<List<string>> GetAllUserLogins(bool _WithXTGeneric)
        {
            ReturnCodeGeneric<List<string>> rCode = new ReturnCodeGeneric<System.Collections.Generic.List<string>>(null);

            List<string> lUsers = new List<string>();

            try
            {
                // This object is not a new user to save: the Type and Status set on it are the
                // values SelectFromDB matches rows against.
                IDAUsers user = DAFactory.Instance.CreateIDAUsers("LogicUserManager : GetAllUserLogins");
                user.Type.Value = CIPRemoteConstants.UserType.NORMAL;
                user.Status.Value = CIPRemoteConstants.UsersStatus.ENABLE;

                IDAOrderBy<IDAUsers> orderBy = DAFactory.Instance.CreateIDAOrderBy<IDAUsers>("LogicUserManager : GetAllUserLogins");
                // Ascending by Login, so for logins "bob" and "alice" the list becomes "alice",
                // "bob".
                orderBy.Add(user, user.Login, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDAUsers>> rc = user.SelectFromDB(false, orderBy);

                if (rc)
                {
                    foreach (IDAUsers items in rc.ReturnValue)
                    {
                        lUsers.Add(items.Login);
                    }

                    // The generic entry is inserted after the sorted rows are copied, so index 0
                    // holds it whatever the logins are; with two users the list becomes generic,
                    // "alice", "bob".
                    if (_WithXTGeneric)
                    {
                        lUsers.Insert(0, "XT Generic User");
                    }

                    rCode.ReturnCode = ReturnCode.OK;
                    rCode.ReturnValue = lUsers;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return rCode;
        }

        /// <summary>
        /// Same filter as GetAllUserLogins (enabled normal users) but returns full ILogicUser
        /// objects and sorts by Name instead of Login. There is no generic-user entry here.
        /// </summary>
        public ReturnCodeGeneric<List<ILogicUser>> GetAllUsers()
        {
            ReturnCodeGeneric<List<ILogicUser>> rCode = new ReturnCodeGeneric<System.Collections.Generic.List<ILogicUser>>(null);

            List<ILogicUser> lUsers = new List<ILogicUser>();

            try
            {
                IDAUsers user = DAFactory.Instance.CreateIDAUsers("LogicUserManager : GetAllUsers");
                user.Type.Value = CIPRemoteConstants.UserType.NORMAL;
                user.Status.Value = CIPRemoteConstants.UsersStatus.ENABLE;

                IDAOrderBy<IDAUsers> orderBy = DAFactory.Instance.CreateIDAOrderBy<IDAUsers>("LogicUserManager : GetAllUsers");
                // Sorting by Name means two users with the same name keep whatever relative order
                // the data layer returns.
                orderBy.Add(user, user.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDAUsers>> rc = user.SelectFromDB(false, orderBy);

                if (rc)
                {
                    foreach (IDAUsers items in rc.ReturnValue)
                    {
                        lUsers.Add(LogicFactoryInternal.Instance.CreateILogicUser("LogicUserManager : GetAllUsers", items));
                    }

                    rCode.ReturnCode = ReturnCode.OK;
                    rCode.ReturnValue = lUsers;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return rCode;
        }

        /// <summary>
        /// Updates one button label of an existing remote P row. The key enum is split into a
        /// channel index (0 to 3) and an offset inside that channel's block of keys. The offset
        /// chooses the field: 0 Prv, 1 Nxt, 2 Cue, 3 Ply, 4 Pau. No row is created here, so if
        /// SaveRemotePChannel has not yet stored the row for this machine, port and channel, the
        /// call does nothing.
        /// </summary>
        public void SaveRemotePKey(System.Guid _machineGuid, string _port, LogicRemoteKey _key, string _value)
        {
            try
            {
                IDARemotePSettings newSetting = DAFactory.Instance.CreateIDARemotePSettings(m_LogType);
                newSetting.MachineGuid.Value = _machineGuid;
                newSetting.ComPort.Value = _port;

                //Get Channel ID
                LogicRemoteKey startKey = LogicRemoteKey.CH1_PREV;
                // Relies on the enum ordering, with each channel's keys lying between its own
                // _PREV value and the next channel's _PREV value. Any key not in the first three
                // ranges falls to channel 3 with CH4_PREV as the base.
                if (_key >= LogicRemoteKey.CH1_PREV && _key < LogicRemoteKey.CH2_PREV)
                {
                    newSetting.ChannelNum.Value = 0;
                }
                else if (_key >= LogicRemoteKey.CH2_PREV && _key < LogicRemoteKey.CH3_PREV)
                {
                    newSetting.ChannelNum.Value = 1;
                    startKey = LogicRemoteKey.CH2_PREV;
                }
                else if (_key >= LogicRemoteKey.CH3_PREV && _key < LogicRemoteKey.CH4_PREV)
                {
                    newSetting.ChannelNum.Value = 2;
                    startKey = LogicRemoteKey.CH3_PREV;
                }
                else
                {
                    newSetting.ChannelNum.Value = 3;
                    startKey = LogicRemoteKey.CH4_PREV;
                }

                //I cannot use the no parameter method because _Parent default value is equal to this
                //so I override SelectFromDB...
                ReturnCodeGeneric<List<IDARemotePSettings>> retRemotePSetting = newSetting.SelectFromDB(false);
                if (retRemotePSetting == ReturnCode.OK && retRemotePSetting.ReturnValue != null && retRemotePSetting.ReturnValue.Count > 0)
                {
                    // Offset of the key inside its channel block. For example, _key = CH2_PREV + 3
                    // gives channel 1 and opt 3, so Ply is updated. A key below its base makes the
                    // subtraction negative, and the byte cast then yields a value that hits the
                    // default case.
                    byte opt = (byte)(_key - startKey);
                    switch (opt)
                    {
                        case 0:
                            retRemotePSetting.ReturnValue[0].Prv.Value = _value;
                            break;
                        case 1:
                            retRemotePSetting.ReturnValue[0].Nxt.Value = _value;
                            break;
                        case 2:
                            retRemotePSetting.ReturnValue[0].Cue.Value = _value;
                            break;
                        case 3:
                            retRemotePSetting.ReturnValue[0].Ply.Value = _value;
                            break;
                        case 4:
                            retRemotePSetting.ReturnValue[0].Pau.Value = _value;
                            break;
                        default:
                            break;
                    }
                    // Runs for every found row, including the default case where no field was
                    // changed. Only the first matching row is ever touched.
                    retRemotePSetting.ReturnValue[0].UpdateInDB();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Binds channel index _index on this machine and port to a physical channel. If a row
        /// already exists, only its channel number and serial are updated and the button labels are
        /// kept. Otherwise a new row is created with default labels.
        /// </summary>
        public void SaveRemotePChannel(System.Guid _machineGuid, string _port, int _index, ILogicChannelInfo _channelInfo)
        {
            try
            {
                IDARemotePSettings newSetting = DAFactory.Instance.CreateIDARemotePSettings(m_LogType);
                newSetting.MachineGuid.Value = _machineGuid;
                newSetting.ComPort.Value = _port;
                // Machine GUID, port and channel index together form the match for SelectFromDB.
                // They stay set on newSetting, so a row inserted in the else branch carries the
                // same identifying values.
                newSetting.ChannelNum.Value = _index;

                //I cannot use the no parameter method because _Parent default value is equal to this
                //so I override SelectFromDB...
                ReturnCodeGeneric<List<IDARemotePSettings>> retRemotePSetting = newSetting.SelectFromDB(false);
                if (retRemotePSetting == ReturnCode.OK && retRemotePSetting.ReturnValue != null && retRemotePSetting.ReturnValue.Count > 0)
                {
                    //RecordExist
                    retRemotePSetting.ReturnValue[0].ChannelId.Value = _channelInfo.ChannelNum;
                    // LsmSerialNumber is read back with a (uint) cast in
                    // LoadFavouriteChannelFromDB. In an unchecked context, a serial above
                    // int.MaxValue is stored as a negative int and restored unchanged by that
                    // cast.
                    retRemotePSetting.ReturnValue[0].ChannelSN.Value = (int)_channelInfo.LsmSerialNumber;

                    retRemotePSetting.ReturnValue[0].UpdateInDB();
                }
                else
                {
                    //Set default value before saving information
                    newSetting.ChannelId.Value = _channelInfo.ChannelNum;
                    newSetting.ChannelSN.Value = (int)_channelInfo.LsmSerialNumber;
                    // These defaults are the labels SaveRemotePKey later overwrites one at a time;
                    // the row must exist first for those updates to have any effect.
                    newSetting.Num.Value = 0;
                    newSetting.Prv.Value = "Previous";
                    newSetting.Nxt.Value = "Next";
                    newSetting.Pau.Value = "Pause";
                    newSetting.Ply.Value = "Play";
                    newSetting.Cue.Value = "GotoMarkIn";
                    newSetting.SaveIntoDB(false);

                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns all remote P rows for this machine and port, keyed by ChannelNum (the index
        /// written by SaveRemotePChannel). The dictionary is empty when the query fails, finds
        /// nothing or throws.
        /// </summary>
        public Dictionary<int, ILogicRemotePSettings> LoadRemotePSettigns(System.Guid _machineGuid, string _port)
        {
            Dictionary<int, ILogicRemotePSettings> rValue = new Dictionary<int, ILogicRemotePSettings>();

            try
            {
                IDARemotePSettings newSetting = DAFactory.Instance.CreateIDARemotePSettings(m_LogType);
                newSetting.MachineGuid.Value = _machineGuid;
                newSetting.ComPort.Value = _port;

                ReturnCodeGeneric<List<IDARemotePSettings>> retRemotePSetting = newSetting.SelectFromDB(false);
                if (retRemotePSetting == ReturnCode.OK && retRemotePSetting.ReturnValue != null && retRemotePSetting.ReturnValue.Count > 0)
                {
                    foreach (IDARemotePSettings remotePSetting in retRemotePSetting.ReturnValue)
                    {
                        // If two rows share a channel index, the first one read is kept and each
                        // extra one only logs an error. Keeping the first avoids the throw that
                        // Dictionary.Add would raise on a duplicate key.
                        if (!rValue.Keys.Contains(remotePSetting.ChannelNum.Value))
                        {
                            rValue.Add(remotePSetting.ChannelNum.Value, (ILogicRemotePSettings)LogicFactoryInternal.Instance.CreateILogicInternalRemotePSettings(m_LogType, remotePSetting));
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Too many settings for Remote P !");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return rValue;
        }

        /// <summary>
        /// A null channel means "clear this key": the favourite for _key on this machine is
        /// deleted. Otherwise the channel's type, serial, number and name are stored for that key.
        /// The serial and number are cast to int for storage.
        /// </summary>
        public void SaveFavouriteRemoteBChannelInDB(byte _key, ILogicChannelInfo _fkChannel, Guid _machineGuid)
        {
            try
            {
                if (_fkChannel == null)
                {
                    DAStatic.Instance.RemoteBFavouriteChannelStatic.DeleteFavouriteChannelInDB(_key, _machineGuid);
                }
                else
                {
                    DAStatic.Instance.RemoteBFavouriteChannelStatic.SaveFavouriteChannelInDB(_key, _fkChannel.Type, (int)_fkChannel.LsmSerialNumber, (int)_fkChannel.ChannelNum, _machineGuid, _fkChannel.ChannelName);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Rebuilds the key-to-channel map for this machine from the stored favourites, reversing
        /// the casts made when saving. If the load fails, an empty map is returned.
        /// </summary>
        public Dictionary<byte, ILogicChannelInfo> LoadFavouriteChannelFromDB(System.Guid _machineGuid)
        {
            ReturnCodeGeneric<List<IDARemoteBFavouriteChannel>> list = new ReturnCodeGeneric<List<IDARemoteBFavouriteChannel>>(new System.Collections.Generic.List<TORBETOR.IPDirector.DataAccess.DADataObject.IDARemoteBFavouriteChannel>());
            Dictionary<byte, ILogicChannelInfo> rValue = new Dictionary<byte, ILogicChannelInfo>();

            try
            {
                list = DAStatic.Instance.RemoteBFavouriteChannelStatic.LoadFavouriteChannelFromDB(_machineGuid);
                if (list == ReturnCode.OK)
                {
                    for (int i = 0; i < list.ReturnValue.Count; i++)
                    {
                        ILogicChannelInfo channelInfo = LogicFactory.Instance.CreateILogicChannelInfo("AssociateChannelToFKey");
                        channelInfo.LsmSerialNumber = (uint)list.ReturnValue[i].ChannelSN.Value;
                        channelInfo.Type = list.ReturnValue[i].ChannelType.Value;
                        channelInfo.ChannelNum = list.ReturnValue[i].ChannelNum.Value;
                        // ChannelName is copied only when present, so a null stored name leaves
                        // whatever name the factory gave the new channel info.
                        if (list.ReturnValue[i].ChannelName.Value != null)
                        {
                            channelInfo.ChannelName = list.ReturnValue[i].ChannelName.Value;
                        }
                        // Dictionary.Add throws on a repeated FKEY. The catch then returns the map
                        // filled only with the rows read before the duplicate.
                        rValue.Add(list.ReturnValue[i].FKEY.Value, channelInfo);
                    }
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return rValue;

        }

        /// <summary>
        /// Unlike most methods here, there is no try/catch, so a data-layer exception reaches the
        /// caller unlogged.
        /// </summary>
        public ReturnCodeGeneric<int> SaveFavouriteLayoutInDB(System.Guid _machineGuid, CIPRemoteConstants.RemoteBLayout _layout)
        {
            return DAStatic.Instance.RemoteBFavouriteChannelStatic.SaveFavouriteLayoutInDB(_machineGuid, _layout);
        }

        /// <summary>
        /// Pass-through with no exception handling; the layout and return code come straight from
        /// the data layer.
        /// </summary>
        public ReturnCodeGeneric<CIPRemoteConstants.RemoteBLayout> LoadFavouriteLayoutFromDB(System.Guid _machineGuid)
        {
            return DAStatic.Instance.RemoteBFavouriteChannelStatic.LoadFavouriteLayoutFromDB(_machineGuid);
        }

        /// <summary>
        /// Result starts as OK with a fresh settings object. The shared settings are reloaded and
        /// then the same sixteen parameters are copied in. If any step throws, the code turns
        /// NOT_OK but the partly filled object is still returned.
        /// </summary>
        public ReturnCodeGeneric<ILogicTimeStampedSettings> GetTimeStampedSettings()
        {
            ReturnCodeGeneric<ILogicTimeStampedSettings> rValue = new ReturnCodeGeneric<ILogicTimeStampedSettings>(ReturnCode.OK, LogicFactory.Instance.CreateILogicTimeStampedSettings("LogicUserManager"));
            try
            {
                // Must run before the GetParameter calls so that they read the stored values
                // rather than whatever the shared static last held.
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.LoadVDRPanelSettings();
                // The video format of TimeCode.Empty is passed for every parameter, so all sixteen
                // values are read for that one format.
                byte videoFormat = (byte)TimeCode.Empty.VideoFormat;
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.StartOnTC] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.StartOnTC, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.StartRecord] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.StartRecord, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.StartLookUp] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.StartLookUp, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.BrowseLookUp] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.BrowseLookUp, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.StopOnTC] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.StopOnTC, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.StopRecord] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.StopRecord, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.StopLookUp] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.StopLookUp, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.StartPlay] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.StartPlay, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.StopPlay] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.StopPlay, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.PreRoll] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.PreRoll, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.PlayUntil] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.PlayUntil, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.MarkIn] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.MarkIn, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.MarkOut] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.MarkOut, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.Duration] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.Duration, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.LockWindow] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.LockWindow, videoFormat);
                rValue.ReturnValue.Settings[LogicTimeStampCommandSettingsType.Loop] = LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.GetParameter(LogicTimeStampCommandSettingsType.Loop, videoFormat);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rValue.ReturnCode = ReturnCode.NOT_OK;
            }

            return rValue;
        }

        /// <summary>
        /// Copies the same sixteen parameters into the shared settings static and then persists
        /// them. Each parameter is read from _settings.Settings, so the dictionary must hold all
        /// sixteen keys.
        /// </summary>
        public ReturnCode SetTimeStampedSettings(ILogicTimeStampedSettings _settings)
        {
            ReturnCode rValue = ReturnCode.OK;

            try
            {
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.StartOnTC, _settings.Settings[LogicTimeStampCommandSettingsType.StartOnTC]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.StartRecord, _settings.Settings[LogicTimeStampCommandSettingsType.StartRecord]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.StartLookUp, _settings.Settings[LogicTimeStampCommandSettingsType.StartLookUp]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.BrowseLookUp, _settings.Settings[LogicTimeStampCommandSettingsType.BrowseLookUp]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.StopOnTC, _settings.Settings[LogicTimeStampCommandSettingsType.StopOnTC]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.StopRecord, _settings.Settings[LogicTimeStampCommandSettingsType.StopRecord]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.StopLookUp, _settings.Settings[LogicTimeStampCommandSettingsType.StopLookUp]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.StartPlay, _settings.Settings[LogicTimeStampCommandSettingsType.StartPlay]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.StopPlay, _settings.Settings[LogicTimeStampCommandSettingsType.StopPlay]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.PreRoll, _settings.Settings[LogicTimeStampCommandSettingsType.PreRoll]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.PlayUntil, _settings.Settings[LogicTimeStampCommandSettingsType.PlayUntil]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.MarkIn, _settings.Settings[LogicTimeStampCommandSettingsType.MarkIn]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.MarkOut, _settings.Settings[LogicTimeStampCommandSettingsType.MarkOut]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.Duration, _settings.Settings[LogicTimeStampCommandSettingsType.Duration]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.LockWindow, _settings.Settings[LogicTimeStampCommandSettingsType.LockWindow]);
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SetParameter(LogicTimeStampCommandSettingsType.Loop, _settings.Settings[LogicTimeStampCommandSettingsType.Loop]);
                // Saving happens only after every SetParameter call succeeds. A throw part-way
                // leaves the in-memory settings partly changed, unsaved, and returns NOT_OK.
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SaveVDRPanelSettings();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rValue = ReturnCode.NOT_OK;
            }

            return rValue;
        }

        /// <summary>
        /// Resets the shared settings and persists the reset values; it returns NOT_OK only if one
        /// of the two calls throws.
        /// </summary>
        public ReturnCode ResetTimeStampedSettings()
        {
            ReturnCode rValue = ReturnCode.OK;

            try
            {
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.ResetData();
                // Without this save, the reset would affect only the in-memory settings, and the
                // next LoadVDRPanelSettings in GetTimeStampedSettings would bring back the
                // previous stored values.
                LogicStaticInternal.Instance.TimeStampCommandSettingsStatic.SaveVDRPanelSettings();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rValue = ReturnCode.NOT_OK;
            }

            return rValue;
        }

        #endregion

        #endregion

    }
}
