/*
 * Reads and writes one machine's favourite channels and favourite layout in the remote database,
 * keyed by a machine Guid. Each public method opens its own connection through
 * InfraFactoryDataAccess, runs parameterised inline SQL whose @1, @2... placeholders are filled by
 * index from an object array, and destroys the connection in a finally block, so calls share no
 * connection state. The two Save methods act as upserts: they run an UPDATE first and fall back to
 * an INSERT with the same parameter array when the update returns zero. Exceptions are logged
 * under m_LogType and not rethrown, so callers learn of failure only from the returned code or
 * value.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class RemoteBFavouriteChannelStatic : IDARemoteBFavouriteChannelStatic
    {
        /// <summary>
        /// Category string that every method of this class passes to the logger and to the
        /// connection factory.
        /// </summary>
        protected string m_LogType = "DADataObject";
        

        /// <summary>
        /// Deletes the favourite stored under one remote key for one machine. Unlike the other
        /// methods of this class, it checks the connection status first. When the status is not
        /// CONNECTED it logs an error and returns the initial zero-valued result without running
        /// the query.
        /// </summary>
        public ReturnCodeGeneric<int> DeleteFavouriteChannelInDB(byte _RemoteKey, Guid _machineGuid)
        {
            string l_inlineQuery = string.Empty;
            // Index 0 fills @1 (FKEY) and index 1 fills @2 (MachineGuid), so the array order must
            // match the placeholders in the query.
            object[] l_aQueryParam = new object[2];

            IInfraRemoteDb l_RemoteDb = null;

            ReturnCodeGeneric<int> l_ret = new ReturnCodeGeneric<int>(0);

            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteFavouriteChannelInDB", m_LogType);
                l_aQueryParam[0] = _RemoteKey;
                l_aQueryParam[1] = _machineGuid;        

                if (l_RemoteDb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    l_inlineQuery = "Delete from RemoteBFavouriteChannel where FKEY = @1 and MachineGuid = @2";
                    l_ret = l_RemoteDb.Delete(l_inlineQuery, l_aQueryParam);

                    // The result is compared to ReturnCode.OK and cast to ReturnCode to read its
                    // Description. A failed delete is logged and its result is still returned to
                    // the caller.
                    if (l_ret != ReturnCode.OK)
                    {

                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error while deleting favourite channel - " + ((ReturnCode)l_ret).Description);

                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error while deleting favourite channel - no db connection !");
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Releasing the connection has its own try, so an error while destroying it is
                // logged and does not replace the value already held in l_ret.
                try
                {
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception eexc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, eexc);
                }
            }
            return l_ret;
        }

        /// <summary>
        /// Stores the favourite channel for one remote key on one machine as an upsert. Only the
        /// insert assigns l_ret. Example: the first save for key 3 updates no row, so the same
        /// values are inserted and the insert result is returned. A later save for key 3 changes
        /// that row and returns the initial zero-valued result.
        /// </summary>
        public ReturnCodeGeneric<int> SaveFavouriteChannelInDB(byte _RemoteKey, InfraLibrary.CIPRemoteConstants.ChannelType _channelType, int _SN, int _channelNum, Guid _machineGuid, string _channelName)
        {
            IInfraRemoteDb l_RemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_RemoteDbReader = null;
            ReturnCodeGeneric<int> l_ret = new ReturnCodeGeneric<int>(0);
            
            String l_inlineQuery = "";
            object[] l_aQueryParam = new object[6];

            try
            {

                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SaveFavouriteChannelInDB", m_LogType);
                // Placeholders are numbered by array index, not by where they appear in the text.
                // ChannelName is @6 (index 5), although it comes before FKEY (@4) and MachineGuid
                // (@5) in the SET list.
                l_inlineQuery = "update RemoteBFavouriteChannel set ChannelType = @1, ChannelSN = @2 , ChannelNum = @3, ChannelName = @6 where FKEY = @4 and MachineGuid = @5";
                // The enum is stored as a byte, which matches the GetByte read in
                // LoadFavouriteChannelFromDB.
                l_aQueryParam[0] = (byte)_channelType;
                l_aQueryParam[1] = _SN;
                l_aQueryParam[2] = _channelNum;
                l_aQueryParam[3] = _RemoteKey;
                l_aQueryParam[4] = _machineGuid;
                l_aQueryParam[5] = _channelName;
                
                // A ReturnValue of 0 from the update is taken to mean no row matched, and that
                // triggers the insert below.
                if (l_RemoteDb.Update(l_inlineQuery, l_aQueryParam).ReturnValue == 0)
                {
                    // The column list is ordered so that @1..@6 line up with the array built for
                    // the update, which lets that array be reused unchanged.
                    l_inlineQuery = "Insert into RemoteBFavouriteChannel (ChannelType,ChannelSN,ChannelNum,FKEY,MachineGuid, ChannelName) values (@1,@2,@3,@4,@5,@6)";
                    l_ret = l_RemoteDb.Insert(l_inlineQuery, l_aQueryParam);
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
                    if (l_RemoteDbReader != null)
                    { 
                        l_RemoteDbReader.Close();
                        l_RemoteDbReader= null;
                    }
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception eexc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, eexc);
                }
            }
            return l_ret;
        }

        /// <summary>
        /// Returns every favourite channel row stored for the machine. The list starts empty, and
        /// ReturnCode is set to OK only after a row has been added. No rows, a failed select or an
        /// exception therefore all give an empty list with the initial code.
        /// </summary>
        public ReturnCodeGeneric<List<IDARemoteBFavouriteChannel>> LoadFavouriteChannelFromDB(Guid _MachineGuid)
        {
            ReturnCodeGeneric<List<IDARemoteBFavouriteChannel>> l_ret = new ReturnCodeGeneric<List<IDARemoteBFavouriteChannel>>(new List<IDARemoteBFavouriteChannel>());

            IInfraRemoteDb l_RemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_RemoteDbReader = null;
            String l_inlineQuery = "";

            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IDARemoteBSendToList", m_LogType);

                // Because this is Select *, the reads below depend on column ordinals: 1
                // ChannelType, 2 ChannelSN, 3 ChannelNum, 4 FKEY, 5 ChannelName. Reordering the
                // table's columns would change what each read returns.
                l_inlineQuery = "Select * from RemoteBFavouriteChannel where MachineGuid = @1";

                if (l_RemoteDb.Select(ref l_RemoteDbReader, l_inlineQuery, _MachineGuid) == ReturnCode.OK)
                {
                    while (l_RemoteDbReader.Read())
                    {
                        IDARemoteBFavouriteChannel l_unitInfo = FactoryPrivate.Instance.CreateIDARemoteBFavouriteChannel();
                        // A row whose ChannelType column is null is skipped entirely rather than
                        // added with default values.
                        if (l_RemoteDbReader.IsDBNull(1) == false)
                        {

                            l_unitInfo.ChannelSN.Value = l_RemoteDbReader.GetInt32(2);
                            l_unitInfo.ChannelNum.Value = l_RemoteDbReader.GetByte(3);

                            l_unitInfo.ChannelType.Value = (InfraLibrary.CIPRemoteConstants.ChannelType)l_RemoteDbReader.GetByte(1);
                            l_unitInfo.FKEY.Value = l_RemoteDbReader.GetByte(4);

                            // ChannelName is optional. When it is null, the object keeps the
                            // ChannelName value the factory created it with.
                            if (l_RemoteDbReader.IsDBNull(5) == false)
                                l_unitInfo.ChannelName.Value = l_RemoteDbReader.GetString(5);

                            l_ret.ReturnValue.Add(l_unitInfo);
                            l_ret.ReturnCode = ReturnCode.OK;
                        }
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
                    if (l_RemoteDbReader != null)
                    {
                        l_RemoteDbReader.Close();
                        l_RemoteDbReader = null;
                    }
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception eexc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, eexc);
                }
            }
            return l_ret;
        }

        /// <summary>
        /// Upserts the single layout value kept for each machine: it updates the row for the
        /// machine Guid and inserts one when the update returns zero. As in
        /// SaveFavouriteChannelInDB, l_ret holds only the insert result, so a successful update
        /// returns the initial zero-valued result.
        /// </summary>
        public ReturnCodeGeneric<int> SaveFavouriteLayoutInDB(Guid _machineGuid, CIPRemoteConstants.RemoteBLayout _layout)
        {
            IInfraRemoteDb l_RemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_RemoteDbReader = null;
            ReturnCodeGeneric<int> l_ret = new ReturnCodeGeneric<int>(0);

            String l_inlineQuery = "";
            object[] l_aQueryParam = new object[2];

            try
            {

                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SaveFavouriteLayoutInDB", m_LogType);
                l_inlineQuery = "update RemoteBFavouriteLayout set Layout = @1 where MachineGuid = @2";
                // The layout enum is stored as a byte. For both the update and the insert, @1 is
                // Layout and @2 is MachineGuid.
                l_aQueryParam[0] = (byte)_layout;
                l_aQueryParam[1] = _machineGuid;

                if (l_RemoteDb.Update(l_inlineQuery, l_aQueryParam).ReturnValue == 0)
                {
                    l_inlineQuery = "Insert into RemoteBFavouriteLayout (Layout,MachineGuid) values (@1,@2)";
                    l_ret = l_RemoteDb.Insert(l_inlineQuery, l_aQueryParam);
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
                    if (l_RemoteDbReader != null)
                    {
                        l_RemoteDbReader.Close();
                        l_RemoteDbReader = null;
                    }
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception eexc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, eexc);
                }
            }
            return l_ret;
        }

        /// <summary>
        /// Reads the machine's favourite layout and falls back to VTA. The result starts as VTA
        /// with the initial code, and ReturnCode becomes OK only when a non-null Layout is read. If
        /// several rows match, each one overwrites the previous value, so the last row read wins.
        /// </summary>
        public ReturnCodeGeneric<InfraLibrary.CIPRemoteConstants.RemoteBLayout> LoadFavouriteLayoutFromDB(Guid _MachineGuid)
        {
            ReturnCodeGeneric<InfraLibrary.CIPRemoteConstants.RemoteBLayout> l_ret = new ReturnCodeGeneric<InfraLibrary.CIPRemoteConstants.RemoteBLayout>(InfraLibrary.CIPRemoteConstants.RemoteBLayout.VTA);

            IInfraRemoteDb l_RemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_RemoteDbReader = null;
            String l_inlineQuery = "";

            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IDARemoteBSendToList", m_LogType);

                l_inlineQuery = "Select Layout from RemoteBFavouriteLayout where MachineGuid = @1";

                if (l_RemoteDb.Select(ref l_RemoteDbReader, l_inlineQuery, _MachineGuid) == ReturnCode.OK)
                {
                    while (l_RemoteDbReader.Read())
                    {
                        if (l_RemoteDbReader.IsDBNull(0) == false)
                        {
                            l_ret.ReturnValue = (InfraLibrary.CIPRemoteConstants.RemoteBLayout)l_RemoteDbReader.GetByte(0);
                            l_ret.ReturnCode = ReturnCode.OK;
                        }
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
                    if (l_RemoteDbReader != null)
                    {
                        l_RemoteDbReader.Close();
                        l_RemoteDbReader = null;
                    }
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception eexc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, eexc);
                }
            }
            return l_ret;
        }
    }
}
