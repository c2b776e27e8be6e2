/*
 * Reads and writes DC settings records, their audio and video assignments, their targets and the
 * per-station link to a settings record, through two data paths. Some methods open an
 * IInfraRemoteDb connection per call, run literal SQL with numbered parameters, copy SqlDataReader
 * columns by ordinal into objects from DataAccess.DAFactory, and destroy the connection in a
 * finally block. Others build a data object, set its key fields and let that object's own
 * SelectFromDB, InsertInDB, UpdateInDB or ExistInDB do the database work. Results come back as
 * ReturnCode or ReturnCodeGeneric values rather than exceptions, and the only shared state is the
 * constant log category used for every log entry and connection.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

using DADataObjectInterace = TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Implements IDADC_SettingsStatic with no per-instance data besides the log category, so one
    /// instance can serve any number of calls; each public method wraps its work in a try/catch
    /// that logs the exception under m_LogType instead of rethrowing it, and the caller learns of
    /// trouble only from the returned code and value.
    /// </summary>
    class DC_SettingsStatic : DADataObjectInterace.IDADC_SettingsStatic
    {
        #region Attributs

        /// <summary>
        /// Category string passed to every AddException call, to each DAFactory create call and as
        /// the second argument when a remote database connection is created, so all entries from
        /// this class share one label.
        /// </summary>
        protected string m_LogType = "DC_SettingsStatic";
        #endregion

        #region Methodes publiques

        /// <summary>
        /// Inserts one settings record through the object's own InsertInDB and returns its new ID
        /// in ReturnValue; ReturnValue stays 0 when the connection is not established, the insert
        /// fails or an exception is logged, so 0 doubles as the no-ID result.
        /// </summary>
        public ReturnCodeGeneric<int> InsertSettings(DADataObjectInterace.IDADC_Settings _newSettings)
        {
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(0);

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertSettings", m_LogType);

                // The connection opened here is used only as a status check; the insert itself is
                // done by the settings object, and when the status is anything other than
                // CONNECTED nothing is written.
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    #region DirectoryID

                    // A DirectoryID of 0 is treated as "no directory" and stored as NULL;
                    // UpdateSettings applies the same rule, so 0 never reaches that column through
                    // this class. Note that this mutates the caller's object.
                    if (_newSettings.DirectoryID.Value == 0)
                    { _newSettings.DirectoryID.SetToNull(); }

                    #endregion
                    #region TargetID

                    // Same 0-to-NULL rule for TargetID, for example a settings object with
                    // TargetID 0 and DirectoryID 5 is inserted with TargetID NULL and DirectoryID
                    // 5.
                    if (_newSettings.TargetID.Value == 0)
                    { _newSettings.TargetID.SetToNull(); }

                    #endregion

                    returnCode.ReturnCode = _newSettings.InsertInDB(false);

                    // The result is tested through its boolean conversion; only on success is the
                    // ID read back from the object, which is expected to hold the key assigned by
                    // the insert.
                    if(returnCode)
                    {returnCode.ReturnValue = _newSettings.ID.Value;}
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                #region Fermeture DB

                // Connection teardown has its own try/catch so a failure while destroying the
                // connection is logged without replacing the result already computed.
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                #endregion
            }

            return returnCode;
        }

        /// <summary>
        /// Inserts a batch of audio assignments by copying them into a private list object and
        /// letting it insert every item; returns OK when the batch went through or there was
        /// nothing to insert, and NOT_OK only when an exception was caught.
        /// </summary>
        public ReturnCode InsertAudioAssigments(List<DADataObjectInterace.IDADC_AudioAssigment> _audioList)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            IDAPrivateListDataObjectBase<
                                          DADataObjectInterace.IDADC_AudioAssigment,
                                          IDAPrivateDC_AudioAssigment> list = null;
            try
            {
                // A null or empty list is not an error: the database is not touched and the method
                // still returns OK.
                if (_audioList != null && _audioList.Count > 0)
                {
                    list = FactoryPrivate.Instance.CreateListDataObjectBase<
                                          DADataObjectInterace.IDADC_AudioAssigment,
                                          IDAPrivateDC_AudioAssigment>();

                    list.AddRange(_audioList);

                    // The result of InsertAll is not inspected; only an exception turns the return
                    // value into NOT_OK.
                    list.InsertAll(true);
                }

                returnCode = ReturnCode.OK;
            }
            catch (Exception _e)
            {
                returnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }
        /// <summary>
        /// Mirror of InsertAudioAssigments for video assignments, with the same rules: null or
        /// empty input returns OK without any database work, and the InsertAll result is not
        /// inspected.
        /// </summary>
        public ReturnCode InsertVideoAssigments(List<DADataObjectInterace.IDADC_VideoAssigment> _videoList)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            IDAPrivateListDataObjectBase<
                                          DADataObjectInterace.IDADC_VideoAssigment,
                                          IDAPrivateDC_VideoAssigment> list = null;
            try
            {
                if (_videoList != null && _videoList.Count > 0)
                {
                    list = FactoryPrivate.Instance.CreateListDataObjectBase<
                                          DADataObjectInterace.IDADC_VideoAssigment,
                                          IDAPrivateDC_VideoAssigment>();

                    list.AddRange(_videoList);

                    list.InsertAll(true);
                }

                returnCode = ReturnCode.OK;
            }
            catch (Exception _e)
            {
                returnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }

        /// <summary>
        /// Creates a settings object, sets its ID and asks it to load itself; returns null only if
        /// an exception occurs before the object is created, otherwise the object is returned even
        /// if the exception came from the load.
        /// </summary>
        public DADataObjectInterace.IDADC_Settings LoadFromDB(int _ID)
        {
            DADataObjectInterace.IDADC_Settings settings = null;

            try
            {
                settings = FactoryPrivate.Instance.CreateIDADC_Settings();

                settings.ID.Value = _ID;

                // The load's own result is not inspected here, so the returned object is in
                // whatever state the load left it, including only the ID set when no row matched.
                settings.LoadFromDB(false);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return settings;
        }

        #region Get
        #region DC_Settings

        /// <summary>
        /// Finds the settings last linked to a station in two lookups: the station row selected by
        /// its GUID gives a DCSettingsID, and that ID selects the settings row; any step that finds
        /// nothing leaves the result as constructed with a null value.
        /// </summary>
        public ReturnCodeGeneric<DADataObjectInterace.IDADC_Settings> GetLastSettings(Guid _stationID)
        {
            ReturnCodeGeneric<DADataObjectInterace.IDADC_Settings> returnCode =
                new ReturnCodeGeneric<DADataObjectInterace.IDADC_Settings>(null);

            try
            {
                DADataObjectInterace.IDADC_Station station =
                    DataAccess.DAFactory.Instance.CreateIDADCStation(m_LogType);

                if (station != null)
                {
                    station.StationID.Value = _stationID;

                    ReturnCodeGeneric<List<DADataObjectInterace.IDADC_Station>> stationFromDB =
                            station.SelectFromDB(false);

                    // When the station selection reports success and returns rows, only the first
                    // row is used; more than one row for the same StationID is not reported.
                    if (stationFromDB && stationFromDB.ReturnValue.Count > 0)
                    {
                        DADataObjectInterace.IDADC_Settings settings =
                            DataAccess.DAFactory.Instance.CreateIDADC_Settings(m_LogType);

                        if (settings != null)
                        {
                            // The link column read from the station becomes the key of the
                            // settings query, so a station saved by UpdateLastStationSettings
                            // resolves to the settings ID given there.
                            settings.ID.Value = stationFromDB.ReturnValue[0].DCSettingsID.Value;

                            ReturnCodeGeneric<List<DADataObjectInterace.IDADC_Settings>> settingsLstFromDB =
                                settings.SelectFromDB(false);

                            if (settingsLstFromDB && settingsLstFromDB.ReturnValue.Count > 0)
                            {
                                // OK is set only here, after both lookups found a row; the catch
                                // below leaves the code unchanged, so after an exception the
                                // caller gets the constructor's default code with a null value.
                                returnCode.ReturnCode = ReturnCode.OK;

                                returnCode.ReturnValue = settingsLstFromDB.ReturnValue[0];
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            #region Retour fonction

            return returnCode;

            #endregion
        }

        /// <summary>
        /// Returns every DC_Settings row as settings objects; starts as NOT_OK with an empty list,
        /// so a missing connection yields NOT_OK and an empty list rather than null.
        /// </summary>
        public ReturnCodeGeneric<List<DADataObjectInterace.IDADC_Settings>> GetAllSettings()
        {
            ReturnCodeGeneric<List<DADataObjectInterace.IDADC_Settings>> returnCode = new ReturnCodeGeneric<List<DADataObjectInterace.IDADC_Settings>>(ReturnCode.NOT_OK, new List<DADataObjectInterace.IDADC_Settings>());

            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            SqlDataReader dr = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                 "GetAllSettings", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // SELECT * makes the reader columns follow the table's column order, which the
                    // ordinal reads below depend on; a column added or reordered in DC_Settings
                    // shifts every index after it.
                    sqlRequest = @"SELECT *FROM DC_Settings";


                    // Select fills the reader passed by ref and its code becomes the method's
                    // code; the comparison with ReturnCode.OK below gates all reading.
                    returnCode.ReturnCode = db.Select(ref dr, sqlRequest);

                    if (returnCode == ReturnCode.OK)
                    {
                        while (dr.Read())
                        {
                            DADataObjectInterace.IDADC_Settings _settings = DataAccess.DAFactory.Instance.CreateIDADC_Settings(m_LogType);

                            // Column layout read here: 0 ID, 1 Name, 2 GatewayID, 3
                            // DoExportBadTakes, 4 DoCreateAnEdit, 5 FileFormat, 6 TargetID, 7
                            // DirectoryID; the same layout is read again in
                            // GetSettingsOfProduction, so a change must be made in both places.
                            _settings.ID.Value = dr.GetInt32(0);
                            _settings.Name.Value = dr.GetString(1);

                            // Columns guarded by IsDBNull are left at the new object's default
                            // when NULL; ID, Name and the two booleans are read without a guard,
                            // so a NULL there throws and ends the loop.
                            if (!dr.IsDBNull(2))
                            {
                                _settings.GatewayID.Value = dr.GetInt32(2);
                            }

                            _settings.DoExportBadTakes.Value = dr.GetBoolean(3);
                            _settings.DoCreateAnEdit.Value = dr.GetBoolean(4);

                            if (!dr.IsDBNull(5))
                            {
                                _settings.FileFormat.Value = dr.GetString(5);
                            }

                            if (!dr.IsDBNull(6))
                            {
                                _settings.TargetID.Value = dr.GetInt32(6);
                            }

                            if (!dr.IsDBNull(7))
                            {
                                _settings.DirectoryID.Value = dr.GetInt32(7);
                            }

                            returnCode.ReturnValue.Add(_settings);
                        }
                    }

                    // The reader is closed as soon as reading ends and set to null, which makes
                    // the close in finally a no-op on the normal path and keeps it only for the
                    // exception path.
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                }
            }
            catch (Exception _e)
            {
                // On an exception the code becomes NOT_OK, but rows already added stay in the
                // list, so a caller may receive a partial list together with NOT_OK.
                returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                #region Fermeture DB

                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                #endregion
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }

        #endregion
        #region DC_VideoAssigment

        /// <summary>
        /// Returns the video assignments of one settings record sorted by their Index column,
        /// delegating the query and row mapping to the video data object's SelectFromDB overload
        /// that takes literal SQL.
        /// </summary>
        public ReturnCodeGeneric<List<DADataObjectInterace.IDADC_VideoAssigment>> GetVideoAssigments(int _settingsID)
        {
            ReturnCodeGeneric<List<DADataObjectInterace.IDADC_VideoAssigment>> returnCode =
                new ReturnCodeGeneric<List<DADataObjectInterace.IDADC_VideoAssigment>>(ReturnCode.NOT_OK, new List<DADataObjectInterace.IDADC_VideoAssigment>());

            string sqlRequest = string.Empty;
            try
            {
                // The factory result is cast with as; if it does not implement the private
                // interface the cast yields null, the call below throws, and the catch reports
                // NOT_OK.
                IDAPrivateDC_VideoAssigment video = DataAccess.DAFactory.Instance.CreateIDADC_VideoAssigment(m_LogType) as IDAPrivateDC_VideoAssigment;

                // Parameters are numbered from 1 and filled from the object array in order, so @1
                // takes the first element, here _settingsID.
                sqlRequest = @"SELECT *
                      FROM DC_VideoAssigment
                      WHERE DCSettingsID = @1
                      ORDER BY [Index]";

                // The whole result object, code and list, is replaced by the one from
                // SelectFromDB, so the initial empty NOT_OK result is kept only when an exception
                // occurs first.
                returnCode = video.SelectFromDB(sqlRequest, new object[] { _settingsID }, false);
            }
            catch (Exception _e)
            {
                returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            #region Retour fonction
            return returnCode;
            #endregion
        }
        /// <summary>
        /// Returns the video assignments of whatever settings record a production points to, sorted
        /// by Index, without first loading the production or the settings row.
        /// </summary>
        public ReturnCodeGeneric<List<DADataObjectInterace.IDADC_VideoAssigment>> GetVideoAssigmentsFromProductionID(int _ProductionID)
        {
            ReturnCodeGeneric<List<DADataObjectInterace.IDADC_VideoAssigment>> returnCode =
                new ReturnCodeGeneric<List<DADataObjectInterace.IDADC_VideoAssigment>>(ReturnCode.NOT_OK, new List<DADataObjectInterace.IDADC_VideoAssigment>());

            string sqlRequest = string.Empty;
            try
            {
                IDAPrivateDC_VideoAssigment video = DataAccess.DAFactory.Instance.CreateIDADC_VideoAssigment(m_LogType) as IDAPrivateDC_VideoAssigment;

                // The implicit join matches a production to the assignments of its DCSettingsID; a
                // production ID with no row, or one whose settings have no assignments, gives an
                // empty list rather than an error.
                sqlRequest = @"SELECT DC_VideoAssigment.*
                      FROM DC_VideoAssigment,DC_Production
                      WHERE DC_Production.DCSettingsID = DC_VideoAssigment.DCSettingsID 
                      AND DC_Production.ID = @1
                      ORDER BY [Index]";

                returnCode = video.SelectFromDB(sqlRequest, new object[] { _ProductionID }, false);
            }
            catch (Exception _e)
            {
                returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            #region Retour fonction
            return returnCode;
            #endregion
        }
        #endregion
        #region DC_AudioAssigment

        public ReturnCodeGeneric<List<DADataObjectInterace.IDADC_AudioAssigment>> GetAudioAssigments(int _settingsID)
        {
            ReturnCodeGeneric<List<DADataObjectInterace.IDADC_AudioAssigment>> returnCode =
                new ReturnCodeGeneric<List<DADataObjectInterace.IDADC_AudioAssigment>>(ReturnCode.NOT_OK, new List<DADataObjectInterace.IDADC_AudioAssigment>());

            string sqlRequest = string.Empty;
            try
            {
                IDAPrivateDC_AudioAssigment audio = DataAccess.DAFactory.Instance.CreateIDADC_AudioAssigment(m_LogType) as IDAPrivateDC_AudioAssigment;

                // Unlike the video and target queries there is no ORDER BY, so the row order of
                // the returned list is left to the database.
                sqlRequest = @"SELECT *
                      FROM DC_AudioAssigment
                      WHERE DCSettingsID = @1";

                returnCode = audio.SelectFromDB(sqlRequest, new object[] { _settingsID }, false);
            }
            catch (Exception _e)
            {
                returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            #region Retour fonction
            return returnCode;
            #endregion
        }
        #endregion
        #region DC_Target

        /// <summary>
        /// Returns the targets of one settings record ordered by Index, reading the reader directly
        /// instead of delegating to a data object.
        /// </summary>
        public ReturnCodeGeneric<List<DADataObjectInterace.IDADC_Target>> GetTargets(int _settingsID)
        {
            ReturnCodeGeneric<List<DADataObjectInterace.IDADC_Target>> returnCode =
                new ReturnCodeGeneric<List<DADataObjectInterace.IDADC_Target>>(ReturnCode.NOT_OK, new List<DADataObjectInterace.IDADC_Target>());

            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            SqlDataReader dr = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                 "GetTargets", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlRequest = @"SELECT *
                      FROM DC_Target
                      WHERE DCSettingsID = @1
                      ORDER BY [Index]";


                    // The settings ID is passed as a trailing argument that fills @1; an ID with
                    // no targets gives OK with an empty list.
                    returnCode.ReturnCode = db.Select(ref dr, sqlRequest, _settingsID);

                    if (returnCode == ReturnCode.OK)
                    {
                        while (dr.Read())
                        {
                            DADataObjectInterace.IDADC_Target _target = DataAccess.DAFactory.Instance.CreateIDADC_Target(m_LogType);

                            // Column layout read here: 0 DCSettingsID, 1 TargetID, 2 Index, 3
                            // DirectoryID; columns 1 and 3 may be NULL and then keep the object's
                            // default.
                            _target.DCSettingsID.Value = dr.GetInt32(0);

                            if (!dr.IsDBNull(1))
                            {
                                _target.TargetID.Value = dr.GetInt32(1);
                            }

                            // GetByte requires the Index column to be a single-byte type; any
                            // other type throws, and the catch turns the result into NOT_OK with
                            // whatever targets were already added.
                            _target.Index.Value = dr.GetByte(2);

                            if (!dr.IsDBNull(3))
                            {
                                _target.DirectoryID.Value = dr.GetInt32(3);
                            }

                            returnCode.ReturnValue.Add(_target);
                        }
                    }

                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                }
            }
            catch (Exception _e)
            {
                // Same partial-result rule as GetAllSettings: targets read before the exception
                // remain in the list returned with NOT_OK.
                returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                #region Fermeture DB

                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                #endregion
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }

        #endregion
        #region Other

        /// <summary>
        /// Looks up the AudioType of the storage behind a source's items filtered by Type 2 and
        /// Mode 0, returning it as a byte; the value is 0 when the query finds no row.
        /// </summary>
        public ReturnCodeGeneric<byte> GetNumberAudio(int _sourceID)
        {
            ReturnCodeGeneric<byte> returnCode = new ReturnCodeGeneric<byte>(0);

            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            SqlDataReader dr = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                 "GetNumberAudio", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The IN subquery collects the StorageID values of the source's matching
                    // SourceItem rows and the outer query reads AudioType from each matching
                    // Storage row.
                    sqlRequest = @"SELECT AudioType
                      FROM Storage
                      WHERE(ID IN
                          (SELECT StorageID
                            FROM SourceItem
                            WHERE (SourceID = @1) 
                            AND (Type = 2) 
                            AND (Mode = 0)))";


                    returnCode.ReturnCode = db.Select(ref dr, sqlRequest, _sourceID);

                    if (returnCode == ReturnCode.OK)
                    {
                        // Each row overwrites the value, so with several matching storages the
                        // last row read wins; for example rows with AudioType 2 then 4 return 4,
                        // in an order the query does not fix.
                        while (dr.Read())
                        {
                            returnCode.ReturnValue = dr.GetByte(0);
                        }
                    }

                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                }
            }
            catch (Exception _e)
            {
                returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                #region Fermeture DB

                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                #endregion
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }

        /// <summary>
        /// Returns the settings record referenced by a production's DCSettingsID, mapping columns
        /// with the same ordinal layout as GetAllSettings.
        /// </summary>
        public ReturnCodeGeneric<DADataObjectInterace.IDADC_Settings> GetSettingsOfProduction(int _productionID)
        {
            ReturnCodeGeneric<DADataObjectInterace.IDADC_Settings> returnCode = new ReturnCodeGeneric<DADataObjectInterace.IDADC_Settings>(null);

            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            SqlDataReader dr = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                 "GetSettingsOfProduction", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlRequest = @"SELECT *
                    FROM DC_Settings
                    WHERE ID IN(
                      SELECT DCSettingsID
                      FROM DC_Production
                      WHERE ID = @1)";


                    // When the production does not exist or its DCSettingsID matches no settings
                    // row, Select still succeeds with no rows, so the result is OK with a null
                    // value; callers must check the value, not just the code.
                    returnCode.ReturnCode = db.Select(ref dr, sqlRequest, _productionID);

                    if (returnCode == ReturnCode.OK)
                    {
                        // If the IN list yielded several settings rows, each replaces the previous
                        // one and the last row read is returned.
                        while (dr.Read())
                        {
                            DADataObjectInterace.IDADC_Settings _settings = DataAccess.DAFactory.Instance.CreateIDADC_Settings(m_LogType);

                            _settings.ID.Value = dr.GetInt32(0);
                            _settings.Name.Value = dr.GetString(1);

                            if (!dr.IsDBNull(2))
                            {
                                _settings.GatewayID.Value = dr.GetInt32(2);
                            }

                            _settings.DoExportBadTakes.Value = dr.GetBoolean(3);
                            _settings.DoCreateAnEdit.Value = dr.GetBoolean(4);

                            if (!dr.IsDBNull(5))
                            {
                                _settings.FileFormat.Value = dr.GetString(5);
                            }

                            if (!dr.IsDBNull(6))
                            {
                                _settings.TargetID.Value = dr.GetInt32(6);
                            }

                            if (!dr.IsDBNull(7))
                            {
                                _settings.DirectoryID.Value = dr.GetInt32(7);
                            }

                            returnCode.ReturnValue = _settings;
                        }
                    }

                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                }
            }
            catch (Exception _e)
            {
                // On an exception mid-row, ReturnValue keeps the last fully built settings object,
                // if any, alongside NOT_OK.
                returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                #region Fermeture DB

                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                #endregion
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }

        public ReturnCodeGeneric<DADataObjectInterace.IDADC_Gateway> GetGatewayOfProduction(int _productionID)
        {
            ReturnCodeGeneric<DADataObjectInterace.IDADC_Gateway> returnCode =
                new ReturnCodeGeneric<DADataObjectInterace.IDADC_Gateway>(null);

            string sqlRequest = string.Empty;
            try
            {
                DADataObjectInterace.IDADC_Gateway gateway = DataAccess.DAFactory.Instance.CreateIDADC_Gateway(m_LogType);

                if (gateway != null)
                {
                    sqlRequest = @"SELECT DC_Gateway.*
                      FROM DC_Gateway, DC_Settings, DC_Production
                      WHERE DC_Gateway.ID = DC_Settings.GatewayID
                        AND DC_Production.DCSettingsID = DC_Settings.ID
                        AND DC_Production.ID = @1";

                    ReturnCodeGeneric<List<DADataObjectInterace.IDADC_Gateway>> listOfGateway =
                        (gateway as IDAPrivateDC_Gateway).SelectFromDB(sqlRequest, new object[] { _productionID }, false);

                    // OK is set only for exactly one row; zero rows, for example settings with a
                    // NULL GatewayID, or more than one row leave the constructor's default code
                    // and a null value.
                    if (listOfGateway && listOfGateway.ReturnValue.Count == 1)
                    {
                        returnCode.ReturnCode = ReturnCode.OK;
                        returnCode.ReturnValue = listOfGateway.ReturnValue[0];
                    }
                }
            }
            catch (Exception _e)
            {
                returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            #region Retour fonction
            return returnCode;
            #endregion
        }

        /// <summary>
        /// Reads the default time-code track stored on a station row selected by its GUID; a
        /// missing station or a null DefaultTCTrack leaves the constructor's default code and a
        /// null value.
        /// </summary>
        public ReturnCodeGeneric<TimeCode> GetDefaultTCTrack(Guid _stationID)
        {
            ReturnCodeGeneric<TimeCode> returnCode =
                new ReturnCodeGeneric<TimeCode>(null);

            try
            {
                DADataObjectInterace.IDADC_Station station =
                    DataAccess.DAFactory.Instance.CreateIDADCStation(m_LogType);

                if (station != null)
                {
                    station.StationID.Value = _stationID;

                    ReturnCodeGeneric<List<DADataObjectInterace.IDADC_Station>> stationFromDB =
                            station.SelectFromDB(false);

                    // Only the first station row is considered, and its DefaultTCTrack must be
                    // non-null before OK is set, so OK always comes with a value.
                    if (stationFromDB && stationFromDB.ReturnValue.Count > 0 && stationFromDB.ReturnValue[0].DefaultTCTrack.Value != null)
                    {
                        returnCode.ReturnCode = ReturnCode.OK;

                        returnCode.ReturnValue = stationFromDB.ReturnValue[0].DefaultTCTrack.Value;
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            #region Retour fonction

            return returnCode;

            #endregion
        }

        #endregion
        #endregion
        #region Update
        #region DC_Settings

        /// <summary>
        /// Changes only the Name of one settings row; returns the Update result,
        /// NONE_DATABASE_CONNECTED when no connection was made, or NOT_OK after an exception.
        /// </summary>
        public ReturnCode RenameSettings(int _id, string _newName)
        {
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                 "RenameSettings", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlRequest = @"UPDATE DC_Settings 
                      SET Name = @2
                      WHERE ID = @1";

                    // Arguments fill the numbered parameters in order, so _id becomes @1 and
                    // _newName becomes @2 even though the SQL text mentions @2 first.
                    returnCode = db.Update(sqlRequest, _id, _newName);
                }
                else
                {
                    returnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                returnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                #region Fermeture DB

                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                #endregion
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }

        /// <summary>
        /// Overwrites every editable column of one settings row with the object's values, keyed by
        /// its ID; the status codes follow the same rules as RenameSettings.
        /// </summary>
        public ReturnCode UpdateSettings(DADataObjectInterace.IDADC_Settings _settings)
        {
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                 "RenameSettings", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // DirectoryID and TargetID use the 0-means-NULL rule of InsertSettings, passed
                    // as nullable ints; GatewayID has no such mapping and is sent as it is.
                    int? directoryID = null;
                    if (_settings.DirectoryID.Value != 0)
                    { directoryID = _settings.DirectoryID.Value; }

                    int? targetID = null;
                    if (_settings.TargetID.Value != 0)
                    { targetID = _settings.TargetID.Value; }

                    sqlRequest = @"UPDATE DC_Settings 
                      SET Name = @2, GatewayID = @3, DoExportBadTakes = @4, DoCreateAnEdit = @5, FileFormat = @6, DirectoryID = @7, TargetID = @8
                      WHERE ID = @1";

                    // Argument order must match the parameter numbers: ID is @1, then Name @2,
                    // GatewayID @3, DoExportBadTakes @4, DoCreateAnEdit @5, FileFormat @6,
                    // directory @7 and target @8.
                    returnCode = db.Update(sqlRequest, _settings.ID.Value,
                        _settings.Name.Value, _settings.GatewayID.Value,
                        _settings.DoExportBadTakes.Value,
                        _settings.DoCreateAnEdit.Value, _settings.FileFormat.Value,
                        directoryID, targetID);
                }
                else
                {
                    returnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                returnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                #region Fermeture DB

                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                #endregion
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }

        /// <summary>
        /// Records which settings a station last used, inserting the station row when it does not
        /// exist and updating it when it does, so a later GetLastSettings for the same GUID
        /// resolves to _settingsID.
        /// </summary>
        public ReturnCode UpdateLastStationSettings(int _settingsID, Guid _stationID)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;

            try
            {
                DADataObjectInterace.IDADC_Station station =
                    DataAccess.DAFactory.Instance.CreateIDADCStation(m_LogType);

                station.StationID.Value = _stationID;

                // The existence check runs while only StationID is set on the object; DCSettingsID
                // is assigned after it.
                ReturnCodeGeneric<bool> existInDb = station.ExistInDB(false);

                station.DCSettingsID.Value = _settingsID;

                // The outer test is whether the check itself succeeded and the inner one is its
                // answer; a failed check skips the write and passes the check's own code back.
                if (existInDb)
                {
                    if (!existInDb.ReturnValue)
                    {
                        returnCode = station.InsertInDB(false);
                    }
                    else
                    {
                        returnCode = station.UpdateInDB(false);
                    }
                }
                else
                {
                    returnCode = existInDb.ReturnCode;
                }
            }
            catch (Exception _e)
            {
                // The code is assigned only from a completed call, so an exception thrown before
                // that leaves the initial NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            #region Retour fonction

            return returnCode;

            #endregion
        }

        /// <summary>
        /// Stores a station's default time-code track with the same insert-or-update sequence as
        /// UpdateLastStationSettings, so calling it for a new GUID creates the station row.
        /// </summary>
        public ReturnCode UpdateDefaultTCTrack(TimeCode _defaultTCTrack, Guid _stationID)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;

            try
            {
                DADataObjectInterace.IDADC_Station station =
                    DataAccess.DAFactory.Instance.CreateIDADCStation(m_LogType);

                station.StationID.Value = _stationID;

                ReturnCodeGeneric<bool> existInDb = station.ExistInDB(false);

                // Only StationID and DefaultTCTrack are set on this fresh object before the insert
                // or update; other station fields are whatever the new object holds.
                station.DefaultTCTrack.Value = _defaultTCTrack;

                if (existInDb)
                {
                    if (!existInDb.ReturnValue)
                    {
                        returnCode = station.InsertInDB(false);
                    }
                    else
                    {
                        returnCode = station.UpdateInDB(false);
                    }
                }
                else
                {
                    returnCode = existInDb.ReturnCode;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            #region Retour fonction

            return returnCode;

            #endregion
        }

        #endregion
        #endregion
        #region Delete

        /// <summary>
        /// Deletes one settings row by ID and returns the Delete result, NONE_DATABASE_CONNECTED
        /// without a connection, or NOT_OK after an exception; assignment and target rows for that
        /// ID are not touched here.
        /// </summary>
        public ReturnCode DeleteSettings(int _id)
        {
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                 "DeleteSettings", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlRequest = @"DELETE DC_Settings 
                      WHERE ID = @1";

                    returnCode = db.Delete(sqlRequest, _id);
                }
                else
                {
                    returnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                returnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                #region Fermeture DB

                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                #endregion
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }

        public ReturnCode DeleteAudioAssigmentsForSettings(int _settingsID)
        {
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                 "DeleteAudioAssigments", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlRequest = @"DELETE DC_AudioAssigment 
                      WHERE DCSettingsID = @1";

                    // The DELETE statement is run through the connection's Update call, and its
                    // code is returned unchanged.
                    returnCode = db.Update(sqlRequest, _settingsID);
                }
                else
                {
                    returnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                returnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                #region Fermeture DB

                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                #endregion
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }

        public ReturnCode DeleteVideoAssigmentsForSettings(int _settingsID)
        {
            string sqlRequest = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                 "DeleteVideoAssigments", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlRequest = @"DELETE  DC_VideoAssigment 
                      WHERE DCSettingsID = @1";

                    returnCode = db.Update(sqlRequest, _settingsID);
                }
                else
                {
                    returnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                returnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                #region Fermeture DB

                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                #endregion
            }

            #region Retour fonction
            return returnCode;
            #endregion
        }

        #endregion

        #endregion
    }
}
