/*
 * Looks up ingest groups and their clips by group GUID. GetGroup goes through the IngestGroup data
 * object's SelectFromDB. GetNbClipInGroup and GetClipFromGroup query AssetItem over their own
 * connection and log under "Ingest Scheduler". Errors are logged and swallowed, so callers get
 * back null, 0 or the clips collected so far. GetGroup releases its connection with Destroy, while
 * the other two call Dispose.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IngestGroupStatic : IDAIngestGroupStatic
    {
        #region Members

        protected string m_LogType = "DADataObject";
        #endregion Members

        #region Calls to DB

        /// <summary>
        /// Returns a group only when exactly one IngestGroup row has this GUID. Zero matches,
        /// duplicates or a failed select all give null.
        /// </summary>
        public IDAIngestGroup GetGroup(string _guid)
        {
            IDAIngestGroup res = null;

            #region Query string definition

            string query = string.Empty;

            #endregion Query string definition

            #region Database
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<List<IDAIngestGroup>> ret = new ReturnCodeGeneric<List<IDAIngestGroup>>(ReturnCode.NOT_OK, null);

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGroup", m_LogType);

                // remoteDB is used here only for its Status check. SelectFromDB runs the query
                // itself.
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    query = @"Select * from IngestGroup where GroupGuid = @1";

                    ret = FactoryPrivate.Instance.CreateIngestGroup().SelectFromDB(query, _guid);

                    if (ret == ReturnCode.OK && ret.ReturnValue != null && ret.ReturnValue.Count == 1)
                    {
                        res = ret.ReturnValue[0];
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                #region Finally stuff

                try
                {
                    // clean up
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }

                #endregion
            }
            #endregion Database

            return res;
        }

        /// <summary>
        /// Counts distinct assetID values, so several AssetItem rows for one asset count once.
        /// </summary>
        public int GetNbClipInGroup(string _groupGuid)
        {
            IInfraRemoteDb remote = null;
            object value = null;
            int nbClip = 0;
            string query = "";

            try
            {
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGroup", "Ingest Scheduler");
                query = "Select count(distinct assetID) from AssetItem where GroupGuid = @1";
                // The Scalar return code is not checked. A failed call leaves value null and the
                // method returns 0.
                remote.Scalar(ref value, query, _groupGuid);
                // Only a boxed int is accepted; any other type or a NULL also yields 0.
                if (value != null)
                    if (value is int)
                        nbClip = (int)value;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException("Ingest Scheduler", e);
            }
            finally
            {
                try
                {
                    if (remote != null)
                    {
                        remote.Dispose();
                        remote = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException("Ingest Scheduler", e);
                }
            }


            return nbClip;
        }

        /// <summary>
        /// Builds and loads an IDAClip for each AssetItem row of the group. _withRecordingClip
        /// selects which status filter applies.
        /// </summary>
        public List<IDAClip> GetClipFromGroup(string _group, bool _withRecordingClip)
        {
            List<IDAClip> AllClips = new List<IDAClip>();
            try
            {
                #region Query string definition

                string query = string.Empty;

                #endregion Query string definition

                #region Database
                IInfraRemoteDb remoteDB = null;
                System.Data.SqlClient.SqlDataReader reader = null;

                try
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipFromGroup", "Ingest Scheduler");

                    // Prepare the query
                    if (_withRecordingClip)
                    {
                        query = "Select ID, AssetID from AssetItem where GroupGuid = @1 AND (Status != @2 or DiffStatus = @3)";
                        // Keeps rows whose Status is not not_finished, plus any row whose
                        // DiffStatus is TO_BE_IMPORTED, whatever its Status.
                        remoteDB.Select(ref reader, query, _group, (byte)CIPRemoteConstants.SQLStatus.not_finished, (byte)CIPRemoteConstants.DiffStatus.TO_BE_IMPORTED);
                    }
                    else
                    {
                        query = "Select ID, AssetID from AssetItem where GroupGuid = @1 AND Status != @2";
                        // Excludes only the rows whose Status equals 1.
                        remoteDB.Select(ref reader, query, _group, (byte)1);
                    }


                    // The Select return code is not checked. A reader left null gives an empty
                    // list.
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // Rows with a NULL ID or AssetID are skipped. Column 0 (ID) becomes
                            // IPClipID and column 1 becomes AssetID.
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                            {
                                IDAClip Clip = DataAccess.DAFactory.Instance.CreateIDAClip("Ingest Scheduler");
                                Clip.AssetID.Value = reader.GetInt32(1);
                                Clip.IPClipID.Value = reader.GetInt32(0);
                                // LoadFromDB runs while the reader is still open. Its result is
                                // not checked, so the clip is added either way.
                                Clip.LoadFromDB();
                                AllClips.Add(Clip);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException("Ingest Scheduler", e);
                }
                finally
                {
                    #region Finally stuff

                    try
                    {
                        //close the DataReader
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }

                        // clean up
                        if (remoteDB != null)
                        {
                            remoteDB.Dispose();
                            remoteDB = null;
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException("Ingest Scheduler", e);
                    }

                    #endregion
                }

                #endregion Database

            }
            catch (Exception e)
            {
                // Catches anything the inner block lets through, so the list gathered up to that
                // point is still returned.
                InfraStaticPublic.Instance.Log.AddException("Ingest Scheduler", e);
            }


            return AllClips;
        }


        #endregion // Calls to DB

    }
}
