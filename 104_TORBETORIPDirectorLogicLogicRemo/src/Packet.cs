/*
 * Carries one protocol command with up to four arguments and converts it to and from bytes. On the
 * wire, a two-byte big-endian command comes first, then each argument as a two-byte big-endian
 * size followed by its payload. ToBytes lets GetBytes choose each argument's encoding from its
 * runtime type. FromBytes instead takes the number and types of the arguments from the command
 * value, and reads each one through GetArgs, which fills the numbered slot and returns where the
 * next argument starts. A decoded packet also keeps the endpoint it came from; a packet built by
 * either constructor leaves that endpoint null.
 */
using System;
using System.Collections;
using System.Net;
using System.Text;
using LogicProtocol = RemoteProtocol.Protocol;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    class Packet : ILogicPacket
    {
        /// <summary>
        /// Only the constructors and FromBytes set this, because the Command property has no
        /// setter.
        /// </summary>
        ushort m_Command;
        public ushort Command
        {
            get { return m_Command; }
        }

        ushort m_NumberOfArgs;

        /// <summary>
        /// GetBytes fills each size field on encode and GetArgs fills it on decode. The value is
        /// the payload length in bytes, without the two-byte prefix that carries it.
        /// </summary>
        ushort m_Arg1Size;
        object m_Arg1;
        ushort m_Arg2Size;
        object m_Arg2;
        ushort m_Arg3Size;
        object m_Arg3;
        ushort m_Arg4Size;
        object m_Arg4;

        /// <summary>
        /// Only FromBytes sets this, to the endpoint its caller passes in.
        /// </summary>
        EndPoint m_RemoteEndPoint;

        public object Arg1
        {
            get { return m_Arg1; }
        }

        public object Arg2
        {
            get { return m_Arg2; }
        }

        public object Arg3
        {
            get { return m_Arg3; }
        }

        public object Arg4
        {
            get { return m_Arg4; }
        }

        public EndPoint RemoteEndPoint
        {
            get { return m_RemoteEndPoint; }
        }

        /// <summary>
        /// The result carries LogicProtocol.Undefined and empty slots, ready for FromBytes to fill.
        /// </summary>
        public Packet()
        {
            try
            {
                m_Command = LogicProtocol.Undefined;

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
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A null argument is not counted and its slot stays null. The slots keep their positions
        /// here, but ToBytes skips null slots, so Packet(cmd, null, x) puts x first on the wire and
        /// FromBytes reads it back into Arg1.
        /// </summary>
        public Packet(ushort _Command, Object _arg1 = null, Object _arg2 = null, Object _arg3 = null, Object _arg4 = null)
        {
            try
            {
                m_Command = _Command;

                m_NumberOfArgs = 0;

                if (_arg1 != null)
                {
                    m_NumberOfArgs++;
                    m_Arg1 = _arg1;
                }

                if (_arg2 != null)
                {
                    m_NumberOfArgs++;
                    m_Arg2 = _arg2;
                }

                if (_arg3 != null)
                {
                    m_NumberOfArgs++;
                    m_Arg3 = _arg3;
                }

                if (_arg4 != null)
                {
                    m_NumberOfArgs++;
                    m_Arg4 = _arg4;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the command and then each non-null slot in order from 1 to 4. Example: a command
        /// with the single string argument "AB" gives the two command bytes, then 00 04 41 00 42
        /// 00. If an exception escapes before the final copy, the empty array created at the start
        /// is returned.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] DataSent = new byte[0];
            ArrayList SentData = new ArrayList();

            try
            {
                // The high byte is written first, which is the order FromBytes reads the command
                // in.
                SentData.Add((byte)((m_Command & 0xFF00) >> 8));
                SentData.Add((byte)(m_Command & 0x00FF));

                if (m_Arg1 != null)
                {
                    GetBytes(m_Arg1, out m_Arg1Size, SentData);
                }

                if (m_Arg2 != null)
                {
                    GetBytes(m_Arg2, out m_Arg2Size, SentData);
                }

                if (m_Arg3 != null)
                {
                    GetBytes(m_Arg3, out m_Arg3Size, SentData);
                }

                if (m_Arg4 != null)
                {
                    GetBytes(m_Arg4, out m_Arg4Size, SentData);
                }

                // The ArrayList holds boxed bytes, so each one is unboxed into the plain array
                // here.
                DataSent = new byte[SentData.Count];
                for (int i = 0; i < SentData.Count; i++)
                {
                    DataSent[i] = (byte)SentData[i];
                }
            }
            catch (Exception)
            {

            }

            return DataSent;

        }

        /// <summary>
        /// Appends the size prefix and payload for one argument, using the first type test that
        /// matches. Fixed-width numbers are written big-endian with sizes 4, 8 and 2. The three
        /// enum types and bool take one byte each, and the object types write whatever their own
        /// ToBytes returns. A value of any other type appends nothing and reports size 0.
        /// Exceptions are swallowed, and any bytes already appended stay in the list.
        /// </summary>
        private void GetBytes(Object _Arg, out ushort _ArgSize, ArrayList _SentData)
        {
            _ArgSize = 0;
            byte[] ArgBytes;

            try
            {
                if (_Arg != null)
                {
                    if (_Arg is String)
                    {
                        ArgBytes = Encoding.Unicode.GetBytes((string)_Arg);

                        // Encoding.Unicode writes two bytes per UTF-16 code unit, so "AB" gives
                        // size 4. GetArgs decodes these bytes with the same encoding.
                        _ArgSize = (UInt16)ArgBytes.Length;

                        // An empty string writes only its zero size.
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        if (_ArgSize > 0)
                        {
                            _SentData.AddRange(ArgBytes);
                        }

                    }
                    else if (_Arg is int)
                    {
                        // Example: 258 is written as the size 00 04, then 00 00 01 02. A negative
                        // value keeps its two's-complement bytes, so -1 gives FF FF FF FF.
                        _ArgSize = 4;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));

                        int idx = (int)_Arg;
                        _SentData.Add((byte)((idx & 0xFF000000) >> 24));
                        _SentData.Add((byte)((idx & 0x00FF0000) >> 16));
                        _SentData.Add((byte)((idx & 0x0000FF00) >> 8));
                        _SentData.Add((byte)(idx & 0x000000FF));
                    }
                    else if (_Arg is ulong)
                    {
                        // The eight bytes go most significant first, which the "ulong" case in
                        // GetArgs reverses.
                        _ArgSize = 8;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));

                        ulong idx = (ulong)_Arg;
                        _SentData.Add((byte)((idx & 0xFF00000000000000) >> 56));
                        _SentData.Add((byte)((idx & 0x00FF000000000000) >> 48));
                        _SentData.Add((byte)((idx & 0x0000FF0000000000) >> 40));
                        _SentData.Add((byte)((idx & 0x000000FF00000000) >> 32));
                        _SentData.Add((byte)((idx & 0x00000000FF000000) >> 24));
                        _SentData.Add((byte)((idx & 0x0000000000FF0000) >> 16));
                        _SentData.Add((byte)((idx & 0x000000000000FF00) >> 8));
                        _SentData.Add((byte)(idx & 0x00000000000000FF));
                    }
                    else if (_Arg is ushort)
                    {
                        // The size is fixed at 2, and the value follows high byte first, as the
                        // "ushort" case in GetArgs expects.
                        _ArgSize = 2;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));

                        ushort idx = (ushort)_Arg;
                        _SentData.Add((byte)((idx & 0xFF00) >> 8));
                        _SentData.Add((byte)(idx & 0x00FF));
                    }
                    else if (_Arg is RoutageConfig)
                    {
                        // For object arguments, the prefix records only the length of the type's
                        // own ToBytes output. On decode, GetArgs hands that same slice to the
                        // matching FromBytes.
                        ArgBytes = ((RoutageConfig)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is DataBase)
                    {
                        ArgBytes = ((DataBase)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is byte[])
                    {
                        // A raw byte array is written unchanged after its length, and GetArgs
                        // returns it as a byte[] again.
                        ArgBytes = (byte[])_Arg;
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is SynchroDBConfig)
                    {
                        ArgBytes = ((SynchroDBConfig)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is IPDirectorConfig)
                    {
                        ArgBytes = ((IPDirectorConfig)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is RemoteInstallerInfos)
                    {
                        ArgBytes = ((RemoteInstallerInfos)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is IPDriveConfig)
                    {
                        ArgBytes = ((IPDriveConfig)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is VtrEngineConfig)
                    {
                        ArgBytes = ((VtrEngineConfig)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is HostFileEntryList)
                    {
                        ArgBytes = ((HostFileEntryList)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is Cdm2EncoderConfig)
                    {
                        ArgBytes = ((Cdm2EncoderConfig)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is IPDirectorInfos)
                    {
                        ArgBytes = ((IPDirectorInfos)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                    else if (_Arg is EnumStatus)
                    {
                        // The enum value goes out as one byte, and GetArgs casts that first
                        // payload byte back to the enum type.
                        _ArgSize = 1;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));

                        _SentData.Add((byte)_Arg);
                    }
                    else if (_Arg is SendVersionTypes)
                    {
                        _ArgSize = 1;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));

                        _SentData.Add((byte)_Arg);
                    }
                    else if (_Arg is SoftwareType)
                    {
                        _ArgSize = 1;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));

                        _SentData.Add((byte)_Arg);
                    }
                    else if (_Arg is bool)
                    {
                        // True is written as 1 and false as 0; on decode, GetArgs treats only 1 as
                        // true.
                        _ArgSize = 1;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));

                        _SentData.Add(System.Convert.ToByte((bool)_Arg));
                    }
                    else if (_Arg is IpAPIConfig)
                    {
                        ArgBytes = ((IpAPIConfig)_Arg).ToBytes();
                        _ArgSize = (UInt16)ArgBytes.Length;
                        _SentData.Add((byte)((_ArgSize & 0xFF00) >> 8));
                        _SentData.Add((byte)(_ArgSize & 0x00FF));
                        _SentData.AddRange(ArgBytes);
                    }
                }
            }
            catch (Exception)
            {
            }

            if (_ArgSize == 0)
            {
                ArgBytes = new byte[0];
            }
        }

        /// <summary>
        /// Decodes the command and then the arguments the command is known to carry, in the fixed
        /// order and types listed per command. Returns the index after the last argument read. It
        /// returns 0xFFFF when _length is not positive, when reading the command throws or when an
        /// argument runs past the data. Commands with no listed arguments leave the slots untouched.
        /// </summary>
        public UInt16 FromBytes(EndPoint _RemoteEndPoint, byte[] _data, UInt16 _Offset, int _length)
        {
            // Starts at the failure value, so any path that never reaches the command read reports
            // failure.
            UInt16 _idx = 0xFFFF;
            try
            {
                // The endpoint is stored before anything else, so the sender is kept even when
                // decoding fails.
                m_RemoteEndPoint = _RemoteEndPoint;

                if (_length > 0)
                {
                    // The command is read big-endian at _Offset. If fewer than two bytes are
                    // there, the array access throws and the catch returns 0xFFFF. Afterwards _idx
                    // points at the first argument, so a command with no arguments returns _Offset
                    // + 2.
                    m_Command = (ushort)(_data[_Offset] << 8);
                    m_Command += _data[_Offset + 1];
                    _idx = (UInt16)(_Offset + 2);

                    // Command Choice
                    if ((m_Command & LogicProtocol.Request.Familly) == LogicProtocol.Request.Familly)
                    {
                        // Each family test is a bit mask: a branch runs when all of that family's
                        // bits are set in the command. Tests run in the written order, Request
                        // before Reply before Notify, and Connection before Info before Action. A
                        // command whose bits cover two masks therefore takes the first matching
                        // branch, and a command matching no branch returns _Offset + 2.
                        if ((m_Command & LogicProtocol.Request.Connection.Familly) == LogicProtocol.Request.Connection.Familly)
                        {
                            if (m_Command == LogicProtocol.Request.Connection.BroadCast)
                            {
                                // Each GetArgs call starts where the previous one ended, so the
                                // arguments must appear on the wire in exactly this order and with
                                // these types.
                                _idx = GetArgs(_data, _idx, 1, "string");
                                _idx = GetArgs(_data, _idx, 2, "int");
                            }
                            else if (Command == LogicProtocol.Request.Connection.Bye)
                            {
                                _idx = GetArgs(_data, _idx, 1, "string");
                            }
                            else if (m_Command == LogicProtocol.Request.Connection.CloseConnectionToServer)
                            {

                            }
                            else if (m_Command == LogicProtocol.Request.Connection.GetInfos)
                            {
                                _idx = GetArgs(_data, _idx, 1, "string");
                                _idx = GetArgs(_data, _idx, 2, "int");
                            }
                        }
                        else if ((m_Command & LogicProtocol.Request.Info.Familly) == LogicProtocol.Request.Info.Familly)
                        {
                            if (m_Command == LogicProtocol.Request.Info.GetInfos)
                            {
                                // These two arguments are optional. They are read only while _idx
                                // is still below _length, so a bare command leaves the slots as
                                // they were.
                                if (_idx < _length)
                                {
                                    _idx = GetArgs(_data, _idx, 1, "bool");
                                    _idx = GetArgs(_data, _idx, 2, "string");
                                }
                            }
                        }
                        else if ((m_Command & LogicProtocol.Request.Action.Familly) == LogicProtocol.Request.Action.Familly)
                        {
                            if (m_Command == LogicProtocol.Request.Action.Start)
                            {
                                _idx = GetArgs(_data, _idx, 1, "SoftwareType");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.Stop)
                            {
                                _idx = GetArgs(_data, _idx, 1, "SoftwareType");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.Kill)
                            {
                                _idx = GetArgs(_data, _idx, 1, "SoftwareType");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.UpdateRoutageConfig)
                            {
                                _idx = GetArgs(_data, _idx, 1, "RoutageConfig");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.UpdateSynchroDBConfig)
                            {
                                _idx = GetArgs(_data, _idx, 1, "SynchroDBConfig");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.UpdateIpDirectorConfig)
                            {
                                _idx = GetArgs(_data, _idx, 1, "IPDirectorConfig");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.UpdateVtrConfig)
                            {
                                _idx = GetArgs(_data, _idx, 1, "VtrEngineConfig");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.UpdateDatabase)
                            {
                                _idx = GetArgs(_data, _idx, 1, "DataBase");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.BeginSendPackage)
                            {
                                // With four arguments, every slot is used. The ulong argument must
                                // have a size of at least 8 for its value to decode.
                                _idx = GetArgs(_data, _idx, 1, "string");
                                _idx = GetArgs(_data, _idx, 2, "int");
                                _idx = GetArgs(_data, _idx, 3, "ulong");
                                _idx = GetArgs(_data, _idx, 4, "string");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.BeginSendFileWithMulticast)
                            {
                                // The byte[] slot receives the copied payload array itself, with
                                // no further conversion.
                                _idx = GetArgs(_data, _idx, 1, "byte[]");
                                _idx = GetArgs(_data, _idx, 2, "int");
                                _idx = GetArgs(_data, _idx, 3, "string");
                                _idx = GetArgs(_data, _idx, 4, "SendVersionTypes");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.BeginSendRIVersion)
                            {
                                _idx = GetArgs(_data, _idx, 1, "string");
                                _idx = GetArgs(_data, _idx, 2, "int");
                                _idx = GetArgs(_data, _idx, 3, "ulong");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.ZipLogs)
                            {
                                _idx = GetArgs(_data, _idx, 1, "string");
                                _idx = GetArgs(_data, _idx, 2, "int");
                                _idx = GetArgs(_data, _idx, 3, "int");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.UpdateHostFile)
                            {
                                _idx = GetArgs(_data, _idx, 1, "HostFileEntryList");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.ClearLogs)
                            {
                            }
                            else if (m_Command == LogicProtocol.Request.Action.ConfigureFolders)
                            {
                            }
                            else if (m_Command == LogicProtocol.Request.Action.GetCriticalLogs)
                            {
                            }
                            else if (m_Command == LogicProtocol.Request.Action.RestartMachine)
                            {

                            }
                            else if (m_Command == LogicProtocol.Request.Action.UpdateRemoteInstallerConfig)
                            {
                                _idx = GetArgs(_data, _idx, 1, "RemoteInstallerInfos");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.UpdateIPAPIConfig)
                            {
                                _idx = GetArgs(_data, _idx, 1, "IpAPIConfig");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.UpdateIPDriveConfig)
                            {
                                _idx = GetArgs(_data, _idx, 1, "IPDriveConfig");
                            }
                            else if (m_Command == LogicProtocol.Request.Action.UpdateSerialNumber)
                            {
                                // UpdateSerialNumber carries the same RemoteInstallerInfos payload
                                // as UpdateRemoteInstallerConfig.
                                _idx = GetArgs(_data, _idx, 1, "RemoteInstallerInfos");
                            }
                        }
                    }
                    else if ((m_Command & LogicProtocol.Reply.Familly) == LogicProtocol.Reply.Familly)
                    {
                        if ((m_Command & LogicProtocol.Reply.Connection.Familly) == LogicProtocol.Reply.Connection.Familly)
                        {
                            if (m_Command == LogicProtocol.Reply.Connection.GetInfos)
                            {
                                _idx = GetArgs(_data, _idx, 1, "IPDirectorInfos");
                            }
                        }
                        else if ((m_Command & LogicProtocol.Reply.Info.Familly) == LogicProtocol.Reply.Info.Familly)
                        {
                            if (m_Command == LogicProtocol.Reply.Info.IPScheduler)
                            {
                                _idx = GetArgs(_data, _idx, 1, "string");
                                _idx = GetArgs(_data, _idx, 2, "string");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.IPSchedulerV2)
                            {
                                // This differs from IPScheduler only in its first argument, a
                                // one-byte EnumStatus instead of a string.
                                _idx = GetArgs(_data, _idx, 1, "EnumStatus");
                                _idx = GetArgs(_data, _idx, 2, "string");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.IPDirector)
                            {
                                _idx = GetArgs(_data, _idx, 1, "IPDirectorConfig");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.Routage)
                            {
                                _idx = GetArgs(_data, _idx, 1, "RoutageConfig");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.IPDriveConfig)
                            {
                                _idx = GetArgs(_data, _idx, 1, "IPDriveConfig");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.SynchroDB)
                            {
                                _idx = GetArgs(_data, _idx, 1, "SynchroDBConfig");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.DataBase)
                            {
                                _idx = GetArgs(_data, _idx, 1, "DataBase");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.RemoteInstallerInfo)
                            {
                                _idx = GetArgs(_data, _idx, 1, "RemoteInstallerInfos");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.Vtr)
                            {
                                _idx = GetArgs(_data, _idx, 1, "VtrEngineConfig");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.Cdm2Encoder)
                            {
                                _idx = GetArgs(_data, _idx, 1, "Cdm2EncoderConfig");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.IpAPIConfig)
                            {
                                _idx = GetArgs(_data, _idx, 1, "IpAPIConfig");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.RunningOp)
                            {
                                _idx = GetArgs(_data, _idx, 1, "string");
                                _idx = GetArgs(_data, _idx, 2, "ulong");
                                _idx = GetArgs(_data, _idx, 3, "ulong");
                            }
                            else if (m_Command == LogicProtocol.Reply.Info.StopRunningOp)
                            {
                            }
                        }
                        else if ((m_Command & LogicProtocol.Reply.Action.Familly) == LogicProtocol.Reply.Action.Familly)
                        {
                            // Most action replies carry no arguments, so _idx stays just past the
                            // command. Only ZipLogs below reads any.
                            if (m_Command == LogicProtocol.Reply.Action.OkForSendVersion)
                            {
                            }
                            else if (m_Command == LogicProtocol.Reply.Action.UpdateRoutageConfig)
                            {
                            }
                            else if (m_Command == LogicProtocol.Reply.Action.UpdateSynchroDBConfig)
                            {
                            }
                            else if (m_Command == LogicProtocol.Reply.Action.UpdateIPDriveConfig)
                            {
                            }
                            else if (m_Command == LogicProtocol.Reply.Action.UpdateDatabase)
                            {
                            }
                            else if (m_Command == LogicProtocol.Reply.Action.UpdateRemoteInstallerConfig)
                            {
                            }
                            else if (m_Command == LogicProtocol.Reply.Action.ZipLogs)
                            {
                                _idx = GetArgs(_data, _idx, 1, "string");
                                _idx = GetArgs(_data, _idx, 2, "int");
                                _idx = GetArgs(_data, _idx, 3, "string");
                            }
                        }
                    }
                    else if ((m_Command & LogicProtocol.Notify.Familly) == LogicProtocol.Notify.Familly)
                    {
                        if ((m_Command & LogicProtocol.Notify.Info.Familly) == LogicProtocol.Notify.Info.Familly)
                        {
                            if (m_Command == LogicProtocol.Notify.Info.AskForBlock)
                            {
                                // The single argument is a two-byte ushort with a size prefix of
                                // 00 02.
                                _idx = GetArgs(_data, _idx, 1, "ushort");
                            }
                            else if (m_Command == LogicProtocol.Notify.Info.VersionSentDoYouNeedSomePackets)
                            {
                            }
                            else if (m_Command == LogicProtocol.Notify.Info.ReceivingVersion)
                            {
                            }
                            else if (m_Command == LogicProtocol.Notify.Info.VersionReceived)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the command bytes are missing, or when GetArgs rethrows for an
                // argument that runs past the data. Slots filled by earlier arguments keep their
                // decoded values.
                _idx = 0xFFFF;
            }

            return _idx;
        }

        /// <summary>
        /// Reads one size-prefixed argument at _offset, converts it according to _Type and stores
        /// it in slot _ArgNum. An argument that runs past the data throws; other errors are
        /// swallowed and leave the slot unchanged.
        /// </summary>
        private UInt16 GetArgs(byte[] _data, int _offset, UInt16 _ArgNum, string _Type)
        {
            UInt16 _ArgSize = 0;
            object _ArgValue = null;
            // _end starts at the end of the size prefix. The catch can then tell an overrun from a
            // conversion error, even when the prefix itself cannot be read.
            int _end = _offset + 2;

            try
            {
                if (_offset < 0 || _offset + 2 > _data.Length)
                    throw new ArgumentOutOfRangeException("_offset");

                // Example: a prefix of 00 04 at _offset 10 means a four-byte payload in bytes 12
                // to 15 and an _end of 16.
                _ArgSize = (UInt16)(_data[_offset] << 8);
                _ArgSize += _data[_offset + 1];

                _end = _offset + 2 + _ArgSize;
                if (_end > _data.Length)
                    throw new ArgumentOutOfRangeException("_data");

                byte[] Arg__ = new byte[_ArgSize];

                int i = _offset + 2;
                int _j = 0;
                // Copies exactly _ArgSize bytes, so a size of 0 gives an empty array.
                while (i < _offset + 2 + _ArgSize)
                {
                    Arg__[_j] = _data[i];
                    i++;
                    _j++;
                }

                switch (_Type)
                {
                    case "string":
                        _ArgValue = System.Text.Encoding.Unicode.GetString(Arg__);
                        break;
                    case "ushort":
                        // The fixed-width cases index into Arg__ directly. A payload shorter than
                        // the type needs therefore throws, and the catch swallows it because _end
                        // lies inside the data. The slot then keeps its old value and reading
                        // still moves on past the payload.
                        _ArgValue = (ushort)(Arg__[0] << 8);
                        _ArgValue = (ushort)_ArgValue + Arg__[1];
                        break;
                    case "bool":
                        // Only a byte equal to 1 reads as true; 0 and 2 both read as false.
                        _ArgValue = Arg__[0] == 1;
                        break;
                    case "int":
                        // Big-endian: 00 00 01 02 gives 258. The first byte shifted by 24 lands in
                        // the sign bit, so FF FF FF FF gives -1.
                        _ArgValue = (int)(Arg__[0] << 24);
                        _ArgValue = (int)_ArgValue + (int)(Arg__[1] << 16);
                        _ArgValue = (int)_ArgValue + (int)(Arg__[2] << 8);
                        _ArgValue = (int)_ArgValue + (int)(Arg__[3]);
                        break;
                    case "ulong":
                        // Each byte is widened to ulong before shifting, so the shifts up to 56
                        // keep all eight bytes.
                        _ArgValue = (ulong)Arg__[0] << 56;
                        _ArgValue = (ulong)_ArgValue + ((ulong)Arg__[1] << 48);
                        _ArgValue = (ulong)_ArgValue + ((ulong)Arg__[2] << 40);
                        _ArgValue = (ulong)_ArgValue + ((ulong)Arg__[3] << 32);
                        _ArgValue = (ulong)_ArgValue + ((ulong)Arg__[4] << 24);
                        _ArgValue = (ulong)_ArgValue + ((ulong)Arg__[5] << 16);
                        _ArgValue = (ulong)_ArgValue + ((ulong)Arg__[6] << 8);
                        _ArgValue = (ulong)_ArgValue + (ulong)(Arg__[7]);
                        break;
                    case "byte[]":
                        _ArgValue = Arg__;
                        break;
                    case "EnumStatus":
                        // The enum cases use only the first payload byte and ignore any bytes
                        // after it.
                        _ArgValue = (EnumStatus)Arg__[0];
                        break;
                    case "SendVersionTypes":
                        _ArgValue = (SendVersionTypes)Arg__[0];
                        break;
                    case "RoutageConfig":
                        // Each object case creates an empty instance through the factory and lets
                        // it parse the whole payload. If that parse throws, the slot is left
                        // unchanged, because the slot is assigned only after this switch.
                        _ArgValue = LogicFactory.Instance.CreateILogicRoutageConfig("LogicRemoteProtocol");
                        ((ILogicRoutageConfig)_ArgValue).FromBytes(Arg__);
                        break;
                    case "SynchroDBConfig":
                        _ArgValue = LogicFactory.Instance.CreateILogicSynchroDBConfig("LogicRemoteProtocol");
                        ((ILogicSynchroDBConfig)_ArgValue).FromBytes(Arg__);
                        break;
                    case "DataBase":
                        _ArgValue = LogicFactory.Instance.CreateILogicDataBase("LogicRemoteProtocol");
                        ((ILogicDataBase)_ArgValue).FromBytes(Arg__);
                        break;
                    case "IPDirectorConfig":
                        _ArgValue = LogicFactory.Instance.CreateILogicIPDirectorConfig("LogicRemoteProtocol");
                        ((ILogicIPDirectorConfig)_ArgValue).FromBytes(Arg__);
                        break;
                    case "RemoteInstallerInfos":
                        _ArgValue = LogicFactory.Instance.CreateILogicRemoteInstallerInfos("LogicRemoteProtocol");
                        ((ILogicRemoteInstallerInfos)_ArgValue).FromBytes(Arg__);
                        break;
                    case "IPDriveConfig":
                        _ArgValue = LogicFactory.Instance.CreateILogicIPDriveConfig("LogicRemoteProtocol");
                        ((ILogicIPDriveConfig)_ArgValue).FromBytes(Arg__);
                        break;
                    case "VtrEngineConfig":
                        _ArgValue = LogicFactory.Instance.CreateILogicVtrEngineConfig("LogicRemoteProtocol");
                        ((ILogicVtrEngineConfig)_ArgValue).FromBytes(Arg__);
                        break;
                    case "HostFileEntryList":
                        _ArgValue = LogicFactory.Instance.CreateILogicHostFileEntryList("LogicRemoteProtocol");
                        ((ILogicHostFileEntryList)_ArgValue).FromBytes(Arg__);
                        break;
                    case "Cdm2EncoderConfig":
                        _ArgValue = LogicFactory.Instance.CreateILogicCdm2EncoderConfig("LogicRemoteProtocol");
                        ((ILogicCdm2EncoderConfig)_ArgValue).FromBytes(Arg__);
                        break;
                    case "IPDirectorInfos":
                        _ArgValue = LogicFactory.Instance.CreateILogicIPDirectorInfos("LogicRemoteProtocol");
                        ((ILogicIPDirectorInfos)_ArgValue).FromBytes(Arg__);
                        break;
                    case "SoftwareType":
                        _ArgValue = (SoftwareType)Arg__[0];
                        break;
                    case "IpAPIConfig":
                        _ArgValue = LogicFactory.Instance.CreateILogicIpAPIConfig("LogicRemoteProtocol");
                        ((ILogicIpAPIConfig)_ArgValue).FromBytes(Arg__);
                        break;
                }

                // A _Type that no case above matches leaves _ArgValue null, and that null is still
                // stored. An _ArgNum outside 1 to 4 drops the value.
                switch (_ArgNum)
                {
                    case 1: m_Arg1Size = _ArgSize;
                        m_Arg1 = _ArgValue;
                        break;
                    case 2: m_Arg2Size = _ArgSize;
                        m_Arg2 = _ArgValue;
                        break;
                    case 3: m_Arg3Size = _ArgSize;
                        m_Arg3 = _ArgValue;
                        break;
                    case 4: m_Arg4Size = _ArgSize;
                        m_Arg4 = _ArgValue;
                        break;
                }
            }
            catch (Exception)
            {
                // Rethrowing here makes FromBytes return 0xFFFF for a truncated argument.
                if (_end > _data.Length)
                    throw;
            }

            // The next argument starts at _end. Clamping keeps the UInt16 cast from wrapping, but
            // a clamped 65535 is the same value FromBytes uses for failure.
            return (UInt16)Math.Min(_end, UInt16.MaxValue);
        }
    }
}
