/*
 * Collects the folders listed under a named element of the executable's own .config file into
 * DirectoryConfigItem objects. The file is read as raw XML rather than through
 * ConfigurationManager. Each <directory> child of a matching top-level element becomes one item,
 * with a trailing backslash added. A missing file leaves an empty list and exceptions are logged,
 * so Directories is never null after construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    public class DirectoriesConfigSection
    {
        #region Paramaters
        public List<DirectoryConfigItem> Directories { get; private set; }
        #endregion

        #region Parameters Constructor

        public DirectoriesConfigSection() : this("Directories")
        {
        }
        #endregion
        #region
        private string m_LogType = "ConfigurationSection";
        #endregion
        public DirectoriesConfigSection(string sectionName)
        {
            try
            {
                //Load Directories from the executable's config file.
                Directories = new List<DirectoryConfigItem>();
                string _ReadFile = Application.ExecutablePath + ".config";
                if (File.Exists(_ReadFile))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, DTDs and external entities named in the file are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.Load(_ReadFile);
                    // Only the children of the document's last node are examined; that node is the
                    // root element of the config file when nothing follows it.
                    XmlNodeList xnl = doc.LastChild.ChildNodes;
                    foreach (XmlNode node in xnl)
                    {
                        // Section and element names compare case-insensitively, and every matching
                        // section contributes, so items from repeated sections accumulate.
                        if (node.Name.ToLower() == sectionName.ToLower())
                        {
                            foreach (XmlNode nodeDir in node.ChildNodes)
                            {
                                if (nodeDir.Name.ToLower() == "directory" && nodeDir is XmlElement)
                                {
                                    string path = ((XmlElement) (nodeDir)).InnerText;
                                    // Normalised so callers can append a file name: "D:\Media"
                                    // becomes "D:\Media\", and empty text becomes "\".
                                    if (!path.EndsWith("\\"))
                                        path += "\\";
                                    LogManager.Instance.AddLog("Config",
                                        "CSynchroDB -  ---------- Directory To Manage : " + path);
                                    Directories.Add(new DirectoryConfigItem(path));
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

    public class DirectoryConfigItem
    {
        #region Paramaters
        public DirectoryInfo Path { get; private set; }
        #endregion

        #region
        private string m_LogType = "ConfigurationSection";
        #endregion
        public DirectoryConfigItem(string _path)
        {
            try
            {
                // DirectoryInfo does not require the folder to exist. An invalid path makes it
                // throw, which is logged and leaves Path null while the item is still added to the
                // list.
                Path = new DirectoryInfo(_path);
            }
            catch (Exception _ex)
            {
                LogManager.Instance.AddException(_ex);
            }
        }

    }
}
