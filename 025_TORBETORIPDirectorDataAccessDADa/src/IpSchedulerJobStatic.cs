/*
 * Seeds and reads the configuration tables of a job scheduler kept in a SQL database reached
 * through IInfraRemoteDb. CheckDB upserts fixed rows into JobType and JobTypeCaract, which list
 * the job types and the settings each type may carry. SetDefaultDBJob runs CheckDB and clears
 * JobHistory. It then deletes every job except the first one of type TORBETOR_TO_DB, and creates
 * or refreshes that job's folder settings as UNC paths under a given host. GetIpSchedulerPath asks
 * GetCurrentJobID for the job its schedule query picks, then reads that job's four folder paths
 * into an IDAIpSchedulerPath. Each method opens its own connection from InfraFactoryDataAccess,
 * returns it to Destroy in finally, and catches and logs exceptions under m_LogType instead of
 * throwing them.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;


using System.Xml.XPath;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The only field is the log category, so each call stands alone and shares nothing with the
    /// others except the database contents.
    /// </summary>
    internal class IpSchedulerJobStatic : IDAIpSchedulerJobStatic
    {
        /// <summary>
        /// Makes the type catalogue match fixed values with an update-then-insert for each row: an
        /// UPDATE by ID rewrites an existing row, and an INSERT is tried only when that update
        /// fails or changes no row. Running it twice leaves the same rows, and rows with other IDs
        /// are not touched. The returned m_id starts as OK and is never reassigned, so a lost
        /// connection, failed statements and caught exceptions show only in the log.
        /// </summary>
        public ReturnCode CheckDB()
        {
           
           ReturnCode m_id = ReturnCode.OK;
           String request = String.Empty;
           IInfraRemoteDb remoteDB = null;
           SqlDataReader msqlDataReader = null;
           // Holds the result of the latest Update or Insert. It is compared directly with
           // ReturnCode values, and a ReturnValue of 0 after an update is taken to mean that no
           // row had the given ID.
           ReturnCodeGeneric<int> ret = null;
            try
            {
           
               remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckDB", m_LogType);
                // When the connection is not CONNECTED, the whole seeding block is skipped without
                // a log entry and the method still returns OK.
                if (remoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Type 1, TORBETOR_TO_DB, is the type whose job SetDefaultDBJob keeps and
                    // configures; its settings are rows 1 to 4 and 70 of JobTypeCaract below.
                    request = "UPDATE JobType SET Name = 'TORBETOR_TO_DB', Description = 'TORBETOR Logging System' WHERE ID = 1";
                    ret = remoteDB.Update(request);
                    // Goes on to the INSERT when the update reported an error or matched no row.
                    // If the row existed but the update failed for another reason, the insert then
                    // hits a duplicate key, and the next check accepts that.
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobType(ID,Name,Description) VALUES (1,'TORBETOR_TO_DB','TORBETOR Logging System')";
                        ret = remoteDB.Insert(request);
                        // Duplicate key and duplicate unique index count as success because they
                        // mean the row is already there. Any other failure is only logged, and
                        // seeding continues with the next row.
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed to add TORBETOR_TO_DB Job type");
                        }
                    }

                    
                    // Type 2 follows the same pattern. Type IDs 3 and 4 are not seeded here, so
                    // rows with those IDs are neither created nor changed.
                    request = "UPDATE JobType SET Name = 'IDF_TO_TORBETOR', Description = 'Convert Start List to Keyword Grid' WHERE ID = 2";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobType(ID,Name,Description) VALUES (2,'IDF_TO_TORBETOR','Convert Start List to Keyword Grid')";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed to add IDF_TO_TORBETOR Job type");
                        }
                    }


                    // Type 5 keeps the name 'Evnetro' exactly as written. Its settings further
                    // down take their IDs from CIPRemoteConstants.EvnetroJobCaract instead of
                    // literals.
                    request = "UPDATE JobType SET Name = 'Evnetro', Description = 'Handles communication with the XML engine service' WHERE ID = 5";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobType(ID,Name,Description) VALUES (5,'Evnetro','Handles communication with the XML engine service')";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed to add Evnetro Job type");
                        }
                    }

                    // Type 6 owns the GET_CE_EDL_TODO and GET_CE_EDL_TREATED settings seeded at
                    // the end.
                    request = "UPDATE JobType SET Name = 'GetCleanEditEDL', Description = 'Receives the CleanEdit edit timelines' WHERE ID = 6";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobType(ID,Name,Description) VALUES (6,'GetCleanEditEDL','Receives the CleanEdit edit timelines')";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed to add GetCleanEditEDL Job type");
                        }
                    }




                    // From here the JobTypeCaract rows define the settings a type may carry.
                    // TypeID points at a JobType row, [Key] is the name GetIpSchedulerPath matches
                    // on, and isDirectory is 1 for folder settings and 0 for plain values. The
                    // JobType rows above are written first, so every TypeID refers to a type that
                    // has already been seeded.
                    request = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_TO_TODO', isDirectory = 1  WHERE ID = 1";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (1,1,'TORBETOR_TO_TODO',1)";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            // Every settings row uses the same log text, so this entry does not
                            // say which ID failed.
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while chekingDB");
                        }
                    }


                   
                    // IDs 1 to 4 must keep these keys. SetDefaultDBJob writes the job's folders by
                    // these CaractIDs, and GetIpSchedulerPath reads them back by key.
                    request = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_TO_TREATED', isDirectory = 1  WHERE ID = 2";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (2,1,'TORBETOR_TO_TREATED',1)";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while chekingDB");
                        }
                    }


                  
                    request = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_FROM_TODO', isDirectory = 1  WHERE ID = 3";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (3,1,'TORBETOR_FROM_TODO',1)";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while chekingDB");
                        }
                    }


                   
                    request = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_FROM_TREATED', isDirectory = 1  WHERE ID = 4";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (4,1,'TORBETOR_FROM_TREATED',1)";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while chekingDB");
                        }
                    }

                   
                    // ID 70 is the only row here that sets [Default]; the other updates leave
                    // whatever [Default] a row already has. SetDefaultDBJob also stores '1' for
                    // this setting on the job itself.
                    request = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'RETRY_DURATION', isDirectory = 0, [Default] = '1'  WHERE ID = 70";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory, [Default]) VALUES (70,1,'RETRY_DURATION',0, '1')";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while chekingDB");
                        }
                    }


                   
                    // Type 2 settings take IDs 5 to 7.
                    request = "UPDATE JobTypeCaract SET TypeID = 2, [Key] = 'TORBETOR_IDF_TODO', isDirectory = 1  WHERE ID = 5";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (5,2,'TORBETOR_IDF_TODO',1)";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while chekingDB");
                        }
                    }

                   
                    request = "UPDATE JobTypeCaract SET TypeID = 2, [Key] = 'TORBETOR_IDF_TREATED', isDirectory = 1  WHERE ID = 6";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (6,2,'TORBETOR_IDF_TREATED',1)";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while chekingDB");
                        }
                    }


                   
                    // Row 7 reuses the key TORBETOR_TO_TODO from row 1 under TypeID 2. The update
                    // and the insert find it only by ID, so the two rows stay separate.
                    request = "UPDATE JobTypeCaract SET TypeID = 2, [Key] = 'TORBETOR_TO_TODO', isDirectory = 1  WHERE ID = 7";
                    ret = remoteDB.Update(request);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (7,2,'TORBETOR_TO_TODO',1)";
                        ret = remoteDB.Insert(request);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while chekingDB");
                        }
                    }


                    

                    // The remaining rows pass their ID as parameter @1, so their numbers come from
                    // CIPRemoteConstants.EvnetroJobCaract. Those values must differ from the
                    // literal IDs 1 to 7 and 70 above, or one block's UPDATE would rewrite another
                    // block's row.
                    request = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.IN', isDirectory = 1  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.IP_IN);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.IN',1)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.IP_IN);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }

                    request = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.OUT', isDirectory = 1  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.IP_OUT);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.OUT',1)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.IP_OUT);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }

                    request = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'ARCHIVE', isDirectory = 1  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.ARCHIVE);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'ARCHIVE',1)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.ARCHIVE);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }
                    request = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'ARCHIVE.ERROR', isDirectory = 1  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.ARCHIVE_ERROR);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'ARCHIVE.ERROR',1)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.ARCHIVE_ERROR);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }
                    request = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.MON.IN', isDirectory = 1  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.IP_MON_IN);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.MON.IN',1)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.IP_MON_IN);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }
                    request = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.MON.OUT', isDirectory = 1  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.IP_MON_OUT);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.MON.OUT',1)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.IP_MON_OUT);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }
                    // PurgeInDays, StudioID and StudioMembers are value settings, so isDirectory
                    // is 0 and no [Default] is seeded for them.
                    request = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'PurgeInDays', isDirectory = 0  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.PURGE);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'PurgeInDays',0)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.PURGE);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }
                    request = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'StudioID', isDirectory = 0  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.STUDIO_ID);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'StudioID',0)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.STUDIO_ID);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }
                    request = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'StudioMembers', isDirectory = 0  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.STUDIO_MEMBERS);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'StudioMembers',0)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.STUDIO_MEMBERS);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }




                    // A further seeded row needs only another update-then-insert block of the same
                    // shape.
                    request = "UPDATE JobTypeCaract SET TypeID = 6, [Key] = 'GET_CE_EDL_TODO', isDirectory = 1  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.GET_CE_EDL_TODO);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,6,'GET_CE_EDL_TODO',1)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.GET_CE_EDL_TODO);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }

                    request = "UPDATE JobTypeCaract SET TypeID = 6, [Key] = 'GET_CE_EDL_TREATED', isDirectory = 1  WHERE ID = @1";
                    ret = remoteDB.Update(request, CIPRemoteConstants.EvnetroJobCaract.GET_CE_EDL_TREATED);
                    if ((ret != ReturnCode.OK) || (ret.ReturnValue == 0))
                    {
                        request = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,6,'GET_CE_EDL_TREATED',1)";
                        ret = remoteDB.Insert(request, CIPRemoteConstants.EvnetroJobCaract.GET_CE_EDL_TREATED);
                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                        }
                    }

                }

            }
            catch (Exception e)
            {
                // An exception stops seeding at the failing statement. Rows already written stay
                // as they are, and the method still returns OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so an error while releasing the connection is logged
                // instead of escaping the finally block.
                try
                {
                    if (msqlDataReader != null)
                    {
                        msqlDataReader.Close();
                        msqlDataReader = null;
                    }

                    if (remoteDB != null)
                    {
                        // Destroy is called whenever creation returned an object, whether or not
                        // it reached CONNECTED.
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e1)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
                }
            }
            return m_id;
        }

        /// <summary>
        /// Rebuilds the scheduler configuration around one logging job. It seeds the catalogue,
        /// empties JobHistory, and deletes every job and job setting except those of the first
        /// TORBETOR_TO_DB job. It then creates that job or refreshes its folders so they point at
        /// shares on _dbIpAddress. The result is CheckDB's; later failures are only logged, so an
        /// OK result does not show whether the job and its settings were written.
        /// </summary>
        public ReturnCode SetDefaultDBJob(String _dbIpAddress)
        {
            ReturnCode m_id = ReturnCode.OK;
            String request = String.Empty;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader msqlDataReader = null;
           ReturnCodeGeneric<int> ret = null;
            try
            {
                int torbetorJobTypeId = -1;
                int torbetorJobId = -1;
                // Runs first so that the TORBETOR_TO_DB type and settings 1 to 4 and 70 exist
                // before jobs refer to them.
                m_id = CheckDB();
                if (m_id == ReturnCode.OK)
                {
                    // Status is not checked before the statements run here, unlike in the other
                    // methods; each statement's own result decides what is logged.
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetDefaultDBJob", m_LogType);

                    // All history rows are removed, including those of the job that is kept below.
                    request = "DELETE FROM JobHistory";
                    if (remoteDB.Delete(request) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Delete JobHistory");
                    }

                    // If no JobType row has this name, nothing is read and torbetorJobTypeId stays
                    // -1. If several rows have it, only the first one read counts.
                    request = "SELECT ID FROM JobType WHERE Name = 'TORBETOR_TO_DB'";
                    if (remoteDB.Select(out msqlDataReader, request) == ReturnCode.OK)
                    {
                        if (msqlDataReader.Read())
                        {
                            // GetByte reads the ID as a single byte, so the column must come back
                            // as tinyint; any other type throws and ends the method in the catch.
                            torbetorJobTypeId = msqlDataReader.GetByte(0);
                        }
                        msqlDataReader.Close();
                        msqlDataReader = null;
                    }



                    request = "SELECT ID FROM Job WHERE TypeID = @1";
                    // Only the first job of the logging type is kept. With a type ID of -1 no job
                    // matches, and torbetorJobId stays -1.
                    if (remoteDB.Select(out msqlDataReader, request, torbetorJobTypeId) == ReturnCode.OK)
                    {
                        // There is no ORDER BY, so the server decides which job is read first.
                        if (msqlDataReader.Read())
                        {
                            torbetorJobId = msqlDataReader.GetInt32(0);
                        }
                        msqlDataReader.Close();
                        msqlDataReader = null;
                    }

                    // Settings are deleted before jobs because they refer to JobID. When
                    // torbetorJobId is -1, every row differs from it, so both deletes clear their
                    // tables completely.
                    request = "DELETE FROM JobCaract WHERE JobID != @1";
                    if (remoteDB.Delete(request, torbetorJobId) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Delete JobCaract");
                    }

                    request = "DELETE FROM Job WHERE ID != @1";
                    if (remoteDB.Delete(request, torbetorJobId) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Delete Job");
                    }

                    // torbetorJobId is still -1 only when no job of the type was found. In that
                    // case a new job is created with its five settings; otherwise the existing
                    // job's settings are overwritten in place.
                    if (torbetorJobId < 0)
                    {
                        request = "INSERT INTO Job(TypeID,Status,PeriodUnit,PeriodValue,NextExec) VALUES(@1,@2,@3,@4,@5)";
                        // The new job starts INACTIVE, with a period of 1 second and NextExec set
                        // to the local clock. GetCurrentJobID picks only ACTIVE jobs, so it skips
                        // this job until its Status becomes 'ACTIVE'. PeriodValue is passed as a
                        // string.
                        ReturnCodeGeneric<int> ret1 = remoteDB.Insert(request, torbetorJobTypeId, "INACTIVE", "second", "1", System.DateTime.Now);
                        if (ret1 == ReturnCode.OK)
                        {
                            // The insert's ReturnValue is used as the new job's ID here, whereas
                            // CheckDB reads an update's ReturnValue as a row count.
                            torbetorJobId = ret1.ReturnValue;

                            // The address is used unchecked. For example, _dbIpAddress "dbhost"
                            // gives the base \\dbhost\IPScheduler\ and the first folder
                            // \\dbhost\IPScheduler\TORBETOR_TO_TODO\.
                            String path = "\\\\" + _dbIpAddress + "\\IPScheduler\\";

                            String tmpPath = path + "TORBETOR_TO_TODO\\";
                            // CaractID values 1 to 4 and 70 are the JobTypeCaract IDs that CheckDB
                            // seeds for type 1. The same statement text serves all five inserts
                            // with different parameters.
                            request = "INSERT INTO JobCaract(JobID,CaractID,Value) VALUES(@1,@2,@3)";
                            ret = remoteDB.Insert(request, torbetorJobId, 1, tmpPath);
                            if (ret != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Insert JobCaract");
                            }

                            tmpPath = path + "TORBETOR_TO_TREATED\\";
                            ret = remoteDB.Insert(request, torbetorJobId, 2, tmpPath);
                            if (ret != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Insert JobCaract");
                            }

                            tmpPath = path + "TORBETOR_FROM_TODO\\";
                            ret = remoteDB.Insert(request, torbetorJobId, 3, tmpPath);
                            if (ret != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Insert JobCaract");
                            }

                            tmpPath = path + "TORBETOR_FROM_TREATED\\";
                            ret = remoteDB.Insert(request, torbetorJobId, 4, tmpPath);
                            if (ret != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Insert JobCaract");
                            }

                            // RETRY_DURATION gets '1', the same value CheckDB stores as the
                            // default of row 70.
                            ret = remoteDB.Insert(request, torbetorJobId, 70, "1");
                            if (ret != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Insert JobCaract");
                            }
                        }
                        else
                        {
                            // When the job insert fails, no settings are written and the method
                            // still returns OK.
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Insert Job");
                        }
                    }
                    else
                    {
                        // The existing job gets the same paths a new job would get.
                        String path = "\\\\" + _dbIpAddress + "\\IPScheduler\\";

                        String tmpPath = path + "TORBETOR_TO_TODO\\";
                        request = "UPDATE JobCaract SET Value = @1  WHERE JobID = @2 AND CaractID = 1";
                        // Parameters are positional: @1 is the path and @2 the job ID, the reverse
                        // of the insert order above. Only a non-OK code is logged, and ReturnValue
                        // is not checked, so a setting row missing from this job is neither
                        // created nor reported.
                        ret = remoteDB.Update(request, tmpPath, torbetorJobId);
                        if (ret != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Update JobCaract");
                        }

                        tmpPath = path + "TORBETOR_TO_TREATED\\";
                        request = "UPDATE JobCaract SET Value = @1  WHERE JobID = @2 AND CaractID = 2";
                        ret = remoteDB.Update(request, tmpPath, torbetorJobId);
                        if (ret != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Update JobCaract");
                        }

                        tmpPath = path + "TORBETOR_FROM_TODO\\";
                        request = "UPDATE JobCaract SET Value = @1  WHERE JobID = @2 AND CaractID = 3";
                        ret = remoteDB.Update(request, tmpPath, torbetorJobId);
                        if (ret != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Update JobCaract");
                        }

                        tmpPath = path + "TORBETOR_FROM_TREATED\\";
                        request = "UPDATE JobCaract SET Value = @1  WHERE JobID = @2 AND CaractID = 4";
                        ret = remoteDB.Update(request, tmpPath, torbetorJobId);
                        if (ret != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Update JobCaract");
                        }

                        // The value is written into the SQL text here, so only the job ID is
                        // passed, as @1.
                        request = "UPDATE JobCaract SET Value = '1'  WHERE JobID = @1 AND CaractID = 70";
                        ret = remoteDB.Update(request, torbetorJobId);
                        if (ret != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "SetDefaultDBJob - Failed to Update JobCaract");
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
                    if (msqlDataReader != null)
                    {
                        msqlDataReader.Close();
                        msqlDataReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e1)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
                }
            }
            return m_id;
        }


        /// <summary>
        /// Returns the four folder paths of the job that GetCurrentJobID picks. The path object is
        /// created before the try, so the caller always gets that same object. After a lost
        /// connection, a failed select, an exception or an empty result, any property not read
        /// keeps whatever the factory set.
        /// </summary>
        public IDAIpSchedulerPath GetIpSchedulerPath()
        {
            String request = String.Empty;
            IInfraRemoteDb remoteDB = null;
            ReturnCode ret = ReturnCode.NOT_OK;
            SqlDataReader msqlDataReader = null;
            IDAIpSchedulerPath oPath = FactoryPrivate.Instance.CreateIDAIpSchedulerPath();
            try
            {
                // GetCurrentJobID opens and releases its own connection before this one is
                // created, so the two connections are used one after the other. When no job
                // qualifies it returns 0, and the select below then finds rows only if a job has
                // ID 0.
                int torbetorJobId = GetCurrentJobID();
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("functionName", m_LogType);
                if (remoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {

                    // The implicit join pairs each job setting with its catalogue row through
                    // CaractID = ID and returns the catalogue key with the job's value. For a job
                    // built by SetDefaultDBJob, one row is TORBETOR_TO_TODO with
                    // \\host\IPScheduler\TORBETOR_TO_TODO\.
                    request = "SELECT [Key],[Value] FROM JobCaract, JobTypeCaract WHERE CaractID=ID AND JobID=@1";
                    ret = remoteDB.Select(out msqlDataReader, request, torbetorJobId);
                    if (ret == ReturnCode.OK)
                    {
                        while (msqlDataReader.Read())
                        {
                            // Keys are compared case-sensitively, and other keys such as
                            // RETRY_DURATION are skipped. If a key appears twice, the later row
                            // wins. GetString throws on a NULL value, which sends control to the
                            // catch with only the paths read so far.
                            String key = msqlDataReader.GetString(0);
                            if (key == "TORBETOR_TO_TODO")
                            {
                                oPath.TORBETOR_TO_TODO = msqlDataReader.GetString(1);
                            }
                            else if (key == "TORBETOR_TO_TREATED")
                            {
                                oPath.TORBETOR_TO_TREATED = msqlDataReader.GetString(1);
                            }
                            else if (key == "TORBETOR_FROM_TODO")
                            {
                                oPath.TORBETOR_FROM_TODO = msqlDataReader.GetString(1);
                            }
                            else if (key == "TORBETOR_FROM_TREATED")
                            {
                                oPath.TORBETOR_FROM_TREATED = msqlDataReader.GetString(1);
                            }
                        }
                    }
                    // Setting the reader to null after closing it makes the finally block skip a
                    // second close.
                    if (msqlDataReader != null)
                    {
                        msqlDataReader.Close();
                        msqlDataReader = null;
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
                    if (msqlDataReader != null)
                    {
                        msqlDataReader.Close();
                        msqlDataReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e1)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
                }
            }
            return oPath;
        }


        /// <summary>
        /// Picks one active job by its schedule and returns its ID, or 0 when none qualifies.
        /// Having no access modifier, it is private, and GetIpSchedulerPath is its caller here.
        /// </summary>
        int GetCurrentJobID()
        {

            String request = String.Empty;
            IInfraRemoteDb remoteDB = null;
            ReturnCode ret = ReturnCode.NOT_OK;
            SqlDataReader msqlDataReader = null;
            int jobId = 0;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCurrentJobID", m_LogType);
                if (remoteDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // A row qualifies when its job is ACTIVE and NextExec is more than one period
                    // away from now in either direction, with the period in seconds taken from
                    // PeriodUnit and PeriodValue. Example: unit 'minute' and value 5 give 300 s.
                    // If NextExec was 10 minutes ago, NextExec plus 300 s lies in the past, the
                    // first difference is negative, and the job qualifies. NextExec 2 minutes
                    // ahead fails both tests. Any other PeriodUnit makes the CASE NULL, so that
                    // job never qualifies.
                    request = "SELECT Job.ID, Name, PeriodValue, PeriodUnit, DATEDIFF(day,NextExec,GETDATE()), NextExec " + 
						   "FROM Job,JobType WHERE TypeID=JobType.ID AND Status='ACTIVE' AND " + 
						   "(DATEDIFF(second,GETDATE(),DATEADD(second ,CASE PeriodUnit WHEN 'second' THEN PeriodValue WHEN 'minute' THEN PeriodValue*60 " + 
						   "WHEN 'hour' THEN PeriodValue*3600 WHEN 'day' THEN PeriodValue*86400 END, NextExec))<0 " + 
						   "OR  DATEDIFF(second,GetDate(),DATEADD(second ,CASE PeriodUnit WHEN 'second' THEN 0-PeriodValue WHEN 'minute' THEN PeriodValue*-60 " +
						   "WHEN 'hour' THEN PeriodValue*-3600 WHEN 'day' THEN PeriodValue*-86400 END, NextExec)) > 0 )ORDER BY NextExec ASC ";
                    ret = remoteDB.Select(out msqlDataReader, request);
                    if (ret == ReturnCode.OK)
                    {
                        // Rows arrive in ascending NextExec order and each one overwrites jobId,
                        // so the qualifying job with the latest NextExec is returned, not the
                        // earliest. Only column 0 is read; the other selected columns are ignored.
                        while (msqlDataReader.Read())
                        {
                            // Job.ID is read as an int here, whereas SetDefaultDBJob reads
                            // JobType.ID as a byte.
                            jobId = msqlDataReader.GetInt32(0);
                        }
                    }
                    if (msqlDataReader != null)
                    {
                        msqlDataReader.Close();
                        msqlDataReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                // After an exception jobId keeps its last assigned value: 0 if no row was read
                // yet, otherwise the last ID read.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (msqlDataReader != null)
                    {
                        msqlDataReader.Close();
                        msqlDataReader = null;
                    }

					// As in the other methods, the connection is returned to the factory even when
					// it never reached CONNECTED.
					if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e1)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
                }
            }
            return jobId;
        }


        /// <summary>
        /// The log category for every connection and log entry in this class. It is protected and
        /// not readonly, so a derived class can change it.
        /// </summary>
        protected String m_LogType = "IpSchedulerJobStatic";

    }
}
