/*
 * Reads the database and multicam version strings from a Version.config file in the folder of the
 * assembly that contains this class. The file is parsed as XML: top-level <database> and
 * <multicam> elements are searched for <version> children, whose text becomes Database or
 * Multicam. Both stay null when the file, element or child is absent, and any exception is logged.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    public class VersionsConfigSection
    {
        public string Database { get; private set; }
        public string Multicam { get; private set; }
             
        public VersionsConfigSection() : this("Versions")
        {
        }
        #region
        private string m_LogType = "ConfigurationSection";
        #endregion
        public VersionsConfigSection(string sectionName)
        {
            try
            {
                Database = null;
                Multicam = null;

                // CodeBase is a file URI. After GetDirectoryName it has the form "file:\C:\..." (Windows)
                // or "file:/..." (Mono), and the Replaces strip that prefix to leave a plain local path.
                string _ReadFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace("file:\\", string.Empty).Replace("file:", string.Empty);

                // A backslash and the file name are appended directly, so "C:\App" becomes
                // "C:\App\Version.config".
                _ReadFile += "\\Version.config";
                if (File.Exists(_ReadFile))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, DTDs and external entities are not fetched during Load.
                    doc.XmlResolver = null;
                    doc.Load(_ReadFile);
                    // Only the children of the last node are examined, which is the root element
                    // when nothing follows it; names compare case-insensitively.
                    XmlNodeList xnl = doc.LastChild.ChildNodes;
                    foreach (XmlNode node in xnl)
                    {
                        if (node.Name.ToLower() == "database")
                        {
                            foreach (XmlNode nodeDB in node.ChildNodes)
                            {
                                if (nodeDB.Name.ToLower() == "version")
                                {
                                    // With several <version> children, the last one's text is
                                    // kept; InnerText includes the text of any nested elements.
                                    Database = nodeDB.InnerText;
                                }
                                
                            }
                        }
                        else
                            if (node.Name.ToLower() == "multicam")
                            {
                                foreach (XmlNode nodeMc in node.ChildNodes)
                                {
                                    if (nodeMc.Name.ToLower() == "version")
                                    {
                                        Multicam = nodeMc.InnerText;
                                    }

                                }
                            }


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
