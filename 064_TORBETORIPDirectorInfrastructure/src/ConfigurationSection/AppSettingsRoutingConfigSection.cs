/*
 * Loads routing and link settings into read-only properties, from the standard "appSettings"
 * section by default. Every property is given a default first. Each key whose name exactly matches
 * a property is then parsed as an int or a bool, or copied as a string, and replaces the default
 * only when parsing succeeds. Parse failures and keys that match no property are logged through
 * LogManager. The object is always constructed, and errors are logged rather than thrown.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    public class AppSettingsRoutingConfigSection
    {
        public int LocalHostId { get; private set; }

        public string WorkGroup { get; private set; }
        public string WorkstationDescription { get; private set; }

        public int WatchDogTimeout { get; private set; }
        public int WatchDogAnswerTimeout { get; private set; }

        public int InterruptNumber { get; private set; }

        public bool DisplayTrace { get; private set; }

        public int ReadTimeOut { get; private set; }
        public int WriteTimeOut { get; private set; }

        public int ReadSizeUnit { get; private set; }
        public int WriteSizeUnit { get; private set; }

        public bool LogDebugInfo { get; private set; }

        public bool EnableBroadcast { get; private set; }
        public bool TestBroadcast { get; private set; }

        /// <summary>
        /// Because "appSettings" is usually shared, every application key there that is not listed
        /// below is logged as unrecognized.
        /// </summary>
        public AppSettingsRoutingConfigSection()
            : this("appSettings")
        { }

        private string m_LogType = "ConfigurationSection";

        public AppSettingsRoutingConfigSection(string sectionName)
        {
            try
            {
                // All defaults are set before the section is read, so an absent section or key
                // leaves these values in effect.
                LocalHostId = 50;
                WorkGroup = "RD_6_0";
                WorkstationDescription = string.Empty;
                WatchDogTimeout = 30;
                WatchDogAnswerTimeout = 5;
                InterruptNumber = 300;
                DisplayTrace = true;
                ReadTimeOut = 16;
                WriteTimeOut = 16;
                // 0x04 and 0x08 are just 4 and 8. A configured value can be decimal only, since
                // Int32.TryParse with no style flags rejects "0x04".
                ReadSizeUnit = 0x04;
                WriteSizeUnit = 0x08;
                LogDebugInfo = false;
                EnableBroadcast = true;
                TestBroadcast = true;

                // A null result, from a missing section or one that is not a NameValueCollection,
                // skips parsing and keeps the defaults.
                NameValueCollection s = System.Configuration.ConfigurationManager.GetSection(sectionName) as NameValueCollection;

                if (s != null)
                {
                    string strValue;
                    int val;
                    bool bval;
                    foreach (string key in s.AllKeys)
                    {
                        strValue = s[key];
                        // Key names are compared case-sensitively against the exact property names
                        // below.
                        switch (key)
                        {
                            case "LocalHostId":
                                // For example, "7" sets LocalHostId to 7, while "seven" is logged
                                // and the default 50 remains.
                                if (Int32.TryParse(strValue, out val))
                                {
                                    LocalHostId = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // WorkGroup and WorkstationDescription are copied verbatim, so an
                            // empty value replaces the default.
                            case "WorkGroup":
                                WorkGroup = strValue;
                                break;
                            case "WorkstationDescription":
                                WorkstationDescription = strValue;
                                break;
                            case "WatchDogTimeout":
                                if (Int32.TryParse(strValue, out val))
                                {
                                    WatchDogTimeout = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "WatchDogAnswerTimeout":
                                if (Int32.TryParse(strValue, out val))
                                {
                                    WatchDogAnswerTimeout = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "InterruptNumber":
                                if (Int32.TryParse(strValue, out val))
                                {
                                    InterruptNumber = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // Only "true" or "false", in any case, are accepted. Anything else is
                            // logged, and DisplayTrace stays true.
                            case "DisplayTrace":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    DisplayTrace = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // A value of "0" or a negative number parses and is stored as given.
                            // No range check is made here.
                            case "ReadTimeOut":
                                if (Int32.TryParse(strValue, out val))
                                {
                                    ReadTimeOut = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "WriteTimeOut":
                                if (int.TryParse(strValue, out val))
                                {
                                    WriteTimeOut = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "ReadSizeUnit":
                                if (Int32.TryParse(strValue, out val))
                                {
                                    ReadSizeUnit = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "WriteSizeUnit":
                                if (Int32.TryParse(strValue, out val))
                                {
                                    WriteSizeUnit = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "LogDebugInfo":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    LogDebugInfo = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // Both broadcast flags default to true, so they must be set explicitly
                            // to "false" to turn them off.
                            case "EnableBroadcast":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    EnableBroadcast = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "TestBroadcast":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    TestBroadcast = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // Unknown keys are logged with their value and the section name, and
                            // processing moves on to the next key.
                            default:
                                LogManager.Instance.AddError("Config", string.Format("Unrecognized tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any unexpected failure is logged, and the properties keep the values already
                // assigned.
                LogManager.Instance.AddException(e);
            }
        }
    }
}
