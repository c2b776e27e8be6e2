using System;
using System.Configuration;
using System.Collections.Specialized;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    /// <summary>
    /// IPDP configuration
    /// </summary>
    public class IPDPConfigSection
    {
        #region Properties
        /// <summary>
        /// Delay in seconds before to restart communication after a communication crash
        /// </summary>
        public int Delay { get; private set; }
        #endregion

        private string m_LogType = "ConfigurationSection";

        /// <summary>
        /// Constructor which sets the default values of properties
        /// </summary>
        public IPDPConfigSection() : this("AVSP") { }

        /// <summary>
        /// Constructor which sets the properties on values given by the configuration file
        /// </summary>
        public IPDPConfigSection(string sectionName)
        {
            try
            {
                // Initialize the members with the default values
                Delay = 5;

                // Reads all attributes
                NameValueCollection section = ConfigurationManager.GetSection(sectionName) as NameValueCollection;
                if (section != null)
                {
                    string buffer;
                    int valueInt;

                    foreach (string key in section.AllKeys)
                    {
                        buffer = section[key];
                        switch (key)
                        {
                            case "Delay":
                                if (int.TryParse(buffer, out valueInt))
                                    Delay = valueInt;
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
