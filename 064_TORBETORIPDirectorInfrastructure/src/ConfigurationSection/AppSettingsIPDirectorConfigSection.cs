/*
 * Loads application settings from a named configuration section, "Settings" by default, into
 * read-only properties. Every property first gets a default. Then each key in the section, if the
 * section exists and is a NameValueCollection, is matched by exact name. Numeric and boolean keys
 * are parsed and override the default only on success; string keys are copied as written. Bad
 * values and unknown keys are logged through LogManager and otherwise ignored, so construction
 * never fails. Any exception is logged, and the properties keep whatever values were set up to
 * that point.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    public class AppSettingsIPDirectorConfigSection
    {
        public int XFileUnit { get; private set; }

        public bool AutoStartIPScheduler { get; private set; }
        public bool AutoStartVtrEngine { get; private set; }
        public bool AutoStartIPDrive { get; private set; }
        public bool AutoStartIPAPI { get; private set; }

        public bool AllowWindowOutsideWorkSpace { get; private set; }
        public bool Automation { get; private set; }
        public int SecondBeforeSwitchToOfflineMode { get; private set; }

        public string Options { get; private set; }

        public int BaseTimeWakeUp { get; private set; }
        public bool FullScreenMode { get; private set; }
        public string DualScreenMode { get; private set; }
        public int NumberOfDesktop { get; private set; }

        public bool CanChangeSettings { get; private set; }
        public string CompatibleRemoteBVersion { get; private set; }
        public int VMMaxBeforeRestartInBytes { get; private set; }
        public int TimeBeforeKillingSWP { get; private set; }
        public bool PauseAllChannelOnNextPrev { get; private set; }
        public string ThinClientDefaultLayout { get; private set; }
        
        public int DirectorsCutConfiguration { get; private set; }

        public bool IpEditAutoCommit { get; private set; }

        public AppSettingsIPDirectorConfigSection()
            : this("Settings")
        { }

        private string m_LogType = "ConfigurationSection";

        public AppSettingsIPDirectorConfigSection(string sectionName)
        {
            try
            {
                // All defaults are assigned before the section is read, so a missing section or a
                // missing key leaves these values in place. IpEditAutoCommit gets no explicit
                // default here, so it stays false unless the section sets it.
                XFileUnit = -1;
                AllowWindowOutsideWorkSpace = false;
                AutoStartIPScheduler = false;
                AutoStartVtrEngine = false;
                AutoStartIPDrive = false;
                AutoStartIPAPI = false;
                Automation = false;
                // This is 30 units, and the unit is not given here. The same holds for
                // BaseTimeWakeUp (250) and TimeBeforeKillingSWP (300).
                SecondBeforeSwitchToOfflineMode = 30;
                Options = "TLV";
                BaseTimeWakeUp = 250;
                FullScreenMode = true;
                DualScreenMode = "DUAL";
                NumberOfDesktop = 3;
                CanChangeSettings = true;
                CompatibleRemoteBVersion = "00.00.00";
                // 1073741824 is 2^30, one GiB. Because the property is an int, a configured value
                // can be at most 2147483647.
                VMMaxBeforeRestartInBytes = 1073741824;
                TimeBeforeKillingSWP = 300;
                PauseAllChannelOnNextPrev = false;
                ThinClientDefaultLayout = "";
                DirectorsCutConfiguration = -1;
                
                // GetSection returns null when the section is absent. The "as" cast also gives
                // null when the section is a different type. In both cases the defaults are kept.
                NameValueCollection s = System.Configuration.ConfigurationManager.GetSection(sectionName) as NameValueCollection;

                if (s != null)
                {
                    string strValue;
                    int val;
                    bool bval;
                    // Keys are handled in the section's own order. Each key is independent, so one
                    // bad value does not stop later keys from being applied.
                    foreach (string key in s.AllKeys)
                    {
                        strValue = s[key];
                        // The match is exact and case-sensitive: "xfileunit" falls through to the
                        // default branch and is logged as unrecognized.
                        switch (key)
                        {
                            case "XFileUnit":
                                // For example, "12" sets XFileUnit to 12, while "12.5" or "abc"
                                // fail TryParse. In that case the error below is logged and
                                // XFileUnit keeps -1.
                                if (Int32.TryParse(strValue, out val))
                                {
                                    XFileUnit = val;
                                    break;
                                }
                                // This logs the key, the raw value and the section name. The break
                                // after it leaves the default untouched.
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "SecondBeforeSwitchToOfflineMode":
                                if (int.TryParse(strValue, out val))
                                {
                                    SecondBeforeSwitchToOfflineMode = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "BaseTimeWakeUp":
                                if (int.TryParse(strValue, out val))
                                {
                                    BaseTimeWakeUp = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "NumberOfDesktop":
                                if (int.TryParse(strValue, out val))
                                {
                                    NumberOfDesktop = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // A value above int.MaxValue, such as "3000000000", makes TryParse
                            // fail, so the 1 GiB default remains.
                            case "VMMaxBeforeRestartInBytes":
                                if (int.TryParse(strValue, out val))
                                {
                                    VMMaxBeforeRestartInBytes = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "TimeBeforeKillingSWP":
                                if (int.TryParse(strValue, out val))
                                {
                                    TimeBeforeKillingSWP = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // bool.TryParse accepts only "true" or "false", ignoring case and
                            // surrounding whitespace. A value such as "1" or "yes" is logged as
                            // invalid, and FullScreenMode stays true.
                            case "FullScreenMode":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    FullScreenMode = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "CanChangeSettings":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    CanChangeSettings = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "AutoStartIPScheduler":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    AutoStartIPScheduler = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // The configuration key is spelled "AutoStartIPApi", while the
                            // property is AutoStartIPAPI. Because matching is case-sensitive, a
                            // key written "AutoStartIPAPI" lands in the default branch.
                            case "AutoStartIPApi":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    AutoStartIPAPI = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "Automation":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    Automation = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "PauseAllChannelOnNextPrev":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    PauseAllChannelOnNextPrev = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "AutoStartVtrEngine":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    AutoStartVtrEngine = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "AutoStartIPDrive":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    AutoStartIPDrive = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // String settings take the raw value without checks, so an empty value
                            // replaces the default "TLV" with an empty string.
                            case "Options":
                                Options = strValue;
                                break;
                            case "DualScreenMode":
                                DualScreenMode = strValue;
                                break;
                            case "CompatibleRemoteBVersion":
                                CompatibleRemoteBVersion = strValue;
                                break;
                            case "ThinClientDefaultLayout":
                                ThinClientDefaultLayout = strValue;
                                break;
                            // -1 remains when the key is absent or not an integer.
                            case "DirectorsCutConfiguration":
                                if (int.TryParse(strValue, out val))
                                {
                                    DirectorsCutConfiguration = val;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            case "AllowWindowOutsideWorkSpace":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    AllowWindowOutsideWorkSpace = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // A parse failure leaves this property at false, since it has no
                            // assigned default.
                            case "IpEditAutoCommit":
                                if (bool.TryParse(strValue, out bval))
                                {
                                    IpEditAutoCommit = bval;
                                    break;
                                }
                                LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            // Keys not listed above are logged but do not stop processing.
                            default:
                                LogManager.Instance.AddError("Config", string.Format("Unrecognized tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any other failure, such as an error raised while reading the configuration, is
                // logged. The properties assigned before the failure keep their values.
                LogManager.Instance.AddException(e);
            }
        }
    }
}
