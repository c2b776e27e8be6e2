/*
 * Copies installer and remote-update settings from the application's appSettings into string
 * properties, one known key per property. Values are stored exactly as written, with no parsing or
 * defaults, so a property stays null when its key is absent and callers must convert ports,
 * intervals and flags themselves. Unknown keys are logged as errors. An exception while reading is
 * logged and stops the copy, keeping the properties filled before it.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    public class RemoteInstallerConfigSection
    {
        #region Parameters' Getter

        /// <summary>
        /// Setters are protected, so only this class and subclasses can change the values after
        /// construction.
        /// </summary>
        public string ClientPort{ get; protected set; }
        
        public string IPDPort{ get; protected set; }
        
        public string SynchroPort{ get; protected set; }
        
        public string IPSchedulerPort{ get; protected set; }
        
        public string RoutagePort{ get; protected set; }
        
        /// <summary>
        /// Filled from the key "Path.ini", the only key here whose name differs from its property.
        /// </summary>
        public string PathIni{ get; protected set; }
        
        public string CheckRoutingConfig{ get; protected set; }
        
        public string CheckNumUser{ get; protected set; }
        
        public string Tempo{ get; protected set; }
        
        /// <summary>
        /// Holds raw text like every property here; "true" or "false" is not converted to a bool.
        /// </summary>
        public string UseTempo{ get; protected set; }
        
        public string NbClientToUpdate{ get; protected set; }
        
        public string SendVersionRetry{ get; protected set; }
        
        public string EnableRemotingSecurity{ get; protected set; }
        
        public string EnableCydaRiaConfiguration{ get; protected set; }
        
        public string MasterCheckInterval{ get; protected set; }

        public string FrameworkNeeded{ get; protected set; }
        
        public string FrameworkSetup{ get; protected set; }

        public string SoftwarePlayerVersionFromFile{ get; protected set; }

        public string StartIPDTempo{ get; protected set; }

        /// <summary>
        /// Key and property share the spelling "IpAdress", so the key must be written that way to
        /// be picked up.
        /// </summary>
        public string IpAdress{ get; protected set; }

        #endregion

        public RemoteInstallerConfigSection()
        {
            try
            {
                // AppSettings covers the <appSettings> section of the running application's
                // configuration. An empty section leaves every property null.
                NameValueCollection runSettings = ConfigurationManager.AppSettings;
                if (runSettings != null)
                    foreach (string name in runSettings.AllKeys)
                    {
                        string value = runSettings[name];
                        // Key matching is case-sensitive: "clientport" is logged as unrecognised,
                        // and ClientPort stays null.
                        switch (name)
                        {
                            case "ClientPort":
                                ClientPort = value;
                                break;
                            case "IPDPort":
                                IPDPort = value;
                                break;
                            case "SynchroPort":
                                SynchroPort = value;
                                break;
                            case "IPSchedulerPort":
                                IPSchedulerPort = value;
                                break;
                             case "RoutagePort":
                                RoutagePort = value;
                                break;
                            case "Path.ini":
                                PathIni = value;
                                break;
                            case "CheckRoutingConfig":
                                CheckRoutingConfig = value;
                                break;
                            case "CheckNumUser":
                                CheckNumUser = value;
                                break;
                            case "Tempo":
                                Tempo = value;
                                break;
                            case "UseTempo":
                                UseTempo = value;
                                break;
                            case "NbClientToUpdate":
                                NbClientToUpdate = value;
                                break;
                            case "SendVersionRetry":
                                SendVersionRetry = value;
                                break;
                            case "EnableRemotingSecurity":
                                EnableRemotingSecurity = value;
                                break;
                            case "EnableCydaRiaConfiguration":
                                EnableCydaRiaConfiguration = value;
                                break;
                            case "MasterCheckInterval":
                                MasterCheckInterval = value;
                                break;
                            case "FrameworkNeeded":
                                FrameworkNeeded = value;
                                break;
                            case "FrameworkSetup":
                                FrameworkSetup = value;
                                break;
                            case "SoftwarePlayerVersionFromFile":
                                SoftwarePlayerVersionFromFile = value;
                                break;

                            case "StartIPDTempo":
                                StartIPDTempo = value;
                                break;
                            case "IpAdress":
                                IpAdress = value;
                                break;
                            default:
                                // This message names no section because every key comes from
                                // appSettings, unlike the other readers, which append the section
                                // name.
                                LogManager.Instance.AddError("Config", String.Format("Unrecognized tag: {0} value:{1}", name, value));
                                break;
                        }
                    }
            }
            catch (Exception _ex)
            {
                LogManager.Instance.AddException(_ex);
            }
        }
        
        private string m_LogType = "RemoteInstallerConfigSection";
    }
}
