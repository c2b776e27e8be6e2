using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Static data access for IpdBasedPlaylistTag rows. Each method opens its own remote DB
    /// instance and destroys it in finally, so no connection outlives a call.
    /// </summary>
    internal class IpdBasedPlaylistTagStatic : IDAIpdBasedPlaylistTagStatic
    {
        private string m_LogType = "DAPlaylist";

        /// <summary>
        /// Get the number of tag in the IPD DB
        /// </summary>
        /// <returns>-1 in case of error</returns>
        public Int32 GetNbTag(Int32 _elemId)
        {
            string szSQL = string.Empty;
            IInfraRemoteDb oRemoteDB = null;
            ReturnCode rc = ReturnCode.NOT_OK;
            Object returnScalar = null;
            int iNbTag = 0;

            try
            {
                // Create an instance of database connection
                oRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNbTag", m_LogType);
                if (oRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // build the query
                    szSQL = "Select count(0) from IpdBasedPlaylistTag where IpdBasedPlaylistElemID = @1 and "
                        + "Command <> @2 and Command <> @3 and Command <> @4";

                    // execute the query
                    rc = oRemoteDB.Scalar(ref returnScalar, szSQL, _elemId, (byte)CIPRemoteConstants.PlsTagCommand.NOTLOCAL_TEXT, (byte)CIPRemoteConstants.PlsTagCommand.SYNCS, (byte)CIPRemoteConstants.PlsTagCommand.STRATO_TXT);
                    if (ReturnCode.OK == rc)
                    {
                        // SQL COUNT is returned as Int32 here; any other type, null or DBNull
                        // leaves the count at 0 rather than -1.
                        if ((returnScalar != null) && (returnScalar != DBNull.Value) && (returnScalar is Int32))
                        {
                            iNbTag = (Int32)returnScalar;
                        }
                    }
                    else
                    {
                        // A failed Scalar call, a failed connection or a thrown exception yields -1,
                        // so callers can tell a failure from an element with no tags.
                        iNbTag = -1;
                    }
                }
                else
                {
                    iNbTag = -1;
                }
            }
            catch (Exception e)
            {
                // Add exception any thrown from the above code
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                iNbTag = -1;
            }
            finally
            {
                // Destroy temporaty object
                try
                {
                    // The factory may have thrown before assignment, leaving this null, so Destroy
                    // is only called on a created instance.
                    if (null != oRemoteDB)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oRemoteDB);
                        oRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    // Add exception any thrown from the above code (should never happen)
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            // return the nb tag
            return iNbTag;
        }

        /// <summary>
        /// Get the List of Tag linked to IpdBasedPLaylistElemID
        /// </summary>
        public List<IDAIpdBasedPlaylistTag> GetTagList(Int32 _elemID)
        {
            IInfraRemoteDb oRemoteDB = null;
            List<IDAIpdBasedPlaylistTag> retListTag = null;

            try
            {
                // Create an instance of database connection
                oRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTagList", m_LogType);
                if (oRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The tag object acts as a filter template: setting IpdBasedPlaylistElemID
                    // makes SelectFromDB return the tags of that element.
                    IDAIpdBasedPlaylistTag oTag = DAFactory.Instance.CreateIDAIpdBasedPlaylistTag("GetTagList");
                    oTag.IpdBasedPlaylistElemID.Value = _elemID;
                    // The returned list stays null when the connection status is not OK or an
                    // exception is thrown, so callers must check for null as well as for an empty
                    // list.
                    retListTag = ((IDADataObjectBase<IDAIpdBasedPlaylistTag>)oTag).SelectFromDB(false).ReturnValue;
                }
            }
            catch (Exception e)
            {
                // Add exception any thrown from the above code
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Destroy temporaty object
                try
                {
                    if (null != oRemoteDB)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oRemoteDB);
                        oRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    // Add exception any thrown from the above code (should never happen)
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retListTag;
        }

        /// <summary>
        /// Do a phyisical delet using a single delete statement
        /// </summary>
        public ReturnCodeGeneric<int> PhysicalDelete()
        {
            IInfraRemoteDb oRemoteDB = null;
            // Starts at -1 so that a bad connection status or an exception is reported as -1
            // rather than as a row count.
            ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(-1);

            try
            {
                // Create an instance of database connection
                oRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PhysicalDelete", m_LogType);
                if (oRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Removes orphan tags, meaning tags whose element ID no longer matches any
                    // IpdBasedPlaylistElem row. It is not limited to one element and sweeps the
                    // whole table in a single statement.
                    string szSQL = "Delete IpdBasedPlaylistTag where not exists (select 0 from IpdBasedPlaylistElem where ID = IpdBasedPlaylistTag.IpdBasedPlaylistElemID)";

                    rc = oRemoteDB.Delete(szSQL);
                }
            }
            catch (Exception e)
            {
                // Add exception any thrown from the above code
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Destroy temporaty object
                try
                {
                    if (null != oRemoteDB)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oRemoteDB);
                        oRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    // Add exception any thrown from the above code (should never happen)
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rc;
        }
    }
}
