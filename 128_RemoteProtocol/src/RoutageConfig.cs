/*
 * Holds one workstation's routing settings and moves them between three forms: a length-prefixed
 * big-endian byte message (ToBytes and FromBytes, which must keep the same field order), XML files
 * on disk (ReadConfigFile and SaveConfigFile), and an independent copy (Clone).
 * MatricePhysicalToLogical is the state they share. Reading turns physical USB port numbers into
 * logical ones through it, saving turns them back, and the byte message carries it. ReadConfigFile
 * also probes the local ports, so Connections keeps only configured ports that were found present.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper;




namespace RemoteProtocol
{
	public class RoutageConfig
	{
		public ushort NumUser;
		public string WorkGroup;
		public string Version;
		public List<Connection> Connections;
		/// <summary>
		/// Ports found present by ReadConfigFile's probe, kept in sorted order. Connections is
		/// filtered against this list.
		/// </summary>
		public List<Connection> AvailableConnections;
		public bool DisplayTrace;
		public EnumStatus Status;
		public string SharedConfigFile;
		/// <summary>
		/// The index is the physical USB port minus one (ports 1 to 4), and the value is the
		/// logical port number. The default maps physical 1 to logical 3, 2 to 2, 3 to 1 and 4 to
		/// 4.
		/// </summary>
		public byte[] MatricePhysicalToLogical;
		public bool IsAvhPresent;
		public string WorkstationDescription;
		/// <summary>
		/// Static, so it is shared by every instance and overwritten whenever any instance is
		/// constructed. When false, ReadConfigFile only sets WorkGroup and SaveConfigFile writes
		/// nothing.
		/// </summary>
		public static bool CheckRoutingConfig = true;

		/// <summary>
		/// Four counters read from the debug file's pclink, xtlink, pclinkup and xtlinkup keys.
		/// Each travels in the byte message as 4 big-endian bytes.
		/// </summary>
		public int PcLink;
		public int XtLink;
		public int PcLinkUp;
		public int XtLinkUp;

		/// <summary>
		/// False while Version holds either placeholder; the constructor sets "N/A".
		/// </summary>
		public bool IsInstalled
		{
			get
			{
				if (Version == "N/A" || Version == "Not Installed")
					return false;

				return true;
			}
		}

		public RoutageConfig()
		{
			NumUser = ushort.MaxValue;
			WorkGroup = "Not Installed";
			Version = "N/A";
			WorkstationDescription = "";
			SharedConfigFile = "";
			Connections = new List<Connection>();
			this.DisplayTrace = false;
			Status = EnumStatus.Closed;

			MatricePhysicalToLogical = new byte[4];
			MatricePhysicalToLogical[0] = 3;
			MatricePhysicalToLogical[1] = 2;
			MatricePhysicalToLogical[2] = 1;
			MatricePhysicalToLogical[3] = 4;

			// Any exception from the AVH probe is swallowed, which leaves IsAvhPresent at false.
			try
			{
				IsAvhPresent = AvhWrapper.ExpIsAvhPresent();
			}
			catch 
			{
			}
			AvailableConnections = new List<Connection>();
			// Without a routing folder (Routing not installed), SharedConfigFile stays empty.
			DirectoryInfo[] dirs = Paths.RoutageDir == null ? new DirectoryInfo[0] : Paths.RoutageDir.GetDirectories("currentversion");
			if (dirs.Length > 0)
				SharedConfigFile = dirs[0].FullName + "\\IpdRouting.txt";

			try
			{
				// Boolean.Parse throws on a missing key (it receives null) and on any text other
				// than true or false, so in both cases the setting falls back to true.
				CheckRoutingConfig = Boolean.Parse(System.Configuration.ConfigurationSettings.AppSettings["CheckRoutingConfig"]);
			}
			catch
			{
				CheckRoutingConfig = true;
			}
		}

		/// <summary>
		/// Builds the message FromBytes reads, with every multi-byte number big-endian. The order
		/// is: user number (2 bytes); work group and version (each a 2-byte byte count followed by
		/// UTF-16LE text); connection count (2) with a type byte and a number byte per connection;
		/// trace flag; status; shared file path as text; four matrix bytes; AVH flag; available
		/// connections in the same form as the first list; four 4-byte link counters; and the
		/// workstation description as text.
		/// </summary>
		public byte[] ToBytes()
		{
			ArrayList _data = new ArrayList();
			// NumUser 0x1234 gives the byte 0x12 followed by 0x34.
			_data.Add((byte)((NumUser & 0xFF00) >> 8));
			_data.Add((byte)(NumUser & 0xFF));

			// Encoding.Unicode is UTF-16 little-endian, so "AB" becomes 4 bytes prefixed with 0x00
			// 0x04. The prefix counts bytes, not characters.
			Byte[] b = Encoding.Unicode.GetBytes(WorkGroup); ;
			ushort l = (ushort)b.Length;
			_data.Add((byte)((l & 0xFF00) >> 8));
			_data.Add((byte)(l & 0xFF));
			_data.AddRange(b);

			b = Encoding.Unicode.GetBytes(Version);
			l = (ushort)b.Length;
			_data.Add((byte)((l & 0xFF00) >> 8));
			_data.Add((byte)(l & 0xFF));
			_data.AddRange(b);

			// Only the low 16 bits of the count are written, so the list must stay below 65536
			// entries for FromBytes to read it back.
			_data.Add((byte)((Connections.Count & 0xFF00) >> 8));
			_data.Add((byte)(Connections.Count & 0xFF));
			for (int i = 0; i < Connections.Count; i++)
			{
				_data.Add((byte)Connections[i].Type);
				_data.Add(Connections[i].NumCom);
			}

			_data.Add(Convert.ToByte(DisplayTrace));
			_data.Add((byte)Status);

			b = Encoding.Unicode.GetBytes(SharedConfigFile);
			l = (ushort)b.Length;
			_data.Add((byte)((l & 0xFF00) >> 8));
			_data.Add((byte)(l & 0xFF));
			_data.AddRange(b);

			_data.Add(MatricePhysicalToLogical[0]);
			_data.Add(MatricePhysicalToLogical[1]);
			_data.Add(MatricePhysicalToLogical[2]);
			_data.Add(MatricePhysicalToLogical[3]);

			_data.Add(Convert.ToByte(IsAvhPresent));


			_data.Add((byte)((AvailableConnections.Count & 0xFF00) >> 8));
			_data.Add((byte)(AvailableConnections.Count & 0xFF));
			for (int i = 0; i < AvailableConnections.Count; i++)
			{
				_data.Add((byte)AvailableConnections[i].Type);
				_data.Add(AvailableConnections[i].NumCom);
			}

			// PcLink 0x01020304 gives 0x01, 0x02, 0x03, 0x04. A negative value keeps its sign
			// bits, and FromBytes rebuilds it.
			_data.Add((byte)((PcLink & 0xFF000000) >> 24));
			_data.Add((byte)((PcLink & 0x00FF0000) >> 16));
			_data.Add((byte)((PcLink & 0x0000FF00) >> 8));
			_data.Add((byte)(PcLink & 0xFF));

			_data.Add((byte)((XtLink & 0xFF000000) >> 24));
			_data.Add((byte)((XtLink & 0x00FF0000) >> 16));
			_data.Add((byte)((XtLink & 0x0000FF00) >> 8));
			_data.Add((byte)(XtLink & 0xFF));

			_data.Add((byte)((PcLinkUp & 0xFF000000) >> 24));
			_data.Add((byte)((PcLinkUp & 0x00FF0000) >> 16));
			_data.Add((byte)((PcLinkUp & 0x0000FF00) >> 8));
			_data.Add((byte)(PcLinkUp & 0xFF));

			_data.Add((byte)((XtLinkUp & 0xFF000000) >> 24));
			_data.Add((byte)((XtLinkUp & 0x00FF0000) >> 16));
			_data.Add((byte)((XtLinkUp & 0x0000FF00) >> 8));
			_data.Add((byte)(XtLinkUp & 0xFF));
			b = Encoding.Unicode.GetBytes(WorkstationDescription);
			l = (ushort)b.Length;
			_data.Add((byte)((l & 0xFF00) >> 8));
			_data.Add((byte)(l & 0xFF));
			_data.AddRange(b);


			// The ArrayList holds boxed bytes, so each element is unboxed into the plain array
			// that is returned.
			byte[] _newdata = new byte[_data.Count];
			for (int i = 0; i < _data.Count; i++) _newdata[i] = (byte)_data[i];
			return _newdata;
		}

		/// <summary>
		/// Parses into local variables first and assigns the fields only at the end. A truncated
		/// message therefore throws ArgumentException from CheckAvailable without changing this
		/// instance.
		/// </summary>
		public void FromBytes(byte[] _data)
		{
			int i = 0;
			CheckAvailable(_data, i, 2);
			ushort numUser = (ushort)(_data[i++] << 8);
			numUser = (ushort)(numUser + _data[i++]);

			byte[] valuesTmp;
			CheckAvailable(_data, i, 2);
			ushort longueur = (ushort)(_data[i++] << 8);
			longueur = (ushort)(longueur + _data[i++]);
			// The declared byte count is checked against the bytes that remain before copying; for
			// example, a count of 10 with 6 bytes left throws.
			CheckAvailable(_data, i, longueur);
			valuesTmp = new byte[longueur];
			Array.Copy(_data, i, valuesTmp, 0, longueur);
			string workGroup = Encoding.Unicode.GetString(valuesTmp);
			i += longueur;

			CheckAvailable(_data, i, 2);
			longueur = (ushort)(_data[i++] << 8);
			longueur = (ushort)(longueur + _data[i++]);
			CheckAvailable(_data, i, longueur);
			valuesTmp = new byte[longueur];
			Array.Copy(_data, i, valuesTmp, 0, longueur);
			string version = Encoding.Unicode.GetString(valuesTmp);
			i += longueur;

			CheckAvailable(_data, i, 2);
			longueur = (ushort)(_data[i++] << 8);
			longueur = (ushort)(longueur + _data[i++]);
			// Each connection takes two bytes, so 3 connections need 6 remaining bytes.
			CheckAvailable(_data, i, longueur * 2);
			List<Connection> connections = new List<Connection>();
			Connection c;

			for (int j = 0; j < longueur; j++)
			{
				c = new Connection();
				c.Type = (ConnectionType)_data[i++];
				c.NumCom = _data[i++];
				connections.Add(c);
			}

			CheckAvailable(_data, i, 2);
			// Any nonzero byte reads as true. The ConnectionType and EnumStatus casts accept any
			// byte value without checking it.
			bool displayTrace = Convert.ToBoolean(_data[i++]);
			EnumStatus status = (EnumStatus)_data[i++];

			CheckAvailable(_data, i, 2);
			longueur = (ushort)(_data[i++] << 8);
			longueur = (ushort)(longueur + _data[i++]);
			CheckAvailable(_data, i, longueur);
			valuesTmp = new byte[longueur];
			Array.Copy(_data, i, valuesTmp, 0, longueur);
			string sharedConfigFile = Encoding.Unicode.GetString(valuesTmp);
			i += longueur;

			// Each block from here on is read only if bytes remain, and a missing block leaves its
			// fields as they were, so a message ending after the shared file path still loads.
			// Once a block starts it must be complete; the matrix block, for example, needs all 5
			// bytes.
			byte[] matrice = null;
			bool isAvhPresent = IsAvhPresent;
			if (i < _data.Length)
			{
				CheckAvailable(_data, i, 5);
				matrice = new byte[4];
				matrice[0] = _data[i++];
				matrice[1] = _data[i++];
				matrice[2] = _data[i++];
				matrice[3] = _data[i++];
				isAvhPresent = Convert.ToBoolean(_data[i++]);
			}

			List<Connection> availableConnections = null;
			if (i < _data.Length)
			{
				CheckAvailable(_data, i, 2);
				longueur = (ushort)(_data[i++] << 8);
				longueur = (ushort)(longueur + _data[i++]);
				CheckAvailable(_data, i, longueur * 2);
				availableConnections = new List<Connection>();

				for (int j = 0; j < longueur; j++)
				{
					c = new Connection();
					c.Type = (ConnectionType)_data[i++];
					c.NumCom = _data[i++];
					availableConnections.Add(c);
				}
			}
			// The flag is needed because the four counters, unlike the other optional blocks, have
			// no null value to mark that they were absent.
			bool hasLinks = false;
			int pcLink = PcLink;
			int xtLink = XtLink;
			int pcLinkUp = PcLinkUp;
			int xtLinkUp = XtLinkUp;
			if (i < _data.Length)
			{
				CheckAvailable(_data, i, 16);
				hasLinks = true;
				// Shifting the first byte by 24 reaches the sign bit, so the bytes 0xFF, 0xFF,
				// 0xFF, 0xFE rebuild -2.
				pcLink = _data[i++] << 24;
				pcLink = pcLink + (_data[i++] << 16);
				pcLink = pcLink + (_data[i++] << 8);
				pcLink = pcLink + _data[i++];
				xtLink = _data[i++] << 24;
				xtLink = xtLink + (_data[i++] << 16);
				xtLink = xtLink + (_data[i++] << 8);
				xtLink = xtLink + _data[i++];
				pcLinkUp = _data[i++] << 24;
				pcLinkUp = pcLinkUp + (_data[i++] << 16);
				pcLinkUp = pcLinkUp + (_data[i++] << 8);
				pcLinkUp = pcLinkUp + _data[i++];
				xtLinkUp = _data[i++] << 24;
				xtLinkUp = xtLinkUp + (_data[i++] << 16);
				xtLinkUp = xtLinkUp + (_data[i++] << 8);
				xtLinkUp = xtLinkUp + _data[i++];
			}
			string workstationDescription = null;
			if (i < _data.Length)
			{
				CheckAvailable(_data, i, 2);
				longueur = (ushort)(_data[i++] << 8);
				longueur = (ushort)(longueur + _data[i++]);
				CheckAvailable(_data, i, longueur);
				valuesTmp = new byte[longueur];
				Array.Copy(_data, i, valuesTmp, 0, longueur);
				workstationDescription = Encoding.Unicode.GetString(valuesTmp);
				i += longueur;
			}

			// Commit step: the required fields are assigned unconditionally, and each optional
			// group is assigned only when its block was present.
			NumUser = numUser;
			WorkGroup = workGroup;
			Version = version;
			// The existing list object is cleared and refilled rather than replaced, so anything
			// else holding Connections sees the new contents.
			Connections.Clear();
			Connections.AddRange(connections);
			DisplayTrace = displayTrace;
			Status = status;
			SharedConfigFile = sharedConfigFile;
			if (matrice != null)
			{
				MatricePhysicalToLogical[0] = matrice[0];
				MatricePhysicalToLogical[1] = matrice[1];
				MatricePhysicalToLogical[2] = matrice[2];
				MatricePhysicalToLogical[3] = matrice[3];
				IsAvhPresent = isAvhPresent;
			}
			if (availableConnections != null)
			{
				AvailableConnections.Clear();
				AvailableConnections.AddRange(availableConnections);
			}
			if (hasLinks)
			{
				PcLink = pcLink;
				XtLink = xtLink;
				PcLinkUp = pcLinkUp;
				XtLinkUp = xtLinkUp;
			}
			if (workstationDescription != null)
				WorkstationDescription = workstationDescription;
		}

		/// <summary>
		/// The test is written as offset &gt; Length - count so that a large count cannot overflow
		/// offset + count. Negative values are rejected as well.
		/// </summary>
		private static void CheckAvailable(byte[] _data, int offset, int count)
		{
			if (count < 0 || offset < 0 || offset > _data.Length - count)
				throw new ArgumentException("Message is shorter than its declared content.", "_data");
		}

		/// <summary>
		/// Returns false, after logging, when any step throws, such as an unparsable number or a
		/// Physical value outside 1 to 4. Fields changed before the failure keep their new values.
		/// Missing files are skipped rather than treated as errors.
		/// </summary>
		public bool ReadConfigFile(string _FilePath, string _DebugFilePath, string _MatriceUsbPath)
		{
			bool res = true;
			try
			{
				if (CheckRoutingConfig)
				{
					XmlDocument xml;
					XmlElement xmlEl;


					byte phys = 0;
					byte logic = 0;
					if (File.Exists(_MatriceUsbPath))
					{
						xml = new XmlDocument();
						xml.XmlResolver = null;
						xml.Load(_MatriceUsbPath);
						// Only the attributes on the root's child elements are checked and element
						// names are ignored, so the file SaveConfigFile writes is read back
						// regardless of its element names.
						foreach (XmlNode xmlNodeMatrix in xml.LastChild.ChildNodes)
						{
							XmlElement xmlElMatrix = xmlNodeMatrix as XmlElement;
							if (xmlElMatrix != null && xmlElMatrix.HasAttribute("Physical") == true && xmlElMatrix.HasAttribute("Logical") == true)
							{
								phys = Byte.Parse(xmlElMatrix.GetAttribute("Physical"));
								logic = Byte.Parse(xmlElMatrix.GetAttribute("Logical"));
								// Physical 2 with Logical 5 sets index 1 to 5. A Physical value of
								// 0 or above 4 falls outside the array and throws.
								MatricePhysicalToLogical[phys - 1] = logic;
							}
						}
					}
					// The matrix must be loaded before this probe, because USB ports are stored
					// under their logical number. RS232 ports 1 to 8 and USB ports 1 to 4 are
					// tested.
					AvailableConnections.Clear();
					TorbetorSerial.TorbetorSerialPort _TorbetorSer = new TorbetorSerial.TorbetorSerialPort();
					byte i;
					for (i = 1; i < 9; i++)
					{
						if (_TorbetorSer.IsDeviceExist(TorbetorSerial.SerialType.RS232, i) == true)
							AvailableConnections.Add(new Connection(ConnectionType.RS232, i));
					}

					for (i = 1; i < 5; i++)
					{
						if (_TorbetorSer.IsDeviceExist(TorbetorSerial.SerialType.USB, i) == true)
							AvailableConnections.Add(new Connection(ConnectionType.Usb, MatricePhysicalToLogical[i - 1]));
					}
					// Sorts through Connection.CompareTo: by type value, then by number.
					AvailableConnections.Sort();

					if (File.Exists(_FilePath))
					{
						xml = new XmlDocument();
						xml.XmlResolver = null;
						xml.Load(_FilePath);

						XmlNode nodeUsb = null;
						XmlNode nodeSerial = null;
						XmlNode nodeApSetting = null;

						// The document's LastChild is taken as the root. Transports and
						// AppSettings are matched by name without regard to case or surrounding
						// spaces.
						XmlNodeList nodes = xml.LastChild.ChildNodes;
						foreach (XmlNode node in nodes)
						{
							if (node.Name.ToUpper().Trim() == "TRANSPORTS")
							{
								foreach (XmlNode childNode in node.ChildNodes)
								{
									if (childNode.Name.ToUpper().Trim() == "USB")
										nodeUsb = childNode;
									if (childNode.Name.ToUpper().Trim() == "SERIAL")
										nodeSerial = childNode;
								}
							}
							if (node.Name.ToUpper().Trim() == "APPSETTINGS")
							{
								nodeApSetting = node;
							}
						}
						if (nodeApSetting != null)
							foreach (XmlNode childNode in nodeApSetting.ChildNodes)
							{
								if (childNode.Attributes != null && childNode.Attributes.Count > 0)
								{
									xmlEl = (XmlElement)childNode;
									switch (xmlEl.GetAttribute("key").ToUpper().Trim())
									{
										case "LOCALHOSTID":
											NumUser = ushort.Parse(xmlEl.GetAttribute("value"));
											break;
										case "WORKGROUP":
											WorkGroup = xmlEl.GetAttribute("value");
											break;
										case "WORKSTATIONDESCRIPTION":
											WorkstationDescription = xmlEl.GetAttribute("value");
											break;
										case "IPDROUTINGFILE":
											SharedConfigFile = xmlEl.GetAttribute("value");
											// A value that is neither a UNC path nor contains a
											// drive colon is treated as relative to the
											// currentversion folder. For example, "IpdRouting.txt"
											// becomes that folder's full path plus
											// "\IpdRouting.txt".
											if (SharedConfigFile.StartsWith("\\\\") == false && SharedConfigFile.Contains(":\\") == false)
											{
												DirectoryInfo[] dirs = Paths.RoutageDir.GetDirectories("currentversion");
												if (dirs.Length > 0)
													SharedConfigFile = dirs[0].FullName + "\\" + SharedConfigFile;
											}
											break;
										case "DISPLAYTRACE":
											// Only "yes", in any case, enables tracing; any other
											// value disables it.
											DisplayTrace = (xmlEl.GetAttribute("value").Trim().ToUpper() == "YES") ? true : false;
											break;

										default: break;
									}
								}
							}


						// Connections is rebuilt only from entries that match a probed port, so
						// configured ports with no device present are dropped.
						Connections.Clear();
						if (nodeUsb != null)
							foreach (XmlNode childNode in nodeUsb.ChildNodes)
							{
								if (childNode.Attributes != null && childNode.Attributes.Count > 0)
								{
									xmlEl = (XmlElement)childNode;
									// "USB2" becomes physical 2, and the next line maps it through
									// index 1 to its logical number. That is the form
									// AvailableConnections uses, so Contains, which relies on
									// Connection.Equals, can match it.
									Connection con = new Connection(ConnectionType.Usb, Convert.ToByte(xmlEl.GetAttribute("value").Replace("USB", "").Trim()));
									con.NumCom = MatricePhysicalToLogical[con.NumCom - 1];
									if (AvailableConnections.Contains(con) == true)
										Connections.Add(con);
								}
							}
						if (nodeSerial != null)
							foreach (XmlNode childNode in nodeSerial.ChildNodes)
							{
								if (childNode.Attributes != null && childNode.Attributes.Count > 0)
								{
									xmlEl = (XmlElement)childNode;
									// "COM3" becomes RS232 port 3; serial numbers are not
									// remapped.
									Connection con = new Connection(ConnectionType.RS232, Convert.ToByte(xmlEl.GetAttribute("value").Replace("COM", "").Trim()));
									if (AvailableConnections.Contains(con) == true)
										Connections.Add(con);
								}
							}
					}

					if (File.Exists(_DebugFilePath))
					{
						xml = new XmlDocument();
						xml.XmlResolver = null;
						xml.Load(_DebugFilePath);

						XmlNode NodeDebug = null;

						// The debug file's root holds key and value entries. Keys are compared in
						// lower case, and each value must parse as an Int32.
						NodeDebug = xml.LastChild;

						if (NodeDebug != null)
							foreach (XmlNode childNode in NodeDebug.ChildNodes)
							{
								if (childNode.Attributes != null && childNode.Attributes.Count > 0)
								{
									xmlEl = (XmlElement)childNode;
									if (xmlEl.GetAttribute("key").ToLower() == "pclinkup")
										PcLinkUp = Convert.ToInt32(xmlEl.GetAttribute("value").Trim());
									else if (xmlEl.GetAttribute("key").ToLower() == "xtlinkup")
										XtLinkUp = Convert.ToInt32(xmlEl.GetAttribute("value").Trim());
									else if (xmlEl.GetAttribute("key").ToLower() == "pclink")
										PcLink = Convert.ToInt32(xmlEl.GetAttribute("value").Trim());
									else if (xmlEl.GetAttribute("key").ToLower() == "xtlink")
										XtLink = Convert.ToInt32(xmlEl.GetAttribute("value").Trim());
								}

							}
					}

				}
				else
				{
					// With checking disabled, nothing is read and only this name is set.
					WorkGroup = "Share Configuration";
				}
			}
			catch (Exception _e)
			{
				res = false;
				Log.CLog.Log.AddException(56, _e);
			}


			return res;
		}
		/// <summary>
		/// Writes the matrix file, overwriting it, and then updates the main config file only if
		/// that file already exists. Exceptions are not caught here and reach the caller.
		/// </summary>
		public void SaveConfigFile(string _FilePath, string _MatriceUsbPath)
		{
			if (CheckRoutingConfig)
			{
				XmlDocument xml = new XmlDocument();
				XmlDeclaration xmldecl;
				xmldecl = xml.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
				xml.InsertBefore(xmldecl, xml.DocumentElement);


				XmlElement xmlEl;
				// ReadConfigFile ignores these element names and reads only the Physical and
				// Logical attributes, one element per physical port 1 to 4.
				XmlElement xmlMatButton = xml.CreateElement("PlysicalLogicalLinks");
				xml.AppendChild(xmlMatButton);

				xmlEl = xml.CreateElement("PlysicalLogicalLink");
				xmlEl.SetAttribute("Physical", "1");
				xmlEl.SetAttribute("Logical", MatricePhysicalToLogical[0].ToString());
				xmlMatButton.AppendChild(xmlEl);

				xmlEl = xml.CreateElement("PlysicalLogicalLink");
				xmlEl.SetAttribute("Physical", "2");
				xmlEl.SetAttribute("Logical", MatricePhysicalToLogical[1].ToString());
				xmlMatButton.AppendChild(xmlEl);

				xmlEl = xml.CreateElement("PlysicalLogicalLink");
				xmlEl.SetAttribute("Physical", "3");
				xmlEl.SetAttribute("Logical", MatricePhysicalToLogical[2].ToString());
				xmlMatButton.AppendChild(xmlEl);

				xmlEl = xml.CreateElement("PlysicalLogicalLink");
				xmlEl.SetAttribute("Physical", "4");
				xmlEl.SetAttribute("Logical", MatricePhysicalToLogical[3].ToString());
				xmlMatButton.AppendChild(xmlEl);

				xml.Save(_MatriceUsbPath);



				if (File.Exists(_FilePath) == true)
				{
					xml = new XmlDocument();
					xml.XmlResolver = null;
					xml.Load(_FilePath);

					XmlNode nodeUsb = null;
					XmlNode nodeSerial = null;
					XmlNode nodeApSetting = null;

					XmlNodeList nodes = xml.LastChild.ChildNodes;
					foreach (XmlNode node in nodes)
					{
						if (node.Name.ToUpper().Trim() == "TRANSPORTS")
						{
							foreach (XmlNode childNode in node.ChildNodes)
							{
								if (childNode.Name.ToUpper().Trim() == "USB")
									nodeUsb = childNode;
								if (childNode.Name.ToUpper().Trim() == "SERIAL")
									nodeSerial = childNode;
							}
							// Missing Usb or Serial sections are created under Transports. Without
							// a Transports node both stay null, and the connection lists are not
							// written.
							if (nodeUsb == null)
							{
								nodeUsb = xml.CreateElement("Usb");
								node.AppendChild(nodeUsb);
							}
							if (nodeSerial == null)
							{
								nodeSerial = xml.CreateElement("Serial");
								node.AppendChild(nodeSerial);
							}
						}
						if (node.Name.ToUpper().Trim() == "APPSETTINGS")
						{
							nodeApSetting = node;
						}
					}
					// Only keys already present are updated; a setting absent from the file is not
					// added.
					if (nodeApSetting != null)
						foreach (XmlNode childNode in nodeApSetting.ChildNodes)
						{
							if (childNode.Attributes != null && childNode.Attributes.Count > 0)
							{
								xmlEl = (XmlElement)childNode;
								switch (xmlEl.GetAttribute("key").ToUpper().Trim())
								{
									case "LOCALHOSTID":
										xmlEl.SetAttribute("value", NumUser.ToString());
										break;
									case "WORKGROUP":
										xmlEl.SetAttribute("value", WorkGroup);
										break;
									case "WORKSTATIONDESCRIPTION":
										xmlEl.SetAttribute("value", WorkstationDescription);
										break;
									case "IPDROUTINGFILE":
										xmlEl.SetAttribute("value", SharedConfigFile);
										break;
									case "DISPLAYTRACE":
										xmlEl.SetAttribute("value", DisplayTrace == true ? "Yes" : "No");
										break;
									default: break;
								}
							}
						}

					byte usbCount = 0;
					byte comCount = 0;
					if (nodeUsb != null && nodeSerial != null)
					{
						// Both sections are emptied and rewritten from Connections, with keys
						// numbered per type in list order: Usb1, Usb2, Serial1 and so on.
						nodeUsb.RemoveAll();
						nodeSerial.RemoveAll();
						byte index;
						for (int i = 0; i < Connections.Count; i++)
						{
							if (Connections[i].Type == ConnectionType.Usb)
							{
								usbCount++;
								xmlEl = xml.CreateElement("add");
								xmlEl.SetAttribute("key", "Usb" + usbCount);

								index = 0;
								// Reverses the matrix: with the default matrix, logical 3 is found
								// at index 0 and written as "USB1". If no entry matches, the loop
								// ends at 4 and "USB5" is written.
								for (index = 0; index < MatricePhysicalToLogical.Length; index++)
									if (MatricePhysicalToLogical[index] == Connections[i].NumCom)
										break;
								xmlEl.SetAttribute("value", "USB" + (index + 1));
								nodeUsb.AppendChild(xmlEl);
							}
							else if (Connections[i].Type == ConnectionType.RS232)
							{
								comCount++;
								xmlEl = xml.CreateElement("add");
								xmlEl.SetAttribute("key", "Serial" + comCount);
								xmlEl.SetAttribute("value", "COM" + Connections[i].NumCom);
								nodeSerial.AppendChild(xmlEl);
							}
						}
					}

					xml.Save(_FilePath);
				}
			}
		}

		/// <summary>
		/// Runs the constructor, which probes AVH presence and rereads the CheckRoutingConfig
		/// setting, then overwrites the copied fields. Both connection lists are rebuilt with new
		/// Connection objects, so changing the copy's lists or their entries leaves this instance
		/// unchanged.
		/// </summary>
		public RoutageConfig Clone()
		{
			RoutageConfig rout = new RoutageConfig();
			rout.NumUser = this.NumUser;
			rout.WorkGroup = this.WorkGroup;
			rout.Version = this.Version;
			rout.Connections = new List<Connection>();
			for (int i = 0; i < this.Connections.Count; i++)
			{
				rout.Connections.Add(new Connection(this.Connections[i].Type, this.Connections[i].NumCom));
			}
			rout.DisplayTrace = this.DisplayTrace;
			rout.Status = this.Status;
			rout.SharedConfigFile = this.SharedConfigFile;
			rout.MatricePhysicalToLogical[0] = this.MatricePhysicalToLogical[0];
			rout.MatricePhysicalToLogical[1] = this.MatricePhysicalToLogical[1];
			rout.MatricePhysicalToLogical[2] = this.MatricePhysicalToLogical[2];
			rout.MatricePhysicalToLogical[3] = this.MatricePhysicalToLogical[3];
			rout.IsAvhPresent = this.IsAvhPresent;
			rout.AvailableConnections = new List<Connection>();
			for (int i = 0; i < this.AvailableConnections.Count; i++)
			{
				rout.AvailableConnections.Add(new Connection(this.AvailableConnections[i].Type, this.AvailableConnections[i].NumCom));
			}
			rout.WorkstationDescription = this.WorkstationDescription;
			return rout;
		}


	}
}
