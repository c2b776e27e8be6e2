/*
 * Reads the log directory from a configuration section, "Settings" by default. The logpath key,
 * matched without regard to case, becomes a DirectoryInfo, and any other key is logged as
 * unrecognized. LogPath stays null when the section, the key or a valid path is missing.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    public class LogConfigSection
    {
        public DirectoryInfo LogPath { get; private set; }

        public LogConfigSection() : this("Settings")
        { }

        private string m_LogType = "ConfigurationSection";

        public LogConfigSection(string sectionName)
        {
            try
            {
                // Null is the "no configured directory" value that callers see if nothing valid is
                // found.
                LogPath = null;

                NameValueCollection s = System.Configuration.ConfigurationManager.GetSection(sectionName) as NameValueCollection;

                if (s != null)
                {
                    string strValue;
                    foreach (string key in s.AllKeys)
                    {
                        strValue = s[key];
                        // Lower-casing the key lets "LogPath", "LOGPATH" and "logpath" all match.
                        switch (key.ToLower())
                        {
                            case "logpath":
                                try
                                {
                                    // The DirectoryInfo constructor throws for a null, empty or
                                    // malformed path, for example an empty value. The error is
                                    // logged and LogPath is left as it was.
                                    LogPath = new DirectoryInfo(strValue);
                                }
                                catch (Exception e)
                                {
                                    LogManager.Instance.AddException(e);
                                }
                                // Null here means the construction above failed, so the bad value
                                // is reported too.
                                if (LogPath == null)
                                    LogManager.Instance.AddError("Config", string.Format("Invalid value in tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                            default:
                                LogManager.Instance.AddError("Config", string.Format("Unrecognized tag: {0} value:{1} in section {2}", key, strValue, sectionName));
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }
    }
}
