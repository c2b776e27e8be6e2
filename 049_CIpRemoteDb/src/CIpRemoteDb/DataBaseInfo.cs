/*
 * Carries the server, database name, login, timeout and version text for one SQL Server database,
 * all set by the only constructor and read-only afterwards. Two getters derive values from them:
 * one trims a named instance off the server name, and the other builds the connection string that
 * DatabaseConnection assigns to its SqlConnection.
 */
using System;

namespace CIpRemoteDb
{
    public class DataBaseInfo
    {
        private string m_Server;
        private string m_DataBaseName;
        private string m_UserName;
        private string m_Password;
        /// <summary>
        /// The 250 initializer never survives, since the constructor always overwrites it.
        /// </summary>
        private int m_TimeOut = 250;
        private string m_DatabaseVersion = "";

        public string Server
        {
            get
            {
                return m_Server;
            }
        }
        public string DataBaseName
        {
            get
            {
                return m_DataBaseName;
            }
        }
        public string UserName
        {
            get
            {
                return m_UserName;
            }
        }
        public string Password
        {
            get
            {
                return m_Password;
            }
        }
        public int TimeOut
        {
            get
            {
                return m_TimeOut;
            }
        }
        public string ServerNameWithoutInstance
        {
            get
            {
                // For "HOST\SQLEXPRESS" this returns "HOST"; a server with no backslash comes back
                // unchanged, and a null server throws.
                if (m_Server.Contains("\\"))
                    return m_Server.Substring(0, m_Server.IndexOf("\\"));
                else
                    return m_Server;
            }
        }
        public string ConnectionString
        {
            get
            {
                // Uses SQL login credentials, passes TimeOut as Connect Timeout in seconds and
                // turns pooling off, so each Open makes a new physical connection.
                return "Password=" + m_Password + ";Persist Security Info=False;User ID=" + m_UserName +
                    ";Initial Catalog=" + m_DataBaseName + ";Data Source=" + m_Server + ";Connect Timeout=" +
                    m_TimeOut.ToString() + ";Pooling=false;";
                
            }
        }

        public string DatabaseVersion
        {
            get
            {
                return m_DatabaseVersion;
            }
        }
        
        public DataBaseInfo(string _Server, string _DataBaseName, string _UserName, string _Password , int _TimeOut , string _DatabaseVersion)
        {
            m_Server = _Server;
            m_DataBaseName = _DataBaseName;
            m_UserName = _UserName;
            m_Password = _Password;
            m_TimeOut = _TimeOut;
            m_DatabaseVersion = _DatabaseVersion;
        }
    }
}
