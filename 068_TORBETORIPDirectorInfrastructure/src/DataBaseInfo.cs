/*
 * Holds the settings for one SQL Server database and turns them into a SqlClient connection
 * string, tagging it with the entry assembly's name as Application Name. All values come from the
 * constructor and are exposed read-only; Clone makes a copy that points at another database name
 * and version on the same server with the same credentials.
 */
using System.Reflection;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    internal class DataBaseInfo : IDataBaseInfo
    {
        /// <summary>
        /// Cached Application Name fragment; null means not computed yet, while an empty string
        /// means no entry assembly was found.
        /// </summary>
        private static string s_AppNamePartConnectionString;

        public string Server
        {
            get
            {
                return this.m_Server;
            }
        }
        public string DataBaseName
        {
            get
            {
                return this.m_DataBaseName;
            }
        }
        public string UserName
        {
            get
            {
                return this.m_UserName;
            }
        }
        public int TimeOut
        {
            get
            {
                return this.m_TimeOut;
            }
        }
        public int Periode
        {
            get
            {
                return this.m_Periode;
            }
        }

        /// <summary>
        /// Cuts at the first backslash to drop a named instance, so host\inst gives host; a value
        /// without a backslash comes back unchanged.
        /// </summary>
        public string ServerNameWithoutInstance
        {
            get
            {
                if (this.m_Server.Contains(@"\"))
                {
                    return this.m_Server.Substring(0, this.m_Server.IndexOf(@"\"));
                }
                else
                {
                    return this.m_Server;
                }
            }
        }

        /// <summary>
        /// The Begin/End command calls used by DatabaseConnection need no keyword under Mono's
        /// SqlClient, which refuses "Asynchronous Processing"; values are not escaped, so a ';' in
        /// any field changes the string.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                // Pooling is on with a floor of 3 and a ceiling of 1000 connections; Connect
                // Timeout takes TimeOut as seconds, so a TimeOut of 5 becomes "Connect
                // Timeout=5;". Every part ends with ';', so the fragments join without extra
                // separators.
                return 
                    "Password=" 
                    +   this.m_Password 
                    + ";" 
                    + AppNamePartConnectionString
                    + "Persist Security Info=False;User ID=" 
                    +   this.m_UserName
                    + ";" 
                    + "Initial Catalog=" 
                    +   this.m_DataBaseName 
                    + ";" 
                    + "Data Source=" 
                    +   this.m_Server 
                    + ";" 
                    + "Connect Timeout="
                    +   this.m_TimeOut.ToString() 
                    + ";" 
                    + "Pooling=true;Min Pool Size="
                    +   3.ToString() 
                    + ";"
                    + "Max Pool Size="
                    +   1000.ToString() 
                    + ";";
            }
        }
        public string DatabaseVersion
        {
            get
            {
                return this.m_DatabaseVersion;
            }
        }

        private static string AppNamePartConnectionString
        {
            get
            {
                // Computed once and kept for the process lifetime, including the empty result,
                // since every instance shares the static field.
                if (s_AppNamePartConnectionString == null)
                {
                    Assembly _entryAssembly = Assembly.GetEntryAssembly();

                    if (_entryAssembly != null)
                    {
                        s_AppNamePartConnectionString = "Application Name=" + _entryAssembly.GetName().Name + ";";
                    }
                    else
                    {
                        s_AppNamePartConnectionString = string.Empty;
                    }
                }
                return s_AppNamePartConnectionString;
            }
        }

        private string m_Server = string.Empty;
        private string m_DataBaseName = string.Empty;
        private string m_UserName = string.Empty;
        
        internal string m_Password = string.Empty;
        /// <summary>
        /// These initial values are always replaced, because the only constructor assigns every
        /// field.
        /// </summary>
        private int m_TimeOut = 5;
        private int m_Periode = 250;
        private string m_DatabaseVersion = string.Empty;
    
        public DataBaseInfo(string _server, string _dataBaseName, string _userName, string _password, int _timeOut, string _databaseVersion, int _periode)
        {
            this.m_Server = _server;
            this.m_DataBaseName = _dataBaseName;
            this.m_UserName = _userName;
            this.m_Password = _password;
            this.m_TimeOut = _timeOut;
            this.m_DatabaseVersion = _databaseVersion;
            this.m_Periode = _periode;
        }

        /// <summary>
        /// Only the database name and version change; server, user, password, timeout and period
        /// are carried over into a new independent instance.
        /// </summary>
        public IDataBaseInfo Clone(string _newName, string _newVersion)
        {
            return new DataBaseInfo(this.m_Server, _newName, this.m_UserName, this.m_Password, this.m_TimeOut, _newVersion, this.m_Periode);
        }
    }
}
