/*
 * Holds SQL Server connection settings: server, database name, user and password. It moves them
 * between several places. ToBytes/FromBytes convert them to a length-prefixed byte buffer, with
 * the password DES-encrypted and the key and IV carried in the same buffer. ReadFromConfigFile
 * loads them from an ini file named by the Path.ini app setting, or from one product's XML config.
 * SaveConfigFile writes them back to that ini file and to up to seven product XML configs.
 * GetDatabaseVersion uses the same fields to query the server.
 */
using System;
using System.IO;
using System.Xml;
using System.Configuration;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Text;
using System.Collections;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
	/// <summary>
	/// Equality and ordering use different fields: CompareTo looks only at Server, while Equals
	/// compares all four.
	/// </summary>
	internal class DataBase : ILogicDataBase, IComparable
	{
		#region private members
		
		private string m_Server;
		private string m_DataBaseName;
		private string m_UserName;
		private string m_Password;

		#endregion
		
		#region public string Server
		
		public string Server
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
		
		#endregion
		
		#region public string DataBaseName
		
		public string DataBaseName
		{
			get
			{
				return m_DataBaseName;
			}
			set
			{
				m_DataBaseName = value;
			}
		}
		
		#endregion
		
		#region public string UserName
		
		public string UserName
		{
			get
			{
				return m_UserName;
			}
			set
			{
				m_UserName = value;
			}
		}
		
		#endregion
		
		#region public string Password
		
		public string Password
		{
			get
			{
				return m_Password;
			}
			set
			{
				m_Password = value;
			}
		}
		
		#endregion

		#region Constructor
		
		/// <summary>
		/// Empty strings rather than null keep Equals, CompareTo and MachineName from throwing on a
		/// fresh object. The setters still accept null.
		/// </summary>
		public DataBase()
		{
			Server = "";
			DataBaseName = "";
			UserName = "";
			Password = "";
		}
		
		#endregion

		#region public byte[] ToBytes()

		/// <summary>
		/// Writes six fields, each with a 2-byte big-endian length prefix: Server, DataBaseName and
		/// UserName as UTF-16LE, then the DES key, the IV and the encrypted password. For example,
		/// Server "A" becomes 00 02 41 00. FromBytes must read them in exactly this order.
		/// </summary>
		public byte[] ToBytes()
		{
			ArrayList list = new ArrayList();
			ushort    nSize = 0;
			byte[]    data;

			data = Encoding.Unicode.GetBytes( Server );
			nSize = (ushort)data.Length;
			list.Add( (byte)( ( nSize & 0xFF00 ) >>  8 ) );
			list.Add( (byte)( ( nSize & 0x00FF )       ) );
			list.AddRange( data );

			data = Encoding.Unicode.GetBytes( DataBaseName );
			nSize = (ushort)data.Length;
			list.Add( (byte)( ( nSize & 0xFF00 ) >>  8 ) );
			list.Add( (byte)( ( nSize & 0x00FF )       ) );
			list.AddRange( data );

			data = Encoding.Unicode.GetBytes( UserName );
			nSize = (ushort)data.Length;
			list.Add( (byte)( ( nSize & 0xFF00 ) >>  8 ) );
			list.Add( (byte)( ( nSize & 0x00FF )       ) );
			list.AddRange( data );
			
			// A new provider gets a fresh random key and IV, so two calls on the same object give
			// different bytes. The key and IV are written into the buffer so that FromBytes can
			// decrypt with them.
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			nSize = (ushort)des.Key.Length;
			list.Add( (byte)( ( nSize & 0xFF00 ) >>  8 ) );
			list.Add( (byte)( ( nSize & 0x00FF )       ) );
			list.AddRange( des.Key );

			nSize = (ushort)des.IV.Length;
			list.Add( (byte)( ( nSize & 0xFF00 ) >>  8 ) );
			list.Add( (byte)( ( nSize & 0x00FF )       ) );
			list.AddRange( des.IV );

			data = Encrypt( Password, des );
			nSize = (ushort)data.Length;
			list.Add( (byte)( ( nSize & 0xFF00 ) >>  8 ) );
			list.Add( (byte)( ( nSize & 0x00FF )       ) );
			list.AddRange( data );


			data = new byte[list.Count];
	
			for ( int i=0; i < list.Count; i++ )
			{
				data[i] = (byte) list[i];
			}
            
			return data;
		}

		#endregion

		#region public void FromBytes( byte[] _data )

		/// <summary>
		/// Mirrors ToBytes field by field. The read position is a ushort, so offsets are only
		/// tracked correctly in buffers up to 65535 bytes. A truncated buffer throws from the
		/// indexing or Array.Copy.
		/// </summary>
		public void FromBytes( byte[] _data )
		{
			ushort nCurrentIndex = 0;
			ushort nSize = 0;

			nSize = (ushort) ( _data[nCurrentIndex++] << 8 );
			nSize += _data[nCurrentIndex++];
			byte[] baTemp = new byte[nSize];
			Array.Copy( (Array) _data, nCurrentIndex, (Array)baTemp, 0, nSize );
			Server = Encoding.Unicode.GetString( baTemp );
			nCurrentIndex += nSize;

			nSize = (ushort) ( _data[nCurrentIndex++] << 8 );
			nSize += _data[nCurrentIndex++];
			baTemp = new byte[nSize];
			Array.Copy( (Array) _data, nCurrentIndex, (Array)baTemp, 0, nSize );
			DataBaseName = Encoding.Unicode.GetString( baTemp );
			nCurrentIndex += nSize;

			nSize = (ushort) ( _data[nCurrentIndex++] << 8 );
			nSize += _data[nCurrentIndex++];
			baTemp = new byte[nSize];
			Array.Copy( (Array) _data, nCurrentIndex, (Array)baTemp, 0, nSize );
			UserName = Encoding.Unicode.GetString( baTemp );
			nCurrentIndex += nSize;

			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			nSize = (ushort) ( _data[nCurrentIndex++] << 8 );
			nSize += _data[nCurrentIndex++];
			baTemp = new byte[nSize];
			Array.Copy( (Array) _data, nCurrentIndex, (Array)baTemp, 0, nSize );
			// The key and IV read from the buffer must have lengths that DES accepts, as the ones
			// written by ToBytes do.
			des.Key = baTemp;
			nCurrentIndex += nSize;

			nSize = (ushort) ( _data[nCurrentIndex++] << 8 );
			nSize += _data[nCurrentIndex++];
			baTemp = new byte[nSize];
			Array.Copy( (Array) _data, nCurrentIndex, (Array)baTemp, 0, nSize );
			des.IV = baTemp;
			nCurrentIndex += nSize;

			nSize = (ushort) ( _data[nCurrentIndex++] << 8 );
			nSize += _data[nCurrentIndex++];
			baTemp = new byte[nSize];
			Array.Copy( (Array) _data, nCurrentIndex, (Array)baTemp, 0, nSize );
			// If decryption fails with a CryptographicException, Password becomes an empty string
			// instead of throwing.
			Password = Decrypt( baTemp, des );
			nCurrentIndex += nSize;
		}

		#endregion

		#region public void ReadFromConfigFile()

		/// <summary>
		/// If the ini file named by the Path.ini app setting does not exist, nothing is changed.
		/// Otherwise the ini always sets the BaseDir and SQLDir paths. The four database fields
		/// come from a product XML config when the client mode finds one, and from the ini's
		/// [Database] section only when it does not.
		/// </summary>
		public void ReadFromConfigFile()
		{
			FileStream fs = null;
			StreamReader sr = null;
			try 
			{
				FileInfo fileConfig = null;
				DirectoryInfo directory = null;
				

				// The ini path can be relative, so it is resolved against the application's
				// startup folder. This changes the current directory for the whole process.
				Directory.SetCurrentDirectory(Application.StartupPath);

				string strFilePath = ConfigurationManager.AppSettings["Path.ini"];
				string strReadedLine;
				string[] TabString;

				string strDataBase = "";
				string strServer = "";
				string strUser = "";
				string strPassword = "";

				RemoteInstallerInfos RII = new RemoteInstallerInfos();

				if (System.IO.File.Exists(strFilePath))
				{
					try
					{
						fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
						sr = new StreamReader(fs);
						

						while ((strReadedLine = sr.ReadLine()) != null)
						{
							// For both [BaseDir] and [SQLDir], the path is the single line that
							// follows the marker.
							if (strReadedLine == "[BaseDir]")
							{
								strReadedLine = sr.ReadLine();
								LogicStatic.Instance.Paths.BaseDir = new DirectoryInfo(strReadedLine);
							}
							else if (strReadedLine == "[SQLDir]")
							{
								strReadedLine = sr.ReadLine();
								LogicStatic.Instance.Paths.SQLDir = new DirectoryInfo(strReadedLine);
							}
							else if (strReadedLine == "[Database]")
							{
								// Reads trimmed key=value lines until [EndDatabase]. If the file
								// ends first, ReadLine returns null and Trim throws.
								while (strReadedLine != "[EndDatabase]")
								{
									strReadedLine = sr.ReadLine().Trim();
									//ini fin
									if (strReadedLine == "[EndDatabase]")
									{
										break;
									}
									// Splits at the first '=' only, so values may contain '='. For
									// example, "pass=a=b" gives key "pass" and value "a=b".
									TabString = strReadedLine.Split(new char[] { '=' }, 2);
									if (TabString.Length == 2)
									{
										// Keys are case-sensitive. Unknown keys and lines without
										// '=' are skipped.
										switch (TabString[0].Trim())
										{
											case "server":
												strServer = TabString[1].Trim();
												break;
											case "DatabaseName":
												strDataBase = TabString[1].Trim();
												break;
											case "user":
												strUser = TabString[1].Trim();
												break;
											case "pass":
												strPassword = TabString[1].Trim();
												break;
										}
									}
								}
							}
						}
					}
					catch { throw; }
					finally
					{
						if (sr != null)
						{
							sr.Close();
						}
						if (fs != null)
						{
							fs.Close();
						}
					}

					fileConfig = null;

					// In App mode, the IpDirector config is preferred, with the SynchroDB service
					// config as the fallback. Other modes each have one candidate.
					if (RII.ClientMode == ClientModes.App)
					{
						directory = LogicStatic.Instance.Paths.GetDirectory(LogicStatic.Instance.Paths.IPDirectorDir, "CurrentVersion");
						if (directory != null)
						{
							fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "IpDirector.exe.config");
						}
						if (fileConfig == null)
						{
							directory = LogicStatic.Instance.Paths.GetDirectory(LogicStatic.Instance.Paths.SynchroDBDir, "CurrentVersion");
							if (directory != null)
							{
								fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "SynchroDBService.exe.config");
							}
						}
					}
					else if (RII.ClientMode == ClientModes.Drive)
					{
						directory = LogicStatic.Instance.Paths.GetDirectory(LogicStatic.Instance.Paths.IPDriveDir, "CurrentVersion");
						if (directory != null)
						{
							fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "DriveDetectorService.exe.config");
						}
					}
					else if (RII.ClientMode == ClientModes.API)
					{
						directory = LogicStatic.Instance.Paths.GetDirectory(LogicStatic.Instance.Paths.IpAPIDir, "CurrentVersion");
						if (directory != null)
						{
							fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "IPWebService.exe.config");
						}
					}

					if (fileConfig != null)
					{
						XmlDocument xmlDoc = new XmlDocument();
						// With no resolver, external DTDs and entities in the config are not
						// fetched.
						xmlDoc.XmlResolver = null;
						xmlDoc.Load(fileConfig.FullName);

						XmlNodeList Nodes = xmlDoc.GetElementsByTagName("Database");
						// Values are taken only when there is exactly one Database element. In any
						// other case the fields keep their previous values, and the ini values are
						// not used either.
						if (Nodes.Count == 1)
						{

							for (int k = 0; k < Nodes[0].ChildNodes.Count; k++)
								if (Nodes[0].ChildNodes[k] is XmlElement)
								{
									XmlElement xe = (XmlElement)Nodes[0].ChildNodes[k];
									string sVal = xe.GetAttribute("key").Trim();
									switch (sVal)
									{
										case "DatabaseName":
											DataBaseName = xe.GetAttribute("value").Trim();
											break;
										case "PrimaryServer":											
											Server = xe.GetAttribute("value").Trim(); 
											break;
										case "UserName":
											UserName = xe.GetAttribute("value").Trim();
											break;
										case "Password":
											Password = xe.GetAttribute("value").Trim();
											break;
									}
								}
						}
					}
					else
					{
						// The ini values are used only when no product config was found. Keys
						// missing from the ini leave empty strings here.
						DataBaseName = strDataBase;
						Server = strServer;
						UserName = strUser;
						Password = strPassword;
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if (sr != null)
				{
					sr.Close();
				}
			}
		}

		#endregion
		
		#region public void SaveConfigFile()
		
		/// <summary>
		/// Works in two phases. First it rewrites the ini's [Database] section through a temporary
		/// file in the current directory. Then it updates the Database element of each product XML
		/// config that exists, creating one from its .INSTALL.config template when needed.
		/// </summary>
		public void SaveConfigFile()
		{
			Directory.SetCurrentDirectory(Application.StartupPath);
			string strFilePath = ConfigurationSettings.AppSettings["Path.ini"];
			string strFilePathTemp = "tmp.ini";
			string strReadedLine;
			string[] TabString;

			System.IO.FileStream fileIniStream=null;
			System.IO.FileStream fileIniStreamTemp=null;

			System.IO.StreamReader readerIni=null;
			System.IO.StreamWriter writerIniTemp=null;


			#region Modification ini 
				
				if ( System.IO.File.Exists( strFilePath ) )
				{
					try
					{
						fileIniStream = new FileStream(strFilePath,FileMode.Open, FileAccess.Read );
						readerIni = new StreamReader(fileIniStream);
					

						fileIniStreamTemp = System.IO.File.Open(strFilePathTemp,FileMode.Create );
						writerIniTemp = new StreamWriter(fileIniStreamTemp);

						

						while ((strReadedLine = readerIni.ReadLine()) != null)
						{
							// Inside the section, known keys are replaced with the current values
							// and other lines are copied. Every line is written trimmed, so "
							// server = X" becomes "server=<Server>". The [EndDatabase] line that
							// ends the loop is written by the outer WriteLine below.
							if (strReadedLine == "[Database]")
							{
								writerIniTemp.WriteLine(strReadedLine);
								while (strReadedLine != "[EndDatabase]")
								{
									strReadedLine = readerIni.ReadLine().Trim();
									//ini fin
									if (strReadedLine == "[EndDatabase]")
									{
										break;
									}
									TabString = strReadedLine.Split(new char[] { '=' }, 2);
									if (TabString.Length == 2)
									{
										switch (TabString[0].Trim())
										{
											case "server":
												strReadedLine = "server=" + Server;
												break;
											case "DatabaseName":
												strReadedLine = "DatabaseName=" + DataBaseName;
												break;
											case "user":
												strReadedLine = "user=" + UserName;
												break;
											case "pass":
												strReadedLine = "pass=" + Password;
												break;
										}//switch
									}//end if
									writerIniTemp.WriteLine(strReadedLine);
								}//end while
							}
							writerIniTemp.WriteLine(strReadedLine);
						}//end while
					}
					catch { throw; }
					finally
					{
						try
						{
							if (readerIni!=null)
							{
								readerIni.Close();
							}
						}
						catch {}
						try
						{
							if (fileIniStream!=null)
							{
								fileIniStream.Close();
							}
						}
						catch {}
						try
						{
							if (writerIniTemp!=null)
							{
								writerIniTemp.Close();
							}
						}
						catch {}
						try
						{
							if (fileIniStreamTemp!=null)
							{
								fileIniStreamTemp.Close();
							}
						}
						catch {}
					}

					// This runs only if the copy succeeded, because an exception skips it. The
					// original ini is then replaced by tmp.ini.
					System.IO.File.Delete(strFilePath);
					System.IO.File.Move(strFilePathTemp, strFilePath);
				}

				#endregion

				#region Modification des config file
          
				{
					FileInfo fileConfig = null;
					DirectoryInfo directory = null;
					// The XML configs get the server's IP address, while the ini keeps Server
					// exactly as entered.
					string strServerIP = IPNetwork.GetIPAdressFromMachineName( Server );

					// Each index picks one product folder and config name. If the .exe.config file
					// is not found but its .INSTALL.config template exists, the template is copied
					// first so that it can be edited.
					for ( int i = 0; i < 7; i++ )
					{
						fileConfig = null;
						switch ( i )
						{
							case 0:
								directory = LogicStatic.Instance.Paths.GetDirectory( LogicStatic.Instance.Paths.IPDirectorDir, "CurrentVersion");
								if (directory != null )
								{	
									fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "IpDirector.exe.config");
									if ( fileConfig == null && File.Exists( directory.FullName + "\\IpDirector.INSTALL.config" ) )
									{
										File.Copy( directory.FullName + "\\IpDirector.INSTALL.config", directory.FullName + "\\IpDirector.exe.config" );
										fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "IpDirector.exe.config");
									}
								}
								break;

							case 1:
								directory = LogicStatic.Instance.Paths.GetDirectory( LogicStatic.Instance.Paths.SynchroDBDir, "CurrentVersion");
								if (directory != null )
								{
									fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "SynchroDBService.exe.config");
									if ( fileConfig == null && File.Exists( directory.FullName + "\\SynchroDBService.INSTALL.config" ) )
									{
										File.Copy( directory.FullName + "\\SynchroDBService.INSTALL.config", directory.FullName + "\\SynchroDBService.exe.config" );
										fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "SynchroDBService.exe.config");
									}
								}
								break;

							case 2:
								directory = LogicStatic.Instance.Paths.GetDirectory( LogicStatic.Instance.Paths.IPSchedulerDir, "CurrentVersion");
								if (directory != null )
								{
									fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "IPSchedulerService.exe.config");
									if ( fileConfig == null && File.Exists( directory.FullName + "\\IPSchedulerService.INSTALL.config" ) )
									{
										File.Copy( directory.FullName + "\\IPSchedulerService.INSTALL.config", directory.FullName + "\\IPSchedulerService.exe.config" );
										fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "IPSchedulerService.exe.config");
									}
								}
								break;

							case 3:
								directory = LogicStatic.Instance.Paths.GetDirectory( LogicStatic.Instance.Paths.VtrEngineDir, "CurrentVersion");
								if ( directory != null )
								{
									fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "VtrEngineService.exe.config");
									if ( fileConfig == null && File.Exists( directory.FullName + "\\VtrEngineService.INSTALL.config" ) )
									{
										File.Copy( directory.FullName + "\\VtrEngineService.INSTALL.config", directory.FullName + "\\VtrEngineService.exe.config" );
										fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "VtrEngineService.exe.config");
									}
								}
								break;
							case 4:
								directory = LogicStatic.Instance.Paths.GetDirectory( LogicStatic.Instance.Paths.RoutageDir, "CurrentVersion");
								if ( directory != null )
								{
									fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "RoutingService.exe.config");
									if ( fileConfig == null && File.Exists( directory.FullName + "\\RoutingService.INSTALL.config" ) )
									{
										File.Copy( directory.FullName + "\\RoutingService.INSTALL.config", directory.FullName + "\\RoutingService.exe.config" );
										fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "RoutingService.exe.config");
									}
								}
								break;
							case 5:
								directory = LogicStatic.Instance.Paths.GetDirectory( LogicStatic.Instance.Paths.IPDriveDir, "CurrentVersion");
								if (directory != null )
								{
									fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "DriveDetectorService.exe.config");
									if ( fileConfig == null && File.Exists( directory.FullName + "\\DriveDetectorService.INSTALL.config" ) )
									{
										File.Copy( directory.FullName + "\\DriveDetectorService.INSTALL.config", directory.FullName + "\\DriveDetectorService.exe.config" );
										fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "DriveDetectorService.exe.config");
									}
								}
								break;
							case 6:
								directory = LogicStatic.Instance.Paths.GetDirectory( LogicStatic.Instance.Paths.IpAPIDir, "CurrentVersion");
								if (directory != null )
								{
									fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "IPWebService.exe.config");
									if ( fileConfig == null && File.Exists( directory.FullName + "\\IPWebService.INSTALL.config" ) )
									{
										File.Copy( directory.FullName + "\\IPWebService.INSTALL.config", directory.FullName + "\\IPWebService.exe.config" );
										fileConfig = LogicStatic.Instance.Paths.GetFile(directory, "IPWebService.exe.config");
									}
								}
								break;
						}


						if( fileConfig != null )
						{
							XmlDocument xmlDoc = new ConfigXmlDocument();
							xmlDoc.XmlResolver = null;
							xmlDoc.Load(fileConfig.FullName);

							XmlNodeList Nodes = xmlDoc.GetElementsByTagName("Database");
							// Only a config with exactly one Database element is changed. Keys are
							// matched exactly, without the trimming used by ReadFromConfigFile.
							if (Nodes.Count == 1)
							{
								for( int k = 0; k < Nodes[0].ChildNodes.Count ; k ++ )
								{
									if ( Nodes[0].ChildNodes[k] is XmlElement )
									{
										XmlElement xe = (XmlElement)Nodes[0].ChildNodes[k];
										string sVal = xe.GetAttribute("key");
										switch( sVal )
										{
											case "DatabaseName":
												xe.SetAttribute("value", this.DataBaseName );
												break;
											case "PrimaryServer":
												xe.SetAttribute("value", strServerIP );
												break;
											case "UserName":
												xe.SetAttribute("value", this.UserName );
												break;
											case "Password":
												xe.SetAttribute("value", this.Password);
												break;
										}//end switch
									}//end if
								}//end for
								
								// The edited document is saved beside the original, and the
								// original is then replaced with it.
								xmlDoc.Save( fileConfig.FullName + ".tmp" );
								File.Delete( fileConfig.FullName );
								File.Move( fileConfig.FullName + ".tmp", fileConfig.FullName );
							}//end if
						}//end if sous exe
					}//end for client
				}

				#endregion

		}
		#endregion
		
		#region public string GetDatabaseVersion()
		
		/// <summary>
		/// Builds the connection string from the four fields, turning null into an empty string.
		/// Connection and query errors are thrown to the caller. The result is "N/A" whenever the
		/// scalar function returns null, DBNull or a value that is not a string.
		/// </summary>
		public string GetDatabaseVersion()
		{
			SqlConnection cn = null;
			SqlCommand cmd = null;
			object objTmp = null;
			string sTmp = "N/A";
			try
			{
				SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
				builder.DataSource = this.Server ?? "";
				builder.InitialCatalog = this.DataBaseName ?? "";
				builder.UserID = this.UserName ?? "";
				builder.Password = this.Password ?? "";
				string ConnectionString = builder.ConnectionString;

				cn = new SqlConnection(ConnectionString);
				cn.Open();
				if ( cn != null && cn.State == System.Data.ConnectionState.Open )
				{

					cmd = new SqlCommand("SELECT dbo.TorbetorFct_GetVersionDB()", cn);
					objTmp = cmd.ExecuteScalar();

					if ( objTmp != null && objTmp != System.DBNull.Value && objTmp is string )
					{
						sTmp = (string)objTmp;
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if (cn != null)
				{
					cn.Close();
					cn = null;
				}

				if(cmd!=null)
				{
					cmd.Dispose();
					cmd = null;
				}
			}
			return sTmp;
		}

		#endregion
		
		#region private byte[] Encrypt(String PlainText, SymmetricAlgorithm key)
		
		/// <summary>
		/// The text is written as a line, so a line terminator is encrypted with it. Closing the
		/// writer also closes the CryptoStream, which writes the final padded block before ToArray.
		/// On Windows, "abc" becomes 5 UTF-8 bytes, and PKCS7 padding makes that one 8-byte DES
		/// block.
		/// </summary>
		private byte[] Encrypt(String PlainText, SymmetricAlgorithm key)
		{
			using(MemoryStream mStream = new MemoryStream())
			{	
			
				CryptoStream cStream = new CryptoStream(mStream, key.CreateEncryptor(),CryptoStreamMode.Write);
				StreamWriter sWriter = new StreamWriter(cStream);
			
				sWriter.WriteLine(PlainText);

				sWriter.Flush();
				sWriter.Close();
			
				cStream.Flush();
				cStream.Close();

				byte[] Result = mStream.ToArray();
			
				mStream.Close();
				return Result;
			}
		}
		
		#endregion
		
		#region private string Decrypt(Byte[] CypherText, SymmetricAlgorithm key)
		
		/// <summary>
		/// ReadLine drops the terminator that Encrypt added, so the round trip restores the
		/// password. Text after an embedded line break is lost. A wrong key, IV or padding produces
		/// a CryptographicException, and the method then returns an empty string.
		/// </summary>
		private string Decrypt(Byte[] CypherText, SymmetricAlgorithm key)
		{
			try
			{
				using(MemoryStream mStream = new MemoryStream(CypherText))
				{
					CryptoStream cStream = new CryptoStream(mStream, key.CreateDecryptor(),CryptoStreamMode.Read);

					StreamReader sReader = new StreamReader(cStream);
					string Plain = sReader.ReadLine();
				
					sReader.Close();
					cStream.Close();
					mStream.Close();
					return Plain;
				}
			}
			catch(CryptographicException e)
			{
				string strErr = e.Message;
			}
			return "";
		}
		
		#endregion

		#region ILogicDataBase Members

		/// <summary>
		/// A new DataBase is built directly with the same four strings.
		/// </summary>
		public ILogicDataBase Clone()
		{
			DataBase clone = new DataBase();
			
			clone.Server = this.Server;
			clone.DataBaseName = this.DataBaseName;
			clone.UserName = this.UserName;
			clone.Password = this.Password;
			
			return clone;
		}

		#endregion
		
		#region public override string ToString()

		/// <summary>
		/// Joins all four fields, password included, with no separator. For example, "S", "D", "U"
		/// and "P" give "SDUP".
		/// </summary>
		public override string ToString()
		{
			return this.Server + this.DataBaseName + this.UserName + this.Password;
		}

		#endregion
		
		#region public override bool Equals(object obj)

		/// <summary>
		/// Server and database names compare case-insensitively, while UserName and Password must
		/// match exactly. So "HOST" equals "host", but user "sa" does not equal "SA".
		/// </summary>
		public override bool Equals(object obj)
		{
			
			if (obj is DataBase)
			{
				return (this.Server.ToLower()==((DataBase)(obj)).Server.ToLower() &&
					    this.DataBaseName.ToLower()==((DataBase)(obj)).DataBaseName.ToLower() &&
					    this.UserName==((DataBase)(obj)).UserName &&
					    this.Password==((DataBase)(obj)).Password
					   );
			}
			
			return base.Equals (obj);
		}

		#endregion

		#region public string MachineName
		
		/// <summary>
		/// Returns the part of Server before the first backslash. For example, "HOST\SQLEXPRESS"
		/// gives "HOST", and a server name with no backslash is returned whole.
		/// </summary>
		public string MachineName
		{
			get
			{
				if( m_Server.Contains( @"\" ) )
				{
					return m_Server.Substring( 0, m_Server.IndexOf( @"\" ) );
				}
				
				return m_Server;
			}
		}
		
		#endregion

		#region ILogicDataBase Members

		/// <summary>
		/// Orders by the lowercased Server alone. Two objects with the same server but different
		/// databases therefore compare as 0 even though Equals is false. Non-DataBase objects get
		/// -1.
		/// </summary>
		public int CompareTo(object obj)
		{
			
			if (obj is DataBase)
			{
				return string.Compare( this.Server.ToLower(), (((DataBase)(obj)).Server.ToLower()) );
			}
			
			return -1;
		}

		#endregion
	}
}
