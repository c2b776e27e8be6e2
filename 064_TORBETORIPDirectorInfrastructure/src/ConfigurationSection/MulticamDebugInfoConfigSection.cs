/*
 * Reads a name/value configuration section into three typed settings. Each setting starts from a
 * default (false, 4 and true), and a key overwrites its default only when its text parses.
 * Unparsable values and unknown keys are logged as errors and leave the defaults in place. An
 * exception is logged, and the object keeps whatever was set before it.
 */
using System;
using System.Configuration;
using System.Collections.Specialized;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    /// <summary>
    /// MulticamDebugInfo configuration section
    /// </summary>
    public class MulticamDebugInfoConfigSection
    {
        #region Properties

        /// <summary>
        /// Enable or not multicam debug info
        /// </summary>
        public bool EnableMulticamDebugInfo { get; private set; }

        /// <summary>
        /// Period to do pooling on database 
        /// </summary>
        public int PoolingCounter { get; private set; }

        /// <summary>
        /// Send message to editor 
        /// </summary>
        public bool BroadcastMessage { get; private set; }

        #endregion

        private string m_LogType = "ConfigurationSection";

        /// <summary>
        /// Constructor which sets the default values of properties
        /// </summary>
        public MulticamDebugInfoConfigSection() : this("MulticamDebugInfo") { }

        /// <summary>
        /// Constructor which sets the properties on values given by the configuration file
        /// </summary>
        public MulticamDebugInfoConfigSection(string sectionName)
        {
            try
            {
                // Initialize the members with the default values
                EnableMulticamDebugInfo = false;
                // Defaults are assigned first so they survive a missing section, a missing key or
                // a value that fails to parse.
                PoolingCounter = 4;
                BroadcastMessage = true;

                // Reads all attributes
                NameValueCollection section = ConfigurationManager.GetSection(sectionName) as NameValueCollection;
                // If the section is absent, or its handler yields something other than a
                // NameValueCollection, the as cast gives null and every default stays.
                if (section != null)
                {
                    string buffer;
                    int valueInt;
                    bool valueBool;

                    // The switch compares keys case-sensitively. A key written as
                    // enablemulticamdebuginfo falls to the default branch and is logged as
                    // unrecognized.
                    foreach (string key in section.AllKeys)
                    {
                        buffer = section[key];
                        switch (key)
                        {
                            case "EnableMulticamDebugInfo":
                                // bool.TryParse accepts only true or false, in any letter case. A
                                // value like 1 or yes fails, is logged, and leaves the flag at its
                                // default.
                                if (bool.TryParse(buffer, out valueBool))
                                    EnableMulticamDebugInfo = valueBool;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;

                            case "PoolingCounter":
                                // For example, 10 gives 10 and -2 is accepted as it stands. A
                                // value like 4.5 fails, is logged, and PoolingCounter stays 4.
                                if (int.TryParse(buffer, out valueInt))
                                    PoolingCounter = valueInt;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;

                            case "BroadcastMessage":
                                if (bool.TryParse(buffer, out valueBool))
                                    BroadcastMessage = valueBool;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                            // An unknown key is only logged; the loop continues with the remaining
                            // keys.
                            default:
                                LogManager.Instance.AddError("Config", String.Format("Unrecognized tag: {0} value:{1} in section {2}", key, buffer, sectionName));
                                break;
                        }
                    }
                }
            }
            catch (Exception anyException)
            {
                // Properties set before the failure keep their values; later keys are not read.
                LogManager.Instance.AddException(anyException);
            }
        }
    }
}
