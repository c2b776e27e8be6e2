/*
 * Replaces and reads a machine's send-to list in the remote database. SaveSendToListRemoteBInDB
 * deletes every row stored for the machine Guid and then inserts the given entries.
 * GetSendToListRemoteB reads those rows back into objects created by DAFactory. Each method opens
 * its own connection through InfraFactoryDataAccess, destroys it in a finally block, and logs
 * exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class RemoteBSendToListStatic : IDARemoteBSendToListStatic
    {
        protected string m_LogType = "DADataObject";
        

        /// <summary>
        /// Returns true when at least one insert succeeded, not only when all of them did. A
        /// failing insert is skipped and the loop carries on. Example: with three entries where the
        /// second insert fails, the result is still true and two rows are stored.
        /// </summary>
        public ReturnCodeGeneric<bool> SaveSendToListRemoteBInDB(Guid _MachineGuid, List<IDARemoteBSendToList> _sendToLists)
        {
            IInfraRemoteDb l_RemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_RemoteDbReader = null;

            ReturnCodeGeneric<bool> l_ret = new ReturnCodeGeneric<bool>(false);

            String l_inlineQuery = "";
            object[] l_aQueryParam = new object[5];

            try
            {

                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SaveSendToListRemoteBInDB", m_LogType);

                // An empty list does nothing: the existing rows are not deleted and the result
                // stays false. A null list throws inside the try, which is logged and gives false.
                if (_sendToLists.Count > 0)
                {
                    l_aQueryParam = new object[5];

                    l_inlineQuery = "Delete from RemoteBSendToList where MachineGuid = @1";

                    // Inserts run only if the delete succeeded. A failed delete leaves the old
                    // rows in place and returns false.
                    if (l_RemoteDb.Delete(l_inlineQuery, _MachineGuid) == ReturnCode.OK)
                    {
                        l_inlineQuery = "Insert into RemoteBSendToList (ID,FullPath,IsDefault,Type,MachineGuid) values (@1,@2,@3,@4,@5)";
                        // All five slots of the parameter array are overwritten on each pass, so
                        // reusing one array across rows carries nothing over. MachineGuid always
                        // comes from the method argument, never from the entry.
                        for (int i = 0; i < _sendToLists.Count; i++)
                        {
                            l_aQueryParam[0] = _sendToLists[i].ID.Value;
                            l_aQueryParam[1] = _sendToLists[i].FullPath.Value;
                            l_aQueryParam[2] = _sendToLists[i].IsDefault.Value;
                            l_aQueryParam[3] = (byte)_sendToLists[i].Type.Value;
                            l_aQueryParam[4] = _MachineGuid;
                            

                            if (l_RemoteDb.Insert(l_inlineQuery, l_aQueryParam) == ReturnCode.OK)
                            {
                                l_ret = new ReturnCodeGeneric<bool>(true);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Any exception resets the result to false, even if some inserts had already
                // succeeded.
                l_ret = new ReturnCodeGeneric<bool>(false);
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
        /// Returns one object per row stored for the machine. ReturnCode is never set here, so the
        /// caller gets the initial code whether or not rows were found. An empty list is the only
        /// sign of no data or of a failure.
        /// </summary>
        public ReturnCodeGeneric<List<IDARemoteBSendToList>> GetSendToListRemoteB(Guid _MachineGuid)
        {
            ReturnCodeGeneric<List<IDARemoteBSendToList>> l_ret = new ReturnCodeGeneric<List<IDARemoteBSendToList>>(new List<IDARemoteBSendToList>());

            IInfraRemoteDb l_RemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_RemoteDbReader = null;

            String l_inlineQuery = "";

            try
            {

                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSendToListRemoteB", m_LogType);
                
                // Columns are read by ordinal 0..3, following this select order. A null column
                // leaves the new object's value as the factory created it.
                l_inlineQuery = "Select ID, FullPath,IsDefault,Type from RemoteBSendToList where MachineGuid = @1";

                if (l_RemoteDb.Select(ref l_RemoteDbReader, l_inlineQuery, _MachineGuid) == ReturnCode.OK)
                {
                    while (l_RemoteDbReader.Read())
                    {
                        IDARemoteBSendToList l_unitInfo = DAFactory.Instance.CreateIDARemoteBSendToList();
                        if (l_RemoteDbReader.IsDBNull(0) == false)
                        { 
                            l_unitInfo.ID.Value = l_RemoteDbReader.GetInt32(0);
                        }
                        if (l_RemoteDbReader.IsDBNull(1) == false)
                        {
                            l_unitInfo.FullPath.Value = l_RemoteDbReader.GetString(1);
                        }
                        if (l_RemoteDbReader.IsDBNull(2) == false)
                        {
                            l_unitInfo.IsDefault.Value = l_RemoteDbReader.GetBoolean(2);
                        }
                        l_unitInfo.MachineGuid.Value = _MachineGuid;
                        if (l_RemoteDbReader.IsDBNull(3) == false)
                        {
                            l_unitInfo.Type.Value = (CIPRemoteConstants.VtrBatchItemSentToType)l_RemoteDbReader.GetByte(3);
                        }

                        l_ret.ReturnValue.Add(l_unitInfo);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // If an exception occurs partway through reading, the list is cleared, so partial
                // results are never returned.
                l_ret.ReturnValue.Clear();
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
