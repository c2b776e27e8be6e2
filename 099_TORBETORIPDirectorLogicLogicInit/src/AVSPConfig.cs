/*
 * Holds the network socket settings for the running application and hands them to the shared IPDP
 * layer. Load picks this process's own socket type and the socket types it must connect to, based
 * on the application kind, and reads the communication port and, for some applications, a
 * workgroup from the network configuration. Initialize passes those values to
 * LogicStaticInternal.Instance.IpdpStatic.Init, so Load must run before it. BackgroundTask is a
 * periodic hook that records a statistic on every second call, and ResetCounter clears that
 * statistic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class AVSPConfig : ILogicAVSPConfig, ILogicNonGuiWorkingTask
    {
        /// <summary>
        /// Counts BackgroundTask calls since the last statistic sample; it goes back to 0 each time
        /// it reaches 2.
        /// </summary>
        private int m_Counter;
        private string m_LogType = "Initializer";

        /// <summary>
        /// Socket type this process presents, chosen by Load from the application kind.
        /// </summary>
        public LogicSocketStaticType MySocketStaticType
        {
            get;
            set;
        }
        /// <summary>
        /// Socket types this process must be connected to. It stays null from the constructor until
        /// Load builds it, and Initialize converts it to an array.
        /// </summary>
        public List<LogicSocketStaticType> SocketStaticTypeMustBeConnected
        {
            get;
            set;
        }

        /// <summary>
        /// Port copied from the network configuration by Load; it keeps its default of 0 when no
        /// configuration is given.
        /// </summary>
        public int IpdCommPort
        {
            get;
            set;
        }

        /// <summary>
        /// Only the IpTfc, IPCueIn and IPCueOut branches of Load set this to true; every other
        /// application leaves the value it already had.
        /// </summary>
        public bool IsStandAlone
        {
            get;
            set;
        }
        
        /// <summary>
        /// Starts as an empty string and is only replaced in the three standalone branches of Load.
        /// </summary>
        public string Workgroup 
        {
            get; 
            set;
        }

        public ILogicStatistic Statistic
        {
            get;
            set;
        }

        public AVSPConfig()
        {
            this.SocketStaticTypeMustBeConnected = null;
            this.m_Counter = 0;
            // The statistic is keyed by the runtime class name, which is "AVSPConfig" for this
            // class.
            this.Statistic = FactoryPrivate.Instance.CreateStatistic(this.GetType().Name);
            this.Workgroup = String.Empty;
        }

        /// <summary>
        /// Returns NOT_OK for an unknown application, for a null network configuration, or when an
        /// exception is thrown. The values set before a failure stay in place, so a partial result
        /// can remain.
        /// </summary>
        public ReturnCode Load(LogicApplicationList _appName, ILogicNetConfigurationData _netConfigData)
        {
            ReturnCode l_retCode = ReturnCode.OK;

            try
            {
                // A new list on each call means a second Load replaces the required types instead
                // of adding to the old ones.
                this.SocketStaticTypeMustBeConnected = new List<LogicSocketStaticType>();

                #region Choose socket type by app

                switch (_appName)
                {
                    case LogicApplicationList.IPDirector:
                        this.MySocketStaticType = LogicSocketStaticType.A;
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.A);
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.B);
                        break;
                    case LogicApplicationList.IPSynchroDB:
                        this.MySocketStaticType = LogicSocketStaticType.B;
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.A);
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.B);
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.C);
                        break;

                    case LogicApplicationList.IPRouting:
                        this.MySocketStaticType = LogicSocketStaticType.D;
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.B);
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.C);
                        break;

                    case LogicApplicationList.VtrEngine:
                        this.MySocketStaticType = LogicSocketStaticType.F;
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.B);
                        break;

                    // IpGxy adds no required peers, so Initialize passes an empty array for this
                    // application.
                    case LogicApplicationList.IpGxy:
                        this.MySocketStaticType = LogicSocketStaticType.I;
                        break;

                    case LogicApplicationList.IPWebServices:
                        this.MySocketStaticType = LogicSocketStaticType.H;
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.B);
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.C);
                        break;

                    case LogicApplicationList.IpScheduler:
                        this.MySocketStaticType = LogicSocketStaticType.E;
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.B);
                        break;

                    // In the standalone applications a null configuration or a null or empty
                    // Workgroup gives an empty string. For example, a Workgroup of "WG1" is copied
                    // as is.
                    case LogicApplicationList.IpTfc:
                        this.MySocketStaticType = LogicSocketStaticType.K;
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.A);
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.B);

                        // read workgroup configuration
                        if (_netConfigData != null
                            && !string.IsNullOrEmpty(_netConfigData.Workgroup))
                        {
                            this.Workgroup = _netConfigData.Workgroup;
                        }
                        else
                        {
                            this.Workgroup = "";
                        }

                        this.IsStandAlone = true;
                        break;

                    case LogicApplicationList.IPCueIn:
                        this.MySocketStaticType = LogicSocketStaticType.L;
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.A);
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.B);

                        // read workgroup configuration
                        if (_netConfigData != null
                            && !string.IsNullOrEmpty(_netConfigData.Workgroup))
                        {
                            this.Workgroup = _netConfigData.Workgroup;
                        }
                        else
                        {
                            this.Workgroup = "";
                        }

                        this.IsStandAlone = true;
                        break;

                    case LogicApplicationList.IPCueOut:
                        this.MySocketStaticType = LogicSocketStaticType.M;
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.A);
                        this.SocketStaticTypeMustBeConnected.Add(LogicSocketStaticType.B);

                        // read workgroup configuration
                        if (_netConfigData != null
                            && !string.IsNullOrEmpty(_netConfigData.Workgroup))
                        {
                            this.Workgroup = _netConfigData.Workgroup;
                        }
                        else
                        {
                            this.Workgroup = "";
                        }

                        this.IsStandAlone = true;
                        break;

                    // An unknown application still falls through to the port read below. The port
                    // can therefore be set even though the method returns NOT_OK.
                    default:
                        InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "FirewallConfig:Load - Unrecognized AppName : " + _appName);
                        l_retCode = ReturnCode.NOT_OK;
                        break;
                }
                #endregion

                #region Read MessageCommPort in netconfig
                // The port is read for every application, including the unknown case. A null
                // configuration gives NOT_OK but keeps the socket choices already made.
                if (_netConfigData != null)
                {
                    this.IpdCommPort = _netConfigData.IpdCommPort;
                }
                else
                {
                    l_retCode = ReturnCode.NOT_OK;
                }
                #endregion
            }
            catch (System.Exception l_e)
            {
                l_retCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }

            return l_retCode;
        }

        /// <summary>
        /// If Load never ran, SocketStaticTypeMustBeConnected is null and ToArray throws. The catch
        /// block then logs the exception and returns NOT_OK; the payload is always null.
        /// </summary>
        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> rl_temp = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);
            try
            {
                LogicStaticInternal.Instance.IpdpStatic.Init(this.IsStandAlone, this.MySocketStaticType, 
                    this.IpdCommPort, this.Workgroup, this.SocketStaticTypeMustBeConnected.ToArray());

                rl_temp.ReturnCode = ReturnCode.OK;
            }
            catch (System.Exception l_e)
            {
                rl_temp.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, l_e);
            }

            return rl_temp;
        }

        public void ResetCounter()
        {
            this.Statistic.Reset();
        }
        /// <summary>
        /// Example trace: call 1 sets the counter to 1 and nothing else happens; call 2 reaches 2,
        /// runs Start and Stop, and resets the counter to 0, so a sample is taken on every second
        /// call.
        /// </summary>
        public void BackgroundTask()
        {
            try
            {
                this.m_Counter++;
                if (this.m_Counter >= 2)
                {
                    this.Statistic.Start();
                    this.m_Counter = 0;
                    this.Statistic.Stop();
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }
    }
}
