/*
 * Reads configuration parameters, targets, XML units, nearline storages, users, profiles and
 * layouts from the data layer, and writes some of them back. Reads use DAFactory query objects:
 * fields set on an object act as filters, an order-by sorts the rows, and each row is wrapped into
 * a logic object by LogicFactoryInternal. Writes cover importing layout XML files from disk,
 * linking users to layouts, creating or deleting users, saving targets and XML units through
 * SaveList, seeding thumbnail paths and setting up XML scans through XsquareProxyServiceClient.
 * Most methods catch their own exceptions, log them under m_LogType and report failure through a
 * ReturnCode, an accumulated message or an empty list rather than throwing. ImportLayouts stores
 * each new layout ID on the layout object, which LinkUsersLayouts reads, and in dictNewLayouts
 * keyed by file path, which SaveUsers reads. Layouts must therefore be imported before users are
 * linked or saved, and for SaveUsers on the same instance.
 */
namespace TORBETOR.IPDirector.Logic.LogicConfiguration {
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService;
    using TORBETOR.IPDirector.Logic.LogicData;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.ServiceModel;
    using System.Xml;
    using System.Linq;
    using Directory = System.IO.Directory;

    /// <summary>
    ///     Contains the logic part for the Configuration.
    /// </summary>
    internal class Configuration : MngtActionBase, ILogicConfiguration
    {
        #region Members

        /// <summary>
        ///     More descriptive log type.
        /// </summary>
        protected string m_LogType = "Configuration";

        /// <summary>
        ///     Dictionary for newly imported get XMLUnits.
        /// </summary>
        private Dictionary<int, int> dictNewXMLUnits = new Dictionary<int, int>();

        /// <summary>
        ///     Dictionary for newly imported layouts.
        /// </summary>
        private Dictionary<string, int> dictNewLayouts = new Dictionary<string, int>();

        /// <summary>
        ///     List for the XMLUnits that have been deleted.
        /// </summary>
        private List<int> lstXMLUnitsDeleted = new List<int>();

        #endregion

        #region Constructors & Destructors

        /// <summary>
        ///     Default constructor.
        /// </summary>
        public Configuration()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Get automatic logout parameters.
        /// </summary>
        /// <param name="_isActive">
        ///     Is the feature activated ?
        /// </param>
        /// <param name="_autoDisconnectTime">
        ///     The time after which client applications will automaticaly disconnect users.
        /// </param>
        /// <returns>
        ///     The outcome of the operation.
        /// </returns>
        public ReturnCode GetAutoLogoutParameters(out bool _isActive, out int _autoDisconnectTime)
        {
            // Starts as NOT_OK and becomes OK only after both parameters are read. The out values
            // are set to false and 0 first, so callers get defined values even when the read
            // throws.
            ReturnCode enmRC = ReturnCode.NOT_OK;
            _isActive = false;
            _autoDisconnectTime = 0;

            try
            {
                // The time is read before the flag. If reading the flag throws,
                // _autoDisconnectTime keeps the value just read while _isActive stays false and
                // the code stays NOT_OK.
                _autoDisconnectTime = DAStatic.Instance.DbParamManager.AutoDisconnectTime;
                _isActive = DAStatic.Instance.DbParamManager.AutoDisconnect;
                enmRC = ReturnCode.OK;
            }
            catch (Exception e)
            {
                // The exception is logged under m_LogType and swallowed; the caller learns of the
                // failure only from the NOT_OK return.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return enmRC;
        }

        /// <summary>
        ///     Get max client on database.
        /// </summary>
        /// <returns>
        ///     The max client.
        /// </returns>
        public ReturnCodeGeneric<int> GetMaxClientDB()
        {
            // The value starts at -1, and the caller gets -1 unchanged when reading the parameter
            // throws. On success the value is replaced and the code set to OK.
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(-1);

            try
            {
                result.ReturnValue = DAStatic.Instance.DbParamManager.MaxClientDB;
                result.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return result;
        }

        /// <summary>
        ///     Get max IP logger.
        /// </summary>
        /// <returns>
        ///     The max IP logger.
        /// </returns>
        public ReturnCodeGeneric<int> GetMaxIPLogger()
        {
            // Same pattern as GetMaxClientDB: -1 stays the value if reading
            // DbParamManager.MaxLogger throws.
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(-1);

            try
            {
                result.ReturnValue = DAStatic.Instance.DbParamManager.MaxLogger;
                result.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return result;
        }

        /// <summary>
        ///     Get BRAVEREN targets.
        /// </summary>
        /// <returns>
        ///     List of logic targets.
        /// </returns>
        public List<ILogicTarget> GetBraverenTargets()
        {
            // The list is returned whatever happens. It is empty if the query fails or throws
            // before the loop, and partly filled if wrapping a row throws midway.
            List<ILogicTarget> lstILogicTargets = new List<ILogicTarget>();

            try
            {
                IDATarget idaObjToBeSelected = DAFactory.Instance.CreateIDATarget("GetBraverenTargets");
                // The type set on the query object acts as the filter, so only BRAVEREN targets are
                // returned, ordered by name. The other typed getters work the same way with their
                // own type.
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.XFileBackupType.BRAVEREN;

                IDAOrderBy<IDATarget> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDATarget>("GetBraverenTargets");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                // objRC is tested directly as a condition, and rows are read only when it holds. A
                // failed select therefore yields an empty list and no error for the caller.
                ReturnCodeGeneric<List<IDATarget>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDATarget idatarget in objRC.ReturnValue)
                    {
                        // Each data row is wrapped into a logic target by LogicFactoryInternal, in
                        // the name order set by the order-by above.
                        lstILogicTargets.Add(LogicFactoryInternal.Instance.CreateILogicTarget(string.Empty, idatarget));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicTargets;
        }

        /// <summary>
        ///     Get CE targets.
        /// </summary>
        /// <returns>
        ///     List of logic targets.
        /// </returns>
        public List<ILogicTarget> GetCETargets()
        {
            List<ILogicTarget> lstILogicTargets = new List<ILogicTarget>();

            try
            {
                IDATarget idaObjToBeSelected = DAFactory.Instance.CreateIDATarget("GetCETargets");
                // Compression engine targets only; the query, ordering and wrapping are built as
                // in GetBraverenTargets.
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.XFileBackupType.COMPRESSION_ENGINE;

                IDAOrderBy<IDATarget> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDATarget>("GetCETargets");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDATarget>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                // A failed select leaves the list empty, just as an exception does.
                if (objRC)
                {
                    foreach (IDATarget idatarget in objRC.ReturnValue)
                    {
                        lstILogicTargets.Add(LogicFactoryInternal.Instance.CreateILogicTarget(string.Empty, idatarget));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicTargets;
        }

        /// <summary>
        ///     Get all targets.
        /// </summary>
        /// <returns>
        ///     List of logic targets.
        /// </returns>
        public List<ILogicTarget> GetAllTargets()
        {
            // No Type is set on the query here, unlike the typed getters, so targets of every
            // backup type come back, sorted by name. SaveTargets uses this list in clean mode to
            // find the stored targets to delete.
            List<ILogicTarget> lstLogicTargets = new List<ILogicTarget>();

            try
            {
                // GetAllIDATargets logs and swallows its own query failures and returns an empty
                // list. To this method and its callers, a failed read looks the same as having no
                // targets.
                List<IDATarget> lstIDATargets = this.GetAllIDATargets();
                foreach (IDATarget idaTarget in lstIDATargets)
                {
                    lstLogicTargets.Add(LogicFactoryInternal.Instance.CreateILogicTarget(string.Empty, idaTarget));
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstLogicTargets;
        }

        /// <summary>
        ///     Retrieve all targets.
        /// </summary>
        /// <returns>
        ///     List of targets.
        /// </returns>
        private List<IDATarget> GetAllIDATargets()
        {
            List<IDATarget> lstIDATargets = new List<IDATarget>();

            try
            {
                // A query object with no field set selects every target row.
                IDATarget idaObjToBeSelected = DAFactory.Instance.CreateIDATarget("GetAllTargets");

                IDAOrderBy<IDATarget> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDATarget>("GetAllTargets");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDATarget>> objRC = idaObjToBeSelected.SelectFromDB(true, objOrderBy);
                if (objRC)
                {
                    // The data objects are kept as they are, without wrapping, so GetAllTargets
                    // does the wrapping itself.
                    lstIDATargets.AddRange(objRC.ReturnValue);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstIDATargets;
        }

        /// <summary>
        ///     Get FCP targets.
        /// </summary>
        /// <returns>
        ///     List of logic targets.
        /// </returns>
        public List<ILogicTarget> GetFCPTargets()
        {
            List<ILogicTarget> lstILogicTargets = new List<ILogicTarget>();

            try
            {
                IDATarget idaObjToBeSelected = DAFactory.Instance.CreateIDATarget("GetFCPTargets");
                // IP streaming targets only; the selection works as in GetBraverenTargets.
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.XFileBackupType.IP_STREAMING;

                IDAOrderBy<IDATarget> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDATarget>("GetFCPTargets");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDATarget>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDATarget idatarget in objRC.ReturnValue)
                    {
                        lstILogicTargets.Add(LogicFactoryInternal.Instance.CreateILogicTarget(string.Empty, idatarget));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicTargets;
        }

        /// <summary>
        ///     Get group targets.
        /// </summary>
        /// <returns>
        ///     List of logic targets.
        /// </returns>
        public List<ILogicTarget> GetGroupTargets()
        {
            List<ILogicTarget> lstILogicTargets = new List<ILogicTarget>();

            try
            {
                IDATarget idaObjToBeSelected = DAFactory.Instance.CreateIDATarget("GetGroupTargets");
                // Group targets only, sorted by name, wrapped one by one as above.
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.XFileBackupType.GROUP;

                IDAOrderBy<IDATarget> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDATarget>("GetGroupTargets");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDATarget>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDATarget idatarget in objRC.ReturnValue)
                    {
                        lstILogicTargets.Add(LogicFactoryInternal.Instance.CreateILogicTarget(string.Empty, idatarget));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicTargets;
        }

        /// <summary>
        ///     Get shared drive targets.
        /// </summary>
        /// <returns>
        ///     List of logic targets.
        /// </returns>
        public List<ILogicTarget> GetSharedDriveTargets()
        {
            List<ILogicTarget> lstILogicTargets = new List<ILogicTarget>();

            try
            {
                IDATarget idaObjToBeSelected = DAFactory.Instance.CreateIDATarget("GetSharedDriveTargets");
                // Shared-drive targets only, sorted by name.
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.XFileBackupType.SHARED_DRIVE;

                IDAOrderBy<IDATarget> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDATarget>("GetSharedDriveTargets");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDATarget>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDATarget idatarget in objRC.ReturnValue)
                    {
                        lstILogicTargets.Add(LogicFactoryInternal.Instance.CreateILogicTarget(string.Empty, idatarget));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicTargets;
        }

        /// <summary>
        ///     Get XML drive targets.
        /// </summary>
        /// <returns>
        ///     List of logic targets.
        /// </returns>
        public List<ILogicTarget> GetXMLDrives()
        {
            List<ILogicTarget> lstILogicTargets = new List<ILogicTarget>();

            try
            {
                IDATarget idaObjToBeSelected = DAFactory.Instance.CreateIDATarget("GetXMLDrives");
                // XML-drive targets only, sorted by name.
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.XFileBackupType.XML_DRIVE;

                IDAOrderBy<IDATarget> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDATarget>("GetXMLDrives");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDATarget>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDATarget idatarget in objRC.ReturnValue)
                    {
                        lstILogicTargets.Add(LogicFactoryInternal.Instance.CreateILogicTarget(string.Empty, idatarget));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicTargets;
        }

        /// <summary>
        ///     Get XT drive targets.
        /// </summary>
        /// <returns>
        ///     List of logic targets.
        /// </returns>
        public List<ILogicTarget> GetXTDrives()
        {
            List<ILogicTarget> lstILogicTargets = new List<ILogicTarget>();

            try
            {
                IDATarget idaObjToBeSelected = DAFactory.Instance.CreateIDATarget("GetXTTargets");
                // XT access targets only, sorted by name.
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.XFileBackupType.XT_ACCESS;

                IDAOrderBy<IDATarget> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDATarget>("GetXTTargets");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDATarget>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDATarget idatarget in objRC.ReturnValue)
                    {
                        lstILogicTargets.Add(LogicFactoryInternal.Instance.CreateILogicTarget(string.Empty, idatarget));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicTargets;
        }

        /// <summary>
        ///     Get XML units.
        /// </summary>
        /// <returns>
        ///     List of logic XML units.
        /// </returns>
        public ReturnCodeGeneric<List<ILogicXMLUnit>> GetXMLUnits()
        {
            // The result holds a list from the start, so callers always get a list to read. The
            // ReturnCode becomes OK only once the select succeeds.
            ReturnCodeGeneric<List<ILogicXMLUnit>> lstILogicXMLUnits = new ReturnCodeGeneric<List<ILogicXMLUnit>>(new List<ILogicXMLUnit>());

            try
            {
                IDAXMLUnit idaObjToBeSelect = DAFactory.Instance.CreateIDAXMLUnit("GetXMLUnits");
                // A second, unsaved data object is built for the default unit: ID 0 and a fixed
                // name, added before the database rows. Index 0 of the returned list is therefore
                // always this entry, and the database units follow by name. SaveXMLUnits drops the
                // ID 0 entry again before saving.
                IDAXMLUnit idaObjForDefault = DAFactory.Instance.CreateIDAXMLUnit("GetXMLUnits");
                idaObjForDefault.ID.Value = 0;
                idaObjForDefault.Name.Value = "Default XML Unit";
                lstILogicXMLUnits.ReturnValue.Add(LogicFactoryInternal.Instance.CreateILogicXMLUnit(string.Empty, idaObjForDefault));

                IDAOrderBy<IDAXMLUnit> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDAXMLUnit>("GetXMLUnits");
                objOrderBy.Add(idaObjToBeSelect, idaObjToBeSelect.Name, DAOrderType.ASC);

                // If the select fails, the list still contains the default unit alone, but the
                // ReturnCode is not set to OK.
                ReturnCodeGeneric<List<IDAXMLUnit>> objRC = idaObjToBeSelect.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDAXMLUnit idaxmlUnit in objRC.ReturnValue)
                    {
                        lstILogicXMLUnits.ReturnValue.Add(LogicFactoryInternal.Instance.CreateILogicXMLUnit(string.Empty, idaxmlUnit));
                    }

                    lstILogicXMLUnits.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicXMLUnits;
        }

        /// <summary>
        ///     Get all XML units.
        /// </summary>
        /// <returns>
        ///     List of logic XML units.
        /// </returns>
        public List<ILogicXMLUnit> GetAllXMLUnits()
        {
            // Same query as GetXMLUnits but without the ID 0 default entry. DeleteXMLUnits uses it
            // in clean mode as the list of stored units, so the default entry can never be picked
            // for deletion.
            List<ILogicXMLUnit> lstILogicXMLUnits = new List<ILogicXMLUnit>();

            try
            {
                IDAXMLUnit idaObjToBeSelected = DAFactory.Instance.CreateIDAXMLUnit("GetXMLUnits");

                IDAOrderBy<IDAXMLUnit> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDAXMLUnit>("GetXMLUnits");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDAXMLUnit>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDAXMLUnit idaxmlUnit in objRC.ReturnValue)
                    {
                        lstILogicXMLUnits.Add(LogicFactoryInternal.Instance.CreateILogicXMLUnit(string.Empty, idaxmlUnit));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicXMLUnits;
        }

        /// <summary>
        ///     Check whether the XML Unit path is valid.
        /// </summary>
        /// <param name="_xmlUnit">
        ///     The XML unit to check.
        /// </param>
        /// <returns>
        ///     The result.
        /// </returns>
        public bool IsXMLUnitPathValid(IDAXMLUnit _xmlUnit)
        {
            // A path counts as valid when BackupPath is non-null, non-empty and ends in
            // XTAccess_XML or XFile_XML, with or without one trailing backslash.
            bool blnResult = false;

            try
            {
                // A null _xmlUnit throws here; the exception is logged and the method returns
                // false.
                if (!_xmlUnit.BackupPath.IsNull && _xmlUnit.BackupPath.Value != string.Empty)
                {
                    // EndsWith(string) compares with the current culture and is case-sensitive.
                    // For example, "\\srv\XFile_XML\" passes, while "\\srv\xfile_xml" and
                    // "\\srv\XFile_XML\sub" both fail.
                    if (_xmlUnit.BackupPath.Value.EndsWith("XTAccess_XML") || _xmlUnit.BackupPath.Value.EndsWith("XFile_XML") || _xmlUnit.BackupPath.Value.EndsWith("XTAccess_XML\\") || _xmlUnit.BackupPath.Value.EndsWith("XFile_XML\\"))
                    {
                        blnResult = true;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return blnResult;
        }

        /// <summary>
        ///     Retrieve all XML units.
        /// </summary>
        /// <param name="_byID">
        ///     Whether the order is by ID or by name.
        /// </param>
        /// <param name="_all">
        ///     Whether we retrieve all of them, or only those that are not marked as deleted.
        /// </param>
        /// <returns>
        ///     List of XML units.
        /// </returns>
        private List<IDAXMLUnit> GetAllIDAXMLUnits(bool _byID, bool _all)
        {
            // Returns the data objects themselves, unwrapped. ConfigureThumbnails calls it with
            // _byID true, so that its "first valid unit" is the one with the lowest ID.
            List<IDAXMLUnit> lstIDAXMLUnits = new List<IDAXMLUnit>();

            try
            {
                IDAXMLUnit idaObjToBeSelected = DAFactory.Instance.CreateIDAXMLUnit("GetAllIDAXMLUnits");

                IDAOrderBy<IDAXMLUnit> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDAXMLUnit>("GetAllIDAXMLUnits");
                if (_byID)
                {
                    // ID ascending when _byID is set; otherwise the else branch sorts by Name
                    // ascending.
                    objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.ID, DAOrderType.ASC);
                }
                else
                {
                    objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);
                }

                ReturnCodeGeneric<List<IDAXMLUnit>> objRC = idaObjToBeSelected.SelectFromDB(true, objOrderBy);
                if (objRC)
                {
                    foreach (IDAXMLUnit idaxmlUnit in objRC.ReturnValue)
                    {
                        lstIDAXMLUnits.Add(idaxmlUnit);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstIDAXMLUnits;
        }

        /// <summary>
        ///     Get nearline locations.
        /// </summary>
        /// <returns>
        ///     List of logic nearline locations.
        /// </returns>
        public List<ILogicStorage> GetNearlines()
        {
            // Only storages of type NEARLINE are read, sorted by name and each wrapped by
            // LogicFactoryInternal. On any failure the list is empty or partly filled.
            List<ILogicStorage> lstILogicStorages = new List<ILogicStorage>();

            try
            {
                IDAStorage idaObjToBeSelected = DAFactory.Instance.CreateIDAStorage("GetNearlines");
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.StorageType.NEARLINE;

                IDAOrderBy<IDAStorage> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDAStorage>("GetNearlines");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDAStorage>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDAStorage idaStorage in objRC.ReturnValue)
                    {
                        lstILogicStorages.Add(LogicFactoryInternal.Instance.CreateILogicStorage(string.Empty, idaStorage));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicStorages;
        }

        /// <summary>
        ///     Retrieve all nearline locations.
        /// </summary>
        /// <returns>
        ///     List of nealine locations.
        /// </returns>
        private List<IDAStorage> GetAllIDANearlines()
        {
            List<IDAStorage> lstIDAStorages = new List<IDAStorage>();

            try
            {
                IDAStorage idaObjToBeSelected = DAFactory.Instance.CreateIDAStorage("GetAllIDAStorages");
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.StorageType.NEARLINE;

                IDAOrderBy<IDAStorage> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDAStorage>("GetAllIDAStorages");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDAStorage>> objRC = idaObjToBeSelected.SelectFromDB(true, objOrderBy);
                if (objRC)
                {
                    lstIDAStorages.AddRange(objRC.ReturnValue);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstIDAStorages;
        }

        /// <summary>
        ///     Get users.
        /// </summary>
        /// <returns>
        ///     List of logic users.
        /// </returns>
        public List<ILogicUser> GetUsers()
        {
            List<ILogicUser> lstILogicUsers = new List<ILogicUser>();

            try
            {
                IDAUsers idaObjToBeSelected = DAFactory.Instance.CreateIDAUsers("GetUsers");
                // Filters on both type USER and status NORMAL, so profiles and users in any other
                // status are left out. The rows are sorted by Login.
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.UserType.USER;
                idaObjToBeSelected.Status.Value = CIPRemoteConstants.UsersStatus.NORMAL;
                ILogicUser logicUser = null;

                IDAOrderBy<IDAUsers> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDAUsers>("GetUsers");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Login, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDAUsers>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDAUsers idaUsers in objRC.ReturnValue)
                    {
                        logicUser = LogicFactoryInternal.Instance.CreateILogicUser(string.Empty, idaUsers);
                        // Each user costs one more data-layer call, GetLatestLayoutParams. Its
                        // ReturnValue becomes the user's DefaultLayoutID. An exception here ends
                        // the loop, and the users read so far are returned.
                        logicUser.DefaultLayoutID.Value = DAStatic.Instance.UserParamsStatic.GetLatestLayoutParams(logicUser.ID.Value).ReturnValue;
                        lstILogicUsers.Add(logicUser);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicUsers;
        }

        /// <summary>
        ///     Get user profiles.
        /// </summary>
        /// <returns>
        ///     List of logic user profiles.
        /// </returns>
        public List<ILogicUser> GetUserProfiles()
        {
            List<ILogicUser> lstILogicUserProfiles = new List<ILogicUser>();

            try
            {
                IDAUsers idaObjToBeSelected = DAFactory.Instance.CreateIDAUsers("GetUserProfiles");
                // Same filter as GetUsers but for type PROFILE, and sorted by Name rather than
                // Login.
                idaObjToBeSelected.Type.Value = CIPRemoteConstants.UserType.PROFILE;
                idaObjToBeSelected.Status.Value = CIPRemoteConstants.UsersStatus.NORMAL;
                ILogicUser logicUser = null;

                IDAOrderBy<IDAUsers> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDAUsers>("GetUserProfiles");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                // add the default administrator in IPD4, because it is no longer a record in the db...
                IDAUsers objUsers = DAFactory.Instance.CreateIDAUsers("GetUserProfiles");
                objUsers.ID.Value = 0;
                objUsers.Name.Value = "administrator";
                // The administrator profile is added before the select runs. It stays first in the
                // list and is returned even if the select fails.
                logicUser = LogicFactoryInternal.Instance.CreateILogicUser("GetUserProfiles", objUsers);
                lstILogicUserProfiles.Add(logicUser);

                ReturnCodeGeneric<List<IDAUsers>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDAUsers idaUsers in objRC.ReturnValue)
                    {
                        logicUser = LogicFactoryInternal.Instance.CreateILogicUser("GetUserProfiles", idaUsers);
                        lstILogicUserProfiles.Add(logicUser);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicUserProfiles;
        }

        /// <summary>
        ///     Get all layouts.
        /// </summary>
        /// <returns>
        ///     List of logic layouts.
        /// </returns>
        public List<ILogicLayout> GetAllLayouts()
        {
            // Every layout row in the database, sorted by name and wrapped. GetUsersLayouts
            // matches each user's layouts by ID against a list such as this one.
            List<ILogicLayout> lstLogicLayouts = new List<ILogicLayout>();

            try
            {
                IDALayout idaObjToBeSelected = DAFactory.Instance.CreateIDALayout("GetAllLayouts");

                IDAOrderBy<IDALayout> objOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDALayout>("GetAllLayouts");
                objOrderBy.Add(idaObjToBeSelected, idaObjToBeSelected.Name, DAOrderType.ASC);

                ReturnCodeGeneric<List<IDALayout>> objRC = idaObjToBeSelected.SelectFromDB(false, objOrderBy);
                if (objRC)
                {
                    foreach (IDALayout idalayout in objRC.ReturnValue)
                    {
                        lstLogicLayouts.Add(LogicFactoryInternal.Instance.CreateILogicLayout(string.Empty, idalayout));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstLogicLayouts;
        }

        /// <summary>
        ///     Get all layout folders.
        /// </summary>
        /// <returns>
        ///     List of layout folders.
        /// </returns>
        public List<ILogicLayoutFolder> GetAllLayoutFolders()
        {
            List<ILogicLayoutFolder> lstILogicLaoutFolders = new List<ILogicLayoutFolder>();

            try
            {
                // The 64-bit Program Files folder is the first choice and the x86 folder the
                // fallback. The fallback is taken whenever the first is missing, without checking
                // that it exists; the existence test further down decides whether anything is
                // listed.
                string layoutFilesFolder64 = @"C:\Program Files\TORBETOR Broadcast Equipment\IP-Director\Layouts";
                string layoutFilesFolder32 = @"C:\Program Files (x86)\TORBETOR Broadcast Equipment\IP-Director\Layouts";
                string layoutFilesPath = layoutFilesFolder64;

                if (!Directory.Exists(layoutFilesPath))
                {
                    layoutFilesPath = layoutFilesFolder32;
                }

                // GetEntryAssembly can return null when called from unmanaged code. The resulting
                // exception is caught below and an empty list is returned.
                string appPath = Assembly.GetEntryAssembly().Location;
                // When the running program sits under the install folder, its location takes
                // priority over both fixed paths. Example: "D:\Apps\TORBETOR Broadcast
                // Equipment\x.exe" gives "D:\Apps\TORBETOR Broadcast
                // Equipment\IP-Director\Layouts".
                if (appPath.Contains("TORBETOR Broadcast Equipment"))
                {
                    // LastIndexOf keeps everything up to the last occurrence of the install folder
                    // name, so the layout path is rebuilt under that same folder.
                    appPath = appPath.Substring(0, appPath.LastIndexOf("TORBETOR Broadcast Equipment"));
                    layoutFilesPath = appPath + @"TORBETOR Broadcast Equipment\IP-Director\Layouts";
                }

                ILogicLayoutFolder logicLayoutFolderRoot = LogicFactory.Instance.CreateILogicLayoutFolder("LogicConfiguration.GetAllLayoutFolders");
                logicLayoutFolderRoot.FolderPath = layoutFilesPath;
                logicLayoutFolderRoot.RootFolder = true;
                // Nothing is listed when the chosen folder does not exist, because the root entry
                // is added only inside this test.
                if (Directory.Exists(logicLayoutFolderRoot.FolderPath))
                {
                    ILogicLayoutFolder logicLayoutFolderChild = null;
                    lstILogicLaoutFolders.Add(logicLayoutFolderRoot);

                    // Retrieve all sub-folders
                    string[] childFolders = Directory.GetDirectories(logicLayoutFolderRoot.FolderPath);
                    if (childFolders.Length > 0)
                    {
                        for (int i = 0; i < childFolders.Length; i++)
                        {
                            logicLayoutFolderChild = LogicFactory.Instance.CreateILogicLayoutFolder("LogicConfiguration.GetAllLayoutFolders");
                            logicLayoutFolderChild.RootFolder = false;
                            logicLayoutFolderChild.FolderPath = childFolders[i];
                            // Each subfolder's files are read right away, so the returned folders
                            // already hold the layout entries that ImportLayouts and
                            // LinkUsersLayouts walk through.
                            logicLayoutFolderChild.FolderFiles = this.GetAllLayoutFolderFiles(logicLayoutFolderChild);
                            lstILogicLaoutFolders.Add(logicLayoutFolderChild);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstILogicLaoutFolders;
        }

        /// <summary>
        ///     Get all files within a folder.
        /// </summary>
        /// <param name="_layoutFolder">
        ///     The folder from which we need to retrieve all its files.
        /// </param>
        /// <returns>
        ///     List of found layouts.
        /// </returns>
        public List<ILogicLayout> GetAllLayoutFolderFiles(ILogicLayoutFolder _layoutFolder)
        {
            List<ILogicLayout> lstFolderFiles = new List<ILogicLayout>();

            try
            {
                ILogicLayout logicLayout = null;
                // A null folder or a path that does not exist gives an empty list, without an
                // exception.
                if (_layoutFolder != null && Directory.Exists(_layoutFolder.FolderPath))
                {
                    string[] folderFiles = Directory.GetFiles(_layoutFolder.FolderPath);
                    if (folderFiles.Length > 0)
                    {
                        for (int i = 0; i < folderFiles.Length; i++)
                        {
                            FileInfo fileInfo = new FileInfo(folderFiles[i]);
                            // The extension is lowercased first, so "Main.XML" and "main.xml" both
                            // count as layouts; files of any other extension are skipped.
                            if (fileInfo.Extension.ToLower() == ".xml")
                            {
                                // No ID is set here; a layout gets one only when ImportLayouts
                                // stores it in the database.
                                logicLayout = LogicFactory.Instance.CreateILogicLayout("LogicConfiguration.GetAllLayoutFolderFiles");
                                logicLayout.LayoutPath = fileInfo.FullName;
                                // The icon path is the whole path lowercased with ".xml" replaced
                                // by ".jpg". For example, "C:\Layouts\News\Main.XML" gives
                                // "c:\layouts\news\main.jpg". When no such file exists the icon
                                // path is emptied, and ImportLayouts' File.Exists test then skips
                                // it.
                                logicLayout.IconPath = folderFiles[i].ToLower().Replace(".xml", ".jpg");
                                if (!File.Exists(logicLayout.IconPath))
                                {
                                    logicLayout.IconPath = string.Empty;
                                }

                                lstFolderFiles.Add(logicLayout);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return lstFolderFiles;
        }

        /// <summary>
        ///     Get layouts for each users.
        /// </summary>
        /// <param name="_users">
        ///     List of users we need to retrieve layouts for.
        /// </param>
        /// <param name="_layouts">
        ///     List of layouts a user may have been given.
        /// </param>
        /// <returns>
        ///     The outcome of the operation.
        /// </returns>
        public ReturnCodeGeneric<bool> GetUsersLayouts(List<ILogicUser> _users, List<ILogicLayout> _layouts)
        {
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(ReturnCode.OK, true);

            try
            {
                List<IDALayout> lstIDALayouts;
                foreach (ILogicUser logicUser in _users)
                {
                    // Layouts are matched by ID against the supplied list, so a user's layout that
                    // is not in _layouts is not added. An exception logged here gives NOT_OK and
                    // false.
                    lstIDALayouts = DAStatic.Instance.LayoutStatic.GetUserLayouts((int)logicUser.ID).ReturnValue;
                    // A null or empty layout list from the data layer leaves that user's
                    // UserLayouts untouched.
                    if (lstIDALayouts != null && lstIDALayouts.Count > 0)
                    {
                        // The outer loop runs over _layouts, so matches are appended in the order
                        // of _layouts, not the order the data layer returns them. The same logic
                        // layout object is shared by every user it matches.
                        foreach (ILogicLayout logicLayout in _layouts)
                        {
                            foreach (IDALayout idaLayout in lstIDALayouts)
                            {
                                if (idaLayout.ID.Value == logicLayout.ID.Value)
                                {
                                    // UserLayouts is appended to, not replaced, so calling this
                                    // twice for the same users adds each match twice.
                                    logicUser.UserLayouts.Add(logicLayout);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                result.ReturnCode = ReturnCode.NOT_OK;
                result.ReturnValue = false;
            }

            return result;
        }

        /// <summary>
        ///     Link users with their layouts.
        /// </summary>
        /// <param name="_users">
        ///     List of users we need to link a layout to.
        /// </param>
        /// <param name="_layoutFolders">
        ///     The folder details.
        /// </param>
        /// <returns>
        ///     The outcome of the operation.
        /// </returns>
        public ReturnCodeGeneric<string> LinkUsersLayouts(List<ILogicUser> _users, List<ILogicLayoutFolder> _layoutFolders)
        {
            // The result stays OK unless a link fails or an exception is thrown. Each failed user
            // adds a sentence to ReturnValue, so several failures read as one concatenated
            // message.
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.OK, string.Empty);
            List<int> lstLayoutIDs = new List<int>();
            int layoutID = 0;
            ReturnCode enmRC = ReturnCode.OK;

            try
            {
                foreach (ILogicUser logicUser in _users)
                {
                    // One ID list is reused for every user. It is cleared at the start of each
                    // user and filled in the order of that user's UserLayouts.
                    lstLayoutIDs.Clear();

                    // Retrieve the right IDs for the layouts
                    foreach (ILogicLayout logicLayout in logicUser.UserLayouts)
                    {
                        layoutID = 0;
                        // The match is made by LayoutPath against the folder files that
                        // ImportLayouts gave IDs to, not by object. For example, a user layout
                        // with path "...\News\Main.xml" takes ID 12 when the folder file with that
                        // path was imported as 12.
                        if (logicLayout.ToImport)
                        {
                            // The layout was imported, therefore it has been assigned a new ID
                            foreach (ILogicLayoutFolder logicLayoutFolder in _layoutFolders)
                            {
                                foreach (ILogicLayout logicLayoutFile in logicLayoutFolder.FolderFiles)
                                {
                                    if (logicLayoutFile.LayoutPath == logicLayout.LayoutPath)
                                    {
                                        layoutID = logicLayoutFile.ID.Value;
                                        break;
                                    }
                                }

                                // The folder loop stops at the first folder that yields a positive
                                // ID. If no folder file matches, layoutID stays 0 and 0 is still
                                // added to the list.
                                if (layoutID > 0)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A layout that is not to be imported keeps the ID it already carries.
                            layoutID = logicLayout.ID.Value;
                        }

                        lstLayoutIDs.Add(layoutID);
                    }

                    // Link the layout with the user
                    enmRC = DAStatic.Instance.LayoutStatic.LinkUserLayouts(logicUser.ID.Value, lstLayoutIDs);
                    // Each user is linked in one call with its whole ID list. A failure adds the
                    // user's name to the message and moves on to the next user.
                    if (enmRC != ReturnCode.OK)
                    {
                        result.ReturnValue += "Failed to link layout to user '" + logicUser.Name.Value + "'. ";
                        result.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }

            return result;
        }

        /// <summary>
        ///     Import layouts into the database.
        /// </summary>
        /// <param name="_layoutFolders">
        ///     The list of layout folders that hold the path of the files to be imported.
        /// </param>
        /// <returns>
        ///     The outcome of the operation.
        /// </returns>
        public ReturnCodeGeneric<string> ImportLayouts(List<ILogicLayoutFolder> _layoutFolders)
        {
            // Only layouts marked ToImport whose file exists are read. Failures are logged and set
            // NOT_OK, but they are not added to ReturnValue, so ReturnValue stays empty.
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.OK, string.Empty);

            try
            {
                XmlDocument xmlDoc;
                XmlNode mainNode;
                Image iconImage;
                ReturnCodeGeneric<IDALayout> rcIDALayout;

                foreach (ILogicLayoutFolder logicLayoutFolder in _layoutFolders)
                {
                    if (logicLayoutFolder != null && logicLayoutFolder.FolderFiles != null && logicLayoutFolder.FolderFiles.Count > 0)
                    {
                        foreach (ILogicLayout logicLayout in logicLayoutFolder.FolderFiles)
                        {
                            if (logicLayout != null && logicLayout.ToImport && File.Exists(logicLayout.LayoutPath))
                            {
                                iconImage = null;
                                xmlDoc = new XmlDocument();
                                // With no resolver, loading does not fetch any external entity or
                                // DTD that the file refers to.
                                xmlDoc.XmlResolver = null;
                                xmlDoc.Load(logicLayout.LayoutPath);
                                mainNode = xmlDoc.DocumentElement;
                                // The file must have <Layouts> as its root, and each child must be
                                // a <Layout>. Any other child, including an XML comment node, sets
                                // NOT_OK but does not stop the rest of the children.
                                if (mainNode.Name == "Layouts")
                                {
                                    foreach (XmlNode layoutNode in mainNode.ChildNodes)
                                    {
                                        if (layoutNode.Name == "Layout")
                                        {
                                            // Each <Layout> node is imported on its own, so one
                                            // file can add several layouts.
                                            rcIDALayout = DAStatic.Instance.LayoutStatic.Import(layoutNode, true, false);
                                            if (rcIDALayout == ReturnCode.OK)
                                            {
                                                // With several <Layout> nodes, the last successful
                                                // import wins. A file whose two layouts get IDs 12
                                                // and 13 leaves ID 13 on the logic layout and in
                                                // dictNewLayouts under its path. SaveUsers reads
                                                // that map to resolve DefaultLayoutPath, and
                                                // LinkUsersLayouts reads the ID on the object.
                                                logicLayout.ID.Value = rcIDALayout.ReturnValue.ID.Value;
                                                this.dictNewLayouts[logicLayout.LayoutPath] = logicLayout.ID.Value;

                                                // Import the icon if there is one
                                                iconImage = null;
                                                // The same icon file is attached to every layout
                                                // imported from this file, and each layout is saved
                                                // a second time to store it.
                                                if (File.Exists(logicLayout.IconPath))
                                                {
                                                    // Image.FromFile throws for a file that is not a
                                                    // readable image. That exception leaves through the
                                                    // outer catch and stops the whole import, including
                                                    // any remaining folders.
                                                    iconImage = Image.FromFile(logicLayout.IconPath);
                                                    if (iconImage != null)
                                                    {
                                                        rcIDALayout.ReturnValue.Icon.Value = new ObjectWrapper<Image>(iconImage);
                                                        if (rcIDALayout.ReturnValue.SaveIntoDB(true) != ReturnCode.OK)
                                                        {
                                                            result.ReturnCode = ReturnCode.NOT_OK;
                                                            InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "Icon in file '" + logicLayout.IconPath + "' could not be saved in the database");
                                                        }

                                                        // Disposing the image once it is saved releases the
                                                        // file that Image.FromFile keeps open.
                                                        iconImage.Dispose();
                                                    }
                                                    else
                                                    {
                                                        result.ReturnCode = ReturnCode.NOT_OK;
                                                        InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "Icon in file '" + logicLayout.IconPath + "' could not be loaded");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                result.ReturnCode = ReturnCode.NOT_OK;
                                                InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "Error during import of a layout");
                                            }
                                        }
                                        else
                                        {
                                            result.ReturnCode = ReturnCode.NOT_OK;
                                            InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "<Layouts> element must contain only <Layout> elements");
                                        }
                                    }
                                }
                                else
                                {
                                    result.ReturnCode = ReturnCode.NOT_OK;
                                    InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "Root element must be <Layouts>");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }

            return result;
        }

        /// <summary>
        ///     Save a list of users.
        /// </summary>
        /// <param name="_newList">
        ///     The list of users.
        /// </param>
        /// <returns>
        ///     The outcome of the operation.
        /// </returns>
        public ReturnCodeGeneric<string> SaveUsers(List<ILogicUser> _newList)
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.OK, string.Empty);
            ReturnCode enmRC = ReturnCode.OK;
            int id = 0;
            int layoutID = 0;

            try
            {
                // One data object is reused for every created user and cleared by Reset(true)
                // before each one.
                IDAUsers idaUser = DAFactory.Instance.CreateIDAUsers("SaveUsers");
                // Only users returned by GetUsers on LogicStatic.Instance.LogicConfiguration are
                // candidates for deletion.
                List<ILogicUser> lstOldUsers = LogicStatic.Instance.LogicConfiguration.GetUsers();

                // First, retrieve the deleted users and remove them
                foreach (ILogicUser logicUser in lstOldUsers)
                {
                    // A stored user is deleted when _newList does not contain it. List.Contains
                    // relies on how ILogicUser instances compare for equality. The login
                    // "administrator" is never deleted here.
                    if (logicUser != null && !_newList.Contains(logicUser) && logicUser.Login.Value != "administrator")
                    {
                        // Remove user
                        enmRC = LogicStaticInternal.Instance.UserManagerStatic.DAUserManager.DeleteUser(logicUser.ID.Value);
                        if (enmRC != ReturnCode.OK)
                        {
                            result.ReturnValue += "Failed to delete user '" + logicUser.Login.Value + "'. ";
                            result.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                }

                // Second, create any user that doesn't exist in the database
                foreach (ILogicUserInternal logicUser in _newList)
                {
                    // The foreach casts each entry to ILogicUserInternal. An entry of another type
                    // throws InvalidCastException, which the outer catch turns into NOT_OK, and
                    // the remaining users are not processed.
                    if (logicUser != null)
                    {
                        // ID 0 marks a user not yet in the database. For any other ID, only the
                        // layout parameter is written in the else branch.
                        if (logicUser.ID.Value == 0)
                        {
                            // No ID specified, therefore a new user, create it in the database
                            idaUser.Reset(true);
                            idaUser.Type.Value = CIPRemoteConstants.UserType.USER;
                            // Each created user gets a new Guid, the language "English" and empty
                            // text in every profile field.
                            idaUser.Guid.Value = Guid.NewGuid();
                            idaUser.Login.Value = logicUser.Login.Value;
                            idaUser.Password.Value = logicUser.Password.Value;
                            idaUser.IsAdmin.Value = logicUser.IsAdmin.Value;
                            idaUser.Language.Value = "English";
                            idaUser.Surname.Value = string.Empty;
                            idaUser.Job.Value = string.Empty;
                            idaUser.OfficePhone.Value = string.Empty;
                            idaUser.OfficeExt.Value = string.Empty;
                            idaUser.OfficeLocation.Value = string.Empty;
                            idaUser.PrivatePhone.Value = string.Empty;
                            idaUser.PrivateMobile.Value = string.Empty;
                            idaUser.PrivateAddress.Value = string.Empty;
                            idaUser.AdditionnalInfo.Value = string.Empty;
                            idaUser.Email.Value = string.Empty;
                            idaUser.Name.Value = string.Empty;
                            id = 0;
                            // CreateNewUser receives the user's profile IDs and returns the new ID
                            // through id. That ID is copied onto the logic user before the result
                            // is checked.
                            enmRC = LogicStaticInternal.Instance.UserManagerStatic.DAUserManager.CreateNewUser(ref id, idaUser, logicUser.UserProfileIDs.ToArray(), false);
                            logicUser.ID.Value = id;
                            if (enmRC != ReturnCode.OK)
                            {
                                result.ReturnValue += "Failed to create user '" + idaUser.Login.Value + "'. ";
                                result.ReturnCode = ReturnCode.NOT_OK;
                                // A failed creation skips the layout step for that user only.
                                continue;
                            }

                            // Assign Default Layout ID
                            layoutID = logicUser.DefaultLayoutID.Value;
                            // When no positive default layout ID is set but DefaultLayoutPath is
                            // non-blank, the ID is looked up among the layouts this instance
                            // imported. For example, a path imported as ID 13 gives 13. A path
                            // never imported throws KeyNotFoundException, which is swallowed, so
                            // layoutID keeps its value of 0 or below.
                            if (layoutID <= 0 && logicUser.DefaultLayoutPath != null && logicUser.DefaultLayoutPath.Value != null && logicUser.DefaultLayoutPath.Value.Trim().Length > 0)
                            {
                                try
                                {
                                    layoutID = this.dictNewLayouts[logicUser.DefaultLayoutPath.Value];
                                }
                                catch
                                {
                                }
                            }

                            // This runs only when CreateNewUser succeeded, so the layout is written
                            // against the ID it handed back through id. id is reset per user
                            // before creation.
                            enmRC = DAStatic.Instance.UserParamsStatic.UpdateLatestLayoutParams(layoutID, logicUser.ID.Value);
                            if (enmRC != ReturnCode.OK)
                            {
                                result.ReturnValue += "Failed to update user '" + logicUser.Login.Value + "' layout parameter. ";
                                result.ReturnCode = ReturnCode.NOT_OK;
                            }
                        }
                        else
                        {
                            // Assign Default Layout ID
                            layoutID = logicUser.DefaultLayoutID.Value;
                            // Same lookup as for new users; the parameter is written even when
                            // layoutID remains 0 or negative.
                            if (layoutID <= 0 && logicUser.DefaultLayoutPath != null && logicUser.DefaultLayoutPath.Value != null && logicUser.DefaultLayoutPath.Value.Trim().Length > 0)
                            {
                                try
                                {
                                    layoutID = this.dictNewLayouts[logicUser.DefaultLayoutPath.Value];
                                }
                                catch
                                {
                                }
                            }

                            enmRC = DAStatic.Instance.UserParamsStatic.UpdateLatestLayoutParams(layoutID, logicUser.ID.Value);
                            if (enmRC != ReturnCode.OK)
                            {
                                result.ReturnValue += "Failed to update user '" + logicUser.Login.Value + "' layout parameter. ";
                                result.ReturnCode = ReturnCode.NOT_OK;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }

            return result;
        }

        /// <summary>
        ///     Delete thumbnails.
        /// </summary>
        /// <returns>
        ///     The outcome of the operation.
        /// </returns>
        public ReturnCodeGeneric<string> DeleteThumbnails()
        {
            // The result is built as OK with an empty message, and nothing below changes it.
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.OK, string.Empty);

            try
            {
                IDAThumbnail idaObjToBeSelected = DAFactory.Instance.CreateIDAThumbnail("DeleteThumbnails");
                ReturnCodeGeneric<List<IDAThumbnail>> objRC = idaObjToBeSelected.SelectFromDB(true);
                // Rows are deleted one by one, and only after the select returned OK.
                if (objRC == ReturnCode.OK)
                {
                    foreach (IDAThumbnail idaThumbnail in objRC.ReturnValue)
                    {
                        idaThumbnail.DeleteFromDB();
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return result;
        }

        /// <summary>
        ///     Delete layouts.
        /// </summary>
        /// <returns>
        ///     The outcome of the operation.
        /// </returns>
        public ReturnCodeGeneric<string> DeleteLayouts()
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.OK, string.Empty);

            try
            {
                IDALayout idaObjToBeSelected = DAFactory.Instance.CreateIDALayout("DeleteLayouts");
                ReturnCodeGeneric<List<IDALayout>> objRC = idaObjToBeSelected.SelectFromDB(true);
                if (objRC == ReturnCode.OK)
                {
                    foreach (IDALayout idaLayout in objRC.ReturnValue)
                    {
                        // Each layout is removed through LayoutStatic.DeleteData, which also
                        // receives the user manager, rather than through DeleteFromDB on the row.
                        DAStatic.Instance.LayoutStatic.DeleteData(LogicStaticInternal.Instance.UserManagerStatic.DAUserManager, idaLayout);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return result;
        }

        /// <summary>
        ///     Configure thumbnails.
        /// </summary>
        /// <param name="_databaseServerIP">
        ///     The database  IP address.
        /// </param>
        /// <returns>
        ///     The outcome of the operation.
        /// </returns>
        public ReturnCodeGeneric<string> ConfigureThumbnails(string _databaseServerIP)
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.OK, string.Empty);

            try
            {
                IDAThumbnail idaObjToBeInsert = DAFactory.Instance.CreateIDAThumbnail("ConfigureThumbnails");
                // -1 means that no unit has been chosen yet.
                int defaultXMLUnitID = -1;
                // Every XML unit, read in ID order.
                List<IDAXMLUnit> lstXMLUnits = this.GetAllIDAXMLUnits(true, true);
                foreach (IDAXMLUnit xmlUnit in lstXMLUnits)
                {
                    // Only units with a valid backup path are considered. The first one flagged
                    // Default wins and stops the loop; otherwise the first valid unit in ID order
                    // is kept. For example, units 3 (valid), 5 (invalid path) and 7 (valid,
                    // default) give 7, and with no default flag they give 3.
                    if (xmlUnit != null && this.IsXMLUnitPathValid(xmlUnit))
                    {
                        if (xmlUnit.Default.Value)
                        {
                            defaultXMLUnitID = xmlUnit.ID.Value;
                            break;
                        }
                        else
                        {
                            if (defaultXMLUnitID == -1)
                            {
                                defaultXMLUnitID = xmlUnit.ID.Value;
                            }
                        }
                    }
                }

                // Rows are inserted only for a positive ID. With no valid unit, or only a unit of
                // ID 0, nothing is written and the result stays OK.
                if (defaultXMLUnitID > 0)
                {
                    // The same object is reset before each of the four inserts, so no field of the
                    // previous row carries over.
                    idaObjToBeInsert.Reset(true);
                    idaObjToBeInsert.GrabType.Value = CIPRemoteConstants.XFileThumbnailUnitType.CLIP;
                    idaObjToBeInsert.XMLUnitID.Value = defaultXMLUnitID;
                    // The paths are UNC shares on the database server. For "dbserver" this gives
                    // "\\dbserver\Thumbnails\Clips", and Grabs, Logs and PlaylistElems below
                    // follow the same pattern.
                    idaObjToBeInsert.Path.Value = "\\\\" + _databaseServerIP + "\\Thumbnails\\Clips";
                    if (idaObjToBeInsert.InsertInDB(false) != ReturnCode.OK)
                    {
                        result.ReturnValue += "Failed to insert thumbnail '" + idaObjToBeInsert.Path.Value + "'. ";
                        result.ReturnCode = ReturnCode.NOT_OK;
                    }

                    idaObjToBeInsert.Reset(true);
                    idaObjToBeInsert.GrabType.Value = CIPRemoteConstants.XFileThumbnailUnitType.GRAB;
                    idaObjToBeInsert.XMLUnitID.Value = defaultXMLUnitID;
                    idaObjToBeInsert.Path.Value = "\\\\" + _databaseServerIP + "\\Thumbnails\\Grabs";
                    if (idaObjToBeInsert.InsertInDB(false) != ReturnCode.OK)
                    {
                        result.ReturnValue += "Failed to insert thumbnail '" + idaObjToBeInsert.Path.Value + "'. ";
                        result.ReturnCode = ReturnCode.NOT_OK;
                    }

                    idaObjToBeInsert.Reset(true);
                    idaObjToBeInsert.GrabType.Value = CIPRemoteConstants.XFileThumbnailUnitType.LOGGER;
                    idaObjToBeInsert.XMLUnitID.Value = defaultXMLUnitID;
                    idaObjToBeInsert.Path.Value = "\\\\" + _databaseServerIP + "\\Thumbnails\\Logs";
                    if (idaObjToBeInsert.InsertInDB(false) != ReturnCode.OK)
                    {
                        result.ReturnValue += "Failed to insert thumbnail '" + idaObjToBeInsert.Path.Value + "'. ";
                        result.ReturnCode = ReturnCode.NOT_OK;
                    }

                    idaObjToBeInsert.Reset(true);
                    idaObjToBeInsert.GrabType.Value = CIPRemoteConstants.XFileThumbnailUnitType.PLAYLIST_ELEMENT;
                    idaObjToBeInsert.XMLUnitID.Value = defaultXMLUnitID;
                    idaObjToBeInsert.Path.Value = "\\\\" + _databaseServerIP + "\\Thumbnails\\PlaylistElems";
                    if (idaObjToBeInsert.InsertInDB(false) != ReturnCode.OK)
                    {
                        result.ReturnValue += "Failed to insert thumbnail '" + idaObjToBeInsert.Path.Value + "'. ";
                        result.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return result;
        }

        /// <summary>
        ///     Clear log export paths.
        /// </summary>
        /// <returns>
        ///     The outcome of the operation.
        /// </returns>
        public ReturnCodeGeneric<string> ClearLogExportPaths()
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.OK, string.Empty);

            try
            {
                // Every log export path is removed in one data-layer call.
                if (!DAStatic.Instance.LogExportPathsStatic.DeleteAllExportPaths())
                {
                    result.ReturnValue = "Failed to delete all export paths";
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return result;
        }

        /// <summary>
        ///     Update XML file history parameter.
        /// </summary>
        /// <param name="_databaseServerIP">
        ///     The IP address for the database server.
        /// </param>
        /// <returns>
        ///     The outcome of the operation.
        /// </returns>
        public ReturnCodeGeneric<string> UpdateXMLFileHistoryParameter(string _databaseServerIP)
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.OK, string.Empty);

            try
            {
                // The history folder is stored as a UNC share on the database server; for example,
                // "dbserver" gives "\\dbserver\XMLHistory".
                if (DAStatic.Instance.DbParamManager.SaveParameter("XMLFileHistoryFolder", "\\\\" + _databaseServerIP + @"\XMLHistory") != ReturnCode.OK)
                {
                    result.ReturnValue = "Failed to save parameter 'XMLFileHistoryFolder'";
                    result.ReturnCode = ReturnCode.NOT_OK;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return result;
        }

        /// <summary>
        ///     Some changes are required in order to configure XSquare:
        ///     - Create XMLScan with XML path
        /// </summary>
        /// <param name="_machine">
        ///     The machine name.
        /// </param>
        /// <param name="_path">
        ///     The path to the scan.
        /// </param>
        /// <returns>
        ///     True if the configurationworked, False otherwise.
        /// </returns>
        private bool CreateXSquareXMLUnit(string _machine, string _path)
        {
            try
            {
                // A null or empty machine or path returns false without contacting any server.
                if (_machine != null && _machine.Length > 0 && _path != null && _path.Length > 0)
                {
                    BasicHttpBinding binding = new BasicHttpBinding();
                    // _machine is used as the endpoint address, so it must be an absolute URI.
                    // Otherwise EndpointAddress throws UriFormatException, which ends in the outer
                    // catch and returns false.
                    EndpointAddress address = new EndpointAddress(_machine);
                    XsquareProxyServiceClient client = new XsquareProxyServiceClient(binding, address);
                    string ticket;
                    try
                    {
                        // A short-lived client only obtains a ticket and is closed at once. On any
                        // failure it is aborted and the exception rethrown to the outer catch,
                        // which returns false.
                        ticket = client.Authenticate("administrator", "YOUR_PASSWORD");
                        client.Close();
                    }
                    catch
                    {
                        client.Abort();
                        throw;
                    }

                    // Every later call goes through a UnitOfWork built from that ticket and the
                    // same binding and address.
                    using (UnitOfWork unitOfWork = new UnitOfWork(ticket, binding, address))
                    {
                        string path = _path;
                        XmlScanDto[] scans = null;

                        unitOfWork.ExecuteOnServer(a => scans = a.GetXmlScans());

                        // If a scan already watches this path (compared case-insensitively with
                        // the invariant culture), nothing is created and the call counts as
                        // success. Running it twice therefore adds no duplicate scan.
                        if (scans != null && scans.Any(s => s.Path.Equals(path, StringComparison.InvariantCultureIgnoreCase)))
                        {
                            return true;
                        }

                        var scan = new XmlScanDto();
                        scan.Path = path;
                        scan.Enabled = true;
                        // The new scan is enabled and given an empty JobProfileDto.
                        scan.Profile = new JobProfileDto();

                        int scanId = 0;

                        // SaveXmlScan must run before StartScan, because it returns the scan ID
                        // that StartScan needs; the lambda captures it into scanId.
                        unitOfWork.ExecuteOnServer(a => scanId = a.SaveXmlScan(scan));
                        unitOfWork.ExecuteOnServer(a => a.StartScan(scanId));

                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return false;
        }

        #endregion

        #region Save lists

        /// <summary>
        /// Saves the targets; in clean mode the stored targets missing from the list are deleted.
        /// </summary>
        public ReturnCodeGeneric<string> SaveTargets(List<ILogicTarget> _newList, bool _cleanMode)
        {
            // In clean mode the old list is every stored target, so stored targets absent from
            // _newList are deleted before the list is saved; otherwise nothing is deleted. Each
            // item is cast to ILogicInternalTarget to get its data row. An item of another type
            // throws InvalidCastException, which SaveList turns into NOT_OK.
            return SaveList("target", _newList, _cleanMode ? GetAllTargets() : null, target => ((ILogicInternalTarget)target).To(), true);
        }

        /// <summary>
        /// Saves the nearline storages.
        /// </summary>
        public ReturnCodeGeneric<string> SaveNearlines(List<ILogicStorage> _newList)
        {
            // No old list is given, so no nearline is deleted; every non-null item is cast to
            // ILogicInternalStorage and saved.
            return SaveList("nearline", _newList, null, storage => ((ILogicInternalStorage)storage).To(), true);
        }

        /// <summary>
        /// In clean mode, deletes the stored XML units missing from the list; the list itself is
        /// not saved.
        /// </summary>
        public ReturnCodeGeneric<string> DeleteXMLUnits(List<ILogicXMLUnit> _newList, bool _cleanMode)
        {
            // _save is false, so only deletions happen. Outside clean mode the call does nothing
            // and returns OK with an empty message.
            return SaveList("XML unit", _newList, _cleanMode ? GetAllXMLUnits() : null, unit => unit.To(), false);
        }

        /// <summary>
        /// Saves the XML units; for those of the second list an XML scan of their backup path is
        /// also set up on the Xsquare service named by the unit (CreateXSquareXMLUnit).
        /// </summary>
        public ReturnCodeGeneric<string> SaveXMLUnits(List<ILogicXMLUnit> _newList, List<ILogicXMLUnit> _xsquareList)
        {
            // GetXMLUnits lists first the "Default XML Unit" of ID 0, which is no row of the table.
            // A unit added in the configurator has a negative ID: the database gives it one, which the unit takes.
            List<KeyValuePair<ILogicXMLUnit, IDAXMLUnit>> rows = new List<KeyValuePair<ILogicXMLUnit, IDAXMLUnit>>();
            // The filter keeps null entries (SaveList skips them), units with a null ID and every
            // nonzero ID, so only the ID 0 default entry is dropped.
            ReturnCodeGeneric<string> result = SaveList("XML unit", _newList.FindAll(unit => unit == null || unit.ID.IsNull || unit.ID.Value != 0), null, unit =>
            {
                // Each converted row is recorded next to its logic unit, so the IDs given by the
                // database can be copied back after the save. With no old list, the lambda runs
                // once per non-null unit.
                rows.Add(new KeyValuePair<ILogicXMLUnit, IDAXMLUnit>(unit, NewRowIfNegative(unit.To())));
                return rows[rows.Count - 1].Value;
            }, true);
            // Rows whose ID is set after the save hand it back to their logic unit. For example, a
            // unit at ID -2 is saved with a null ID; if the database gives it 14, the logic unit's
            // ID becomes 14.
            rows.FindAll(row => !row.Value.ID.IsNull).ForEach(row => row.Key.ID.Value = row.Value.ID.Value);
            // The scans are set up even if saving failed. Each unit's Name serves as the service
            // address and its BackupPath as the scan path, and each failure adds to the message.
            if (_xsquareList != null)
            {
                foreach (ILogicXMLUnit unit in _xsquareList)
                {
                    if (unit != null && !CreateXSquareXMLUnit(unit.Name.Value, unit.BackupPath.Value))
                    {
                        result.ReturnValue += "Failed to configure XSquare for '" + unit.Name.Value + "'. ";
                        result.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Turns a unit with a negative ID into a new row, in place, and returns the same object.
        /// ID -3 becomes null along with both XFile status dates, while a null or non-negative ID
        /// is left as is.
        /// </summary>
        private static IDAXMLUnit NewRowIfNegative(IDAXMLUnit _unit)
        {
            if (!_unit.ID.IsNull && _unit.ID.Value < 0)
            {
                // nor any status of its XFile yet (an unset date is out of the database's range)
                _unit.ID.SetToNull();
                _unit.XFileLastStatusUpdate.SetToNull();
                _unit.XFileDBLastStatusUpdate.SetToNull();
            }
            return _unit;
        }

        /// <summary>
        /// Deletes the old items missing from the new list (when an old list is given), then saves
        /// the new ones (when asked). The messages of the failures are gathered in the result.
        /// </summary>
        private ReturnCodeGeneric<string> SaveList<T, U>(string _kind, List<T> _newList, List<T> _oldList, Func<T, U> _toDA, bool _save)
            where T : class
            where U : IDADataObjectBase<U>
        {
            // The result starts OK with an empty message. Each failing item adds one sentence
            // built from _kind and the item's ToString, and sets NOT_OK without stopping the loop.
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.OK, string.Empty);
            try
            {
                if (_oldList != null)
                {
                    foreach (T oldItem in _oldList)
                    {
                        // An old item is deleted only when it is non-null and not in _newList by
                        // List.Contains, which uses the items' equality. _toDA is called only for
                        // those items.
                        if (oldItem != null && !_newList.Contains(oldItem) && !_toDA(oldItem).DeleteFromDB())
                        {
                            result.ReturnValue += "Failed to delete " + _kind + " '" + oldItem + "'. ";
                            result.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                }
                // Saves run after all deletions, with SaveIntoDB(false) called once for each
                // non-null new item.
                if (_save)
                {
                    foreach (T newItem in _newList)
                    {
                        if (newItem != null && _toDA(newItem).SaveIntoDB(false) != ReturnCode.OK)
                        {
                            result.ReturnValue += "Failed to save " + _kind + " '" + newItem + "'. ";
                            result.ReturnCode = ReturnCode.NOT_OK;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the remaining items. The messages gathered so far are kept,
                // and the code becomes NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            return result;
        }

        #endregion
    }
}
