/*
 * Builds a list of DirectoryConfigItem from a configuration section's child elements. It takes the
 * inner text of each element named Directory and skips blank ones. A failing node is logged and
 * skipped, and the list gathered so far is always returned, empty rather than null when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Configuration;
using System.Xml.Serialization;
using System.IO;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    /// <summary>
    /// IConfigurationSectionHandler for the directories section
    /// </summary>
    public class DirectoriesConfigurationSectionHandler : IConfigurationSectionHandler
    {
        #region IConfigurationSectionHandler Members

        public object Create(object parent, object configContext, System.Xml.XmlNode section)
        {
            IList<DirectoryConfigItem> config = new List<DirectoryConfigItem>();
            DirectoryConfigItem directoryConfigItem;
            XmlElement element = null;

            try
            {
                string xmlDirectory;
                foreach (XmlNode xmlNode in section.ChildNodes)
                {
                    // The try sits around each node, so one bad entry, such as a
                    // DirectoryConfigItem constructor that throws, is logged and the loop goes on.
                    try
                    {
                        element = xmlNode as XmlElement;

                        // Only element nodes whose local name is exactly Directory count.
                        // Comments, text nodes and other elements are ignored.
                        if ((element != null) && (element.LocalName == "Directory"))
                        {
                            xmlDirectory = element.InnerText;
                            if (!string.IsNullOrWhiteSpace(xmlDirectory))
                            {
                                directoryConfigItem = new DirectoryConfigItem(xmlDirectory);
                                config.Add(directoryConfigItem);
                            }
                        }
                    }
                    catch (Exception anyException)
                    {
                        LogManager.Instance.AddException(anyException);
                    }
                }
            }
            catch (Exception anyException)
            {
                // The outer catch covers failures outside the per-node try, such as a null
                // section, and still falls through to return the list.
                LogManager.Instance.AddException(anyException);
            }

            // The list is returned as object; ConfigurationManager.GetSection hands back this
            // value for the section.
            return config;
        }

        #endregion

        private string m_LogType = "ConfigurationSection";
    }
}
