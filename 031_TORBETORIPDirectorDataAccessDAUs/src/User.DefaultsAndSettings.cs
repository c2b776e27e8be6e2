using System;
using System.Text;
using System.Data.SqlClient;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal partial class User : IDAUserPrivate, IDAUser
    {
        /// <summary>
        /// Get the automatically save layout mode for the user
        /// </summary>
        /// <returns></returns>
        public int getAutoSaveLayout()
        {
            #region Variables
            String l_Sql = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCode l_Code = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            #endregion
            try
            {
                // Each call opens its own remote database object. The finally block below always
                // hands it back through Destroy, even when an exception was logged or the method
                // returned early.
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getAutoSaveLayout", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    Object l_Object = null;

                    l_Sql = "SELECT AutoSaveLayout FROM UserParams WHERE UserID=@1";
                    l_Code = l_RemoteDb.Scalar(ref l_Object, l_Sql, this.ID);
                    // The value is returned only when the column holds a non-null Int32. Any other
                    // type, a NULL column or a missing row falls through to -1.
                    if (l_Code == ReturnCode.OK && l_Object != null && l_Object != DBNull.Value && l_Object is Int32)
                    {
                        // Returning here still runs the finally block, so the remote database
                        // connection is destroyed before the caller gets the value.
                        int r_Val = (int)l_Object;
                        return r_Val;
                    }
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    //to be sure to release if there is a problem...
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            // -1 stands for "no setting available". It is returned for a missing row, a NULL or
            // non-Int32 value, a connection not in CONNECTED state, and a caught exception alike.
            return (-1);
        }

        /// <summary>
        /// Set the latest selelected player audio output configuration present in the database
        /// </summary>
        /// <param name="_AudioOutputChannel">Audio output channel</param>
        public void setLatestPlayerAudioOutputConfig(String _AudioOutputChannel)
        {
            #region Variables
            String l_Sql = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCode l_Code = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            #endregion
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("setLatestPlayerAudioOutputConfig", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    l_Sql = "UPDATE UserParams SET LatestPlayerAudioOutputConfig=@2 WHERE UserID=@1";
                    // @1 is bound to the user ID and @2 to the new value, following the order of
                    // the arguments after the SQL text.
                    ReturnCodeGeneric<int> l_SetCode = l_RemoteDb.Update(l_Sql, this.ID, _AudioOutputChannel);
                    if (l_SetCode != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setLatestPlayerAudioOutputConfig() -- Failed to update UserParam -- " + l_Sql);
                    }
                    // Zero affected rows means no UserParams row exists yet for this user. The row
                    // is created and the same UPDATE is sent again. This branch depends only on
                    // the row count, so it can follow a first call that was already logged as
                    // failed.
                    if (l_SetCode.ReturnValue == 0)
                    {
                        //There doesn not exist any entry etc... Create and update!
                        this.CreateUserParamsEntry(l_RemoteDb);
                        // The retry is logged on failure but not retried again. At most two
                        // UPDATEs are sent per call.
                        if (l_RemoteDb.Update(l_Sql, this.ID, _AudioOutputChannel) != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setLatestPlayerAudioOutputConfig() -- Failed to update UserParam -- " + l_Sql);
                        }
                    }
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    //to be sure to release if there is a problem...
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Set the Keyword grid ID 
        /// </summary>
        /// <param name="_KeywordGridID">The ID of valid KewordGrid</param>
        public void setLatestKeywordGrid(int _KeywordGridID)
        {
            #region Variables
            String l_Sql = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCode l_Code = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            #endregion
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("setLatestKeywordGrid", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    l_Sql = "UPDATE UserParams SET LatestKwGrid=@2 WHERE UserID=@1";
                    // The grid ID is written as given and is not checked against any keyword grid
                    // here.
                    ReturnCodeGeneric<int> l_UpdateCode = l_RemoteDb.Update(l_Sql, this.ID, _KeywordGridID);
                    if (l_UpdateCode != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setLatestKeywordGrid() -- Failed to update UserParam -- " + l_Sql);
                    }
                    // The same create-then-retry rule applies: zero affected rows leads to
                    // CreateUserParamsEntry and one more UPDATE.
                    if (l_UpdateCode.ReturnValue == 0)
                    {
                        //There doesn not exist any entry etc... Create and update!
                        this.CreateUserParamsEntry(l_RemoteDb);
                        if (l_RemoteDb.Update(l_Sql, this.ID, _KeywordGridID) != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setLatestKeywordGrid() -- Failed to update UserParam -- " + l_Sql);
                        }
                    }
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    //to be sure to release if there is a problem...
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// for testing purpose only
        /// </summary>
        public void TmpConnexion()
        {
            try
            {
#if DEBUG
                // In debug builds both flags are set directly, with no credentials checked and no database access.
                m_IsAuthentified = true;
                m_IsAdmin = true;
#endif
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Get the bin of the user. return null if none
        /// </summary>
        /// <returns>the default bin, null otherwise</returns>
        public IDABin GetDefaultBin(IDAUserManager _userManager)
        {
            IDABin r_Bin = null;
            try
            {
                // The lookup is delegated to the bin static helper with the given user manager.
                // Only a successful code with a non-null bin is passed back; every other case
                // yields null.
                ReturnCodeGeneric<IDABin> l_Code = DAStatic.Instance.BinStatic.GetDefaultBin(_userManager);
                if (l_Code && (l_Code.ReturnValue != null))
                {
                    r_Bin = l_Code.ReturnValue;
                }



            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return r_Bin;
        }

        /// <summary>
        /// update the UserParams with the default bin
        /// </summary>
        /// <param name="_BinID"></param>
        public void setDefaultBin(int _BinID)
        {
            #region Variables
            String l_Sql = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCode l_Code = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            #endregion
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("setDefaultBin", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // A negative user ID skips the write entirely and logs nothing, so the call
                    // has no effect for such a user.
                    if (this.ID >= 0)
                    {
                        l_Sql = "UPDATE UserParams SET DefaultBinID=@2 WHERE UserID=@1";
                        ReturnCodeGeneric<int> l_UpdateCode = l_RemoteDb.Update(l_Sql, this.ID, _BinID);
                        if (l_UpdateCode != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setDefaultBin() -- Failed to update UserParam -- " + l_Sql);
                        }
                        // Zero affected rows means the preferences row is missing. It is created
                        // and the bin ID is written once more.
                        if (l_UpdateCode.ReturnValue == 0)
                        {
                            //There doesn not exist any entry etc... Create and update!
                            this.CreateUserParamsEntry(l_RemoteDb);
                            if (l_RemoteDb.Update(l_Sql, this.ID, _BinID) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setDefaultBin() -- Failed to update UserParam -- " + l_Sql);
                            }
                        }
                    }
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    //to be sure to release if there is a problem...
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
        }
        /// <summary>
        /// get the default play list
        /// </summary>
        /// <returns></returns>
        public IDAIpdBasedPlaylistItem GetDefaultPlayList()
        {
            #region Declarations
            IDAIpdBasedPlaylistItem r_Val = null;
            String l_Sql = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCode l_Code = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            #endregion
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDefaultPlayList", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The clause from PlayListClause is appended to the join, so it also limits
                    // which playlist item can be returned as the default.
                    l_Sql = "SELECT IpdBasedPlaylistItem.ID, " +
                        "IpdBasedPlaylistItem.Name, " +
                        "IpdBasedPlaylistItem.IpdBasedPlaylistID " + 
                        "FROM UserParams, IpdBasedPlaylistItem " +
                        "WHERE UserID=@1 AND IpdBasedPlaylistItem.ID = DefaultPlayListID AND " + this.PlayListClause;
                    if (l_RemoteDb.Select(ref l_Reader, l_Sql, this.ID) == ReturnCode.OK)
                    {
                        // Only the first row is read. If nothing matches, for example when
                        // DefaultPlayListID points to no item, null is returned.
                        if (l_Reader.Read())
                        {
                            r_Val = DAFactory.Instance.CreateIDAIpdBasedPlaylistItem(m_LogType);
                            
                            // Column 0 is read without a NULL check because it is the joined item
                            // ID. The name and the parent playlist ID are optional and are only
                            // set when not NULL.
                            r_Val.ID.Value = l_Reader.GetInt32(0);
                            if (!l_Reader.IsDBNull(1))
                            {
                                ((IDASendTo)r_Val).Name.Value = l_Reader.GetString(1).Trim();
                            }
                            if (!l_Reader.IsDBNull(2))
                            {
                                r_Val.IpdBasedPlaylistID.Value = l_Reader.GetInt32(2);
                            }
                        }
                    }
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    //to be sure to release if there is a problem...
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return r_Val;
        }
        /// <summary>
        /// set the default play list
        /// </summary>
        /// <param name="_playListID">_playListID: the play list</param>
        public void SetDefaultPlayList(int _playListID)
        {
            #region Variables
            String l_Sql = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCode l_Code = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            #endregion
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetDefaultPlayList", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // A negative user ID skips the update and logs nothing.
                    if (this.ID >= 0)
                    {
                        l_Sql = "UPDATE UserParams SET DefaultPlayListID=@2 WHERE UserID=@1";
                        ReturnCodeGeneric<int> l_UpdateCode = l_RemoteDb.Update(l_Sql, this.ID, _playListID);
                        if (l_UpdateCode != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setDefaultPlayList() -- Failed to update UserParam -- " + l_Sql);
                        }
                        // A missing preferences row is created and the playlist ID is written
                        // again, as in the other setters.
                        if (l_UpdateCode.ReturnValue == 0)
                        {
                            //There doesn not exist any entry etc... Create and update!
                            this.CreateUserParamsEntry(l_RemoteDb);
                            if (l_RemoteDb.Update(l_Sql, this.ID, _playListID) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setDefaultPlayList() -- Failed to update UserParam -- " + l_Sql);
                            }
                        }
                    }
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    //to be sure to release if there is a problem...
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// get the default player channel
        /// </summary>
        /// <returns></returns>
        public IDAPlayerItem GetDefaultPlayerChannel()
        {
            #region Declarations
            IDAPlayerItem r_Val = null;
            String l_Sql = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCode l_Code = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            #endregion
            try
            {

                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDefaultPlayerChannel", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // we are using a different user type
                    bool isWorkstationPresent = false;
                    // The workstation channel is considered only when it exists and both its
                    // serial number and channel number are positive. Otherwise the stored default
                    // is used directly.
                    if ((WorkstationChannel != null) && (WorkstationChannel.LsmSerialNum.Value > 0) && (WorkstationChannel.Num.Value > 0))
                    {
                        l_Sql = "SELECT DefaultPlayerSerialNum, DefaultPlayerNum FROM UserParams WHERE UserID=@1";
                        if (l_RemoteDb.Select(ref l_Reader, l_Sql, this.ID) == ReturnCode.OK)
                        {
                            if (l_Reader.Read())
                            {
                                // A stored serial of 0 with channel 0 means no player was chosen.
                                // Only then does the workstation channel take the place of the
                                // stored default. Any other stored value wins over the
                                // workstation.
                                if (l_Reader.GetInt32(0) == 0 && l_Reader.GetByte(1) == 0)
                                { isWorkstationPresent = true; }
                            }
                        }
                        //Always close reader
                        if (l_Reader != null)
                        {
                            l_Reader.Close();
                            l_Reader = null;
                        }
                    }
                    if (isWorkstationPresent)
                    {
                        r_Val = DAFactory.Instance.CreateIDAPlayerItem(m_LogType);

                        // The returned item copies the workstation serial and channel. Its name
                        // comes from PlayerItem, and PlayerID is left unset on this path.
                        r_Val.LsmSerialNum.Value = WorkstationChannel.LsmSerialNum.Value;
                        r_Val.Num.Value = WorkstationChannel.Num.Value;

                        l_Sql = "SELECT Name FROM PlayerItem WHERE LsmSerialNum = @1 AND Num = @2";
                        if (l_RemoteDb.Select(ref l_Reader, l_Sql, r_Val.LsmSerialNum.Value, r_Val.Num.Value) == ReturnCode.OK)
                        {
                            if (l_Reader.Read())
                            {
                                if (!l_Reader.IsDBNull(0))
                                {
                                    r_Val.Name.Value = l_Reader.GetString(0);
                                }
                            }
                        }
                        //Always close reader
                        if (l_Reader != null)
                        {
                            l_Reader.Close();
                            l_Reader = null;
                        }
                    }
                    else
                    {
                        bool done = false;
                        // try to get from table for internal player
                        l_Sql = "SELECT DefaultPlayerSerialNum, DefaultPlayerNum, Name, PlayerID FROM UserParams, PlayerItem WHERE UserID=@1 AND DefaultPlayerSerialNum=LsmSerialNum " +
                            " AND DefaultPlayerNum = Num";
                        if (l_RemoteDb.Select(ref l_Reader, l_Sql, this.ID) == ReturnCode.OK)
                        {
                            // A stored serial of -1 is treated as "no player" even if the join
                            // finds a row. It then falls through to the software player check.
                            if (l_Reader.Read() && l_Reader.GetInt32(0) != -1)
                            {
                                r_Val = DAFactory.Instance.CreateIDAPlayerItem(m_LogType);

                                // Serials are stored as signed int. Casting back to uint restores
                                // the original value, e.g. -2 read here becomes 4294967294
                                // (0xFFFFFFFE).
                                r_Val.LsmSerialNum.Value = (uint)l_Reader.GetInt32(0);
                                r_Val.Num.Value = l_Reader.GetByte(1);
                                r_Val.PlayerID.Value = l_Reader.GetInt32(3);
                                if (!l_Reader.IsDBNull(2))
                                {
                                    r_Val.Name.Value = l_Reader.GetString(2);
                                }
                                done = true;
                            }
                        }
                        //Always close reader
                        if (l_Reader != null)
                        {
                            l_Reader.Close();
                            l_Reader = null;
                        }

                        // The join above finds nothing for a software player, because it has no
                        // PlayerItem row, so the serial is read again on its own.
                        if (done == false)
                        {
                            //try to check both possibility, is software player
                            l_Sql = "SELECT DefaultPlayerSerialNum FROM UserParams WHERE UserID=@1 ";
                            if (l_RemoteDb.Select(ref l_Reader, l_Sql, this.ID) == ReturnCode.OK)
                            {
                                // -2 is the signed form of 0xFFFFFFFE as written by
                                // SetDefaultPlayerChannel. Any other value leaves the result null.
                                if (l_Reader.Read() && l_Reader.GetInt32(0) == -2)
                                {
                                    r_Val = DAFactory.Instance.CreateIDAPlayerItem(m_LogType);

                                    // The serial stays in its unsigned form here, so it matches
                                    // what a caller would pass back to SetDefaultPlayerChannel.
                                    r_Val.LsmSerialNum.Value = 0xFFFFFFFE;
                                    r_Val.Num.Value = 0; //channel not used... 
                                    // The name is taken from the resource strings rather than the
                                    // database, so it follows the current UI language.
                                    r_Val.Name.Value = InfraStaticPublic.Instance.RessourceStringManagement.GetString("SOFTWARE_PLAYER");
                                    done = true;
                                }
                            }
                            //Always close reader
                            if (l_Reader != null)
                            {
                                l_Reader.Close();
                                l_Reader = null;
                            }
                        }

                    }
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    //to be sure to release if there is a problem...
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            // The result is null when no default is stored, when the stored player is unknown or
            // -1, on a failed connection, and after a caught exception.
            return r_Val;
        }
        /// <summary>
        /// set the default player
        /// </summary>
        /// <param name="_SerialNum"></param>
        /// <param name="_Num"></param>
        public void SetDefaultPlayerChannel(uint _SerialNum, Byte _Num)
        {
            #region Variables
            String l_Sql = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCode l_Code = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            #endregion
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetDefaultPlayerChannel", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // A negative user ID skips the update silently.
                    if (this.ID >= 0)
                    {
                        l_Sql = "UPDATE UserParams SET DefaultPlayerSerialNum = @2, DefaultPlayerNum=@3 WHERE UserID=@1";
                        // The column is a signed int, so the serial is reinterpreted bit for bit
                        // rather than range-checked. For example, 0xFFFFFFFE is stored as -2 and
                        // 0x80000000 as -2147483648, and no overflow exception is raised.
                        ReturnCodeGeneric<int> l_UpdateCode = l_RemoteDb.Update(l_Sql, this.ID, unchecked((int)_SerialNum), _Num);
                        if (l_UpdateCode != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setDefaultPlayerChannel() -- Failed to update UserParam -- " + l_Sql);
                        }
                        // A missing preferences row is created, and the same serial and channel
                        // are written once more.
                        if (l_UpdateCode.ReturnValue == 0)
                        {
                            //There doesn not exist any entry etc... Create and update!
                            this.CreateUserParamsEntry(l_RemoteDb);
                            // The retry's result replaces the first one, so only the outcome of
                            // the second UPDATE is checked for logging.
                            l_UpdateCode = l_RemoteDb.Update(l_Sql, this.ID, unchecked((int)_SerialNum), _Num);
                            if (l_UpdateCode != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- setDefaultPlayerChannel() -- Failed to update UserParam -- " + l_Sql);
                            }
                        }
                    }
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    //to be sure to release if there is a problem...
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
        }

		#region private methods

		/// <summary>
		/// Writes the user's right to import playlists. This returns true only when the UPDATE
		/// reports OK. Unlike the public setters, it never creates a missing preferences row, so
		/// zero affected rows still counts as success.
		/// </summary>
		private bool InsertCanImportPlaylist(bool _canImportPlaylist)
        {
            #region Declarations
            bool b_returned = false;
            String l_Sql = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCode l_Code = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            #endregion
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertCanImportPlaylist", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The parameter order is reversed here: @1 is the flag and @2 the user ID,
                    // matching the argument order in the Update call below.
                    l_Sql = "UPDATE UserParams SET CanImportPlaylist=@1 WHERE UserID=@2";
                 
                    ReturnCodeGeneric<int> l_SetCode = l_RemoteDb.Update(l_Sql, _canImportPlaylist, ID);

                    if (l_SetCode != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- InsertCanImportPlaylist() -- Failed To update UserParams CanImportPlaylist -- ");
                    }
                    else
                    {
                        b_returned = true;
                    }

                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                   
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    //to be sure to release if there is a problem...
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return b_returned;
        }

        /// <summary>
        /// Reads the import-playlist right. This returns false when the row or value is missing,
        /// the column is NULL, the connection is not CONNECTED, or an exception is caught.
        /// </summary>
        private bool CanIImportPlaylist()
        {
            #region Declarations
            bool b_returned = false;
            String l_Sql = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCode l_Code = ReturnCode.NOT_OK;
            SqlDataReader l_Reader = null;
            #endregion
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CanIImportPlaylist", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    l_Sql = "SELECT CanImportPlaylist FROM UserParams WHERE UserID=@1";
                    Object l_Object = null;
                    // This filters on m_ID, where the other methods use the ID property.
                    if (l_RemoteDb.Scalar(ref l_Object, l_Sql, m_ID) == ReturnCode.OK && l_Object != null && l_Object != DBNull.Value)
                    {
                        // The unboxing cast requires the column to come back as a bool. Any other
                        // type throws, the exception is logged, and false is returned.
                        b_returned = (bool)l_Object;
                    }
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    //Always close reader
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    //to be sure to release if there is a problem...
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return b_returned;
        }

		#endregion
    }
}
