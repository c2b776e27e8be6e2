/*
 * Loads general service settings from the "Settings" name/value section, or another named section,
 * into read-only properties, parsing numbers and booleans with TryParse. Defaults are assigned
 * first, and each key found then overrides its property. A value that does not parse is logged and
 * the default stays. Unrecognised keys are logged rather than ignored, and an exception, for
 * example from a malformed section, is logged and ends reading with the properties set so far.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection
{
    /// <summary>
    /// Configuration of IpDrector Section
    /// </summary>
    public class SettingsConfigSection
    {
        /// <summary>
        /// Defaults to 5 and is read from the key "Remote_Port", whose name differs from the
        /// property's.
        /// </summary>
        public int RemotePort { get; private set; }
        public bool MagicBackup { get; private set; }
        /// <summary>
        /// UseNewPool, ForceLocalhostAutoComplete and NumberOfDesktop get no explicit default, so
        /// they are false, false and 0 unless their keys are present.
        /// </summary>
        public bool UseNewPool { get; private set; }
        public bool ForceLocalhostAutoComplete { get; private set; }
        /// <summary>
        /// Nullable so callers can tell an absent or unparsable "EventPackerTimer" key (null) from
        /// a configured value, including 0.
        /// </summary>
        public int? EventPackerTimer { get; private set; }
        public bool LogSqlQueries { get; private set; }
        public bool LogSqlHugeQueries { get; private set; }
        public int NumberOfDesktop { get; private set; }
        public bool GenerateMemoryDumpOnCrash { get; private set; }

        #region Parameters Constructor

        public SettingsConfigSection() : this("Settings")
        {
        }

        #endregion

        #region
        private string m_LogType = "ConfigurationSection";
        #endregion
        public SettingsConfigSection(string sectionName)
        {
           

            try
            {
                RemotePort = 5;
                MagicBackup = false;
                LogSqlQueries = false;
                LogSqlHugeQueries = false;
                GenerateMemoryDumpOnCrash = false;
                // A missing section, or one not held as a name/value collection, gives null here
                // and leaves every default in place.
                NameValueCollection nvc = ConfigurationManager.GetSection(sectionName) as NameValueCollection;
                if (nvc != null)
                    foreach (string name in nvc.AllKeys)
                    {
                        string value = nvc[name];
                        // Key names are matched case-sensitively; any other spelling reaches the
                        // default branch and is logged as unrecognised.
                        switch (name)
                        {
                            case "Remote_Port":
                                int _RemotePort;
                                // Int32.TryParse fails on overflow as well as on text:
                                // "3000000000" is above Int32.MaxValue, so it is logged and
                                // RemotePort stays 5. Negative numbers parse and are kept.
                                if (Int32.TryParse(value, out _RemotePort))
                                    RemotePort = _RemotePort;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;
                            case "MagicBackup":
                                bool _MagicBackup;
                                // bool.TryParse accepts only "true" or "false", in any letter case
                                // and with surrounding white space; "1" or "yes" is logged and
                                // leaves the previous value.
                                if (bool.TryParse(value, out _MagicBackup))
                                    MagicBackup = _MagicBackup;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;
                            case "LogSqlQueries":
                                bool _LogSqlQueries;
                                if (bool.TryParse(value, out _LogSqlQueries))
                                    LogSqlQueries = _LogSqlQueries;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;
                            case "UseNewPool":
                                bool _UseNewPool;
                                if (bool.TryParse(value, out _UseNewPool))
                                    UseNewPool = _UseNewPool;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;
                            case "ForceLocalhostAutoComplete":
                                bool _ForceLocalhostAutoComplete;
                                if (bool.TryParse(value, out _ForceLocalhostAutoComplete))
                                    ForceLocalhostAutoComplete = _ForceLocalhostAutoComplete;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;

                            case "EventPackerTimer":
                                int _EventPackerTimer;
                                // Same integer rule as Remote_Port: on failure EventPackerTimer
                                // stays null.
                                if (Int32.TryParse(value, out _EventPackerTimer))
                                    EventPackerTimer = _EventPackerTimer;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;

                            case "NumberOfDesktop":
                                int _NumberOfDesktop;
                                // No range check is made, so 0 or a negative count is stored as
                                // given.
                                if (Int32.TryParse(value, out _NumberOfDesktop))
                                    NumberOfDesktop = _NumberOfDesktop;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;
                            case "LogSqlHugeQueries":
                                bool _LogSqlHugeQueries;
                                if (bool.TryParse(value, out _LogSqlHugeQueries))
                                    LogSqlHugeQueries = _LogSqlHugeQueries;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;
                            case "GenerateMemoryDumpOnCrash":
                                bool _GenerateMemoryDumpOnCrash;
                                if (bool.TryParse(value, out _GenerateMemoryDumpOnCrash))
                                    GenerateMemoryDumpOnCrash = _GenerateMemoryDumpOnCrash;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, sectionName));
                                break;
                            // Keys that other classes read from the same "Settings" section, such
                            // as LookForStackTrace and SPVersionToUse, are not in this switch and
                            // so are logged here as unrecognised.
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
