/*
 * Reads the names of four serial transports from the "Transports/Usb" section, a Usb section
 * inside a Transports section group. The defaults are USB1 to USB4. A value present in the
 * configuration replaces its default, unknown keys are logged, and an exception is logged instead
 * of thrown.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    public class TransportConfigSection
    {
        //add key="Serial1" value="USB1" />
        //<add key="Serial2" value="USB2" />
        //<add key="Serial3" value="USB3" />
        //<add key="Serial4" value="USB4" />

        #region Parameters
        public string Serial1 { get; private set; }
        public string Serial2 { get; private set; }
        public string Serial3 { get; private set; }
        public string Serial4 { get; private set; }
        #endregion

        #region Parameters Constructor

        public TransportConfigSection() : this("Transports/Usb")
        {
        }
        #endregion
        #region
        private string m_LogType = "ConfigurationSection";
        #endregion
        public TransportConfigSection(string sectionName)
        {
            try
            {
                // default values
                Serial1 = "USB1";
                Serial2 = "USB2";
                Serial3 = "USB3";
                Serial4 = "USB4";
                
                // With the section missing or not a name/value collection, all four keep their
                // defaults.
                NameValueCollection nvc = ConfigurationManager.GetSection(sectionName) as NameValueCollection;
                if (null != nvc)
                    foreach (string name in nvc.AllKeys)
                    {
                        var value = nvc[name];
                        // Keys match case-sensitively. An empty value replaces the default with an
                        // empty string, so Serial2 with value "" gives "" rather than "USB2".
                        switch (name)
                        {
                            case "Serial1":
                                Serial1 = value;
                                break;
                            case "Serial2":
                                Serial2 = value;
                                break;
                            case "Serial3":
                                Serial3 = value;
                                break;
                            case "Serial4":
                                Serial4 = value;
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
