/*
 * Parses a plain-text path file into the install's base folder, its named subfolders and database
 * connection values. The file is read line by line. [BaseDir] and [SQLDir] take the next line as a
 * path, the [Directories] block maps short keys to folders under BaseDir and creates missing ones,
 * and the [Database] block gathers values into locals. After parsing, database values come from
 * the <Database> section of the IpDirector or SynchroDBService config under a CurrentVersion
 * folder, and from the [Database] block only when neither file is found. GetDirectory and GetFile
 * resolve names to the first match or null.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    public class PathsConfigSection
    {
        #region Paramaters
        /// <summary>
        /// Connection values stay empty strings when no source supplies them, and ServerType stays
        /// SQLServer.
        /// </summary>
        public string PrimaryServer { get; private set; }
        public string DBName { get; private set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }
        public DatabaseType ServerType { get; private set; }
        #endregion

        #region Paramaters' Getter
        /// <summary>
        /// Each folder property stays null when its marker or key is absent from the file, or when
        /// the folder cannot be found under BaseDir.
        /// </summary>
        public DirectoryInfo BaseDir { get; private set; }
        /// <summary>
        /// The only path with a public setter, so callers may replace it after parsing; every other
        /// path is set only by the constructor.
        /// </summary>
        public DirectoryInfo Cdm2EncoderDir { get; set; }
        public DirectoryInfo DBDir { get; private set; }
        public DirectoryInfo IpAPIDir { get; private set; }
        public DirectoryInfo IPDirectorDir { get; private set; }
        public DirectoryInfo IPDirectorServiceManagerDir { get; private set; }
        public DirectoryInfo IPDriveDir { get; private set; }
        public DirectoryInfo IPSchedulerAgentDir { get; private set; }
        public DirectoryInfo IPSchedulerDir { get; private set; }
        public DirectoryInfo PluginsDir { get; private set; }
        public DirectoryInfo RoutageAgentDir { get; private set; }
        public DirectoryInfo RoutageDir { get; private set; }
        public DirectoryInfo ScriptDir { get; private set; }
        public DirectoryInfo SetupsDir { get; private set; }
        public DirectoryInfo ShuttleDir { get; private set; }
        public DirectoryInfo SQLDir { get; private set; }
        public DirectoryInfo SynchroDBAgentDir { get; private set; }
        public DirectoryInfo SynchroDBDir { get; private set; }
        public DirectoryInfo VtrEngineAgentDir { get; private set; }
        public DirectoryInfo VtrEngineDir { get; private set; }

        #endregion

        #region
        private string m_LogType = "PathsConfigSection";
        #endregion
        public PathsConfigSection(string _configFile)
        {
            System.IO.FileInfo f = null;
            try
            {
                DBName = "";
                PrimaryServer = "";
                UserName = "";
                Password = "";
                ServerType = DatabaseType.SQLServer;

                // These locals hold the [Database] block values; they reach the properties only in
                // the fallback branch at the end, when neither config file is found.
                DatabaseType databaseType = DatabaseType.SQLServer;
                string databaseServer = "";
                string databaseDbName = "";
                string databaseUsername = "";
                string databasePassword = "";

                // When the file does not exist nothing is parsed, and all properties keep their
                // defaults with every folder null.
                if (File.Exists(_configFile))
                {
                    // This inner try keeps a parse failure from skipping the database lookup
                    // below: values read before the failure remain and the lookup still runs.
                    try
                    {
                        using (FileStream fs = new FileStream(_configFile, FileMode.Open, FileAccess.Read))
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            string line;
                            // Lines outside a block that match no marker, including blank lines,
                            // are skipped.
                            while ((line = sr.ReadLine()) != null)
                            {
                                // Markers are compared with the untrimmed line and
                                // case-sensitively, so "[BaseDir] " with a trailing space or
                                // "[basedir]" is not recognised and is skipped as plain text.
                                if (line == "[BaseDir]")
                                {
                                    // A marker on the last line makes ReadLine return null, and
                                    // new DirectoryInfo(null) throws. The catch below then logs it and
                                    // abandons the remaining lines.
                                    line = sr.ReadLine();
                                    // add directory pathfile
                                    BaseDir = new DirectoryInfo(line);
                                    // Plugins is looked up under BaseDir as a default. A "pug"
                                    // entry in [Directories] later replaces it, and the result is
                                    // null when no such folder exists.
                                    PluginsDir = GetDirectory(BaseDir, "Plugins");
                                }
                                else
                                    if (line == "[SQLDir]")
                                    {
                                        line = sr.ReadLine();
                                        // Unlike the [Directories] entries, this path is taken as
                                        // written and not combined with BaseDir.
                                        SQLDir = new DirectoryInfo(line);
                                    }

                                    else
                                        if (line == "[Directories]")
                                        {
                                            // [Directories] relies on BaseDir having been set
                                            // earlier in the file. Without it, BaseDir.FullName
                                            // throws and the catch below logs it and ends parsing.
                                            while (line != "[EndDirectories]")
                                            {
                                                // If the end marker is missing, ReadLine returns
                                                // null at end of file and Trim throws, which ends
                                                // all parsing through the catch below.
                                                line = sr.ReadLine().Trim();
                                                // The end marker is checked after trimming, so an
                                                // indented "[EndDirectories]" still closes the
                                                // block.
                                                if (line == "[EndDirectories]")
                                                    break;
                                                // Only the first '=' separates key and value, so a
                                                // folder name may contain that character.
                                                string[] Directories = line.Split(new char[] { '=' }, 2);
                                                // Lines without '=' inside the block, such as blank
                                                // lines, give a single part and are skipped.
                                                if (Directories.Length == 2)
                                                {

                                                    // Every key=value line creates its folder under
                                                    // BaseDir, even when the key is unknown. With
                                                    // BaseDir "D:\Base", "ipd=IPDirector" creates
                                                    // D:\Base\IPDirector if it is missing and then
                                                    // points IPDirectorDir at it. The value is not
                                                    // trimmed, so spaces after '=' become part of the
                                                    // folder name.
                                                    if (!Directory.Exists(BaseDir.FullName + "\\" + Directories[1]))
                                                        Directory.CreateDirectory(BaseDir.FullName + "\\" + Directories[1]);
                                                    // Keys are trimmed and matched case-sensitively;
                                                    // "IPD" matches nothing, and only its folder is
                                                    // created. A later line with the same key replaces
                                                    // the earlier folder.
                                                    switch (Directories[0].Trim())
                                                    {
                                                        case "ipd":
                                                            // GetDirectory treats the value as a search pattern
                                                            // and returns the first match, so a value with '*'
                                                            // or '?' picks one of possibly several folders.
                                                            IPDirectorDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "ips":
                                                            IPSchedulerDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "ipsa":
                                                            IPSchedulerAgentDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "dbs":
                                                            DBDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "rou":
                                                            RoutageDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "roua":
                                                            RoutageAgentDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "shu":
                                                            ShuttleDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;

                                                        case "scr":
                                                            ScriptDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "syn":
                                                            SynchroDBDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "syna":
                                                            SynchroDBAgentDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "pug":
                                                            PluginsDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "vtr":
                                                            VtrEngineDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "vtra":
                                                            VtrEngineAgentDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "cdm":
                                                            Cdm2EncoderDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "ipdSM":
                                                            IPDirectorServiceManagerDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "setups":
                                                            SetupsDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "IPDrive":
                                                            IPDriveDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;
                                                        case "IPWS":
                                                            IpAPIDir = GetDirectory(BaseDir, Directories[1]);
                                                            break;


                                                    }
                                                }
                                            }
                                        }
                                        else if (line == "[Database]") // Load DB Params
                                        {
                                            // A missing [EndDatabase] ends all parsing in the same
                                            // way as a missing [EndDirectories].
                                            while (line != "[EndDatabase]")
                                            {
                                                line = sr.ReadLine().Trim();
                                                if (line == "[EndDatabase]")
                                                    break;
                                                // Only the first '=' separates key and value here, so
                                                // a password may contain that character.
                                                string[] Database = line.Split(new char[] { '=' }, 2);
                                                // Keys are case-sensitive and mixed in style
                                                // ("server", "user" and "pass" next to "ServerType"
                                                // and "DatabaseName"); unknown keys and lines
                                                // without '=' are ignored.
                                                if (Database.Length == 2)
                                                    switch (Database[0].Trim())
                                                    {
                                                        case "ServerType":
                                                            DatabaseType dbtype = DatabaseType.SQLServer;
                                                            // An unparsable type leaves databaseType at its
                                                            // current value, which is SQLServer unless an
                                                            // earlier line set it.
                                                            if (Enum.TryParse<DatabaseType>(Database[1].Trim(), out dbtype))
                                                                databaseType = dbtype;
                                                            break;
                                                        case "server":
                                                            databaseServer = Database[1].Trim();
                                                            break;
                                                        case "DatabaseName":
                                                            databaseDbName = Database[1].Trim();
                                                            break;
                                                        case "user":
                                                            databaseUsername = Database[1].Trim();
                                                            break;
                                                        case "pass":
                                                            databasePassword = Database[1].Trim();
                                                            break;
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

                    f = null;
                    // At this point both are still the empty strings set at the top of the
                    // constructor, so this branch runs whenever the file exists.
                    if (DBName == "" || PrimaryServer == "")
                    {
                        // search in IPDirector
                        DirectoryInfo d = GetDirectory(IPDirectorDir, "CurrentVersion");
                        // GetDirectory returns null when IPDirectorDir is null (it catches the
                        // exception) or has no CurrentVersion folder, and the search then moves on
                        // to the SynchroDB folder.
                        if (d != null)
                            f = GetFile(d, "IpDirector.exe.config");
                        // search in Synchro
                        if (f == null)
                        {
                            d = GetDirectory(SynchroDBDir, "CurrentVersion");
                            if (d != null)
                                f = GetFile(d, "SynchroDBService.exe.config");
                        }

                        // A config file that is found wins outright: the [Database] block values
                        // are then discarded, even if the file yields nothing.
                        if (f != null)
                        {
                            XmlDocument conf = new XmlDocument();
                            conf.XmlResolver = null;
                            // Loaded with no resolver, so DTDs and external entities are not
                            // fetched.
                            conf.Load(f.FullName);
                            // Only a lone <Database> element is read; zero or several leave the
                            // properties empty. Each child's key and value attributes are trimmed,
                            // and GetAttribute gives an empty string when one is absent.
                            XmlNodeList list = conf.GetElementsByTagName("Database");
                            if (list.Count == 1)
                            {
                                for (int i = 0; i < list[0].ChildNodes.Count; i++)
                                {
                                    // Non-element children, such as XML comments, are skipped by
                                    // the type check.
                                    if (list[0].ChildNodes[i] is XmlElement)
                                    {
                                        XmlElement el = (XmlElement)list[0].ChildNodes[i];
                                        string key = el.GetAttribute("key").Trim();

                                        // Here the keys are "PrimaryServer" and "UserName", not
                                        // the "server" and "user" used in the path file.
                                        switch (key)
                                        {
                                            case "ServerType":
                                                DatabaseType dbType = DatabaseType.SQLServer;
                                                // An unparsable ServerType leaves the SQLServer
                                                // default.
                                                if (Enum.TryParse<DatabaseType>(el.GetAttribute("value").Trim(), out dbType))
                                                    ServerType = dbType;
                                                break;
                                            case "DatabaseName":
                                                DBName = el.GetAttribute("value").Trim();
                                                break;
                                            case "PrimaryServer":
                                                PrimaryServer = el.GetAttribute("value").Trim();
                                                break;
                                            case "UserName":
                                                UserName = el.GetAttribute("value").Trim();
                                                break;
                                            case "Password":
                                                Password = el.GetAttribute("value").Trim();
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Fallback when neither config file exists: the [Database] block
                            // values, or empty strings and SQLServer when that block was absent.
                            ServerType = databaseType;
                            DBName = databaseDbName;
                            PrimaryServer = databaseServer;
                            UserName = databaseUsername;
                            Password = databasePassword;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // Failures outside the inner try, such as malformed XML during Load, are logged
                // here and leave the database properties as set so far.
                LogManager.Instance.AddException(_ex);
            }
         }
       
         /// <summary>
         /// Returns the first subfolder of _base matching the pattern, or null when there is none.
         /// Any exception, including a null or missing _base, also gives null, so callers only need
         /// a null check.
         /// </summary>
         private static DirectoryInfo GetDirectory(DirectoryInfo _base, string _search)
        {
            try
            {
                DirectoryInfo[] _DirectoryInfo;
                _DirectoryInfo = _base.GetDirectories(_search);
                if (_DirectoryInfo.Length > 0)
                    return _DirectoryInfo[0];
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same contract as GetDirectory but for files: the first match of the pattern or null,
        /// with any exception turned into null.
        /// </summary>
        private FileInfo GetFile(DirectoryInfo _base, string _search)
        {
            try
            {
                FileInfo[] _FileInfo;
                _FileInfo = _base.GetFiles(_search);
                if (_FileInfo.Length > 0)
                    return _FileInfo[0];
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }
        
    }
}
