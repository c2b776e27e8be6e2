/*
 * Holds the database server, catalogue name, credentials and server type read from the "Database"
 * name/value section, and turns them into a connection string. The constructor sets empty defaults
 * and SQL Server, copies the recognised keys, then reads LookForStackTrace from the "Settings"
 * section into the shared IPDebug flag. FillSection lets a caller replace all five values
 * afterwards without touching the configuration. GetConnexionString builds from whatever values
 * are current when it is called.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.Common;
using System.Text;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    public class DatabaseConfigSection
    {
        public string ServerName { get; private set; }
        public string DatabaseName { get; private set; }
        public string Username { get; private set; }
        public string Password { get; private set; }
        public DatabaseType ServerType { get; private set; }

        private readonly int DATABASE_TIMEOUT = 5;

        #region Parameters Constructor

        public DatabaseConfigSection() : this("Database")
        {
        }

        #endregion
        #region
        private string m_LogType = "ConfigurationSection";
        #endregion
        public DatabaseConfigSection(string _sectionName)
        {
            try
            {
                ServerName = string.Empty;
                DatabaseName = string.Empty;
                Username = string.Empty;
                Password = string.Empty;
                ServerType = DatabaseType.SQLServer;

                NameValueCollection nvc = ConfigurationManager.GetSection(_sectionName) as NameValueCollection;
                if (nvc != null)
                    foreach (string name in nvc.AllKeys)
                    {
                        string value = nvc[name];
                        // Keys match case-sensitively. "PrimaryServer" fills ServerName and
                        // "UserName" fills Username, and any other key is logged as unrecognised.
                        switch (name)
                        {
                            case "PrimaryServer":
                                ServerName = value;
                                break;
                            case "DatabaseName":
                                DatabaseName = value;
                                break;
                            case "UserName":
                                Username = value;
                                break;
                            case "Password":
                                Password = value;
                                break;
                            case "ServerType":
                                DatabaseType _ServerType;
                                // On a name that is not a DatabaseType member, ServerType stays
                                // SQLServer and the error is logged.
                                if (Enum.TryParse(value, out _ServerType))
                                    ServerType = _ServerType;
                                else
                                    LogManager.Instance.AddError("Config", String.Format("Invalid value in tag: {0} value:{1} in section {2}", name, value, _sectionName));

                                break;
                            default:
                                LogManager.Instance.AddError("Config", String.Format("Unrecognized tag: {0} value:{1} in section {2}", name, value, _sectionName));
                                break;
                        }
                    }
                // This second pass reads the shared "Settings" section and sets the static
                // IPDebug.LookForStackTrace, a process-wide side effect of building this object.
                // Other keys and unparsable values are ignored here without logging.
                nvc = ConfigurationManager.GetSection("Settings") as NameValueCollection;
                if (nvc != null)
                    foreach (string name in nvc.AllKeys)
                    {
                        string value = nvc[name];
                        switch (name)
                        {
                            case "LookForStackTrace":
                                bool look;
                                if (bool.TryParse(value, out look))
                                    IPDebug.LookForStackTrace = look;
                                break;
                            default:
                                break;
                        }
                    }

            }
            catch (Exception _ex)
            {
                LogManager.Instance.AddException(_ex);
            }
        }

        /// <summary>
        /// Builds the string with DbConnectionStringBuilder.AppendKeyValuePair, which puts ';'
        /// between pairs and quotes values that need it. For user "u", catalogue "db" and server
        /// "srv" it gives "Password=...;Persist Security Info=False;User ID=u;Initial
        /// Catalog=db;Data Source=srv;Connect Timeout=5;Pooling=false;". ServerType plays no part,
        /// and an exception gives an empty string.
        /// </summary>
        public string GetConnexionString()
        {
            string _stringConnexion = string.Empty;
            try
            {
                StringBuilder _builder = new StringBuilder();
                DbConnectionStringBuilder.AppendKeyValuePair(_builder, "Password", Password);
                DbConnectionStringBuilder.AppendKeyValuePair(_builder, "Persist Security Info", "False");
                DbConnectionStringBuilder.AppendKeyValuePair(_builder, "User ID", Username);
                DbConnectionStringBuilder.AppendKeyValuePair(_builder, "Initial Catalog", DatabaseName);
                DbConnectionStringBuilder.AppendKeyValuePair(_builder, "Data Source", ServerName);
                DbConnectionStringBuilder.AppendKeyValuePair(_builder, "Connect Timeout", DATABASE_TIMEOUT.ToString());
                DbConnectionStringBuilder.AppendKeyValuePair(_builder, "Pooling", "false");
                // AppendKeyValuePair adds no separator after the last pair, so the closing ';' is
                // appended here.
                _stringConnexion = _builder.ToString() + ";";
            }
            catch (Exception _ex)
            {
                LogManager.Instance.AddException(_ex);
            }
            return _stringConnexion;
        }

        /// <summary>
        /// Rempli la section de config
        /// </summary>
        /// <returns>Ok ou pas ok yolo</returns>
        public ReturnCode FillSection(string _ServerName, string _DatabaseName, string _Username, string _Password,
            DatabaseType _ServerType)
        {
            // Starts as NOT_OK and becomes OK only after all five values are assigned; an
            // exception is logged and keeps the values assigned before it.
            ReturnCode _exit = ReturnCode.NOT_OK;
            try
            {
                ServerName = _ServerName;
                DatabaseName = _DatabaseName;
                Username = _Username;
                Password = _Password;
                ServerType = _ServerType;

                _exit = ReturnCode.OK;
            }
            catch (Exception _ex)
            {
                LogManager.Instance.AddException(_ex);
            }
            return _exit;
        }
    }
}
