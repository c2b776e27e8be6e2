using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Collections.Specialized;
using ManagingMode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.RessourceShareConfig;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    /// <summary>
    /// SynchroDB configuration
    /// </summary>
    public class SynchroDBConfigSection
    {
        #region Properties
        /// <summary>
        /// Shared LSM configuration mode
        /// Specifies whether or not the configuration is the same on all servers
        /// </summary>
        public ManagingMode ShareLsmConfig { get; private set; }

        /// <summary>
        /// List of Server that share the same main configuration
        /// </summary>
        public string[] ShareLsmList { get; private set; }

        /// <summary>
        /// Shared CydaRia configuration mode
        /// Specifies whether or not CydaRia configuration is the same on all servers
        /// </summary>
        public ManagingMode ShareCydaRiaConfig { get; private set; }

        /// <summary>
        /// Shared directory configuration mode
        /// Specifies whether or not directories are the same on all servers
        /// </summary>
        public ManagingMode ShareDirectoryConfig { get; private set; }

        /// <summary>
        /// Nb GetNetListMachine before to try to load databases
        /// If 0, do not wait
        /// </summary>
        public int NbGetNetListMachine { get; private set; }

        /// <summary>
        /// Nb GetDBClip before to try to load databases
        /// If 0, do not wait
        /// </summary>
        public int NbGetDBClip { get; private set; }

        /// <summary>
        /// Nb GetDBPls before to try to load databases
        /// If 0, do not wait
        /// </summary>
        public int NbGetDBPls { get; private set; }

        /// <summary>
        /// Nb GetDBElemPls before to try to load databases
        /// If 0, do not wait
        /// </summary>
        public int NbGetDBElemPls { get; private set; }

        /// <summary>
        /// Nb GetDBTagElemPls before to try to load databases
        /// If 0, do not wait
        /// </summary>
        public int NbGetDBTagElemPls { get; private set; }

        /// <summary>
        /// Behavior on checkin
        /// Decide if checkin with modification shall be cleaned on editor exit
        /// 0=> Must be defined by user
        /// 1=> Checkin modified
        /// 2=> Cancel checkout modified
        /// 3=> Ignore(leave it alone)
        /// Other value => Must be defined by user
        /// </summary>
        public int ModeCleanEdit { get; private set; }

        /// <summary>
        /// Open associated errorlist on error(with long colors)
        /// </summary>
        public bool AutoOpenErrorList { get; private set; }

        /// <summary>
        /// This DBServer can be elected master.
        /// </summary>
        public bool MasterCandidate { get; private set; }

        /// <summary>
        /// This DBServer will be forced to be master.
        /// </summary>
        public bool ForceMaster { get; private set; }

        // Enable or disable a part of Timeline for debugging
        /// <summary>
        /// No Master role, no listening, no local copy of remote databases
        /// </summary>
        public bool SkipTimeLine { get; private set; }

        /// <summary>
        /// No jump between role timeline
        /// </summary>
        public bool DebugTimeLine { get; private set; }

        /// <summary>
        /// Disable jump from debugger when it's a stackoverflow exception
        /// </summary>
        public bool LookForStackTrace { get; private set; }

        /// <summary>
        /// Avoid computer to reboot in case of restart machine.
        /// </summary>
        public bool StartAsAService { get; private set; }
        #endregion

        private string m_LogType = "ConfigurationSection";

        public SynchroDBConfigSection(string sectionName = "SynchroDB")
        {
            try
            {
                // Initialize the members with the default values
                ShareLsmConfig = ManagingMode.None;
                ShareLsmList = new string[] { };
                ShareCydaRiaConfig = ManagingMode.None;
                ShareDirectoryConfig = ManagingMode.None;
                NbGetNetListMachine = 0;
                NbGetDBClip = 0;
                NbGetDBPls = 0;
                NbGetDBElemPls = 0;
                NbGetDBTagElemPls = 0;
                ModeCleanEdit = 0;
                AutoOpenErrorList = false;
                MasterCandidate = false;
                ForceMaster = false;
                SkipTimeLine = false;
                DebugTimeLine = false;
                LookForStackTrace = false;
                StartAsAService = false;

                // Reads all attributes
                NameValueCollection section = ConfigurationManager.GetSection(sectionName) as NameValueCollection;
                if (section != null)
                {
                    string buffer = "";
                    ManagingMode valueLsmMode;
                    bool valueBool;
                    int valueInt;

                    foreach (string key in section.AllKeys)
                    {
                        buffer = section[key];
                        switch (key)
                        {
                            case "ShareLsmConfig":
                                if (Enum.TryParse(buffer, out valueLsmMode))
                                    ShareLsmConfig = valueLsmMode;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "ShareLsmList":
                                ShareLsmList = buffer.Split('|');
                                break;
                            case "ShareCydaRiaConfig":
                                if (Enum.TryParse(buffer, out valueLsmMode))
                                    ShareCydaRiaConfig = valueLsmMode;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "ShareDirectoryConfig":
                                if (Enum.TryParse(buffer, out valueLsmMode))
                                    ShareDirectoryConfig = valueLsmMode;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "NbGetNetListMachine":
                                if (int.TryParse(buffer, out valueInt))
                                    NbGetNetListMachine = valueInt;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "NbGetDBClip":
                                if (int.TryParse(buffer, out valueInt))
                                    NbGetDBClip = valueInt;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "NbGetDBPls":
                                if (int.TryParse(buffer, out valueInt))
                                    NbGetDBPls = valueInt;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "NbGetDBElemPls":
                                if (int.TryParse(buffer, out valueInt))
                                    NbGetDBElemPls = valueInt;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "NbGetDBTagElemPls":
                                if (int.TryParse(buffer, out valueInt))
                                    NbGetDBTagElemPls = valueInt;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "ModeCleanEdit":
                                if (int.TryParse(buffer, out valueInt))
                                    ModeCleanEdit = valueInt;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "AutoOpenErrorList":
                                if (bool.TryParse(buffer, out valueBool))
                                    AutoOpenErrorList = valueBool;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "MasterCandidate":
                                if (bool.TryParse(buffer, out valueBool))
                                    MasterCandidate = valueBool;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "ForceMaster":
                                if (bool.TryParse(buffer, out valueBool))
                                    ForceMaster = valueBool;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "SkipTimeLine":
                                if (bool.TryParse(buffer, out valueBool))
                                    SkipTimeLine = valueBool;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "DebugTimeLine":
                                if (bool.TryParse(buffer, out valueBool))
                                    DebugTimeLine = valueBool;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            // Gerer par le debugger
                            case "LookForStackTrace":
                                if (bool.TryParse(buffer, out valueBool))
                                {
                                    LookForStackTrace = valueBool;
                                    IPDebug.LookForStackTrace = LookForStackTrace;
                                }
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            case "StartAsAService":
                                if (bool.TryParse(buffer, out valueBool))
                                    StartAsAService = valueBool;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            default:
                                LogManager.Instance.AddError("Config", String.Format("Unrecognized tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                        }
                    }
                }
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
            }
        }
    }
}
