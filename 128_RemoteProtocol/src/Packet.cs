/*
 * Packet turns a 16-bit command and up to four typed arguments into bytes and back. To send, a
 * constructor stores the non-null arguments, then ToBytes writes the command high byte first and
 * passes each argument to GetBytes, which appends a two-byte big-endian length and then the
 * payload. To receive, FromBytes reads the command at a given offset and picks the expected
 * argument types from the command's family and exact value. It then calls GetArgs once per
 * argument in wire order, each call starting at the offset the previous one returned. No argument
 * count or type tag goes on the wire, so sender and reader must agree, command by command, on how
 * many arguments there are and of which types.
 */
namespace RemoteProtocol
{
using System;
using System.Text;
using System.Collections;
using System.Net;



public class Packet
{
	/// <summary>
	/// Command code, sent as the first two bytes of every packet; it is Protocol.Undefined until a
	/// constructor or FromBytes sets it.
	/// </summary>
	private ushort   m_Command;			
	/// <summary>
	/// Counts the non-null arguments passed to a constructor; FromBytes does not update it.
	/// </summary>
	private ushort   m_NumberOfArgs;
	/// <summary>
	/// Each m_ArgNSize is the payload length last written by ToBytes or read by GetArgs for that
	/// slot, not counting the two-byte length prefix; constructors leave it at 0.
	/// </summary>
	private ushort   m_Arg1Size;
	private object   m_Arg1;

    private ushort   m_Arg2Size;
	private object   m_Arg2;
	
    private ushort   m_Arg3Size;
	private object   m_Arg3;

    private ushort   m_Arg4Size;
	private object   m_Arg4;
	
	/// <summary>
	/// Set only by FromBytes, so it stays null on packets built for sending.
	/// </summary>
	private EndPoint m_RemoteEndPoint;

	/// <summary>
	/// The properties are read-only; values change only through the constructors or FromBytes.
	/// </summary>
	public ushort Command
	{
		get
		{
			return m_Command;
		}
	}

	public object Arg1
	{
		get
		{
			return m_Arg1;
		}
	}

	public object Arg2
	{
		get
		{
			return m_Arg2;
		}
	}

	public object Arg3
	{
		get
		{
			return m_Arg3;
		}
	}

	public object Arg4
	{
		get
		{
			return m_Arg4;
		}
	}

	public EndPoint RemoteEndPoint
	{
		get
		{
			return m_RemoteEndPoint;
		}
	}


	/// <summary>
	/// Leaves an empty packet with Protocol.Undefined and no arguments, ready to be filled by
	/// FromBytes.
	/// </summary>
	public Packet()
	{
		try
		{
			m_Command = Protocol.Undefined;

			m_NumberOfArgs = 0;

			m_Arg1Size = 0;
			m_Arg1 = null;

			m_Arg2Size = 0;
			m_Arg2 = null;

			m_Arg3Size = 0;
			m_Arg3 = null;

			m_Arg4Size = 0;
			m_Arg4 = null;
		}
		catch (Exception /* e */)
		{

		}
	}

	/// <summary>
	/// The shorter constructors chain down to the five-argument one, passing null for each missing
	/// argument.
	/// </summary>
	public Packet(ushort _Command) : this(_Command, null, null, null)
	{
	}

	public Packet(ushort _Command, object _arg1) : this(_Command, _arg1, null, null)
	{
	}

	public Packet(ushort _Command, object _arg1, object _arg2) : this(_Command, _arg1, _arg2, null)
	{
	}

	public Packet(ushort _Command, object _arg1, object _arg2, object _arg3) : this(_Command, _arg1, _arg2, _arg3, null)
	{
	}
	
	/// <summary>
	/// A null argument is neither stored nor counted. Because ToBytes skips empty slots, arguments
	/// go on the wire in the order of the non-null ones: new Packet(c, null, x) sends x where the
	/// reader's FromBytes will fill Arg1.
	/// </summary>
	public Packet(ushort _Command, object _arg1, object _arg2, object _arg3, object _arg4)
	{
		try
		{
			m_Command = _Command;

			m_NumberOfArgs = 0;
			if (_arg1 != null) { m_NumberOfArgs++;	m_Arg1 = _arg1; }
			if (_arg2 != null) { m_NumberOfArgs++;	m_Arg2 = _arg2; }
			if (_arg3 != null) { m_NumberOfArgs++;	m_Arg3 = _arg3; }
			if (_arg4 != null) { m_NumberOfArgs++;	m_Arg4 = _arg4; }
		}
		catch (Exception /* e */)
		{

		}
	}

	/// <summary>
	/// Serializes the command and then each non-null argument in slot order as a length-prefixed
	/// block. If anything throws before the final copy, the empty array created at the start is
	/// returned.
	/// </summary>
	public byte[] ToBytes()
	{
		byte[] Bytes = new byte[0];

		ArrayList SentData = new ArrayList();
		
		try
		{
			// High byte first: command 0x0102 gives the bytes 01 02, matching the read in
			// FromBytes.
			SentData.Add((byte)((m_Command & 0xFF00) >> 8));
			SentData.Add((byte)(m_Command & 0x00FF));

			// The size fields are passed by out, so serializing also records each argument's
			// payload length.
			if (m_Arg1 != null) GetBytes(m_Arg1, out m_Arg1Size, SentData);
			if (m_Arg2 != null)	GetBytes(m_Arg2, out m_Arg2Size, SentData);
			if (m_Arg3 != null) GetBytes(m_Arg3, out m_Arg3Size, SentData);
			if (m_Arg4 != null) GetBytes(m_Arg4, out m_Arg4Size, SentData);

			// ArrayList holds boxed bytes, so they are unboxed one by one into the result array.
			Bytes = new byte[SentData.Count];
		
			for (int i = 0; i < SentData.Count; i++)
				Bytes[i] = (byte)SentData[i];
		}
		catch (Exception /* e */)
		{

		}

		return Bytes;
	}

	/// <summary>
	/// Appends one argument to _SentData as a big-endian ushort length followed by the payload, and
	/// returns the payload length in _ArgSize. The first matching type check wins. A value of a
	/// type not listed adds no bytes at all, not even a length prefix, and leaves _ArgSize at 0.
	/// </summary>
	private void GetBytes(object _Arg, out ushort _ArgSize, ArrayList _SentData)
	{
		_ArgSize = 0;

		byte[] Data;

		try
		{
			if (_Arg != null)
			{
				if (_Arg is string) //String
				{
					// Encoding.Unicode is UTF-16 little-endian: "AB" gives 4 bytes, so the prefix
					// is 00 04 and the payload is 41 00 42 00. An empty string writes only 00 00.
					Data = Encoding.Unicode.GetBytes((string)_Arg);
					
					_ArgSize = (ushort)Data.Length;
					
					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					if (_ArgSize > 0)
					{
						_SentData.AddRange(Data);
					}
				}
				else if (_Arg is int) //Int
				{
					// An int is always 4 bytes, most significant first: 258 gives 00 04 00 00 01
					// 02. The masks take the two's-complement bits, so negative values come back
					// unchanged through GetArgs.
					_ArgSize = sizeof(int);

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));
			
					int Value = (int)_Arg;

					_SentData.Add((byte)((Value & 0xFF000000) >> 24));
					_SentData.Add((byte)((Value & 0x00FF0000) >> 16));
					_SentData.Add((byte)((Value & 0x0000FF00) >> 8));
					_SentData.Add((byte)((Value & 0x000000FF) >> 0));
				}
				else if (_Arg is ulong) //ulong
				{
					// A ulong is 8 bytes, most significant first, after the prefix 00 08.
					_ArgSize = sizeof(ulong);

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					ulong Value = (ulong)_Arg;

					_SentData.Add((byte)((Value & 0xFF00000000000000) >> 56));
					_SentData.Add((byte)((Value & 0x00FF000000000000) >> 48));
					_SentData.Add((byte)((Value & 0x0000FF0000000000) >> 40));
					_SentData.Add((byte)((Value & 0x000000FF00000000) >> 32));

					_SentData.Add((byte)((Value & 0x00000000FF000000) >> 24));
					_SentData.Add((byte)((Value & 0x0000000000FF0000) >> 16));
					_SentData.Add((byte)((Value & 0x000000000000FF00) >> 8));
					_SentData.Add((byte)((Value & 0x00000000000000FF) >> 0));
				}
				else if (_Arg is ushort) //uShort
				{
					// A ushort takes the prefix 00 02 and then its value high byte first: 0x1234
					// gives 00 02 12 34.
					_ArgSize = sizeof(ushort);

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));
			
					ushort Value = (ushort)_Arg;

					_SentData.Add((byte)((Value & 0xFF00) >> 8));
					_SentData.Add((byte)((Value & 0x00FF) >> 0));
				}
				else if (_Arg is RoutageConfig) //RoutageConfig
				{
					// Config objects serialize themselves, and their bytes get the same length
					// prefix. GetArgs later passes the block to the matching type's FromBytes.
					Data = ((RoutageConfig)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if (_Arg is DataBase) //DataBase
				{
					Data = ((DataBase)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if (_Arg is byte[]) //Binaries
				{
					Data = (byte[])_Arg;

					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if (_Arg is SynchroDBConfig) //SynchroDBConfig
				{
					Data = ((SynchroDBConfig)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if (_Arg is IPDirectorConfig) //IPDirectorConfig
				{
					Data = ((IPDirectorConfig)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if (_Arg is RemoteInstallerInfos) //RemoteInstallerInfos
				{
					Data = ((RemoteInstallerInfos)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if (_Arg is IPDriveConfig) //IPDriveConfig
				{
					Data = ((IPDriveConfig)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if (_Arg is VtrEngineConfig) //VtrEngineConfig
				{
					Data = ((VtrEngineConfig)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if (_Arg is HostFileEntryList) //HostFileEntryList
				{
					Data = ((HostFileEntryList)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if(_Arg is Cdm2EncoderConfig)	// Cdm2EncoderConfig
				{
					Data = ((Cdm2EncoderConfig)_Arg).ToBytes();

					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if (_Arg is IPDirectorInfos) //IPDirectorInfos
				{
					Data = ((IPDirectorInfos)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if (_Arg is EnumStatus) //EnumStatus
				{
					// Enum-typed arguments are written as a single byte after the prefix 00 01,
					// and GetArgs casts that byte back to the enum.
					_ArgSize = 1;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.Add((byte)_Arg);
				}
				else if (_Arg is SendVersionTypes) //SendVersionTypes
				{
					_ArgSize = 1;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.Add((byte)_Arg);
				}
				else if (_Arg is IPDirectorInfos.SoftwareType) //IPDirectorInfos.SoftwareType
				{
					_ArgSize = 1;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.Add((byte)_Arg);
				}
				else if (_Arg is bool) //bool
				{
					// true is written as 1 and false as 0; GetArgs reads 1 as true and any other
					// byte as false.
					_ArgSize = 1;						
					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.Add((byte)Convert.ToByte((bool)_Arg));
				}
				else if (_Arg is IpAPIConfig)
				{
					Data = ((IpAPIConfig)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
				else if(_Arg is OtherConfig)
				{
					Data = ((OtherConfig)_Arg).ToBytes();
					
					_ArgSize = (ushort)Data.Length;

					_SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
					_SentData.Add((byte)(_ArgSize & 0x00FF));

					_SentData.AddRange(Data);
				}
			}
		}
		catch (Exception /* e */)
		{

		}

		if (_ArgSize == 0)
			Data = new byte[0];
	}

	/// <summary>
	/// Reads the command at _Offset, then the arguments that command carries, and returns the
	/// offset just past the last argument read. A command with no arguments, or one matching no
	/// branch, returns _Offset + 2. It returns 0xFFFF when _length is zero or negative, or when any
	/// step throws. The endpoint is stored before parsing, so it is set even when parsing fails.
	/// </summary>
	public ushort FromBytes(EndPoint _RemoteEndPoint, byte[] _data, ushort _Offset, int _length)
	{
		ushort Offset = 0xFFFF;

		try
		{
            m_RemoteEndPoint = _RemoteEndPoint;

            

            if (_length > 0)
			{
				// Big-endian, as in ToBytes: bytes 01 02 at _Offset give command 0x0102.
				m_Command = (ushort)(_data[_Offset] << 8); 
				m_Command += _data[_Offset + 1];
				Offset =  (ushort)(_Offset + 2);

				//Request connection
				if ((m_Command & Protocol.Request.Familly) == Protocol.Request.Familly)
				{
                    
					// A family is a bit mask, and a command belongs to it when all the mask's bits
					// are set. The first matching branch wins: Request before Reply before Notify,
					// and inside a family the sub-families in the order written.
					if ((m_Command & Protocol.Request.Connection.Familly) == Protocol.Request.Connection.Familly)
					{
						if (m_Command == Protocol.Request.Connection.BroadCast)
						{
							// Each GetArgs call starts where the previous one ended, so the order
							// of these calls must match the order in which the sender passed the
							// arguments.
							Offset = GetArgs(_data, Offset, 1, "string");
							Offset = GetArgs(_data, Offset, 2, "int");
						}
						else if (m_Command == Protocol.Request.Connection.Bye)
						{
							Offset = GetArgs(_data, Offset, 1, "string");
						}
						else if (m_Command == Protocol.Request.Connection.CloseConnectionToServer)
						{
						}
						else if (m_Command == Protocol.Request.Connection.GetInfos)
						{
							Offset = GetArgs(_data, Offset, 1, "string");
							Offset = GetArgs(_data, Offset, 2, "int");
						}
					}
					else if ((m_Command & Protocol.Request.Info.Familly) == Protocol.Request.Info.Familly)
					{
						// Here the arguments are optional and are read only while the offset after
						// the command is below _length. With _Offset 0 and _length 2, Offset is 2,
						// nothing is read, and Arg1 and Arg2 stay null.
						if ((m_Command == Protocol.Request.Info.GetInfos) && (Offset < _length))
						{
							Offset = GetArgs(_data, Offset, 1, "bool");
							Offset = GetArgs(_data, Offset, 2, "string");
						}
					}
					else if ((m_Command & Protocol.Request.Action.Familly) == Protocol.Request.Action.Familly)
					{
						if (m_Command == Protocol.Request.Action.Start)
						{
							Offset = GetArgs(_data, Offset, 1, "IPDirectorInfos.SoftwareType");
						}
						else if (m_Command == Protocol.Request.Action.Stop)
						{
							Offset = GetArgs(_data, Offset, 1, "IPDirectorInfos.SoftwareType");
						}
						else if (m_Command == Protocol.Request.Action.Kill)
						{
							Offset = GetArgs(_data, Offset, 1, "IPDirectorInfos.SoftwareType");
						}
						else if (m_Command == Protocol.Request.Action.UpdateRoutageConfig)
						{
							Offset = GetArgs(_data, Offset, 1, "RoutageConfig");
						}
						else if (m_Command == Protocol.Request.Action.UpdateSynchroDBConfig)
						{
							Offset = GetArgs(_data, Offset, 1, "SynchroDBConfig");
						}
						else if (m_Command == Protocol.Request.Action.UpdateIpDirectorConfig)
						{
							Offset = GetArgs(_data, Offset, 1, "IPDirectorConfig");
						}
						else if (m_Command == Protocol.Request.Action.UpdateVtrConfig)
						{
							Offset = GetArgs(_data, Offset, 1, "VtrEngineConfig");
						}
						else if (m_Command == Protocol.Request.Action.UpdateDatabase)
						{
							Offset = GetArgs(_data, Offset, 1, "DataBase");
						}
						else if (m_Command == Protocol.Request.Action.BeginSendPackage)
						{
							
							Offset = GetArgs(_data, Offset, 1, "string");
							Offset = GetArgs(_data, Offset, 2, "int");
							Offset = GetArgs(_data, Offset, 3, "ulong");
							Offset = GetArgs(_data, Offset, 4, "string");
						}
						else if (m_Command == Protocol.Request.Action.BeginSendFileWithMulticast)
						{
							
							Offset = GetArgs(_data, Offset, 1, "byte[]");
							Offset = GetArgs(_data, Offset, 2, "int");
							Offset = GetArgs(_data, Offset, 3, "string");
							Offset = GetArgs(_data, Offset, 4, "SendVersionTypes");
						}

						else if (m_Command == Protocol.Request.Action.BeginSendRIVersion)
						{
							
							Offset = GetArgs(_data, Offset, 1, "string");
							Offset = GetArgs(_data, Offset, 2, "int");
							Offset = GetArgs(_data, Offset, 3, "ulong");
						}
						else if (m_Command == Protocol.Request.Action.ZipLogs)
						{
							Offset = GetArgs(_data, Offset, 1, "string");
							Offset = GetArgs(_data, Offset, 2, "int");
							Offset = GetArgs(_data, Offset, 3, "int");
						}
						else if (m_Command == Protocol.Request.Action.UpdateHostFile)
						{
							Offset = GetArgs(_data, Offset, 1, "HostFileEntryList");
						}
						else if (m_Command == Protocol.Request.Action.ConfigureFolders)
						{
						}
						else if (m_Command == Protocol.Request.Action.ClearLogs)
						{
						}
						else if (m_Command == Protocol.Request.Action.GetCriticalLogs)
						{
						}
						else if (m_Command == Protocol.Request.Action.RestartMachine)
						{
						}
						else if (m_Command == Protocol.Request.Action.UpdateRemoteInstallerConfig)
						{
							Offset = GetArgs(_data, Offset, 1, "RemoteInstallerInfos");
						}
						else if (m_Command == Protocol.Request.Action.UpdateIPAPIConfig)
						{
							Offset = GetArgs(_data, Offset, 1, "IpAPIConfig");
						}
						else if (m_Command == Protocol.Request.Action.UpdateIPDriveConfig)
						{
							Offset = GetArgs(_data, Offset, 1, "IPDriveConfig");
						}
						else if (m_Command == Protocol.Request.Action.UpdateSerialNumber)
						{
							Offset = GetArgs(_data, Offset, 1, "RemoteInstallerInfos");
						}
					}
				}
				#region Reply
				else if ((m_Command & Protocol.Reply.Familly) == Protocol.Reply.Familly)
				{
					if ((m_Command & Protocol.Reply.Connection.Familly) == Protocol.Reply.Connection.Familly)
					{
						if (m_Command == Protocol.Reply.Connection.GetInfos)
						{
							Offset = GetArgs(_data, Offset, 1, "IPDirectorInfos");
						}
					}
					else if ((m_Command & Protocol.Reply.Info.Familly) == Protocol.Reply.Info.Familly)
					{
						if (m_Command == Protocol.Reply.Info.IPScheduler)
						{
							Offset = GetArgs(_data, Offset, 1, "string");
							Offset = GetArgs(_data, Offset, 2, "string");
						}
						else if (m_Command == Protocol.Reply.Info.IPSchedulerV2)
						{
							Offset = GetArgs(_data, Offset, 1, "EnumStatus");
							Offset = GetArgs(_data, Offset, 2, "string");
						}
						else if (m_Command == Protocol.Reply.Info.IPDirector)
						{
							Offset = GetArgs(_data, Offset, 1, "IPDirectorConfig");
						}
						
						else if (m_Command == Protocol.Reply.Info.Routage)
						{
							Offset = GetArgs(_data, Offset, 1, "RoutageConfig");
						}
						else if (m_Command == Protocol.Reply.Info.IPDriveConfig)
						{
							Offset = GetArgs(_data, Offset, 1, "IPDriveConfig");
						}
						else if (m_Command == Protocol.Reply.Info.SynchroDB)
						{
							Offset = GetArgs(_data, Offset, 1, "SynchroDBConfig");
						}
						else if (m_Command == Protocol.Reply.Info.DataBase)
						{
							Offset = GetArgs(_data, Offset, 1, "DataBase");
						}
						else if (m_Command == Protocol.Reply.Info.RemoteInstallerInfo)
						{
							Offset = GetArgs(_data, Offset, 1, "RemoteInstallerInfos");
						}
						else if (m_Command == Protocol.Reply.Info.Vtr)
						{
							Offset = GetArgs(_data, Offset, 1, "VtrEngineConfig");
						}
						else if (m_Command == Protocol.Reply.Info.Cdm2Encoder)
						{
							Offset = GetArgs(_data, Offset, 1, "Cdm2EncoderConfig");
						}
						else if (m_Command == Protocol.Reply.Info.IpAPIConfig)
						{
							Offset = GetArgs(_data, Offset, 1, "IpAPIConfig");
						}
						else if(m_Command == Protocol.Reply.Info.OtherConfig)
						{
							Offset = GetArgs(_data, Offset, 1, "OtherConfig");
						}
						else if (m_Command == Protocol.Reply.Info.RunningOp)
						{
							Offset = GetArgs(_data, Offset, 1, "string");
							Offset = GetArgs(_data, Offset, 2, "ulong");
							Offset = GetArgs(_data, Offset, 3, "ulong");
						}
						else if (m_Command == Protocol.Reply.Info.StopRunningOp)
						{
						}
					}

					else if ((m_Command & Protocol.Reply.Action.Familly) == Protocol.Reply.Action.Familly)
					{

						// Reply actions other than ZipLogs carry no arguments, so Offset stays
						// just past the command.
						if (m_Command == Protocol.Reply.Action.UpdateRoutageConfig) 
						{
						}
						else if (m_Command == Protocol.Reply.Action.UpdateSynchroDBConfig) 
						{
						}
						else if (m_Command == Protocol.Reply.Action.UpdateIPDriveConfig) 
						{
						}
						else if (m_Command == Protocol.Reply.Action.UpdateDatabase) 
						{
						}

						else if (m_Command == Protocol.Reply.Action.UpdateRemoteInstallerConfig) 
						{
						}
						else if (m_Command == Protocol.Reply.Action.OkForSendVersion)
						{
						}
						else if (m_Command == Protocol.Reply.Action.ZipLogs)
						{
							Offset = GetArgs(_data, Offset, 1, "string");
							Offset = GetArgs(_data, Offset, 2, "int");
							Offset = GetArgs(_data, Offset, 3, "string");
						}
					}
				}

				#endregion
				else if ((m_Command & Protocol.Notify.Familly) == Protocol.Notify.Familly)
				{
					if ((m_Command & Protocol.Notify.Info.Familly) == Protocol.Notify.Info.Familly)
					{
						if (m_Command == Protocol.Notify.Info.ReceivingVersion)
						{
						}
						else if (m_Command == Protocol.Notify.Info.VersionReceived)
						{
						}
						else if (m_Command == Protocol.Notify.Info.AskForBlock)
						{
							// AskForBlock carries one ushort, read high byte first.
							Offset = GetArgs(_data, Offset, 1, "ushort");
						}
						else if (m_Command == Protocol.Notify.Info.VersionSentDoYouNeedSomePackets)
						{
						}
					}
				}
			}
		}
		catch (Exception /* e */)
		{
			// A failure anywhere, including an overrun rethrown by GetArgs, reports 0xFFFF, the
			// same value returned when there was nothing to read.
			Offset = 0xFFFF;
		}
		return Offset;
	}


	/// <summary>
	/// Reads one length-prefixed argument at _offset, decodes it as the type named by _Type, stores
	/// it with its length in slot _ArgNum, and returns _offset + 2 + length, where the next
	/// argument starts. Example: at offset 2 with bytes 00 04 00 00 01 02 and type "int", Temp gets
	/// the bytes at 4 to 7, the value is 258 and 8 is returned.
	/// </summary>
	private ushort GetArgs(byte[] _data, int _offset, ushort _ArgNum, string _Type)
	{
		ushort SizeToStockLength = 0;
		object ToStock = null;
		try
		{
			SizeToStockLength = (ushort)(_data[_offset] << 8);
			SizeToStockLength += _data[_offset + 1];

			// A zero length gives an empty Temp: strings and byte[] then decode as empty, while
			// the fixed-size types index past Temp and throw.
			byte[] Temp = new byte[SizeToStockLength];

			int i = _offset + 2, j = 0;
			while (i < (_offset + 2) + SizeToStockLength)
			{
				Temp[j] = _data[i]; i++; j++;
			}

			// The type name must match exactly. An unknown name leaves ToStock null, so the slot
			// is set to null together with the length that was read.
			if (_Type == "string")
				ToStock = Encoding.Unicode.GetString(Temp);
			else if (_Type == "ushort")
			{
				// Fixed-size values are rebuilt high byte first, the reverse of GetBytes. Only the
				// first 2, 4 or 8 bytes of Temp are used, even when the length says more.
				ToStock = (ushort)((Temp[0]) << 8);
				ToStock = ((ushort)ToStock) + (Temp[1]);
			}
			else if (_Type == "bool")
				if (Temp[0] == 1)
					ToStock = true;
				else
					ToStock = false;
			else if (_Type == "int")
			{
				// The shifts are done on int, so a first byte of 0x80 or more gives a negative
				// value, matching the bits GetBytes wrote.
				ToStock = (int)((Temp[0]) << 24);
				ToStock = ((int)ToStock) + ((int)(Temp[1]) << 16);
				ToStock = ((int)ToStock) + ((int)(Temp[2]) << 8);
				ToStock = ((int)ToStock) + ((int)(Temp[3]));
			}
			else if (_Type == "ulong")
			{
				ToStock = (ulong)((ulong)(Temp[0]) << 56);
				ToStock = ((ulong)ToStock) + ((ulong)(Temp[1]) << 48);
				ToStock = ((ulong)ToStock) + ((ulong)(Temp[2]) << 40);
				ToStock = ((ulong)ToStock) + ((ulong)(Temp[3]) << 32);
				ToStock = ((ulong)ToStock) + ((ulong)(Temp[4]) << 24);
				ToStock = ((ulong)ToStock) + ((ulong)(Temp[5]) << 16);
				ToStock = ((ulong)ToStock) + ((ulong)(Temp[6]) << 8);
				ToStock = ((ulong)ToStock) + ((ulong)(Temp[7]));
			}
			else if (_Type == "byte[]")
				ToStock = Temp;
			else if (_Type == "EnumStatus")
				ToStock = (EnumStatus)Temp[0];
			else if (_Type == "SendVersionTypes")
				ToStock = (SendVersionTypes)Temp[0];
			else if (_Type == "RoutageConfig")
			{
				// Each config type is created empty and then filled from the payload by its own
				// FromBytes.
				ToStock = new RoutageConfig();
				((RoutageConfig)ToStock).FromBytes(Temp);
			}
			else if (_Type == "SynchroDBConfig")
			{
				ToStock = new SynchroDBConfig();
				((SynchroDBConfig)ToStock).FromBytes(Temp);
			}
			else if (_Type == "DataBase")
			{
				ToStock = new DataBase();
				((DataBase)ToStock).FromBytes(Temp);
			}
			else if (_Type == "IPDirectorConfig")
			{
				ToStock = new IPDirectorConfig();
				((IPDirectorConfig)ToStock).FromBytes(Temp);
			}
			else if (_Type == "RemoteInstallerInfos")
			{
				ToStock = new RemoteInstallerInfos();
				((RemoteInstallerInfos)ToStock).FromBytes(Temp);
			}
			else if (_Type == "IPDriveConfig")
			{
				ToStock = new IPDriveConfig();
				((IPDriveConfig)ToStock).FromBytes(Temp);
			}
			else if (_Type == "VtrEngineConfig")
			{
				ToStock = new VtrEngineConfig();
				((VtrEngineConfig)ToStock).FromBytes(Temp);
			}
			else if (_Type == "HostFileEntryList")
			{
				ToStock = new HostFileEntryList();
				((HostFileEntryList)ToStock).FromBytes(Temp);
			}
			else if (_Type == "Cdm2EncoderConfig")
			{
				ToStock = new Cdm2EncoderConfig();
				((Cdm2EncoderConfig)ToStock).FromBytes(Temp);
			}
			else if (_Type == "IPDirectorInfos")
			{
				ToStock = new IPDirectorInfos();
				((IPDirectorInfos)ToStock).FromBytes(Temp);
			}
			else if (_Type == "IPDirectorInfos.SoftwareType")
				ToStock = (IPDirectorInfos.SoftwareType)Temp[0];
			else if (_Type == "IpAPIConfig")
			{
				ToStock = new IpAPIConfig();
				((IpAPIConfig)ToStock).FromBytes(Temp);
			}
			else if (_Type == "OtherConfig")
			{
				ToStock = new OtherConfig();
				((OtherConfig)ToStock).FromBytes(Temp);
			}

			// A slot number outside 1 to 4 stores nothing, but the returned offset still skips the
			// argument.
			switch (_ArgNum)
			{
				case 1:
					m_Arg1Size = SizeToStockLength;
					m_Arg1 = ToStock;
					break;
				case 2:
					m_Arg2Size = SizeToStockLength;
					m_Arg2 = ToStock;
					break;
				case 3:
					m_Arg3Size = SizeToStockLength;
					m_Arg3 = ToStock;
					break;
				case 4:
					m_Arg4Size = SizeToStockLength;
					m_Arg4 = ToStock;
					break;
			}
			
		}
		catch (Exception /* e */)
		{
			// Only overruns of _data are rethrown: a failed read of the length or of the payload
			// makes _offset + 2 + length exceed _data.Length, and FromBytes then returns 0xFFFF.
			// Other errors, such as a payload too short for its type or a config's FromBytes
			// throwing, are swallowed. In that case the slot keeps its earlier value and parsing
			// continues past the declared length.
			if (_offset + 2 + SizeToStockLength > _data.Length)
				throw;
		}

		return (ushort)(_offset + 2 + SizeToStockLength);
	}
}
}
