/*
 * Reads the software player version choice from the "Settings" name/value section. It defaults to
 * "MAX" when the section or key is absent, and logs any exception instead of throwing.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection
{
    /// <summary>
    /// Configuration of Software Player
    /// </summary>
    public class SoftwarePlayerConfigSection
    {
        #region Parameters
        public String SPVersionToUse { get; private set; }
        #endregion

        #region Parameters' Constructor

        public SoftwarePlayerConfigSection() : this("Settings")
        {
        }
        #endregion
        #region
        private string m_LogType = "ConfigurationSection";
        #endregion
        public SoftwarePlayerConfigSection(string sectionName)
        {
            try
            {
                SPVersionToUse = "MAX";
                NameValueCollection nvc = ConfigurationManager.GetSection(sectionName) as NameValueCollection;
                if (nvc != null)
                    foreach (string key in nvc.AllKeys)
                    {
                        var value = nvc[key];
                        // The key is lower-cased before matching, so "SPVersionToUse" and
                        // "spversiontouse" both count; other keys are skipped with no log entry.
                        // An empty value replaces the default with an empty string.
                        switch (key.ToLower())
                        {
                            //<add key="SPVersionToUse" value="MAX"/>
                            case "spversiontouse":
                                SPVersionToUse = value;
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
