/*
 * Decides whether licence modules may be used by combining two sources: local licences read
 * through the infrastructure licence manager, and floating licences stored in a database and
 * reached through DataAccess. The constructor registers the object with monitoring and subscribes
 * to infrastructure status changes, which it re-raises as logic options to its own subscribers.
 * IsOptionValid checks the local licence first, then a cache of floating licences this machine
 * already holds, and asks the database for a new seat only on a cache miss. The cache is
 * m_FloatingOptionsLogic: lookups add to it, releases remove from it, and the keep-alive thread
 * renews each entry every 100 seconds. UseLocalLicences and UseFloatingLicences must be set before
 * StartAutoVerif, because it reads them once to decide which checks and which thread to start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement;
using System.Collections.ObjectModel;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using System.Threading;
using System.Data;



namespace TORBETOR.IPDirector.Logic.LogicLicenceManagement
{
    /// <summary>
    /// Gestisce l'inizializzazione della licenza da un file di stringa cifrato
    /// </summary>
    class LicenceManagement : ILogicLicenceManagement, IDisposable, IInfraMonitorable
    {

        /// <summary>
        /// Subscribers are stored on the private IPEvent below, so handlers added here are the ones
        /// reached when infrastructure status changes are forwarded.
        /// </summary>
        public event IPEvent<ILogicLicenceManagement, ILogicLicenceOption[]>.IPEventEventHandler eLicenceStatusChanged
        {
            add { s_LogicLicenceStatusChange.eEvent += value; }
            remove { s_LogicLicenceStatusChange.eEvent -= value; }
        }

        private IPEvent<ILogicLicenceManagement, ILogicLicenceOption[]> s_LogicLicenceStatusChange = new IPEvent<ILogicLicenceManagement, ILogicLicenceOption[]>(false);

        /// <summary>
        /// Both flags are read on every call; when both are false, IsOptionValid treats every
        /// module as licensed.
        /// </summary>
        public bool UseLocalLicences { get; set; }
        public bool UseFloatingLicences { get; set; }

        private System.Collections.ObjectModel.ObservableCollection<ILogicLicenceOption> m_LocalOptionsLogic;
        /// <summary>
        /// Holds the floating licences this machine has taken. Code that adds, removes or iterates
        /// it on the keep-alive path locks on the collection itself.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ILogicLicenceOption> m_FloatingOptionsLogic;

        /// <summary>
        /// Stays null until StartAutoVerif creates the thread, and the null check there stops a
        /// second thread from being started.
        /// </summary>
        private IPThread m_ThreadKeepAliveFloatingLicence = null;

        /// <summary>
        /// log type
        /// </summary>
        private readonly string m_LogType = "LicenceManagement";

        /// <summary>
        /// to send a keepalive
        /// </summary>
        private int m_KeepAliveInterval = 1000 * 100;


        /// <summary>
        /// Costruttore della gestione LicenceManagement.
        /// </summary>
        public LicenceManagement()
        {
            try
            {
                m_LocalOptionsLogic = new System.Collections.ObjectModel.ObservableCollection<ILogicLicenceOption>();
                m_FloatingOptionsLogic = new System.Collections.ObjectModel.ObservableCollection<ILogicLicenceOption>();

                InfraStaticPublic.Instance.Monitoring.RegisterMe(this);

                // Dispose removes this subscription with a new delegate for the same method;
                // delegates with the same target and method compare equal, so the removal matches.
                InfraStaticLogic.Instance.LicenceManagement.eLicenceStatusChanged += new IPEvent<IInfraLicenceManagement, IInfraLicenceOption[]>.IPEventEventHandler(LicenceManagement_eLicenceStatusChanged);
            }
            catch (Exception ex)
            {
                // Construction never throws: a failure is only logged, which can leave the
                // collections or the subscription unset.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Insieme di opzioni presenti nel sistema
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ILogicLicenceOption> Options
        {
            get
            {
                // A new collection is built on each read, so changes to it do not reach the
                // licence manager.
                System.Collections.ObjectModel.ObservableCollection<ILogicLicenceOption> options = new System.Collections.ObjectModel.ObservableCollection<ILogicLicenceOption>();
                try
                {
                    // Every enum value is tried, and a module is added only when GetOption's
                    // result evaluates true, which happens only when a conversion succeeded.
                    foreach (LogicLicenceCodeModule code in Enum.GetValues(typeof(LogicLicenceCodeModule)))
                    {
                        var res = GetOption(code);
                        if (res)
                        {
                            options.Add(res.ReturnValue);
                        }
                    }

                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                return options;
            }
        }

        /// <summary>
        /// Ritorna il modulo licenza di un certo modulo
        /// </summary>
        /// <param name="_code"></param>
        /// <returns></returns>
        private ReturnCodeGeneric<ILogicLicenceOption> GetOption(LogicLicenceCodeModule _code)
        {
            ReturnCodeGeneric<ILogicLicenceOption> ret = new ReturnCodeGeneric<ILogicLicenceOption>(null);

            try
            {
                // The logic enum is converted to the infrastructure enum before the lookup, and
                // converted back inside ConvertLicenceOption.
                var opzione = InfraStaticLogic.Instance.LicenceManagement.GetLicenceOption(LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceCodeModule(_code));

                return ConvertLicenceOption(opzione);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // Reached only after an exception, so the caller gets the initial result with a null
            // value.
            return ret;
        }

        private ReturnCodeGeneric<ILogicLicenceOption> ConvertLicenceOption(IInfraLicenceOption _option)
        {
            ReturnCodeGeneric<ILogicLicenceOption> ret = new ReturnCodeGeneric<ILogicLicenceOption>(null);

            try
            {
                // When the infrastructure has no option for the code, the result keeps its null
                // value and its code is never set to OK, so Options skips that module.
                if (_option != null)
                {
                    // Code and status are mapped to their logic enums, while description and dates
                    // are passed through unchanged.
                    ret.ReturnValue = PrivateFactoryLicenceMangementLogic.Instance.CreateLicenceOptionLogic("LicenceManagementLogic", LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceCodeModule(_option.Code), _option.Description, LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceStatus(_option.Status), _option.StartDate, _option.EndDate);
                    ret.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// ritorna true se la licenza è valida:
        /// _code: modulo da verificare
        /// </summary>
        /// <param name="_code"></param>
        /// <returns></returns>
        public bool IsOptionValid(LogicLicenceCodeModule _code)
        {
            bool ret = false;
            try
            {
                //verifica quella local
                if (UseLocalLicences)
                {
                    // The local check is tried first; when it succeeds, no floating seat is looked
                    // up or taken.
                    ret = InfraStaticLogic.Instance.LicenceManagement.IsOptionValid(LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceCodeModule(_code));
                }

                // Floating licences are consulted only as a fallback when the local check failed
                // or is disabled.
                if (!ret && UseFloatingLicences)
                {
                    ILogicLicenceOption findFloating = null;
                    foreach (var item in m_FloatingOptionsLogic)
                    {
                        // Matching is wider than equal codes: a held VideoPlayout or
                        // VideoRecording licence also satisfies a request for IPDirectorPlayout or
                        // for the enum value 10. So if VideoPlayout is cached, asking for
                        // IPDirectorPlayout returns true without touching the database.
                        if (item.Code == _code || (item.Code == LogicLicenceCodeModule.VideoPlayout && _code == LogicLicenceCodeModule.IPDirectorPlayout) || (item.Code == LogicLicenceCodeModule.VideoPlayout && _code == (LogicLicenceCodeModule)10) || (item.Code == LogicLicenceCodeModule.VideoRecording && _code == LogicLicenceCodeModule.IPDirectorPlayout) || (item.Code == LogicLicenceCodeModule.VideoRecording && _code == (LogicLicenceCodeModule)10))
                        {
                            findFloating = item;
                            break;
                        }
                    }
                    if (findFloating != null)
                    {
                        ret = true;
                    }
                    else
                    {
                        //prova a fare una acquisizione
                        ReturnCodeGeneric<ILogicLicenceOption> res = TakeFloatingLicence(LogicStaticInternal.Instance.IpdpStatic.MyMachineID, Environment.MachineName, _code);
                        if (res && res.ReturnValue != null)
                        {
                            lock (m_FloatingOptionsLogic)
                            {
                                m_FloatingOptionsLogic.Add(res.ReturnValue);
                            }
                            ret = true;
                        }
                    }
                }

                // With both sources disabled, every module is reported valid, whatever the earlier
                // checks gave.
                if (!UseFloatingLicences && !UseLocalLicences)
                {
                    ret = true;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Any exception makes the module count as invalid.
                ret = false;
            }

            return ret;
        }

        public bool GetInvalidListCode(LogicLicenceStatus _status, bool _onlyChanged, ref string _res)
        {
            // Passes straight through to the infrastructure manager after converting the status;
            // floating licences play no part in this list.
            return InfraStaticLogic.Instance.LicenceManagement.GetInvalidListCode(LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceStatus(_status), _onlyChanged, ref _res);
        }

        /// <summary>
        /// Abilita la verifica delle License
        /// </summary>

        public void StartAutoVerif()
        {
            try
            {
                if (UseLocalLicences)
                {
                    InfraStaticLogic.Instance.LicenceManagement.StartAutoVerif();
                }
                // Starts the keep-alive thread only once. It runs even while the cache is empty,
                // and simply has nothing to renew.
                if (UseFloatingLicences && m_ThreadKeepAliveFloatingLicence == null)
                {
                    m_ThreadKeepAliveFloatingLicence = new IPThread(thKeepAliveFloatingLicence);
                    m_ThreadKeepAliveFloatingLicence.Start();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Esegue la lettura online delle licenze senza aspettare il timeout standard
        /// </summary>
        public void DoVerifyLicence()
        {
            try
            {
                if (UseLocalLicences)
                {
                    // Only local licences are re-read; floating state is not refreshed here.
                    InfraStaticLogic.Instance.LicenceManagement.DoVerifyLicence();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// Cerca una licenza floating libera
        /// </summary>
        /// <param name="_machineID"></param>
        /// <param name="_machineName"></param>
        /// <param name="_module"></param>
        /// <returns></returns>
        private ReturnCodeGeneric<ILogicLicenceOption> TakeFloatingLicence(uint _machineID, string _machineName, LogicLicenceCodeModule _module)
        {
            ReturnCodeGeneric<ILogicLicenceOption> ret = new ReturnCodeGeneric<ILogicLicenceOption>(null);
            try
            {
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("TakeFloatingLicence (machineID:{0} machineName:{1} module:{2})", _machineID, _machineName, _module));
                // Orphaned rows are cleared before requesting, so seats left by machines that
                // stopped renewing can be handed out.
                DataAccess.DAStatic.Instance.LicenceStatic.CleanUpFloatingLicence();
                // The application code 30 is the same value passed to the release and keep-alive
                // calls, so all three act on the same set of database rows.
                ReturnCodeGeneric<DataAccess.DADataObject.IDATakeFloatingLicenceInfo> res = DataAccess.DAStatic.Instance.LicenceStatic.TakeFloatingLicence(_machineID, _machineName, 30, (int)LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceCodeModule(_module));

                if (res && res.ReturnValue != null)
                {
                    // Copies the database return code first, so a success stays visible even when
                    // the infrastructure option lookup below fails.
                    ret.ReturnCode = res;

                    IInfraLicenceOption opt = InfraStaticLogic.Instance.LicenceManagement.GetLicenceOption(LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceCodeModule(_module));
                    if (opt != null)
                    {
                        // Dates and status from the database are written onto the infrastructure's
                        // option object before conversion. The status is cast by its numeric
                        // value, so the two enums must keep matching numbers.
                        opt.StartDate = res.ReturnValue.StartDate;
                        opt.EndDate = res.ReturnValue.EndDate;
                        opt.Status = (InfraLicenceStatus)res.ReturnValue.Status;

                        ret = ConvertLicenceOption(opt);
                    }
                    else
                    {
                        // A seat was reserved in the database but no option exists to describe it,
                        // so the caller gets NOT_OK and nothing is cached.
                        ret.ReturnCode = ReturnCode.NOT_OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// il programma ai la libera dalla licenza
        /// </summary>
        public ReturnCodeGeneric<int> ReleaseFloatingLicence(LogicLicenceCodeModule _module = LogicLicenceCodeModule.none)
        {
            ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(0);
            try
            {
                // Always acts for this machine's own ID. The default module none releases every
                // floating licence this machine holds.
                ret = ReleaseFloatingLicence(LogicStaticInternal.Instance.IpdpStatic.MyMachineID, _module);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        private ReturnCodeGeneric<int> ReleaseFloatingLicence(uint _machineID, LogicLicenceCodeModule _module = LogicLicenceCodeModule.none)
        {
            ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(0);
            try
            {
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("ReleaseFloatingLicence (machineID:{0} module:{1})", _machineID, _module));

                // The cache below is updated whatever the database call returned, so a failed
                // release still drops the local entry.
                ret = DataAccess.DAStatic.Instance.LicenceStatic.ReleaseFloatingLicence(_machineID, 30, (int)LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceCodeModule(_module));

                // none means "all modules": the whole cache is cleared, matching the database
                // release for every module of this machine.
                if (_module == LogicLicenceCodeModule.none)
                {
                    lock (m_FloatingOptionsLogic)
                    {
                        m_FloatingOptionsLogic.Clear();
                    }
                }
                else
                {
                    lock (m_FloatingOptionsLogic)
                    {
                        ILogicLicenceOption findFloating = null;
                        // Only the first entry with exactly this code is removed. The wider
                        // matching used in IsOptionValid is not applied here.
                        foreach (var item in m_FloatingOptionsLogic)
                        {
                            if (item.Code == _module)
                            {
                                findFloating = item;
                                break;
                            }
                        }

                        if (findFloating != null)
                        {
                            m_FloatingOptionsLogic.Remove(findFloating);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// mantiene attiva la licenza floating del programma
        /// </summary>
        private ReturnCodeGeneric<int> KeepAliveFloatingLicence(uint _machineID, LogicLicenceCodeModule _module = LogicLicenceCodeModule.none)
        {
            ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(0);
            try
            {
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("KeepAliveFloatingLicence (machineID:{0} module:{1})", _machineID, _module));

                // Renews one module's seat for this machine; entries that stop being renewed are
                // what CleanUpFloatingLicence removes.
                ret = DataAccess.DAStatic.Instance.LicenceStatic.KeepAliveFloatingLicence(_machineID, 30, (int)LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceCodeModule(_module));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Cancella le licenze Floating orfane
        /// </summary>
        /// <returns></returns>
        private ReturnCode CleanUpFloatingLicence()
        {
            ReturnCode ret = ReturnCode.NOT_OK;
            try
            {
                // Called from the monitoring command; TakeFloatingLicence calls the DataAccess
                // method directly rather than through this wrapper.
                ret = DataAccess.DAStatic.Instance.LicenceStatic.CleanUpFloatingLicence();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        private void thKeepAliveFloatingLicence()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // The lock is held through all database calls of a round, so IsOptionValid
                        // acquisitions and releases wait until the round ends.
                        lock (m_FloatingOptionsLogic)
                        {
                            // Each cached module gets its own keep-alive call. An exception stops
                            // the rest of that round, but the loop carries on after the sleep.
                            foreach (var item in m_FloatingOptionsLogic)
                            {
                                KeepAliveFloatingLicence(LogicStaticInternal.Instance.IpdpStatic.MyMachineID, item.Code);
                            }
                        }
                    }
                    catch (System.Threading.ThreadAbortException) { }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }

                    try
                    {
                        // The sleep comes after the renewal, so the first keep-alive is sent as
                        // soon as the thread starts.
                        Thread.Sleep(m_KeepAliveInterval);
                    }
                    catch (System.Threading.ThreadAbortException) { }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public bool IsIPEngineValid()
        {
            return DataAccess.DAStatic.Instance.LicenceStatic.IsIPEngineValid();
        }

        #region Private Methods

        /// <summary>
        /// Brings the number of floating licence rows for one module in line with the allowed
        /// maximum. The module value is cast directly to int here, with no enum conversion as in
        /// the other database calls.
        /// </summary>
        protected ReturnCode UpdateFloatingLicenceInDB(LogicLicenceCodeModule _LicenceCodeModule)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            DataAccess.DADataObject.IDADBTransaction trans = null;

            int applicationCode = 30;

            int moduleCode = (int)_LicenceCodeModule;

            try
            {
                // The maximum is read before the transaction opens. The 100 is passed through as
                // it stands.
                var retMaxFloating = DataAccess.DAStatic.Instance.LicenceStatic.GetMaxFloatingLicence(applicationCode, moduleCode, 100);

                ret = retMaxFloating;

                InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("GetMaxFloatingLicence ret:{0} value: {1}", retMaxFloating, retMaxFloating.ReturnValue));

                if (retMaxFloating)
                {
                    trans = DataAccess.DAFactory.Instance.CreateIDADBTransaction("UpdateFloatingLicenceInDB");
                    // Serializable isolation keeps the count and the add or delete below
                    // consistent against other writers while the transaction is open.
                    trans.BeginTransaction(IsolationLevel.Serializable);

                    var retLicenceInDB = DataAccess.DAStatic.Instance.LicenceStatic.GetFloatingLicenceInDB(trans, applicationCode, moduleCode);

                    ret = retLicenceInDB;

                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("GetFloatingLicenceInDB ret:{0} value: {1}", retLicenceInDB, retLicenceInDB.ReturnValue));

                    if (retLicenceInDB)
                    {
                        // dif is the number of rows in the database minus the allowed maximum.
                        // With 8 rows and a maximum of 5, dif is 3 and 3 rows are deleted. With 2
                        // rows and a maximum of 5, dif is -3 and 3 rows are added. At 0 nothing
                        // changes.
                        var dif = retLicenceInDB.ReturnValue - retMaxFloating.ReturnValue;
                        if (dif > 0)
                        {
                            ret = DataAccess.DAStatic.Instance.LicenceStatic.DeleteFloatingLicence(trans, applicationCode, moduleCode, (int)Math.Abs(dif));

                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("DeleteFloatingLicence ret:{0} value: {1}", ret, (int)Math.Abs(dif)));
                        }
                        else if (dif < 0)
                        {
                            ret = DataAccess.DAStatic.Instance.LicenceStatic.AddFloatingLicence(trans, applicationCode, moduleCode, (int)Math.Abs(dif));

                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("AddFloatingLicence ret:{0} value: {1}", ret, (int)Math.Abs(dif)));
                        }
                    }

                    // The commit also runs when the delete or add failed; that failure is only
                    // carried back through ret.
                    trans.CommitTransaction();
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
                    if (trans != null)
                    {
                        // The transaction is still open here only when an exception came before
                        // the commit, so the rollback undoes partial changes.
                        if (trans.IsTransactionOpened) trans.RollBackTransaction();
                        DataAccess.DAFactory.Instance.Destroy(trans);
                        trans = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        public ReturnCode UpdateFloatingLicenceInDB()
        {
            // The loop runs over the infrastructure enum, but only VideoPlayout and VideoRecording
            // are reconciled. The first failure returns NOT_OK and leaves the rest unprocessed.
            foreach (LogicLicenceCodeModule module in Enum.GetValues(typeof(IPDirector.Infrastructure.InfraLicenceManagement.InfraLicenceCodeModule)))
            {
                if (module == LogicLicenceCodeModule.VideoPlayout ||
                    module == LogicLicenceCodeModule.VideoRecording)
                {
                    if (module != LogicLicenceCodeModule.none)
                    {
                        ReturnCode retVal = UpdateFloatingLicenceInDB(module);
                        if (!retVal)
                            return ReturnCode.NOT_OK;
                    }
                }
            }
            return ReturnCode.OK;
        }

        #endregion

        public void Dispose()
        {
            try
            {
                // Unregisters from monitoring first, so no monitoring command can start a cleanup
                // during teardown.
                InfraStaticPublic.Instance.Monitoring.UnRegisterMe(this);
                if (UseFloatingLicences)
                {
                    // Releases every module for this machine and clears the cache before the
                    // thread is disposed, so a keep-alive round that is still running finds
                    // nothing left to renew.
                    ReleaseFloatingLicence(LogicStaticInternal.Instance.IpdpStatic.MyMachineID);
                }
                if (m_ThreadKeepAliveFloatingLicence != null)
                {
                    m_ThreadKeepAliveFloatingLicence.Dispose();
                    m_ThreadKeepAliveFloatingLicence = null;
                }

                InfraStaticLogic.Instance.LicenceManagement.eLicenceStatusChanged -= new IPEvent<IInfraLicenceManagement, IInfraLicenceOption[]>.IPEventEventHandler(LicenceManagement_eLicenceStatusChanged);

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }


        }

        public void ExecuteCommand(int _IDSession, IInfraCommand _Command)
        {
            try
            {
                // Command 1 is the "Cleanup licences" command that GetData attaches to its list;
                // every other number is ignored.
                switch (_Command.NumCommand)
                {
                    case 1:
                        {
                            CleanUpFloatingLicence();
                            break;
                        }
                    default:
                        { break; }
                };
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


        public void GetData(InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List)
        {
            try
            {
                // One list shows every floating licence row in the database, not only this
                // machine's seats.
                IInfraList list = InfraFactoryPublic.Instance.CreateIInfraList(m_LogType, 1, "Floating Licences");
                list.AddColumn("ID");
                list.AddColumn("ApplicationID");
                list.AddColumn("ModuleID");
                list.AddColumn("MachineID short");
                list.AddColumn("MachineID long");
                list.AddColumn("MachineName");
                list.AddColumn("Watchdog");
                list.AddCommand(1, "Cleanup licences");

                ReturnCodeGeneric<List<DataAccess.DADataObject.IDAFloatingLicence>> retList = DataAccess.DAStatic.Instance.LicenceStatic.GetFloatingLicenceInfo();
                // The list is added to the output only when the read succeeds, so a failed read
                // shows no list at all.
                if (retList && retList.ReturnValue != null)
                {
                    foreach (var item in retList.ReturnValue)
                    {
                        list.AddRow(new string[] { item.ID.Value.ToString(),
                                    item.ApplicationID.Value.ToString(),
                                    item.ModuleID.Value.ToString(),
                                    item.MachineID.IsNull ? string.Empty : (item.MachineID.Value & 0x7fff).ToString(),
                                    item.MachineID.IsNull ? string.Empty : item.MachineID.Value.ToString(),
                                    item.MachineName.IsNull ? string.Empty : (string)item.MachineName ,
                                    item.Watchdog.IsNull ? string.Empty : item.Watchdog.Value.ToString() });
                    }
                    // Rows whose optional fields are null show empty text rather than causing an
                    // error.
                    _List.AddList(list);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        public string GetName()
        {
            return m_LogType;
        }

        void LicenceManagement_eLicenceStatusChanged(IInfraLicenceManagement _sender, IInfraLicenceOption[] _data)
        {
            try
            {
                // Each infrastructure option is converted with ToLogic, and this object is passed
                // as sender; null data raises nothing.
                if (_data != null)
                    s_LogicLicenceStatusChange.RaiseEvent(this, _data.Select(item => item.ToLogic()).ToArray());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
