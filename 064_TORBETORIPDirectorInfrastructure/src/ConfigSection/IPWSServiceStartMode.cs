/*
 * Reads the workstation's web service start-up settings from a name/value section of the
 * application configuration into read-only properties. The default constructor forwards to the
 * named one with "ServiceMode", and the named constructor does all the work, so the values are
 * fixed once the object is built. Each recognised key is copied or parsed. Bad values and unknown
 * keys are logged as errors, and an exception is logged rather than thrown, leaving the properties
 * set before it.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection
{
    /// <summary>
    /// Configuration of IpDrectorService Start
    /// </summary>
    public class IPWSServiceStartMode
    {
        #region Paramaters' Getter
            public CIPRemoteConstants.IPWSState StartingMode { get; private set; }
            public string WorkGroup{ get; private set; }
            public string WorkstationDescription { get; private set; }    
            public string AddressWebservice { get; private set; }
            /// <summary>
            /// False when the key is absent, but true when the key is present with a value
            /// bool.TryParse rejects, such as "yes".
            /// </summary>
            public bool StartAutoCompleteIndexer { get; private set; }
        #endregion
        #region parameter Constructor
        public IPWSServiceStartMode() : this("ServiceMode")
        {
        }

        #endregion
        
        #region
        private string m_LogType = "ConfigurationSection";
        #endregion
        public IPWSServiceStartMode(string sectionName)
        {
            CIPRemoteConstants.IPWSState newWSState;
            String value = string.Empty;
           
            try
            {
                //default values
                StartingMode = CIPRemoteConstants.IPWSState.None;
                
                // GetSection gives null when the section is missing, and the cast gives null when
                // the section is not a name/value collection; either way the loop is skipped,
                // StartingMode stays None and the string properties stay null.
                NameValueCollection nvc = ConfigurationManager.GetSection(sectionName) as NameValueCollection;
                if (nvc != null)
                    foreach (string name in nvc.AllKeys)
                    {
                        value = nvc[name];
                        // Key matching is case-sensitive, so "startingmode" falls to the default
                        // branch and is logged as unrecognised.
                        switch (name)
                        {
                            case "StartingMode":
                                // Enum.TryParse is case-sensitive and also accepts numeric
                                // strings, so a number is stored even if it names no IPWSState
                                // member; on failure StartingMode keeps None.
                                if (Enum.TryParse(value, out newWSState))
                                    StartingMode = newWSState;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;
                            case "WorkGroup":
                                WorkGroup = value;
                                break;
                            case "WorkstationDescription":
                                WorkstationDescription = value;
                                break;
                            case "AddressWebservice":
                                AddressWebservice = value;
                                break;
                            case "StartAutoCompleteIndexer":
                                bool bStartAC;
                                if (bool.TryParse(value, out bStartAC))
                                    StartAutoCompleteIndexer = bStartAC;
                                else
                                {
                                    StartAutoCompleteIndexer = true;
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                
                                }
                                break;
                           
                            default:
                                LogManager.Instance.AddError("Config", String.Format("Unrecognized tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;
                        }
                    }
            }
            catch (Exception _ex)
            {
                LogManager.Instance.AddException(_ex);
            }
        }
    }
}
