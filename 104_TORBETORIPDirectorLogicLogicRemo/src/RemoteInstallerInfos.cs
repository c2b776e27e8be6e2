/*
 * Holds what a remote installer reports about a machine: product version, machine name, client
 * mode, restart flag, serial number and serial parameters. The constructor reads the client mode
 * saved by an earlier install from an ini file in the system directory, and SaveConfig writes it
 * back there. ToBytes and FromBytes convert the object to and from a byte buffer of big-endian
 * length-prefixed UTF-16 strings and fixed-size fields. Equals compares all six properties, and
 * Clone copies them into an instance made by the logic factory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Text;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
	class RemoteInstallerInfos : ILogicRemoteInstallerInfos
	{
		#region Properties
		public string Version { get; set; }
		public string MachineName { get; set; }
		public ClientModes ClientMode { get; set; }
		public bool MachineNeedsToBeRestarted { get; set; }
		public UInt32 SerialNumber { get;set;  }
		public string TorbetorSerialNumberParameters { get; set;}

		#endregion

		#region Constructors
		public RemoteInstallerInfos ()
		{
			try
			{
				// Removes every literal ".*" sequence from the product version string.
				Version = Application.ProductVersion.Replace (".*", "");
				MachineName = string.Empty;
				MachineNeedsToBeRestarted = false;
				// FromBytes uses the same default when the buffer ends before the serial number.
				SerialNumber = UInt32.MaxValue;
				TorbetorSerialNumberParameters = string.Empty;
				this.ClientMode = ClientModes.CM_None;

				//read client mode from last install
				if (File.Exists (System.Environment.SystemDirectory + @"\IPD_ClientMode.ini"))
				{
					using (StreamReader sr = new StreamReader (File.OpenRead (System.Environment.SystemDirectory + @"\IPD_ClientMode.ini")))
					{
						string sLigne;
						while (!sr.EndOfStream)
						{
							sLigne = sr.ReadLine ();
							if (sLigne.StartsWith ("CLIENTMODE#"))
							{
								// A line such as "CLIENTMODE#3" parses to byte 3 and is cast to
								// ClientModes; the last matching line wins, and a non-numeric
								// value throws into the empty catch, which stops reading.
								this.ClientMode = (ClientModes) byte.Parse (sLigne.Replace ("CLIENTMODE#", ""));
							}
						}
						sr.Close ();
					}
				}
			}
			catch (Exception ) { }
		}
		#endregion

		#region Methods

		public void SaveConfig()
		{
			try
			{
				// Opens with append set to false, so the file is overwritten and holds only the
				// one line the constructor reads back; unlike the constructor, errors reach the
				// caller.
				using (StreamWriter sw = new StreamWriter (System.Environment.SystemDirectory + @"\IPD_ClientMode.ini", false))
				{
					sw.WriteLine ("CLIENTMODE#" + ( (byte) this.ClientMode ).ToString ());
					sw.Close ();
				}
			}
			catch (Exception) { throw; }
		}

		/// <summary>
		/// Sets MachineName to the local machine's name before encoding, so the stored value is
		/// replaced each time this runs.
		/// </summary>
		public byte[] ToBytes ()
		{
			///conversion de la classe en une liste de octets AA XX YY où XX est la longueur en octet de YY
			MachineName = System.Environment.MachineName;

			{
				int i;
				byte[] bData;
				ushort us;
				ArrayList larData = new ArrayList();

				bData = System.Text.Encoding.Unicode.GetBytes( Version );
				// Each string gets a two-byte big-endian count of its UTF-16 bytes; "1.0" gives 6
				// bytes, written as 00 06 and then the six bytes.
				us = (ushort) bData.Length;
				larData.Add( (byte) ( ( us & 0xFF00 ) >> 8 ) );
				larData.Add( (byte) ( us & 0x00FF ) );
				larData.AddRange( bData );

				bData = System.Text.Encoding.Unicode.GetBytes( MachineName );
				us = (ushort) bData.Length;
				larData.Add( (byte) ( ( us & 0xFF00 ) >> 8 ) );
				larData.Add( (byte) ( us & 0x00FF ) );
				larData.AddRange( bData );

				// Client mode and the restart flag take one byte each, the flag as 1 or 0.
				larData.Add( (byte) ClientMode );
				larData.Add( Convert.ToByte( MachineNeedsToBeRestarted ) );

				// The serial number takes four bytes, high byte first: 0x01020304 gives 01 02 03
				// 04.
				larData.Add( (byte) ( ( SerialNumber & 0xFF000000 ) >> 24 ) );
				larData.Add( (byte) ( ( SerialNumber & 0x00FF0000 ) >> 16 ) );
				larData.Add( (byte) ( ( SerialNumber & 0x0000FF00 ) >> 8 ) );
				larData.Add( (byte) ( SerialNumber & 0x000000FF ) );

				bData = Encoding.Unicode.GetBytes( TorbetorSerialNumberParameters );
				us = (ushort) bData.Length;
				larData.Add( (byte) ( ( us & 0xFF00 ) >> 8 ) );
				larData.Add( (byte) ( us & 0x00FF ) );
				larData.AddRange( bData );

				bData = new byte[larData.Count];
				for( i = 0; i < larData.Count; i++ )
				{
					bData[i] = (byte) larData[i];
				}
				return bData;
			}
		}
		public void FromBytes (byte[] _data)
		{
			///conversion de une liste de octets AA XX YY en la classe où YY a la longueur en octet XX

			ushort usIndexPosition = 0;
			// Fields are reset first so any that a shorter buffer leaves out keep their defaults.
			MachineName = string.Empty;
			ClientMode = 0;
			MachineNeedsToBeRestarted = false;
			SerialNumber = System.UInt32.MaxValue;
			TorbetorSerialNumberParameters = string.Empty;


			// Version is read outside any try, so a buffer too short for it throws to the caller.
			ushort usTempDataLength = (ushort) ( _data[usIndexPosition++] << 8 );
			usTempDataLength += _data[usIndexPosition++];
			byte[] bData = new byte[usTempDataLength];
			Array.Copy( _data, usIndexPosition, bData, 0, usTempDataLength );
			Version = System.Text.Encoding.Unicode.GetString( bData );
			usIndexPosition += usTempDataLength;
			try
			{
				// A failure reading the machine name is swallowed, which leaves MachineName empty.
				usTempDataLength = (ushort) ( _data[usIndexPosition++] << 8 );
				usTempDataLength += _data[usIndexPosition++];
				bData = new byte[usTempDataLength];
				Array.Copy( _data, usIndexPosition, bData, 0, usTempDataLength );
				MachineName = System.Text.Encoding.Unicode.GetString( bData );
				usIndexPosition += usTempDataLength;
			}
			catch
			{
			}
			// Each later field is read only while bytes remain, so a buffer that ends after the
			// machine name still decodes.
			if( usIndexPosition < _data.Length )
			{
				try
				{
					ClientMode = (ClientModes) _data[usIndexPosition++];
				}
				catch
				{
				}

				if( usIndexPosition < _data.Length )
				{
					try
					{
						MachineNeedsToBeRestarted = Convert.ToBoolean( _data[usIndexPosition++] );
					}
					catch
					{
					}

					// Once the serial number is present, it and the parameter string are read with
					// no further length checks.
					if( usIndexPosition < _data.Length )
					{
						SerialNumber = (UInt32) _data[usIndexPosition++] << 24;
						SerialNumber += (UInt32) _data[usIndexPosition++] << 16;
						SerialNumber += (UInt32) _data[usIndexPosition++] << 8;
						SerialNumber += _data[usIndexPosition++];

						usTempDataLength = (ushort) ( _data[usIndexPosition++] << 8 );
						usTempDataLength += _data[usIndexPosition++];
						bData = new byte[usTempDataLength];
						Array.Copy( _data, usIndexPosition, bData, 0, usTempDataLength );
						TorbetorSerialNumberParameters = Encoding.Unicode.GetString( bData );
						usIndexPosition += usTempDataLength;
					}
				}
			}
		}
		#endregion

		#region Operators

		public override bool Equals (object obj)
		{
			// Any null or non-RemoteInstallerInfos argument gives false.
			RemoteInstallerInfos ribObj = obj as RemoteInstallerInfos;
			if (ribObj != null)
			{
				// Version, MachineName and TorbetorSerialNumberParameters must be non-null here;
				// the constructor and FromBytes always set them.
				if (this.Version.Equals (ribObj.Version))
				{
					if (this.MachineName.Equals (ribObj.MachineName))
					{
						if (this.ClientMode.Equals (ribObj.ClientMode))
						{
							if (this.MachineNeedsToBeRestarted.Equals (ribObj.MachineNeedsToBeRestarted))
							{
								if (this.SerialNumber.Equals (ribObj.SerialNumber))
								{
									if (this.TorbetorSerialNumberParameters.Equals( ribObj.TorbetorSerialNumberParameters ) )
									{
										return true;
									}
								}
							}
						}
					}
				}
				return false;
			}
			else
			{
				return false;
			}
		}

		public ILogicRemoteInstallerInfos Clone()
		{
			// Gets a fresh instance from the factory for "LogicRemoteProtocol", then copies each
			// property into it.
			ILogicRemoteInstallerInfos lrib = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicRemoteInstallerInfos( "LogicRemoteProtocol" );
			lrib.Version = this.Version;
			lrib.SerialNumber = this.SerialNumber;
			lrib.ClientMode = this.ClientMode;
			lrib.TorbetorSerialNumberParameters = this.TorbetorSerialNumberParameters;
			lrib.MachineName = this.MachineName;
			lrib.MachineNeedsToBeRestarted = this.MachineNeedsToBeRestarted;
			return lrib;
		}

		#endregion
	}
}
