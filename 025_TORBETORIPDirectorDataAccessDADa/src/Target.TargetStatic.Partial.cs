/*
 * Runs the database operations on targets and the tables linked to them: resolving target IDs,
 * adding a target and its access row, deleting targets, listing the targets the current user may
 * see or delete, and looking a target up by name, Guid or directory. Most methods follow one
 * pattern: take a requester from InfraFactoryDataAccess, check that it reports CONNECTED, run SQL,
 * and release the requester with Destroy in a finally block. Exceptions are logged under m_LogType
 * and come back as a return code instead of being thrown. The list readers go through a Target
 * data object's SelectFromDB, and their user-dependent queries insert the user manager's clause
 * into the WHERE.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Target Static object.
    /// </summary>
    internal class TargetStatic : IDATargetStatic
    {
        /// <summary>
        /// Log type
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// Gets the target IDs.
        /// </summary>
        /// <param name="_backupUnitID">The _backup unit ID.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<int>> GetTargetIDs(int _backupUnitID)
        {
            // The result starts as NOT_OK with a null list, and an exception raised before the
            // select completes leaves it that way.
            ReturnCodeGeneric<List<int>> returnVal = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            string query = String.Empty;

            // Get Requester from the pool
            IInfraRemoteDb requester = null;
            InfraRemoteDB.InfraEnumStatus status = InfraRemoteDB.InfraEnumStatus.NOT_CONNECTED;
            // The reader is declared outside the try so that the finally block can still close it
            // when an exception leaves it open.
            SqlDataReader reader = null;
            try
            {
                requester = (InfraRemoteDB.IInfraRemoteDb)InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTargetIDs", m_LogType);

                status = requester.Status;
                // Any status other than CONNECTED skips the query, and the method reports
                // NONE_DATABASE_CONNECTED.
                if (status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // If the ID is a BackupNode, the first branch returns the TargetID of each
                    // TargetGroup row whose TargetGroupID equals it. If the ID is any other type,
                    // the second branch returns the ID itself. For example, node 7 with group rows
                    // (7,3) and (7,4) yields [3,4], and unit 7 yields [7]. An unknown ID yields an
                    // empty list with OK.
                    query = "SELECT TargetGroup.TargetID FROM Target INNER JOIN TargetGROUP ON Target.ID=TargetGroup.TargetGroupID WHERE Target.ID=@1 AND Target.Type=@2 UNION SELECT Target.ID FROM Target WHERE Target.ID=@1 AND Target.Type!=@2 ";

                    // @1 is the requested ID and @2 the BackupNode type, and both branches of the
                    // UNION use the same two values.
                    object[] parameters = { _backupUnitID, (CIPRemoteConstants.XFileBackupType.BackupNode) };

                    ReturnCode retCode = requester.Select(ref reader, query, parameters);
                    if (retCode == ReturnCode.OK)
                    {

                        List<int> ids = new List<int>();
                        while (reader.Read())
                        {
                            // Column 0 holds the target ID in both branches and is read as a
                            // 32-bit integer.
                            ids.Add(reader.GetInt32(0));
                        }

                        returnVal.ReturnValue = ids;
                        returnVal.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        returnVal.ReturnCode = retCode;
                    }

                    // The reader is closed as soon as its rows are read, and it is set to null so
                    // that the finally block does not close it a second time.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                else
                {
                    returnVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // The list is cleared but the code is left as it was, so it keeps whatever was set
                // before the throw.
                returnVal.ReturnValue = null;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing or destroying is only logged
                // and cannot replace the result already built.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    // Every path that obtained a requester ends up here, which hands it back to
                    // the factory through Destroy.
                    if (requester != null)
                    {
                        //Release Requester
                        InfraFactoryDataAccess.Instance.Destroy(requester
                                                           );
                        requester = null;
                    }
                }
                catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
            }

            return returnVal;

        }

        #region AddTarget

        /// <summary>
        /// Adds the target.
        /// </summary>
        /// <param name="_targetName">Name of the _target.</param>
        /// <param name="_wrappingFormat">The _wrapping format.</param>
        /// <param name="_xmlUnitName">Name of the _XML unit.</param>
        /// <param name="_destinationDirectory">The _destination directory.</param>
        /// <param name="_playlistExportType">Type of the _playlist export.</param>
        /// <param name="_generateXml">if set to <c>true</c> [_generate XML].</param>
        /// <param name="_metadataFilePath">The _metadata file path.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> AddTarget(string _targetName, CIPRemoteConstants.XFileWrappingFormat _wrappingFormat,
            string _xmlUnitName, string _destinationDirectory, CIPRemoteConstants.EdlExportType _playlistExportType,
            bool _generateXml, string _metadataFilePath)
        {
            // The value -1 stays in place when there is no connection or when an exception is
            // thrown. Otherwise the result of Insert replaces the whole object.
            ReturnCodeGeneric<int> returnVal = new ReturnCodeGeneric<int>(-1);

            string query = String.Empty;

            // Get Requester from the pool
            IInfraRemoteDb requester = null;

            try
            {

                requester = (InfraRemoteDB.IInfraRemoteDb)InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AddTarget", m_LogType);

                if (requester.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The SQL first looks up the ID of the first XMLUnit with the given name and a
                    // non-empty BackupPath. If no such unit exists, @IDXFILE stays NULL and the
                    // target is inserted with no XMLUnitID.
                    query = "DECLARE @IDXFile int;SET @IDXFILE=(SELECT TOP 1 ID FROM XMLUnit WHERE Name=@3 AND BackupPath!='');INSERT INTO Target (Name, WrappingFormat,XMLUnitID,Directory,Type,ExportEdlType,XMLMetaData,XMLPath) VALUES(@1,@2,@IDXFILE,@4,@5,@6,@7,@8)";
                    // The name is trimmed before it is stored, and Type is always BackupUnit. A
                    // null name throws here, and the exception is caught and logged.
                    returnVal = requester.Insert(query, _targetName.Trim(), _wrappingFormat, _xmlUnitName, _destinationDirectory, CIPRemoteConstants.XFileBackupType.BackupUnit, _playlistExportType, _generateXml, _metadataFilePath);
                }
                else
                {
                    returnVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (requester != null)
                    {
                        //Release Requester
                        InfraFactoryDataAccess.Instance.Destroy(requester
                                                           );
                        requester = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return returnVal;
        }


        /// <summary>
        /// Add new target access.
        /// </summary>
        /// <param name="_targetID">
        /// The _target ID.
        /// </param>
        /// <param name="_userID">
        /// The _user ID.
        /// </param>
        /// <returns>
        /// The <see cref="ReturnCodeGeneric"/>.
        /// </returns>
        public ReturnCodeGeneric<int> AddTargetAccess(int _targetID, int _userID)
        {
            // The value -1 stays in place when there is no connection or when an exception is
            // thrown. Otherwise the result of Insert replaces it.
            ReturnCodeGeneric<int> returnVal = new ReturnCodeGeneric<int>(-1);

            string query = String.Empty;

            // Get Requester from the pool
            IInfraRemoteDb requester = null;

            try
            {

                requester = (InfraRemoteDB.IInfraRemoteDb)InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AddTarget", m_LogType);

                if (requester.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    query = "INSERT INTO TargetAccess (TargetID, UserID,IsProprio) VALUES(@1,@2,@3)";
                    // IsProprio is always written as true for the given target and user.
                    returnVal = requester.Insert(query, _targetID, _userID, true);
                }
                else
                {
                    returnVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (requester != null)
                    {
                        //Release Requester
                        InfraFactoryDataAccess.Instance.Destroy(requester
                                                           );
                        requester = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return returnVal;
        }

        #endregion AddTarget

        #region RemoteTarget

        /// <summary>
        /// Removes the targets.
        /// </summary>
        /// <param name="_targetIDs">The target IDs.</param>
        /// <returns></returns>
        public ReturnCode RemoteTarget(List<int> _targetIDs)
        {
            // A null or empty list skips all work and returns NOT_OK, and no requester is created
            // in that case.
            ReturnCode ret = ReturnCode.NOT_OK;
            string query = String.Empty;

            // Get Requester from the pool
            IInfraRemoteDb requester = null;
            try
            {
                if (_targetIDs != null && _targetIDs.Count > 0)
                {
                    requester = (InfraRemoteDB.IInfraRemoteDb)InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RemoteTarget", m_LogType);
                    if (requester.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // For example, the IDs [3, 4] become the text "3,4", which is placed
                        // inside each IN (...) clause below.
                        string ids = String.Join(",", _targetIDs);
                        query = "DELETE FROM TargetAccess WHERE TargetID IN (" + ids + ")";
                        // Rows in TargetAccess, TargetHistoryJob and TargetGroup that reference
                        // the targets are deleted before the Target rows themselves.
                        ret = requester.Delete(query);

                        // Each delete runs only if the one before it returned OK. The first
                        // failing step's code is returned, and deletes that already ran are not
                        // undone here.
                        if (ret == ReturnCode.OK)
                        {
                            query = "DELETE FROM TargetHistoryJob WHERE TargetID IN (" + ids + ")";
                            ret = requester.Delete(query);

                            if (ret == ReturnCode.OK)
                            {
                                query = "DELETE FROM TargetGroup WHERE TargetID IN (" + ids + ")";
                                ret = requester.Delete(query);

                                if (ret == ReturnCode.OK)
                                {
                                    query = "DELETE FROM Target WHERE ID IN (" + ids + ")";
                                    ret = requester.Delete(query);
                                    if (ret == ReturnCode.OK)
                                    {
                                        // The TargetChanged parameter is set to "True" only after
                                        // all four deletes have succeeded.
                                        requester.SetParameter("TargetChanged", true.ToString());
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        ret = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception turns the result into NOT_OK, whatever step was reached.
                ret = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (requester != null)
                    {
                        //Release Requester
                        InfraFactoryDataAccess.Instance.Destroy(requester
                                                           );
                        requester = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }
            return ret;
        }

        #endregion RemoteTarget


        #region GetOrderedTargets

        /// <summary>
        /// Gets the targets.
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDATarget>> GetOrderedTargets()
        {
            // This overload uses the global DAStatic user manager and delegates to the overload
            // below.
            return GetOrderedTargets(DAStatic.Instance.UserManager);
        }

        /// <summary>
        /// Gets the targets.
        /// </summary>
        /// <param name="_userManager"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDATarget>> GetOrderedTargets(IDAUserManager _userManager)
        {
            string query = String.Empty;
            IDAPrivateTarget targets = null;
            // The result starts with an empty list, so failures return an empty list rather than
            // null.
            ReturnCodeGeneric<List<IDATarget>> retCode = new ReturnCodeGeneric<List<IDATarget>>(new List<IDATarget>());
            try
            {
                // The Temp column ranks types in the order 1, 2, 0, 3, 4, 5, 6, and ORDER BY Temp,
                // Name then sorts by name inside each rank. For example, a type 0 target named "A"
                // comes after every type 2 target. Types outside 0 to 6 are not returned, and
                // every branch repeats the user clause.
                query = "SELECT 1 as Temp, Target.* FROM Target WHERE " + _userManager.AllTypeTargetClause + " AND [Type] = 1 UNION " +
                        "SELECT 2 as Temp, Target.* FROM Target WHERE " + _userManager.AllTypeTargetClause + " AND [Type] = 2 UNION " +
                        "SELECT 3 as Temp, Target.* FROM Target WHERE " + _userManager.AllTypeTargetClause + " AND [Type] = 0 UNION " +
                        "SELECT 4 as Temp, Target.* FROM Target WHERE " + _userManager.AllTypeTargetClause + " AND [Type] = 3 UNION " +
                        "SELECT 5 as Temp, Target.* FROM Target WHERE " + _userManager.AllTypeTargetClause + " AND [Type] = 4 UNION " +
                        "SELECT 6 as Temp, Target.* FROM Target WHERE " + _userManager.AllTypeTargetClause + " AND [Type] = 5 UNION " +
                        "SELECT 7 as Temp, Target.* FROM Target WHERE " + _userManager.AllTypeTargetClause + " AND [Type] = 6 " +
                        "ORDER BY Temp, Name";
                // If the factory object is not an IDAPrivateTarget, no query runs and the empty
                // list is returned.
                targets = FactoryPrivate.Instance.CreateTarget() as IDAPrivateTarget;
                if (targets != null)
                {
                    // No parameters are passed because the user clause is already part of the
                    // query text.
                    retCode = targets.SelectFromDB(query, new object[0], false);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retCode;
        }


        /// <summary>
        /// Gets the targets the user may delete.
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDATarget>> GetTargetsToDelete()
        {
            string query = String.Empty;
            IDAPrivateTarget targets = null;
            ReturnCodeGeneric<List<IDATarget>> retCode = new ReturnCodeGeneric<List<IDATarget>>(new List<IDATarget>());
            try
            {
                // Only BackupUnit targets are listed, and they are further limited by the user
                // manager's clause for delete rights.
                query = "SELECT * FROM Target WHERE Type=@1 AND " + DAStatic.Instance.UserManager.AllTypeTargetClauseWithDeleteRigths;
                targets = FactoryPrivate.Instance.CreateTarget() as IDAPrivateTarget;
                if (targets != null)
                {
                    retCode = targets.SelectFromDB(query, new object[] { CIPRemoteConstants.XFileBackupType.BackupUnit }, false);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retCode;
        }

        #endregion GetOrderedTargets

        #region TargetAlreadyExist

        /// <summary>
        /// Test if the target name is already in use
        /// </summary>
        /// <param name="_Name"></param>
        /// <returns></returns>
        public ReturnCode TargetNameAlreadyExist(string _Name)
        {
            string query = String.Empty;

            // Get Requester from the pool
            IInfraRemoteDb requester = null;

            // OK means a matching name exists. A missing name, no connection and an exception all
            // leave NOT_OK, so callers cannot tell them apart.
            ReturnCode ret = ReturnCode.NOT_OK;
            ReturnCode retRequest = ReturnCode.NOT_OK;
            object result = null;

            try
            {
                requester = (InfraRemoteDB.IInfraRemoteDb)InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("TargetNameAlreadyExist", m_LogType);
                if (requester.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The name is compared with =, so % and _ are matched as plain characters.
                    // Only targets visible to the current user are counted.
                    query = "SELECT count(0) FROM Target WHERE Name = @1 AND " + DAStatic.Instance.UserManager.AllTypeTargetClause;
                    object[] parameters = { _Name.Trim(), (byte)0 };
                    retRequest = requester.Scalar(ref result, query, parameters);
                    if (retRequest == ReturnCode.OK)
                    {
                        // The scalar count is cast to int. For example, a count of 2 gives OK and
                        // a count of 0 leaves NOT_OK.
                        if ((int)result > 0)
                        {
                            ret = ReturnCode.OK;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (requester != null)
                    {
                        //Release Requester
                        InfraFactoryDataAccess.Instance.Destroy(requester
                                                           );
                        requester = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return ret;
        }

        #endregion TargetAlreadyExist

        #region Target Associated to user

        /// <summary>
        /// Gets the target id from guid.
        /// </summary>
        /// <param name="_targetGuid">
        /// The _target guid.
        /// </param>
        /// <param name="_userManager">
        /// The _user manager.
        /// </param>
        /// <returns>
        /// The <see cref="ReturnCodeGeneric"/>.
        /// </returns>
        public ReturnCodeGeneric<IDATarget> GetTargetIdFromGuid(Guid _targetGuid, IDAUserManager _userManager)
        {
            ReturnCodeGeneric<IDATarget> returnCode = new ReturnCodeGeneric<IDATarget>(null);
            try
            {
                // A null user manager is rejected with IPDP_BAD_PARAMETER before any database
                // access.
                if (_userManager == null)
                {
                    returnCode.ReturnCode = ReturnCode.IPDP_BAD_PARAMETER;
                }
                else
                {
                    IDAPrivateTarget target = DataAccess.DAFactory.Instance.CreateIDATarget("GetTargetIdFromGuid") as IDAPrivateTarget;

                    // This requester is not passed to SelectFromDB. It is used only for the status
                    // check and is released by the using block's Dispose instead of Destroy.
                    using (InfraRemoteDB.IInfraRemoteDb requester = (InfraRemoteDB.IInfraRemoteDb)InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTargetIdFromGuid", m_LogType))
                    {
                        if (requester.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                        {
                            string query = string.Format("SELECT * FROM Target WHERE Target.Guid = @1 AND {0}",_userManager.AllTypeTargetClause);
                            ReturnCodeGeneric<List<IDATarget>> retCode = target.SelectFromDB(query, new object[] { _targetGuid }, false);
                            // When the select passes the first test and found at least one row,
                            // the first row is returned with OK.
                            if ((ReturnCode)retCode && (retCode.ReturnValue.Count > 0))
                            {
                                returnCode = new ReturnCodeGeneric<IDATarget>(ReturnCode.OK, retCode.ReturnValue[0]);
                            }
                            else
                            {
                                // Otherwise the select's own code is copied, so an empty result
                                // leaves the value null.
                                returnCode.ReturnCode = retCode;
                            }
                        }
                        else
                        {
                            returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the value stays null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnCode;
        }

        #endregion Target Associated to user

        #region Get TargetID From Path

        /// <summary>
        /// Get an target id with path
        /// </summary>
        /// <param name="_fullPath">
        /// The _full path.
        /// </param>
        /// <returns>
        /// The <see cref="ReturnCodeGeneric"/>.
        /// </returns>
        public ReturnCodeGeneric<int?> GetTargetIDFromFullPath(string _fullPath)
        {
            // Blank input, no connection and exceptions all leave NOT_OK with a null ID.
            ReturnCodeGeneric<int?> returned = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            string query = string.Empty;

            // Get Requester from the pool
            InfraRemoteDB.IInfraRemoteDb requester = null;
            object result = null;

            try
            {
                requester = (InfraRemoteDB.IInfraRemoteDb)InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTargetIDFromFullPath", m_LogType);

                // A null, empty or whitespace path skips the query, but the requester is still
                // released in finally.
                if ((!String.IsNullOrWhiteSpace(_fullPath)) && (requester.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED))
                {
                    query = "SELECT ID FROM Target WHERE (Directory = @1 OR Directory = @2) ";


                    String tmpWithSlash;
                    String tmpWhithoutSlash;
                    // Both forms of the path are tried so that a stored Directory matches with or
                    // without a trailing backslash. For example, "D:\Exports" is searched as
                    // "D:\Exports\" and "D:\Exports". Only one trailing backslash is removed.
                    if (_fullPath.EndsWith("\\"))
                    {
                        tmpWithSlash = _fullPath;
                        tmpWhithoutSlash = _fullPath.Substring(0, _fullPath.Length - 1);
                    }
                    else
                    {
                        tmpWhithoutSlash = _fullPath;
                        tmpWithSlash = _fullPath + @"\";
                    }

                    object[] parameters = { tmpWithSlash, tmpWhithoutSlash };
                    returned.ReturnCode = requester.Scalar(ref result, query, parameters);
                    // The ID is set only when the scalar is an int. A query that returns OK but no
                    // row gives OK with a null ID.
                    if ((returned.ReturnCode == ReturnCode.OK) && (result != null)
                        && (result != DBNull.Value) && result is int)
                    {
                        returned.ReturnValue = (int)result;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception overrides any code already set, and the result becomes NOT_OK.
                returned.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (requester != null)
                    {
                        //Release Requester
                        InfraFactoryDataAccess.Instance.Destroy(requester
                                                           );
                        requester = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return returned;
        }
        /// <summary>
        /// Get an target id with lores path
        /// </summary>
        /// <param name="_fullPath"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int?> GetTargetIDFromLoResPath(string _fullPath)
        {
            // This works the same way as GetTargetIDFromFullPath, but it matches the LoResPath
            // column instead of Directory.
            ReturnCodeGeneric<int?> returned = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            string query = string.Empty;

            // Get Requester from the pool
            InfraRemoteDB.IInfraRemoteDb requester = null;
            object result = null;

            try
            {
                requester = (InfraRemoteDB.IInfraRemoteDb)InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTargetIDFromLoResPath", m_LogType);

                if ((!String.IsNullOrWhiteSpace(_fullPath)) && (requester.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED))
                {
                    query = "SELECT ID FROM Target WHERE (LoResPath = @1 OR LoResPath = @2) ";


                    String tmpWithSlash;
                    String tmpWhithoutSlash;
                    // The path is tried both with and without one trailing backslash, so either
                    // stored form of LoResPath matches.
                    if (_fullPath.EndsWith("\\"))
                    {
                        tmpWithSlash = _fullPath;
                        tmpWhithoutSlash = _fullPath.Substring(0, _fullPath.Length - 1);
                    }
                    else
                    {
                        tmpWhithoutSlash = _fullPath;
                        tmpWithSlash = _fullPath + @"\";
                    }

                    object[] parameters = { tmpWithSlash, tmpWhithoutSlash };
                    returned.ReturnCode = requester.Scalar(ref result, query, parameters);
                    // The ID is set only when the scalar is a non-null int, so a successful query
                    // with no row returns OK with a null ID.
                    if ((returned.ReturnCode == ReturnCode.OK) && (result != null)
                        && (result != DBNull.Value) && result is int)
                    {
                        returned.ReturnValue = (int)result;
                    }
                }
            }
            catch (Exception ex)
            {
                returned.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (requester != null)
                    {
                        //Release Requester
                        InfraFactoryDataAccess.Instance.Destroy(requester
                                                           );
                        requester = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return returned;
        }

        #endregion Get TargetID From Path
    }
}
