/*
 * Holds the server, database name, user name and password for one SQL Server connection, and moves
 * them between this object, a byte payload, an INI file and the Database sections of service XML
 * config files. ToBytes and FromBytes mirror each other field by field, and the password travels
 * DES-encrypted with the key and IV written just ahead of it. ReadFromConfigFile fills the fields,
 * giving priority to a service XML config over the INI values, while SaveConfigFile writes the
 * current fields back to the INI and to every service XML config it can find or create.
 * GetDatabaseVersion opens a connection from these fields, and Equals and CompareTo match
 * instances mainly by server.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using static RenlaNix.CUtilities;

namespace RemoteProtocol
{
	/// <summary>
	/// Ordering through IComparable looks only at Server, while Equals also compares the other
	/// three fields, so two instances can sort as equal without being Equals.
	/// </summary>
	public class DataBase : System.IComparable
	{
		

		#region Attributes

		/// <summary>
		/// Backing field for Server; the constructor sets it to an empty string so MachineName,
		/// Equals and CompareTo can call string methods on it without a null check.
		/// </summary>
		private string				m_Server;

		public string				DataBaseName;

		public string				UserName;

		public string				Password;
		#endregion


		#region Properties

		public string	Server
		{
			get
			{
				return m_Server;
			}
			set
			{
				m_Server = value;
			}
		}

		/// <summary>
		/// Returns the part of Server before the first backslash, dropping a named instance:
		/// "HOST\SQLEXPRESS" gives "HOST", and "HOST" is returned unchanged.
		/// </summary>
		public string	MachineName
		{
			get
			{
				if (m_Server.Contains("\\"))
					return m_Server.Substring(0, m_Server.IndexOf("\\"));
				else
					return m_Server;
			}
		}
		#endregion

		
		#region Constructor

		/// <summary>
		/// All four fields start as empty strings, which ToBytes, Equals and CompareTo rely on;
		/// assigning null later would make them throw.
		/// </summary>
		public DataBase( )
		{
			Server					= "";
			DataBaseName			= "";
			UserName				= "";
			Password				= "";
		}
		#endregion

		
		#region Conversion

		/// <summary>
		/// Builds a payload of six fields: Server, DataBaseName, UserName, the DES key, the DES IV
		/// and the encrypted password. Each field is a two-byte big-endian length followed by its
		/// bytes, so Server "AB" becomes 00 04 41 00 42 00 in UTF-16LE. A field must encode to at
		/// most 65535 bytes, because the ushort cast keeps only the low 16 bits of the length.
		/// </summary>
		public byte[]	ToBytes( )
		{
			int					i;
			byte[]				bytes;
			ushort				len;
			ArrayList			data			= new ArrayList();
	
			bytes			= Encoding.Unicode.GetBytes( Server );
			len				= (ushort)bytes.Length;
			data.Add( (byte)((len & 0xFF00) >> 8) );
			data.Add( (byte)((len & 0x00FF)) );
			data.AddRange( bytes );

			bytes			= Encoding.Unicode.GetBytes( DataBaseName );
			len				= (ushort)bytes.Length;
			data.Add( (byte)((len & 0xFF00) >> 8) );
			data.Add( (byte)((len & 0x00FF)) );
			data.AddRange( bytes );

			bytes			= Encoding.Unicode.GetBytes( UserName );
			len				= (ushort)bytes.Length;
			data.Add( (byte)((len & 0xFF00) >> 8) );
			data.Add( (byte)((len & 0x00FF)) );
			data.AddRange( bytes );

			// Each call creates a new provider with a random key and IV, so the same password
			// gives different bytes each time; the key and IV go into the payload so FromBytes can
			// decrypt.
			DESCryptoServiceProvider	des	= new DESCryptoServiceProvider();
			len				= (ushort)des.Key.Length;
			data.Add( (byte)((len & 0xFF00) >> 8) );
			data.Add( (byte)((len & 0x00FF)) );
			data.AddRange( des.Key );

			len				= (ushort)des.IV.Length;
			data.Add( (byte)((len & 0xFF00) >> 8) );
			data.Add( (byte)((len & 0x00FF)) );
			data.AddRange( des.IV );

			// Encrypt writes the password plus a line break, so the ciphertext is longer than the
			// text: "abc" plus CRLF is 5 bytes, padded to one 8-byte DES block.
			bytes			= Encrypt( Password, des );
			len				= (ushort)bytes.Length;
			data.Add( (byte)((len & 0xFF00) >> 8) );
			data.Add( (byte)((len & 0x00FF)) );
			data.AddRange( bytes );

			// Copies the ArrayList of boxed bytes into a plain array in the same order.
			bytes			= new byte[data.Count];
			for (i=0; i<data.Count; i++)
			{
				bytes[i]		= (byte)data[i];
			}

			return bytes;
		}
		
		/// <summary>
		/// Reads the fields in the same order ToBytes writes them, advancing iIndex past each
		/// two-byte length and its data. Input that is shorter than its length prefixes claim makes
		/// the indexer or Array.Copy throw, and fields already assigned keep their new values.
		/// </summary>
		public void		FromBytes( byte[] _data )
		{
			ushort			len			= 0;
			ushort			iIndex		= 0;
			byte[]			data;

			// C# evaluates operands left to right, so the first byte read is the high byte, which
			// matches the big-endian order ToBytes writes.
			len				= (ushort)((_data[iIndex++] << 8) + _data[iIndex++]);
			data			= new byte[len];
			Array.Copy( _data, iIndex, data, 0, len );
			Server			= Encoding.Unicode.GetString( data );
			iIndex			+= len;

			len				= (ushort)((_data[iIndex++] << 8) + _data[iIndex++]);
			data			= new byte[len];
			Array.Copy( _data, iIndex, data, 0, len );
			DataBaseName	= Encoding.Unicode.GetString( data );
			iIndex			+= len;

			len				= (ushort)((_data[iIndex++] << 8) + _data[iIndex++]);
			data			= new byte[len];
			Array.Copy( _data, iIndex, data, 0, len );
			UserName		= Encoding.Unicode.GetString( data );
			iIndex			+= len;

			
			// The provider's own random key and IV are replaced with the ones from the payload,
			// and DES needs 8-byte values for both.
			DESCryptoServiceProvider	des	= new DESCryptoServiceProvider();
			len				= (ushort)((_data[iIndex++] << 8) + _data[iIndex++]);
			data			= new byte[len];
			Array.Copy( _data, iIndex, data, 0, len );
			des.Key			= data;
			iIndex			+= len;

			len				= (ushort)((_data[iIndex++] << 8) + _data[iIndex++]);
			data			= new byte[len];
			Array.Copy( _data, iIndex, data, 0, len );
			des.IV			= data;
			iIndex			+= len;

			len				= (ushort)((_data[iIndex++] << 8) + _data[iIndex++]);
			data			= new byte[len];
			Array.Copy( _data, iIndex, data, 0, len );
			// Decrypt returns an empty string when decryption fails, so a bad key or corrupt
			// ciphertext leaves Password empty rather than throwing.
			Password		= Decrypt( data, des );
			iIndex			+= len;
			
		}

		#endregion

		
		#region Read/Write

		/// <summary>
		/// Parses the INI named by the Path.ini app setting and then looks for a service XML config
		/// chosen by client mode. If that XML is found, only its Database values are used and the
		/// INI database values are discarded. If the INI file does not exist, no field changes and
		/// no XML is read.
		/// </summary>
		public void		ReadFromConfigFile( )
		{
			const	string	DATABASE			= "[Database]";
			const	string	ENDDATABASE			= "[EndDatabase]";
			const	string	SERVER				= "server";
			const	string	DATABASENAME		= "DatabaseName";
			const	string	USER				= "user";
			const	string	PASS				= "pass";

			FileStream			fileStreamIn	= null;
			StreamReader		streamReaderIn	= null;
			string				buf;
			string[]			split;
			FileInfo			file			= null;
			DirectoryInfo		dir				= null;
			
			try
			{
				// The Path.ini setting may be relative, so the current directory is moved to the
				// executable's folder before the path is resolved.
				Directory.SetCurrentDirectory(Application.StartupPath);
				
				string			path			= ConfigurationSettings.AppSettings["Path.ini"];
				string			sServer		= "";
				string			sDataBaseName = "";
				string			sUserName = "";
				string			sPassword = "";
				string			sTmpPass	= "";
				RemoteInstallerInfos infos		= new RemoteInstallerInfos();

				if (File.Exists(path))
				{
					try
					{
						fileStreamIn	= new FileStream(path, FileMode.Open, FileAccess.Read);
						streamReaderIn	= new StreamReader(fileStreamIn);
						while ((buf = streamReaderIn.ReadLine()) != null)
						{
							// The marker line is followed by one line holding the directory, which
							// sets the shared Paths state used below to locate service configs.
							if (buf == "[BaseDir]")
							{
								buf					= streamReaderIn.ReadLine( );
								Paths.BaseDir			= new DirectoryInfo(buf);
							}
							else if (buf == "[SQLDir]")	
							{
								buf					= streamReaderIn.ReadLine( );
								Paths.SQLDir			= new DirectoryInfo(buf);
							}
							else if (buf == DATABASE)
							{
								// The section must end with [EndDatabase]; at end of file ReadLine
								// returns null and the Trim call throws.
								while(buf != ENDDATABASE)
								{
									buf					= streamReaderIn.ReadLine().Trim();

									if (buf == ENDDATABASE)
										break;
									
									// Splitting into at most two parts keeps any '=' inside the
									// value, so "pass=a=b" yields the value "a=b".
									split				= buf.Split(new char[] { '=' }, 2);

									if (split.Length == 2)
									{
										switch(split[0].Trim())
										{
											case	SERVER:
												sServer				= split[1].Trim();
												break;
											
											case	DATABASENAME:
												sDataBaseName		= split[1].Trim();
												break;

											case	USER:
												sUserName			= split[1].Trim();
												break;

											case	PASS:
												sTmpPass			= split[1].Trim();
												break;
										}
									}
								}
							}
						}
					}
					catch
					{
						throw;
						
					}
					finally
					{
						if (streamReaderIn != null)
							streamReaderIn.Close();
						if (fileStreamIn != null)
							fileStreamIn.Close();
					}

					file		= null;

		
					// For Master mode the candidate configs are tried in order, and the first one
					// found wins; Storage, APIProxy and Other each check a single location.
					if (infos.ClientMode == ClientModes.Master)
					{
						dir				= Paths.GetDirectory(Paths.IPDirectorDir, "CurrentVersion");
						if (dir != null)
						{
							file		= Paths.GetFile(dir, "IpDirector.exe.config");
						}
						if (file == null)
						{
							dir				= Paths.GetDirectory(Paths.SynchroDBDir, "CurrentVersion");
							if (dir != null)
							{
								file		= Paths.GetFile(dir, "SynchroDBService.exe.config");
							}
						}
						if (file == null)
						{
							dir				= Paths.GetDirectory(Paths.IPDriveDir, "CurrentVersion");
							if (dir != null)
							{
								file		= Paths.GetFile(dir, "DriveDetectorService.exe.config");
							}
						}
					}
					else if (infos.ClientMode == ClientModes.Storage)
					{
						dir				= Paths.GetDirectory(Paths.IPDriveDir, "CurrentVersion");
						if (dir != null)
						{
							file		= Paths.GetFile(dir, "DriveDetectorService.exe.config");
						}
					}
                    else if (infos.ClientMode == ClientModes.APIProxy)
                    {
						dir				= Paths.GetDirectory(Paths.IpAPIDir, "CurrentVersion");
						if (dir != null)
						{
							file		= Paths.GetFile(dir, "IPWebService.exe.config");
						}
                    }
                    else if (infos.ClientMode == ClientModes.Other)
                    {
						file		= Paths.GetFile(Paths.OtherDir, "install.xml");
                    }

					// Keys missing from the XML leave the matching field at its previous value,
					// and if the document does not have exactly one Database element no field is
					// set.
					if (file != null)
					{
						XmlDocument		doc				= new XmlDocument();
						doc.Load( file.FullName );
						XmlNodeList		nodes			= doc.GetElementsByTagName( "Database" );
						if (nodes.Count == 1)
						{
							for(int i=0; i<nodes[0].ChildNodes.Count; i++)
							{
								if (nodes[0].ChildNodes[i] is XmlElement)
								{
									XmlElement		elt		= (XmlElement)nodes[0].ChildNodes[i];
									string			key		= elt.GetAttribute( "key" ).Trim();
                
									switch( key)
									{
										case "DatabaseName":
											DataBaseName	= elt.GetAttribute( "value" ).Trim();
											break;

										case "PrimaryServer":
											Server			= elt.GetAttribute( "value" ).Trim();
											break;

										case "UserName":
											UserName		= elt.GetAttribute( "value" ).Trim();
											break;

										case "Password":
											Password		= elt.GetAttribute( "value" ).Trim();
											break;
									}
								}
							}
						}
					}
					else
					{
						// Used only when no XML config was found; the INI password is taken as
						// stored, with no decryption.
						DataBaseName	= sDataBaseName;
						Server			= sServer;
						UserName		= sUserName;
						Password		= sTmpPass;
					}
				}
			}
			catch( Exception ex )
			{
				throw ex;
			}
			finally
			{
				if (streamReaderIn != null)
					streamReaderIn.Close( );
			}
		}
		
		/// <summary>
		/// Writes the current fields to the INI through a temporary copy, then to each of seven
		/// service XML configs. The INI section is updated only for keys it already contains, and
		/// missing keys are not added. The XML part runs even when the INI file is missing.
		/// </summary>
		public void		SaveConfigFile( )
		{
			const	string	DATABASE			= "[Database]";
			const	string	ENDDATABASE			= "[EndDatabase]";
			const	string	SERVER				= "server";
			const	string	DATABASENAME		= "DatabaseName";
			const	string	USER				= "user";
			const	string	PASS				= "pass";

			Directory.SetCurrentDirectory(Application.StartupPath);
			string			path			= ConfigurationSettings.AppSettings["Path.ini"];
			// The temporary file is relative to the startup directory set just above, and it
			// replaces the INI only after both readers and writers are closed.
			string			tmp				= "tmp.ini";
			string			buf;
			string[]		split;
			FileStream		fileStreamIn	= null;
			FileStream		fileStreamOut	= null;
			StreamReader	streamReaderIn	= null;
			StreamWriter	streamWriterOut	= null;
			FileInfo		file			= null;
			DirectoryInfo	dir				= null;
			
			#region SAVE .INI

			if (File.Exists(path))
			{
				try
				{
					fileStreamIn	= new FileStream(path, FileMode.Open, FileAccess.Read);
					streamReaderIn	= new StreamReader(fileStreamIn);

					fileStreamOut	= File.Open(tmp, FileMode.Create);
					streamWriterOut	= new StreamWriter(fileStreamOut);
				
					while ((buf = streamReaderIn.ReadLine()) != null)
					{
						// The marker is written here, and the outer WriteLine below writes it a
						// second time, unless the section is closed at once.
						if (buf == DATABASE)
						{
							streamWriterOut.WriteLine(buf);
							while(buf != ENDDATABASE)
							{
								buf					= streamReaderIn.ReadLine().Trim();

								// Breaking here skips the inner write, and the outer WriteLine
								// then writes the [EndDatabase] line still held in buf, which
								// closes the section in the output.
								if (buf == ENDDATABASE)
									break;
									
								split				= buf.Split(new char[] { '=' }, 2);

								if (split.Length == 2)
								{
									switch(split[0].Trim())
									{
										case	SERVER:
											buf					= SERVER + "=" + Server;
											break;
											
										case	DATABASENAME:
											buf					= DATABASENAME + "=" + DataBaseName;
											break;

										case	USER:
											buf					= USER + "=" + UserName;
											break;

										case	PASS:
											buf					= PASS + "=" + Password;
											break;
									}
								}
								
								// Lines inside the section that have no '=' or an unknown key are
								// copied back trimmed and otherwise unchanged.
								streamWriterOut.WriteLine(buf);
							}
						}
					
						// Outside the database section each line is copied through as read.
						streamWriterOut.WriteLine(buf);
					}
				}
				catch
				{
					throw;
					
				}
				finally
				{
					if (streamReaderIn != null)
						streamReaderIn.Close( );
					if (fileStreamIn != null)
						fileStreamIn.Close( );
					if (streamWriterOut != null)
						streamWriterOut.Close();
					if (fileStreamOut != null)
						fileStreamOut.Close();
				}
				File.Delete(path);
				File.Move(tmp, path);
			}
			#endregion


			#region SAVE CONFIG.XML

			file					= null;
			dir						= null;
			// PrimaryServer in the XML files receives the result of
			// CUtil.GetIPAdressFromMachineName for Server, while the INI above stores Server as it
			// is.
			string			server	= CUtil.GetIPAdressFromMachineName(Server);
			
			// Each pass of this loop handles one service folder, and file is reset first so a
			// config from a previous pass is never written twice.
			for(int i=0; i<7; i++)
			{
				file	= null;
				switch (i)
				{
					case 0:
						dir		= Paths.GetDirectory(Paths.IPDirectorDir, "CurrentVersion");
						if (dir != null)
						{
							file	= Paths.GetFile(dir, "IpDirector.exe.config");
							// When the service has only its INSTALL template, the template is
							// copied to the real config name so the database settings can be
							// written into it.
							if (file == null && File.Exists(dir.FullName + "\\IpDirector.INSTALL.config"))
							{
								File.Copy(dir.FullName + "\\IpDirector.INSTALL.config", dir.FullName + "\\IpDirector.exe.config" );
								file	= Paths.GetFile(dir, "IpDirector.exe.config");
							}
						}
						break;
				
					case 1:
						dir		= Paths.GetDirectory(Paths.SynchroDBDir, "CurrentVersion");
						if (dir != null)
						{
							file	= Paths.GetFile(dir, "SynchroDBService.exe.config");
							if (file == null && File.Exists(dir.FullName + "\\SynchroDBService.INSTALL.config"))
							{
								File.Copy(dir.FullName + "\\SynchroDBService.INSTALL.config", dir.FullName + "\\SynchroDBService.exe.config" );
								file	= Paths.GetFile(dir, "SynchroDBService.exe.config");
							}
						}
						break;
				
					case 2:
						dir		= Paths.GetDirectory(Paths.IPSchedulerDir, "CurrentVersion");
						if (dir != null)
						{
							file	= Paths.GetFile(dir, "IPSchedulerService.exe.config");
							if (file == null && File.Exists(dir.FullName + "\\IPSchedulerService.INSTALL.config"))
							{
								File.Copy(dir.FullName + "\\IPSchedulerService.INSTALL.config", dir.FullName + "\\IPSchedulerService.exe.config" );
								file	= Paths.GetFile(dir, "IPSchedulerService.exe.config");
							}
						}
						break;
				
					case 3:
						dir		= Paths.GetDirectory(Paths.VtrEngineDir, "CurrentVersion");
						if (dir != null)
						{
							file	= Paths.GetFile(dir, "VtrEngineService.exe.config");
							if (file == null && File.Exists(dir.FullName + "\\VtrEngineService.INSTALL.config"))
							{
								File.Copy(dir.FullName + "\\VtrEngineService.INSTALL.config", dir.FullName + "\\VtrEngineService.exe.config" );
								file	= Paths.GetFile(dir, "VtrEngineService.exe.config");
							}
						}
						break;
				
					case 4:
						dir		= Paths.GetDirectory(Paths.RoutageDir, "CurrentVersion");
						if (dir != null)
						{
							file	= Paths.GetFile(dir, "RoutingService.exe.config");	
							if (file == null && File.Exists(dir.FullName + "\\RoutingService.INSTALL.config"))
							{
								File.Copy(dir.FullName + "\\RoutingService.INSTALL.config", dir.FullName + "\\RoutingService.exe.config" );
								file	= Paths.GetFile(dir, "RoutingService.exe.config");
							}
						}
						break;
				
					case 5:
						dir		= Paths.GetDirectory(Paths.IPDriveDir, "CurrentVersion");
						if (dir != null)
						{
							file	= Paths.GetFile(dir, "DriveDetectorService.exe.config");	
							if (file == null && File.Exists(dir.FullName + "\\DriveDetectorService.INSTALL.config"))
							{
								File.Copy(dir.FullName + "\\DriveDetectorService.INSTALL.config", dir.FullName + "\\DriveDetectorService.exe.config" );
								file	= Paths.GetFile(dir, "DriveDetectorService.exe.config");
							}
						}
						break;
				
					case 6:
						dir		= Paths.GetDirectory(Paths.IpAPIDir, "CurrentVersion");
						if (dir != null)
						{
							file	= Paths.GetFile(dir, "IPWebService.exe.config");	
							if (file == null && File.Exists(dir.FullName + "\\IPWebService.INSTALL.config"))
							{
								File.Copy(dir.FullName + "\\IPWebService.INSTALL.config", dir.FullName + "\\IPWebService.exe.config" );
								file	= Paths.GetFile(dir, "IPWebService.exe.config");
							}
						}
						break;
					
				}
				


				if (file != null)
				{
					ConfigXmlDocument		doc				= new ConfigXmlDocument();
					doc.Load( file.FullName );
				
					XmlNodeList		nodes			= doc.GetElementsByTagName( "Database" );
					// The file is rewritten only when exactly one Database element exists; other
					// documents are left untouched.
					if (nodes.Count == 1)
					{
						for(int j=0; j<nodes[0].ChildNodes.Count; j++)
						{
							if (nodes[0].ChildNodes[j] is XmlElement)
							{
								XmlElement		elt		= (XmlElement)nodes[0].ChildNodes[j];
								string			key		= elt.GetAttribute( "key" );
                
								switch( key)
								{
									case "DatabaseName":
										elt.SetAttribute( "value", DataBaseName );
										break;

									case "PrimaryServer":
										elt.SetAttribute( "value", server );
										break;

									case "UserName":
										elt.SetAttribute( "value", UserName );
										break;

									case "Password":
										elt.SetAttribute( "value", Password );
										break;
								}
							}
						}
						// Saving to a sibling .tmp file and then replacing the original means a
						// failed Save leaves the existing config in place.
						string	tmpXml	= file.FullName + ".tmp";
						doc.Save( tmpXml );
						File.Delete( file.FullName );
						File.Move( tmpXml, file.FullName );
					}
				}
			}
			
			#endregion
		}

		/// <summary>
		/// Connects with SQL Server authentication built from the four fields and reads a single
		/// scalar from a database function. It returns "N/A" when the result is null, DBNull or not
		/// a string, and connection or query errors are rethrown to the caller.
		/// </summary>
		public	string		GetDatabaseVersion( )
		{
			SqlConnection	connection			= null;
			SqlCommand		command				= null;
			object			tmp					= null;
			string			version				= "N/A";
	
			try
			{
				SqlConnectionStringBuilder	builder	= new SqlConnectionStringBuilder();
				builder.DataSource			= Server;
				builder.InitialCatalog		= DataBaseName;
				builder.UserID				= UserName;
				builder.Password			= Password;
				connection					= new SqlConnection(builder.ConnectionString);
				connection.Open();

				if (connection != null && connection.State == ConnectionState.Open)
				{
					command					= new SqlCommand("SELECT dbo.TorbetorFct_GetVersionDB()", connection);
					tmp						= command.ExecuteScalar();

					if (tmp != null && tmp != DBNull.Value && tmp is string)
					{
						version				= (string)tmp;
					}
				}
			}
			catch( Exception ex )
			{
				throw ex;
			}
			finally
			{
				// Closing the connection in finally runs on both success and failure; the command
				// is disposed after it.
				if (connection != null)
				{
					connection.Close();
					connection			= null;
				}
				if (command != null)
				{
					command.Dispose();
					command				= null;
				}
			}

			return version;
		}
		#endregion

		
		#region Enc/dec

		/// <summary>
		/// Writes the text through a StreamWriter into a CryptoStream over memory, and closing the
		/// writer flushes the final padded DES block before the bytes are copied out.
		/// </summary>
		private byte[]	Encrypt(string PlainText, SymmetricAlgorithm key)
		{
			MemoryStream		mStream			= new MemoryStream();
			CryptoStream		encStream		= new CryptoStream(mStream, key.CreateEncryptor(), CryptoStreamMode.Write);
			StreamWriter		sWriter			= new StreamWriter(encStream);

			sWriter.WriteLine(PlainText);
			sWriter.Flush();
			sWriter.Close();

			encStream.Flush();
			encStream.Close();

			byte[]				bytes			= mStream.ToArray();
			mStream.Close();

			return bytes;
		}

		/// <summary>
		/// Reads back a single line, which drops the line break Encrypt added; a
		/// CryptographicException leads to the empty-string return below.
		/// </summary>
		private string	Decrypt(byte[] CypherText, SymmetricAlgorithm key)
		{
			try
			{
				MemoryStream	mStream			= new MemoryStream(CypherText);
				CryptoStream	encStream		= new CryptoStream( mStream, key.CreateDecryptor(), CryptoStreamMode.Read );
				StreamReader	sReader			= new StreamReader( encStream );

				string			val				= sReader.ReadLine();

				sReader.Close();
				encStream.Close();
				mStream.Close();
				
				return val;
			}
			catch (CryptographicException err)
			{
				string	msgErr = err.Message;
			}

			return "";
	
		}
		#endregion

		/// <summary>
		/// Copies the four strings into a new instance; strings are immutable, so later changes to
		/// either object do not affect the other.
		/// </summary>
		public DataBase Clone()
		{
			DataBase db = new DataBase();
			db.Server = this.Server;
			db.DataBaseName = this.DataBaseName;
			db.UserName = this.UserName;
			db.Password = this.Password;
			return db;
		}

		/// <summary>
		/// Concatenates all four fields with no separator, so the text includes the password.
		/// </summary>
		public override string ToString()
		{
			return this.Server + this.DataBaseName + this.UserName + this.Password;
		}

		/// <summary>
		/// Server and DataBaseName are compared ignoring case, while UserName and Password must
		/// match exactly; any object that is not a DataBase falls back to reference equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is DataBase)
				return this.Server.ToLower() == ((DataBase)obj).Server.ToLower() &&
					this.DataBaseName.ToLower() == ((DataBase)obj).DataBaseName.ToLower() &&
					this.UserName == ((DataBase)obj).UserName &&
					this.Password == ((DataBase)obj).Password;
			else
				return base.Equals(obj);
		}
		#region IComparable Membres

		/// <summary>
		/// Orders by Server in lowercase using the current culture's string comparison; null or any
		/// object that is not a DataBase gives -1.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is DataBase)
				return string.Compare(this.Server.ToLower(), ((DataBase)obj).Server.ToLower());

			return -1;
		}
		#endregion
	}
}
