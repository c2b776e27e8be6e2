/*
 * Holds an encoder's install status and version string and converts them to and from a byte
 * buffer. FromBytes reads fields in the same order that ToBytes writes them. Clone builds its copy
 * through LogicFactory.
 */
using System;
using System.Collections;
using System.Text;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
	internal class Cdm2EncoderConfig: ILogicCdm2EncoderConfig
	{
		#region Constructor()
		
		public Cdm2EncoderConfig()
		{
			// A new object starts out not installed, with the "N/A" version sentinel.
			Status = EnumStatus.NotInstalled;
			Version = "N/A";
		}
		
		#endregion

		#region ILogicCdm2EncoderConfig Members
		
		public bool IsInstalled
		{
			get
			{
				// Only the two sentinel strings count as not installed, so any other version text
				// (even an empty string) makes this true. The default "N/A" gives false.
				if ( Version != "N/A" && Version != "Not Installed" )
				{
					return true;
				}
				
				return false;
			}
		}

		public EnumStatus Status
		{
			get;
			set;
		}
		
		public string Version
		{
			get;
			set;
		}

		/// <summary>
		/// Layout is one status byte, a 2-byte big-endian length, then the version as UTF-16LE. For
		/// example, Version "N/A" gives 6 text bytes, so the buffer is Status, 0x00, 0x06 and then
		/// the 6 bytes: 9 bytes in all.
		/// </summary>
		public byte[] ToBytes()
		{
			ArrayList  list = new ArrayList();
			byte[]     data;
			ushort     nSize;		

			// Only the low byte of the status is written, so status values must stay in 0–255 to
			// round-trip.
			list.Add( (byte) Status );

			data = Encoding.Unicode.GetBytes( Version );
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

		/// <summary>
		/// Reads the ToBytes layout with no length checks. A buffer shorter than its own length
		/// prefix makes the indexing or Array.Copy throw.
		/// </summary>
		public void FromBytes( byte[] _data )
		{
			ushort nCurrentIndex = 0;
			ushort nSize = 0;

			Status = (EnumStatus) (int) (_data[nCurrentIndex++]);
			nSize = (ushort) ( _data[nCurrentIndex++] << 8 );
			nSize += _data[nCurrentIndex++];
			byte[] baTemp = new byte[nSize];
			Array.Copy( (Array) _data, nCurrentIndex, (Array)baTemp, 0, nSize );
			Version = Encoding.Unicode.GetString( baTemp );
			nCurrentIndex += nSize;
		}

		public void ReadConfigFile(string _FilePath)
		{
			return;
		}
		
		public void SaveConfigFile(string _FilePath)
		{
			return;
		}

		public ILogicCdm2EncoderConfig Clone()
		{
			ILogicCdm2EncoderConfig clone = LogicFactory.Instance.CreateILogicCdm2EncoderConfig( "LogicRemoteProtocol" );
			
			clone.Version = Version;
			clone.Status = Status;
			
			return clone;
		}

		#endregion

		#region public override bool Equals(object obj)
		
		/// <summary>
		/// Compares status and version. IsInstalled follows from Version. Any other type falls back
		/// to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			
			if (obj is Cdm2EncoderConfig)
			{
				Cdm2EncoderConfig current = (Cdm2EncoderConfig)obj;
				if ( current.Status == Status && current.Version == Version &&
					 current.IsInstalled == IsInstalled )
				{
					return true;
				}
				return false;
			}
			
			return base.Equals (obj);
		}
		
		#endregion
		
	}
}
