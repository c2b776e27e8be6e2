/*
 * Defines data-access objects for two tables, a catalog entry holding a backup file's logical and
 * physical names, a playlist/clip record, and a helper that restores a SQL Server database from a
 * backup file. Each table class keeps every column in a DataPrimitif field behind a read-only
 * property tagged with FieldDBName. Each table class also keeps its binding maps and table name in
 * static fields, exposed to DataObjectBase through overridden properties, so all instances of that
 * class share them. RestoreDatabase runs in a fixed order: check arguments, place the backup where
 * the server can read it, list its full-text catalogs into DBCatalog objects made by DAFactory,
 * run one restore batch on master, re-enable triggers, delete any copied file, and open one last
 * connection. Progress and caught exceptions go to the InfraStaticPublic log.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;



using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	#region DC_VideoAssigment
	/// <summary>
	/// Maps one row of the DC_VideoAssigment table. Each FieldDBName attribute names a column that
	/// matches its property name. DCSettingsID and Index share one flag pattern, and SourceID
	/// differs from InputType and DoExportAudio only in its sixth argument.
	/// </summary>
	[Serializable]
	[TableDBName("DC_VideoAssigment")]
	internal class DC_VideoAssigment : DataObjectBase<IDADC_VideoAssigment, DC_VideoAssigment>, IDAPrivateDC_VideoAssigment
	{
		#region Implement Abstract

		/// <summary>
		/// Returns the class-wide static map, so every DC_VideoAssigment instance reads one shared
		/// dictionary. The setter replaces it for all instances, not just this object.
		/// </summary>
		override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		/// <summary>
		/// Backed by a static string that starts empty and changes only through this setter.
		/// </summary>
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

		#endregion

		#region Public Property

		[FieldDBName(true, "DCSettingsID", true, false, false, false, true)]
		public DataPrimitif<int> DCSettingsID
		{
			// Getter only: callers change the column through the returned DataPrimitif's Value
			// rather than by replacing the object.
			get { return m_DCSettingsID; }			
		}

		[FieldDBName(true, "Index", true, false, false, false, true)]
		public DataPrimitif<UInt16> Index
		{
			get { return m_Index; }			
		}

		[FieldDBName(true, "SourceID", false, true, false, true, true)]
		public DataPrimitif<int> SourceID
		{
			get { return m_SourceID; }			
		}

		[FieldDBName(true, "InputType", false, true, false, false, true)]
		public DataPrimitif<byte> InputType
		{
			get { return m_InputType; }			
		}

		[FieldDBName(true, "DoExportAudio", false, true, false, false, true)]
		public DataPrimitif<bool> DoExportAudio
		{
			get { return m_DoExportAudio; }			
		}

		#endregion

		#region Protected Data

		/// <summary>
		/// Each column object is created with the instance, so the getters never hand back null.
		/// The fields are protected so subclasses can reach them.
		/// </summary>
		protected DataPrimitif<int> m_DCSettingsID = new DataPrimitif<int>();
		protected DataPrimitif<UInt16> m_Index = new DataPrimitif<UInt16>();
		protected DataPrimitif<int> m_SourceID = new DataPrimitif<int>();
		protected DataPrimitif<byte> m_InputType = new DataPrimitif<byte>();
		protected DataPrimitif<bool> m_DoExportAudio = new DataPrimitif<bool>();

		#endregion

		#region Constructor

		/// <summary>
		/// Chains to the protected constructor with the class name and zero for both lengths. A
		/// subclass calls that protected constructor to pass its own name.
		/// </summary>
		public DC_VideoAssigment() :
			this("DC_VideoAssigment", 0, 0)
		{
		}

		protected DC_VideoAssigment(string _className, int _fieldSelectorLenght, int _unicodeFlagLength) :
			base(_className, _fieldSelectorLenght, _unicodeFlagLength)
		{
		}

		#endregion

		#region Static Attribute

		/// <summary>
		/// Static, so bindings and table name are held once per class. They start as null and empty
		/// until assigned through the overridden properties.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static string s_TableName = string.Empty;

		#endregion
	}
	#endregion
	#region EditOpened
	/// <summary>
	/// Maps one row of the EditOpened table. Unlike DC_VideoAssigment, its default constructor
	/// calls the base directly, and ID is the only column whose fifth FieldDBName argument is true.
	/// </summary>
	[Serializable]
	[TableDBName("EditOpened")]
	internal class EditOpened : DataObjectBase<IDAEditOpened, EditOpened>, IDAEditOpened
	{
		#region Implement Abstract

		override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

		#endregion

		#region Public Property

		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<int> ID
		{
			get { return m_ID; }			
		}

		[FieldDBName(true, "EditID", false, false, false, true, true)]
		public DataPrimitif<int> EditID
		{
			get { return m_EditID; }			
		}

		[FieldDBName(true, "MachineGUID", false, false, false, true, true)]
		public DataPrimitif<Guid> MachineGUID
		{
			get { return m_MachineGUID; }			
		}

		[FieldDBName(true, "LastUpdate", false, true, false, false, true)]
		public DataPrimitif<DateTime> LastUpdate
		{
			get { return m_LastUpdate; }			
		}

		[FieldDBName(true, "IsDirtySince", false, true, false, false, true)]
		public DataPrimitif<DateTime> IsDirtySince
		{
			get { return m_IsDirtySince; }			
		}

		#endregion

		#region Protected Data

		protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
		protected DataPrimitif<int> m_EditID = new DataPrimitif<int>();
		protected DataPrimitif<Guid> m_MachineGUID = new DataPrimitif<Guid>();
		protected DataPrimitif<DateTime> m_LastUpdate = new DataPrimitif<DateTime>();
		protected DataPrimitif<DateTime> m_IsDirtySince = new DataPrimitif<DateTime>();

		#endregion

		#region Constructor

		public EditOpened() :
			base("EditOpened", 0, 0)
		{
		}

		/// <summary>
		/// Chains to the default constructor so the base receives the class name, then writes four
		/// column values. IsDirtySince keeps the fresh DataPrimitif it was created with.
		/// </summary>
		public EditOpened(int _ID, int _EditID, Guid _MachineGUID, DateTime _LastUpdate) :
			this()
		{
			m_ID.Value = _ID;
			m_EditID.Value = _EditID;
			m_MachineGUID.Value = _MachineGUID;
			m_LastUpdate.Value = _LastUpdate;
		}

		#endregion

		#region Static Attribute

		/// <summary>
		/// These statics belong to EditOpened alone; DC_VideoAssigment declares its own, so the two
		/// tables never share bindings.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static string s_TableName = string.Empty;

		#endregion
	}
	#endregion

	#region DBCatalog

	/// <summary>
	/// Holds one file entry read from a backup's file list. RestoreDatabase fills LogicalName and
	/// PhysicalName from the first two reader columns.
	/// </summary>
	internal class DBCatalog : IDADBCatalog
	{
		protected string m_LogType = "DBCatalog";
		private string m_LogicalName = "";
		private string m_PhysicalName = "";
		public string LogicalName
		{
			get { return m_LogicalName; }
			set { m_LogicalName = value; }
		}
		public string PhysicalName
		{
			get { return m_PhysicalName; }
			set 
			{
				// FileInfo keeps only the last path segment, so "D:\Data\Cat1" is stored as
				// "Cat1". A null value throws ArgumentNullException and an empty string throws
				// ArgumentException, leaving the old name in place.
				FileInfo boite = new FileInfo(value);
				m_PhysicalName = boite.Name; 
			}
		}

		public DBCatalog()
		{
		}

	}

	#endregion
	#region DBUtilStatic
	/// <summary>
	/// Database maintenance helper reached through IDADBUtilStatic. Its one operation restores a
	/// backup and reports only ReturnCode.OK or NOT_OK.
	/// </summary>
	internal class DBUtilStatic : IDADBUtilStatic
	{
        /// <summary>
        /// Category string passed to every AddLog and AddException call in RestoreDatabase.
        /// </summary>
        protected string m_LogType = "DBUtilStatic";
		public DBUtilStatic()
		{
		}

        private static string QuoteIdentifier(string _name)
        {
            // Wraps a name in brackets and doubles any closing bracket, so "my]db" becomes
            // "[my]]db]". Null becomes "[]".
            return "[" + (_name ?? string.Empty).Replace("]", "]]") + "]";
        }

        private static string EscapeLiteral(string _value)
        {
            // Doubles single quotes, so "O'Neil" becomes "O''Neil". It is only meant for text
            // placed inside an existing pair of single quotes, not for identifiers.
            return (_value ?? string.Empty).Replace("'", "''");
        }

		/// <summary>
		/// Returns NOT_OK only when an argument fails IPD_IsNullOrEmpty or when a remote server
		/// exposes neither the c$ nor the DB_BACKUPS share. Exceptions in any stage are logged and
		/// caught without changing rc, so OK does not prove the restore ran. Credentials go into
		/// each connection string as given.
		/// </summary>
		public ReturnCode RestoreDatabase(string _fileName, string _serverName, string _databaseName, string _user, string _password)
		{
            ReturnCode rc = ReturnCode.OK;
            FileInfo fileCopied = null;
            // IsServerLocal decides whether the backup is copied and later deleted. destFile is
            // the path this process reads or writes, and destFileForServer is the same file as the
            // SQL Server machine sees it.
            bool IsServerLocal = false;
            bool HidenFolderFounded = false;
            string destFile = string.Empty;
            string destFileForServer = string.Empty; ;
            string machineName = string.Empty;

            SqlConnection lConnection = null;

            try
            {
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "");
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "-------------------------------------------------------------------------");
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "---> RestoreDatabase enter method fileName=" + _fileName + " - serverName=" + _serverName + " - databaseName=" + _databaseName + " -user=" + _user);


                try
                {
                    if (!_fileName.IPD_IsNullOrEmpty() && !_serverName.IPD_IsNullOrEmpty() && !_databaseName.IPD_IsNullOrEmpty() && !_user.IPD_IsNullOrEmpty() && !_password.IPD_IsNullOrEmpty())
                    {
                        try
                        {
                            // Opened to the target database first and held until the outer
                            // finally. If opening fails, the error is only logged and the method
                            // carries on.
                            lConnection = new SqlConnection("Server=" + _serverName + ";" + "Database=" + _databaseName + ";User ID=" + _user + ";" + "Password=" + _password);
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Connect to database - open connection");
                            lConnection.Open();
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Connect to database - open connection done");
                        }
                        catch (Exception e3)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, e3);
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "try#3 catch error=" + e3.Message);
                        }

                        // Strips a named instance: "SRV01\SQLEXPRESS" gives "SRV01", while "SRV01"
                        // stays as is. The result drives both the local test and the UNC paths.
                        machineName = _serverName;
                        if (_serverName.Contains("\\"))
                        {
                            machineName = _serverName.Substring(0, _serverName.IndexOf("\\"));
                        }
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "machineName=" + machineName);

                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Get backup file info");
                        fileCopied = new FileInfo(_fileName);

                        if (machineName.Trim().ToLower() == System.Environment.MachineName.ToLower() || machineName.Trim().ToLower() == "localhost" || machineName.Trim().ToLower() == "127.0.0.1")
                        {

                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "IsServerLocal=true LocalDest=ServerDest=" + fileCopied.FullName);
                            IsServerLocal = true;
                            // Local server: the engine reads the backup where it already is, so no
                            // copy is made and nothing is deleted afterwards.
                            destFile = fileCopied.FullName;
                            destFileForServer = destFile;


                        }
                        else
                        {

                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "IsServerLocal=false");
                            HidenFolderFounded = false;
                            // Probes the administrative c$ share first. The copy lands in the
                            // server's C: root, and destFileForServer is the matching local path.
                            if (IPNetwork.DirectoryExist(@"\\" + machineName + "\\c$\\", false, false))
                            {
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "HidenFolderFounded=true");
                                HidenFolderFounded = true;
                            }

                            if (HidenFolderFounded)
                            {
                                destFile = @"\\" + machineName + @"\c$\" + fileCopied.Name;
                                destFileForServer = @"c:\" + fileCopied.Name;
                                // File.Copy without the overwrite flag throws when the target
                                // exists, so a leftover file of the same name is deleted first.
                                if (IPNetwork.FileExist(destFile))
                                {
                                    File.Delete(destFile);
                                }
                                File.Copy(fileCopied.FullName, destFile);
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "copy done fileInfo.FullName=" + fileCopied.FullName + " -> LocalDest=" + destFile);
                            }
                            else
                            {
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "HidenFolderFounded=false");
                                // Fallback share. The server-side path is built as c:\DB_BACKUPS\,
                                // so the DB_BACKUPS share must point at that folder for RESTORE to
                                // find the file.
                                if (IPNetwork.DirectoryExist(@"\\" + machineName + @"\DB_BACKUPS\", false, false))
                                {
                                    destFile = @"\\" + machineName + @"\DB_BACKUPS\" + fileCopied.Name;
                                    destFileForServer = @"c:\DB_BACKUPS\" + fileCopied.Name;
                                    if (IPNetwork.FileExist(destFile))
                                    {
                                        File.Delete(destFile);
                                    }
                                    File.Copy(fileCopied.FullName, destFile);
                                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "copy done fileInfo.FullName=" + fileCopied.FullName + " -> LocalDest=" + destFile);
                                }
                                else
                                {
                                    // Neither share is reachable: rc becomes NOT_OK and the whole
                                    // restore stage below is skipped.
                                    rc = ReturnCode.NOT_OK;
                                }
                            }
                        }
                    }
                    else
                    {
                        rc = ReturnCode.NOT_OK;
                    }
                }
                catch (Exception e1)
                {
                    // Copy-stage errors, such as a failed File.Copy, are logged without touching
                    // rc. The restore below then still runs against whatever path had been set.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "try#2 catch error=" + e1.Message);
                }

                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "copy file done now we will do the restore");

                if (rc == ReturnCode.OK)
                {
                    try
                    {
                        IDADBCatalog catalog = null;
                        bool IsTriggerRequired = false;
                        SqlConnection _conn = null;

                        try
                        {
                            try
                            {
                                // Probe connection to the target database. If it opens,
                                // IsTriggerRequired makes the batch take the database OFFLINE
                                // first; if it fails, the flag stays false and the batch starts
                                // with the declarations.
                                _conn = new SqlConnection("Server=" + _serverName + ";" + "Database=" + _databaseName + ";User ID=" + _user + ";" + "Password=" + _password);
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Connect to database (again?) - open connection");
                                _conn.Open();
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Connect to database (again?) - open connection done");
                                IsTriggerRequired = true;
                            }
                            catch (Exception e5)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, e5);
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "try#5 catch error=" + e5.Message);
                            }
                            finally
                            {
                                if (_conn != null)
                                {
                                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "finally#4 will close connection if (conn.State != ConnectionState.Closed)");
                                    if (_conn.State != ConnectionState.Closed)
                                    {
                                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "finally#4 close connection");
                                        _conn.Close();
                                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "finally#4 close connection");
                                    }
                                    _conn.Dispose();
                                    _conn = null;
                                }
                            }

                            // if true :
                            //     go release the connection
                            //     do restore
                            //     do trigger
                            // else
                            //     do restore
                            //     do trigger

                            _conn = new SqlConnection("Server=" + _serverName + ";" + "Database=" + "Master" + ";User ID=" + _user + ";" + "Password=" + _password);
                            // RESTORE DATABASE cannot run from a session that is using the
                            // database being restored, so the file list and the restore batch both
                            // go through this master connection.
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Connect to database 'master' - open connection");
                            _conn.Open();
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Connect to database 'master' - open connection done");


                            List<IDADBCatalog> lLogicalName = new List<IDADBCatalog>();

                            // FILELISTONLY lists the files inside the backup without restoring
                            // anything. destFileForServer is used because the server resolves the
                            // path.
                            string sqlCommand = "RESTORE FILELISTONLY FROM  disk='" + EscapeLiteral(destFileForServer) + "'";
                            SqlCommand cmd = new SqlCommand(sqlCommand, _conn);
                            // CommandTimeout is in seconds.
                            cmd.CommandTimeout = 10000;

                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "execute : " + sqlCommand);
                            SqlDataReader lDataReader = cmd.ExecuteReader();
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "execute : " + sqlCommand + " --- done");

                            if (lDataReader != null)
                            {
                                while (lDataReader.Read())
                                {
                                    // Columns 0, 1 and 2 are LogicalName, PhysicalName and Type.
                                    // Only type "F" rows (full-text catalogs) are collected,
                                    // because the data and log files are moved through loadMD and
                                    // loadLog below.
                                    if (lDataReader.GetString(2) == "F")
                                    {
                                        catalog = DAFactory.Instance.CreateIDADBCatalog("RestoreDatabase");
                                        catalog.LogicalName = lDataReader.GetString(0);
                                        catalog.PhysicalName = lDataReader.GetString(1);
                                        lLogicalName.Add(catalog);
                                    }
                                }
                                lDataReader.Close();
                                lDataReader = null;
                            }

                            // Logical names of the data and log files inside the backup; RESTORE
                            // fails if the backup holds no files with these names. A database
                            // named "ipremote", in any letter case, uses its own pair.
                            string loadMD = "Media";
                            string loadLog = "Media_Log";
                            if (_databaseName.ToLower() == "ipremote")
                            {
                                loadMD = "IP_Remote2_Data";
                                loadLog = "IP_Remote2_Log";
                            }


                            // When IsTriggerRequired is set, the batch opens with OFFLINE WITH
                            // ROLLBACK IMMEDIATE, which rolls back open transactions and ends
                            // other sessions on that database.
                            sqlCommand = IsTriggerRequired ? "alter database " + QuoteIdentifier(_databaseName) + " set OFFLINE with ROLLBACK IMMEDIATE; " : "";
                            sqlCommand += "DECLARE @SysDirectory nchar(1024); DECLARE @DataDirectory nvarchar(1024); DECLARE @LogDirectory nvarchar(1024); ";
                            for (int i = 0; i < lLogicalName.Count; i++)
                            {
                                sqlCommand = sqlCommand + "DECLARE @LogicalFile" + i + " nvarchar(1024); ";
                            }
                            // @SysDirectory is master's file path with 'master.mdf' removed.
                            // Because it is nchar, it is padded to 1024 characters, so RTRIM is
                            // needed before appending. With master at C:\SQL\DATA\master.mdf and
                            // database Media2, the files go to C:\SQL\DATA\Media2.mdf and
                            // C:\SQL\DATA\Media2_log.ldf.
                            sqlCommand = sqlCommand + "SET @SysDirectory = (SELECT REPLACE(filename,'master.mdf','') FROM sysfiles WHERE name='master'); SET @DataDirectory = RTRIM(@SysDirectory) + '" + EscapeLiteral(_databaseName) + ".mdf'; SET @LogDirectory = RTRIM(@SysDirectory) + '" + EscapeLiteral(_databaseName) + "_log.ldf'; ";
                            for (int i = 0; i < lLogicalName.Count; i++)
                            {
                                // Each full-text catalog i gets its own variable. Logical name
                                // "Cat1" restored as Media2 becomes C:\SQL\DATA\Cat1_Media2, so
                                // the target differs for each database name.
                                sqlCommand = sqlCommand + "SET @LogicalFile" + i + " = RTRIM(@SysDirectory) + '" + EscapeLiteral(lLogicalName[i].LogicalName + "_" + _databaseName) + "'; ";
                            }
                            sqlCommand = sqlCommand + "RESTORE DATABASE " + QuoteIdentifier(_databaseName) + " FROM DISK='" + EscapeLiteral(destFileForServer) + "' WITH MOVE '" + loadMD + "' TO @DataDirectory, MOVE '" + loadLog + "' TO @LogDirectory, ";
                            for (int i = 0; i < lLogicalName.Count; i++)
                            {
                                // Every MOVE clause ends in a comma because REPLACE always follows
                                // and closes the WITH list. With zero catalogs, only the two fixed
                                // MOVE clauses remain.
                                sqlCommand = sqlCommand + "MOVE '" + EscapeLiteral(lLogicalName[i].LogicalName) + "' TO @LogicalFile" + i + ", ";
                            }
                            // REPLACE lets the restore overwrite an existing database of that
                            // name. ONLINE is appended whether or not the batch began with
                            // OFFLINE.
                            sqlCommand += "REPLACE;  alter database " + QuoteIdentifier(_databaseName) + " set ONLINE with ROLLBACK IMMEDIATE;";

                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "execute : " + sqlCommand);
                            cmd = new SqlCommand(sqlCommand, _conn);
                            // 5,000,000 seconds, close to 58 days, for the single batch that takes
                            // the database offline, restores it and brings it back online.
                            cmd.CommandTimeout = 5000000;
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();

                            // Switches the master session to the restored database.
                            // sp_MSforeachtable then substitutes each user table for ? and enables
                            // all of its triggers.
                            _conn.ChangeDatabase(_databaseName);
                            cmd = new SqlCommand("sp_MSforeachtable 'alter table ? enable trigger all'; ", _conn);
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "execute : " + sqlCommand);
                            cmd.ExecuteNonQuery();
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "execute : " + sqlCommand + " --- done");

                        }
                        catch (Exception e2)
                        {
                            // A failure anywhere from the probe to the trigger step lands here.
                            // The file clean-up and the final connection below still run.
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, e2);
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "try#4 catch error=" + e2.Message);
                        }
                        finally
                        {
                            if (_conn != null)
                            {
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "finally#2 close connection");
                                _conn.Close();
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "finally#2 close connection done");
                                _conn = null;
                            }
                        }

                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "will delete " + destFile + " if (!IsServerLocal)");
                        // Only a copy placed on a remote share is deleted; a local backup file
                        // belongs to the caller and stays.
                        if (!IsServerLocal)
                        {
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "File.Delete " + destFile);
                            File.Delete(destFile);
                        }

                        SqlConnection tempConn = null;
                        try
                        {
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Reinit the connection pool");
                            // Opens a new connection to the restored database and makes one scalar
                            // function call whose result is discarded. Any failure is only logged
                            // and does not affect rc.
                            tempConn = new SqlConnection("Server=" + _serverName + ";" + "Database=" + _databaseName + ";User ID=" + _user + ";" + "Password=" + _password);
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "before open connection");
                            tempConn.Open();
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "after open connection");
                            SqlCommand tempCmd = new SqlCommand("SELECT dbo.TorbetorFct_GetVersionDB()", tempConn);
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "before ExecuteScalar (SELECT dbo.TorbetorFct_GetVersionDB())");
                            tempCmd.ExecuteScalar();
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "after ExecuteScalar (SELECT dbo.TorbetorFct_GetVersionDB())");
                            tempCmd.Dispose();
                            tempCmd = null;
                        }
                        catch (Exception eTemp)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, eTemp);
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "try#7 catch error=" + eTemp.Message);
                        }
                        finally
                        {
                            if (tempConn != null)
                            {
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "finally#3 close connection");
                                tempConn.Close();
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "finally#3 close connection done");
                                tempConn = null;
                            }
                        }
                    }
                    catch (Exception e6)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, e6);
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "try#6 catch error=" + e6.Message);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "try#1 catch error=" + e.Message);
            }
            finally
            {
                // The connection opened at the start of the method is closed here whatever
                // happened in the stages above.
                if (lConnection != null)
                {
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "finally#1 close connection");
                    lConnection.Close();
                    lConnection = null;
                }
            }

            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "---> RestoreDatabase quit method");
            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "-------------------------------------------------------------------------");
            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "");

			return rc;
		}

	}
	#endregion

	#region DisplayPaylistConcernedByRestore
	/// <summary>
	/// Plain holder pairing a playlist with one clip, each by name and LsmID string. The
	/// constructor sets all four values together, and the setters can replace them.
	/// </summary>
	internal class DisplayPaylistConcernedByRestore : IDADisplayPaylistConcernedByRestore
	{
		private string playlistName = "";
		private string lsmIDPlaylist = "";
		private string clipName = "";
		private string lsmIDClip = "";

		public string PlaylistName
		{
			get { return playlistName; }
			set { playlistName = value; }
		}

		public string LsmIDPlaylist
		{
			get { return lsmIDPlaylist; }
			set { lsmIDPlaylist = value; }
		}

		public string ClipName
		{
			get { return clipName; }
			set { clipName = value; }
		}

		public string LsmIDClip
		{
			get { return lsmIDClip; }
			set { lsmIDClip = value; }
		}

		public DisplayPaylistConcernedByRestore(string _playlistName, string _lsmIDPlaylist, string _clipName, string _lsmIDClip)
		{
			playlistName = _playlistName;
			lsmIDPlaylist = _lsmIDPlaylist;
			clipName = _clipName;
			lsmIDClip = _lsmIDClip;
		}
	}
	#endregion
}
