/*
 * Models upgrade script files as nodes of a version graph, and holds the state of a search over
 * that graph. ScriptFile reads its From and To versions out of its file name, and keeps lists of
 * parent and child scripts. ChildPathCounts is read index by index alongside Childs.
 * SearchScriptData starts with both counters at -1, no path found and two empty script lists, all
 * left for the caller to update. Each constructor and method swallows any exception, so a failure
 * leaves default values or a partial result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Remote_Installer
{
    public class SearchScriptData
    {
        private int m_currFullPathCount;
        private int m_minFullPathCount;
        private bool m_PathFound;
        private List<ScriptFile> m_lstToProceed;
        private List<ScriptFile> m_currentLst;

        public int CurrFullPathCount
        {
            get
            {
                return m_currFullPathCount;
            }
            set
            {
                m_currFullPathCount = value;
            }
        }

        public int MinFullPathCount
        {
            get
            {
                return m_minFullPathCount;
            }
            set
            {
                m_minFullPathCount = value;
            }
        }

        public bool PathFound
        {
            get
            {
                return m_PathFound;
            }
            set
            {
                m_PathFound = value;
            }
        }

        public List<ScriptFile> ListToProceed
        {
            get
            {
                return m_lstToProceed;
            }
            set
            {
                m_lstToProceed = value;
            }
        }

        public List<ScriptFile> CurrentList
        {
            get
            {
                return m_currentLst;
            }
            set
            {
                m_currentLst = value;
            }
        }

        public SearchScriptData()
        {
            try
            {
                CurrFullPathCount = -1;
                MinFullPathCount = -1;
                PathFound = false;
                ListToProceed = new List<ScriptFile>();
                CurrentList = new List<ScriptFile>();
            }
            catch
            { }
        }
    }

    public class ScriptFile
    {
        private bool m_IsUpgradeApplication;
        private FileInfo m_FileInfo;
        private Version m_From;
        private Version m_To;
        private List<ScriptFile> m_Parents;
        private List<ScriptFile> m_Childs;
        /// <summary>
        /// ToString reads one entry here for each entry of Childs at the same index, so this list
        /// must be at least as long as Childs; if it is shorter, the lookup throws, the exception
        /// is caught, and the text stops at that child.
        /// </summary>
        private List<int> m_ChildPathCounts;

        public bool IsUpgradeApplication
        {
            get
            {
                return m_IsUpgradeApplication;
            }
            set
            {
                m_IsUpgradeApplication = value;
            }
        }

        public FileInfo FileInfo
        {
            get
            {
                return m_FileInfo;
            }
            set
            {
                m_FileInfo = value;
            }
        }

        public Version From
        {
            get
            {
                return m_From;
            }
            set
            {
                m_From = value;
            }
        }

        public Version To
        {
            get
            {
                return m_To;
            }
            set
            {
                m_To = value;
            }
        }

        /// <summary>
        /// A script whose name did not parse keeps new Version(), which prints as "0.0"; a parsed
        /// name prints three parts, such as "1.2.3".
        /// </summary>
        public string FromVersion
        {
            get
            {
                return m_From.ToString();
            }
        }
        public string ToVersion
        {
            get
            {
                return m_To.ToString();
            }
        }

        public List<ScriptFile> Parents
        {
            get
            {
                return m_Parents;
            }
            set
            {
                m_Parents = value;
            }
        }

        public List<ScriptFile> Childs
        {
            get
            {
                return m_Childs;
            }
            set
            {
                m_Childs = value;
            }
        }

        public List<int> ChildPathCounts
        {
            get
            {
                return m_ChildPathCounts;
            }
            set
            {
                m_ChildPathCounts = value;
            }
        }

        public ScriptFile()
        {
            try
            {
                m_IsUpgradeApplication = false;
                m_FileInfo = null;
                m_From = new Version();
                m_To = new Version();
                m_Parents = new List<ScriptFile>();
                m_Childs = new List<ScriptFile>();
                m_ChildPathCounts = new List<int>();
            }
            catch
            { }
        }

        public ScriptFile(FileInfo _FileInfo)
        {
            try
            {
                m_IsUpgradeApplication = false;
                m_FileInfo = _FileInfo;
                // From and To are set to defaults before ExtractVersions runs, so any part of the
                // name that fails to parse keeps "0.0" instead of null.
                m_From = new Version();
                m_To = new Version();
                ExtractVersions();
                m_Parents = new List<ScriptFile>();
                m_Childs = new List<ScriptFile>();
                m_ChildPathCounts = new List<int>();
            }
            catch
            { }
        }

        private void ExtractVersions()
        {
            try
            {
                if (m_FileInfo != null && m_FileInfo.Name.Length > 0)
                {
                    // The extension is cut off before splitting, so "Upgrade_1_2_3_To_1_3_0.sql"
                    // becomes "Upgrade_1_2_3_To_1_3_0" and splits into eight parts.
                    string tmp = m_FileInfo.Name.Substring(0, m_FileInfo.Name.Length - m_FileInfo.Extension.Length);
                    string[] tab = tmp.Split('_');
                    if (tab.Length == 8)
                    {
                        // The two keyword parts are compared in lower case, so "Upgrade" and "TO"
                        // also match; a name with any other number of parts, or other keywords, is
                        // left with both versions at "0.0".
                        if (tab[0].ToLower() == "upgrade" && tab[4].ToLower() == "to")
                        {
                            int major;
                            int minor;
                            int build;

                            // Each triple is parsed on its own, so the example gives From 1.2.3
                            // and To 1.3.0; if one number on a side does not parse, only that side
                            // keeps its default.
                            if (int.TryParse(tab[1], out major) && int.TryParse(tab[2], out minor) && int.TryParse(tab[3], out build))
                            {
                                m_From = new Version(major, minor, build);
                            }

                            if (int.TryParse(tab[5], out major) && int.TryParse(tab[6], out minor) && int.TryParse(tab[7], out build))
                            {
                                m_To = new Version(major, minor, build);
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// With _withParent, the text is the file name followed by each parent's FileInfo between
        /// Parents tags; otherwise it is the version range, such as "1.2.3 -&gt; 1.3.0" and a line
        /// break. If FileInfo is null, the first assignment throws and the method returns an empty
        /// string.
        /// </summary>
        public string ToString(bool _withParent, bool _withChilds)
        {
            string tmp = "";
            try
            {
                if (_withParent)
                {
                    tmp = FileInfo.Name;
                    tmp += "\r\n<Parents>";
                    for (int i = 0; i < Parents.Count; i++)
                    {
                        tmp += ("\r\n" + Parents[i].FileInfo);
                    }
                    tmp += "\r\n</Parents>";
                }
                else
                {
                    tmp = FromVersion + " -> " + ToVersion + "\r\n";
                }

                if (_withChilds)
                {
                    tmp += "\r\n<Childs>";
                    for (int i = 0; i < Childs.Count; i++)
                    {
                        // Each child line pairs the child with its count from ChildPathCounts at
                        // the same index.
                        tmp += ("\r\n" + Childs[i].FileInfo + " - PathCount = " + ChildPathCounts[i].ToString());
                    }
                    tmp += "\r\n</Childs>";
                }
            }
            catch
            { }
            return tmp;
        }

        /// <summary>
        /// Returns true when any parent in this script's own Parents list has the same file name as
        /// _parent. Only Name is compared, not the full path, so scripts with the same name in
        /// different folders count as the same parent.
        /// </summary>
        public bool IsChildFrom(ScriptFile _parent)
        {
            bool res = false;
            try
            {
                for (int i = 0; i < m_Parents.Count; i++)
                {
                    if (m_Parents[i].FileInfo.Name == _parent.FileInfo.Name)
                    {
                        res = true;
                        break;
                    }
                }
            }
            catch
            { }
            // A null _parent, or a null FileInfo on either side, throws inside the loop, and the
            // exception is caught, so the result stays false unless an earlier parent had already
            // matched.
            return res;
        }
    }
}
