/*
 * Builds and parses the framed messages of the routing protocol. A frame is an 8-byte header
 * marker, an Int32 body length, then a body that starts with the command. If the command has the
 * BroadCastMessage bit, a workgroup string follows it; otherwise the source machine ID and
 * application byte follow. ToBytes encodes the constructor's parameters through GetBytes.
 * FromBytes finds a header in a receive buffer, checks that the whole frame is present, reads the
 * command and decodes its arguments into Arg1 to Arg8 through GetArgs. A received broadcast from a
 * different workgroup is reported as OtherWorkgroup, so a receiving packet must be built with the
 * local workgroup.
 */
using System;
using RenlaNix;
using System.Net;
using System.Net.Sockets;
using CIpRemoteCom;

using System.Collections.Generic;
using CLog = Log.CLog;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;

namespace RoutingProtocol
{
    /// <summary>
    /// This class represents a packet of informations used into the protocol.
    /// It provides all data fields nedded as well as bytes converter
    /// </summary>
    public class Packet : IInfraPacket
    {
        /// <summary>
        /// FromBytes scans the buffer for this marker to find the start of a frame, so a sender and
        /// receiver must use the same bytes.
        /// </summary>
        static byte[] Header = new byte[] { 0x08, 0x07, 0x06, 0x05, 0x04, 0x03, 0x02, 0x01 };
        public static  int SocketBuffer = 65536;
        /// <summary>
        /// The value 186 only holds until the static constructor runs. That constructor replaces it
        /// with the code returned when the log application is registered.
        /// </summary>
        public static int LogTypeTimeStampedCommand = 186;
        /// <summary>
        /// Set when the packet is constructed and again when FromBytes starts. InitTimeExit is set
        /// when ToBytes or FromBytes finishes.
        /// </summary>
        public DateTime InitTimeEnter;
        public DateTime InitTimeExit;

        /// <summary>
        /// Arg1 to Arg8 are filled only by FromBytes through GetArgs. On a packet built for sending
        /// they stay null, because its arguments live in m_Parametters.
        /// </summary>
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
            get { return m_Arg3;}
        }
        public object Arg4
        {
            get { return m_Arg4;}
        }
        public object Arg5
        {
            get { return m_Arg5;}
        }
        public object Arg6
        {
            get { return m_Arg6; }
        }
        public object Arg7
        {
            get { return m_Arg7; }
        }
        public object Arg8
        {
            get { return m_Arg8;}
        }
        public EndPoint RemoteEndPoint
        {
            get { return m_RemoteEndPoint;}
        }
        public ProtocolCmd Command
        {
            get { return m_Command; }
        }
        /// <summary>
        /// These two fields are set only by FromBytes, and only for non-broadcast commands. ToBytes
        /// writes their current values into non-broadcast frames.
        /// </summary>
        public uint SourceMachineID { get; private set; }
        public SocketStaticType SourceApplication { get; private set; }
        // The layered generation's names (060) for the same packet; commands and socket types share their values.
        InfraSocketStaticType IInfraPacket.SourceApplication { get { return (InfraSocketStaticType)SourceApplication; } }
        InfraProtocolCmd IInfraPacket.Command { get { return (InfraProtocolCmd)m_Command; } }
        /// <summary>
        /// The list is copied to an array and parsed from index 0 to its Count. The returned offset
        /// is therefore a position within the list.
        /// </summary>
        int IInfraPacket.FromBytes(EndPoint _RemoteEndPoint, List<byte> _data, out Boolean _BadCommand, out Boolean _NeedMoreBytes, EndPoint _PreviousEndPoint)
        {
            return FromBytes(_RemoteEndPoint, _data.ToArray(), 0, _data.Count, out _BadCommand, out _NeedMoreBytes, _PreviousEndPoint);
        }
        static Packet()
        {
            LogTypeTimeStampedCommand = CLog.Log.AddCodeDefinedApplication("TimestampedCommands");
        }
        public Packet()
            : this("")
        {

        }
        /// <summary>
        /// The workgroup given here is the one FromBytes compares against the workgroup carried by
        /// received broadcast frames.
        /// </summary>
        public Packet(string _Workgroup)
            : this(_Workgroup, ProtocolCmd.Unknown)
        {

        }

        public Packet(ProtocolCmd _Command, params object[] _Parametters)
            : this("", _Command, _Parametters)
        {

        }

        /// <summary>
        /// The log category used for every exception and error this instance records.
        /// </summary>
        int m_LogType = 203;

        EndPoint m_RemoteEndPoint;

        ProtocolCmd m_Command = ProtocolCmd.Unknown;
        /// <summary>
        /// The arguments ToBytes encodes, in order. When it is null, the body ends after the source
        /// fields or the workgroup.
        /// </summary>
        object[] m_Parametters = null;
        string m_Workgroup = "";

        object m_Arg1;
        object m_Arg2;
        object m_Arg3;
        object m_Arg4;
        object m_Arg5;
        object m_Arg6;
        object m_Arg7;
        object m_Arg8;
        /// <summary>
        /// Keeps the given params array itself rather than a copy.
        /// </summary>
        public Packet(string _Workgroup, ProtocolCmd _Command, params object[] _Parametters)
        {
            try
            {
                SourceApplication = SocketStaticType.Unknwown;
                SourceApplication = SocketStaticType.Unknwown;
                m_Workgroup = _Workgroup;
                m_Command = _Command;
                m_Parametters = _Parametters;
                InitTimeEnter = DateTime.Now;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Convert the packet into bytes array
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            // The body is built in its own list so its length is known before it is written after
            // the header.
            List<byte> _list = new List<byte>();
            List<byte> _listBody = new List<byte>();
            try
            {
                _list.AddRange(Header);
                _listBody.AddRange(CConvert.Converter.UInt32ToByteArray((UInt32)m_Command));

                // Hello (0x80000002) and SendBroadcastData (0x8000000E) carry the bit and so send
                // a workgroup string. SendData (0x0C) carries no bit, so its body sends the 4-byte
                // machine ID and the 1-byte application instead.
                if ((m_Command & ProtocolCmd.BroadCastMessage) == ProtocolCmd.BroadCastMessage)
                {
                    _listBody.AddRange(CConvert.Converter.StringToByteArray(m_Workgroup));
                }
                else
                {
                    _listBody.AddRange(CConvert.Converter.UInt32ToByteArray(SourceMachineID));
                    _listBody.Add((Byte)SourceApplication);
                }

                if (m_Parametters != null)
                {
                    for (int i = 0; i < m_Parametters.Length; i++)
                    {
                        // A null argument, or one of a type GetBytes does not handle, adds no
                        // bytes. The receiver then reads the next field from the wrong place.
                        _listBody.AddRange(GetBytes(m_Parametters[i]));

                    }
                }
                // The length counts only the body, not the header or the 4 bytes of the length
                // itself.
                _list.AddRange(CConvert.Converter.Int32ToByteArray(_listBody.Count));
                _list.AddRange(_listBody);
                InitTimeExit = DateTime.Now;

            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                // Any failure while encoding gives an empty array rather than a partial frame.
                _list.Clear(); ;
            }
            // The shortest valid frame is 16 bytes: an 8-byte header, a 4-byte length and a 4-byte
            // command. Anything shorter is also returned as an empty array.
            if (_list.Count < Header.Length + 8)
            {
                _list.Clear();;
            }

            return _list.ToArray();

        }

        /// <summary>
        /// Decodes one value of the named type at _offset, stores it in the argument slot _ArgNum,
        /// and returns the offset just past the value. The type names must match the strings used
        /// by FromBytes exactly.
        /// </summary>
        private int GetArgs(Byte[] _data, int _offset, UInt16 _ArgNum, String _Type)
        {
            UInt16 _count = 0;
            object _value = null;
            try
            {

                // An unmatched type name decodes nothing. The slot is then set to null and the
                // offset is returned unchanged.
                switch (_Type)
                {
                    case "uint":
                        _value = CConvert.Converter.ByteArrayToUInt32(_data[_offset++],
                                                             _data[_offset++],
                                                             _data[_offset++],
                                                             _data[_offset++]);
                        break;
                    case "string":
                        string _strVal = "";
                        _offset = CConvert.Converter.ByteArrayToString(out _strVal, _offset, _data);
                        _value = _strVal;
                        break;
                    case "CIpRemoteCom.SocketStaticType":
                        _value = (SocketStaticType)_data[_offset++];
                        break;
                    case "ApplicationList":
                        ApplicationList _app = new ApplicationList();
                        _offset = _app.FromByte(_data, _offset);
                        _value = _app;
                        break;
                    case "byte[]":
                        Int32 _length = CConvert.Converter.ByteArrayToInt32(_data[_offset++],
                                            _data[_offset++],
                                            _data[_offset++],
                                            _data[_offset++]);
                            // The byte count must fit in what remains of the array. For example, a
                            // length of 10 with 6 bytes left throws before any copy is made.
                            if (_length < 0 || _length > _data.Length - _offset)
                            {
                                throw new ArgumentOutOfRangeException("_data");
                            }
                            Byte[] dest = new Byte[_length];
                            Array.Copy(_data, _offset, dest, 0, _length);
                            _offset += _length;
                            _value = dest;
                        break;
                    case "ProtocolCmdType":
                        _value = (ProtocolCmdType)_data[_offset++];
                        break;
                    case "List<CIpRemoteCom.SocketStaticType>":
                        List<SocketStaticType> _list = new List<SocketStaticType>();
                        Int32 _listLenght = CConvert.Converter.ByteArrayToInt32(_data[_offset++],
                           _data[_offset++],
                           _data[_offset++],
                           _data[_offset++]);
                        // Each list element is one byte, so the count is checked against the bytes
                        // remaining.
                        if (_listLenght < 0 || _listLenght > _data.Length - _offset)
                        {
                            throw new ArgumentOutOfRangeException("_data");
                        }
                        for (int _index = 0; _index < _listLenght; _index++)
                        {
                            _list.Add((SocketStaticType)_data[_offset++]);
                        }
                        _value = _list;
                        break;
                }
                // A slot number outside 1 to 8 decodes the value but does not keep it.
                switch ((_ArgNum))
                {
                    case 1:
                        m_Arg1 = _value;
                        break;
                    case 2:
                        m_Arg2 = _value;
                        break;
                    case 3:
                        m_Arg3 = _value;
                        break;
                    case 4:
                        m_Arg4 = _value;
                        break;
                    case 5:
                        m_Arg5 = _value;
                        break;
                    case 6:
                        m_Arg6 = _value;
                        break;
                    case 7:
                        m_Arg7 = _value;
                        break;
                    case 8:
                        m_Arg8 = _value;
                        break;

                }
            }
            catch (Exception _e)
            {
                // On a failure the slot keeps its previous value, and the offset reached so far is
                // returned. FromBytes carries on from that offset.
                CLog.Log.AddException(m_LogType, _e);
            }
            return _offset;
        }
        /// <summary>
        /// _length is an end index in _data and is compared with _OffSet directly, not a count from
        /// _OffSet. The return value is where the caller should resume. _NeedMoreBytes tells the
        /// caller to keep the bytes from that offset and call again once more have arrived.
        /// </summary>
        public int FromBytes(EndPoint _RemoteEndPoint, Byte[] _data, int _OffSet, int _length,
            out Boolean _BadCommand, out Boolean _NeedMoreBytes, EndPoint _PreviousEndPoint)
        {
            string _strWgName = "";
            int _nbBytesForCmd = 0;
            _BadCommand = false;
            _NeedMoreBytes = false;
            Boolean _CorrectHeader = true;
            try
            {
                InitTimeEnter = DateTime.Now;
                m_RemoteEndPoint = _RemoteEndPoint;
                // More than 8 bytes must lie between the offset and the end before a header can be
                // tested.
                if (_length - _OffSet > Header.Length)
                {
                    bool _needDecale = false;
                    int _oldOffset = 0;
                    Int32 _i;
                    // Slides forward one byte at a time until the header matches or no more than 8
                    // bytes remain. For example, 3 stray bytes before a header move the offset by
                    // 3.
                    do
                    {
                        _CorrectHeader = true;
                        for (_i = 0; _i < Header.Length; _i++)
                        {
                            if (_data[_OffSet + _i] != Header[_i])
                            {
                                _CorrectHeader = false;
                                break;
                            }
                        }
                        if (!_CorrectHeader)
                        {
                            if (!_needDecale)
                            {
                                _needDecale = true;
                                _oldOffset = _OffSet;
                            }
                            _OffSet++;
                        }
                    }
                    while (!_CorrectHeader &&
                        (_length - _OffSet > Header.Length));
                    // The skip is logged with where the scan began and where it stopped.
                    if (_needDecale)
                    {
                        CLog.Log.AddError(m_LogType, "We need to decale in from byte : oldOffset = " + _oldOffset
                           + " --- _OffSet = " + _OffSet + " --- _length = " + _length);
                    }
                    if (_CorrectHeader) // Look the 8 firts bytes
                    {
                        // The header plus the 4-byte length must both be present, which means more
                        // than 12 bytes must remain.
                        if (_length - _OffSet > Header.Length + (sizeof(Int32)))
                        {
                            _nbBytesForCmd = CConvert.Converter.ByteArrayToInt32(_data[_OffSet + Header.Length],
                                              _data[_OffSet + Header.Length + 1],
                                              _data[_OffSet + Header.Length + 2],
                                              _data[_OffSet + Header.Length + 3]);
                            // Negative lengths and lengths of half the receive array or more are
                            // taken as corruption.
                            if (_nbBytesForCmd >= 0 && _nbBytesForCmd<(_data.Length/2))
                            {
                                // The whole frame must be in the buffer. For example, a body
                                // length of 20 needs at least 32 bytes from the header. Otherwise
                                // the offset stays at the header so the frame can be retried.
                                if (!(_length - _OffSet < _nbBytesForCmd + Header.Length + 4))
                                {
                                    _OffSet += Header.Length + 4;
                                    // The end of this frame's body, used to decide whether
                                    // optional trailing fields are present.
                                    int _frameEnd = _OffSet + _nbBytesForCmd;
                                    m_Command = (ProtocolCmd)(UInt32)CConvert.Converter.ByteArrayToInt32(_data[_OffSet++], _data[_OffSet++], _data[_OffSet++], _data[_OffSet++]);
                                    if ((m_Command & ProtocolCmd.BroadCastMessage) == ProtocolCmd.BroadCastMessage)
                                    {
                                        _OffSet = CConvert.Converter.ByteArrayToString(out _strWgName, _OffSet, _data);
                                    }
                                    else
                                    {
                                        SourceMachineID = CConvert.Converter.ByteArrayToUInt32(_data[_OffSet++], _data[_OffSet++], _data[_OffSet++], _data[_OffSet++]);
                                        SourceApplication = (SocketStaticType)_data[_OffSet++];
                                    }
                                    // Each command decodes a fixed list of arguments. Commands
                                    // with no case, or with none listed, leave every argument slot
                                    // null.
                                    switch (m_Command)
                                    {
                                        case ProtocolCmd.Hello:
                                            _OffSet = GetArgs(_data, _OffSet, 1, "uint");
                                            break;
                                        case ProtocolCmd.HelloTcp:
                                            _OffSet = GetArgs(_data, _OffSet, 1, "uint");
                                            break;
                                        case ProtocolCmd.WatchDog:
                                            break;
                                        case ProtocolCmd.WatchDogReply:
                                            break;
                                        case ProtocolCmd.SendRemoteClientInfos:
                                            _OffSet = GetArgs(_data, _OffSet, 1, "string");
                                            break;
                                        case ProtocolCmd.SendLocalClientInfos:
                                            _OffSet = GetArgs(_data, _OffSet, 1, "uint");
                                            // The second string is optional; it is read only when
                                            // bytes remain within this frame's body.
                                            if (_frameEnd - _OffSet > 0)
                                            {
                                                _OffSet = GetArgs(_data, _OffSet, 2, "string");
                                            }
                                            break;
                                        case ProtocolCmd.SendApplicationListToRemote:
                                            _OffSet = GetArgs(_data, _OffSet, 1, "ApplicationList");
                                            break;
                                        case ProtocolCmd.SendApplicationListToIpdComm:
                                            _OffSet = GetArgs(_data, _OffSet, 1, "ApplicationList");
                                            break;
                                        case ProtocolCmd.HelloIpdCom:
                                            _OffSet = GetArgs(_data, _OffSet, 1, "CIpRemoteCom.SocketStaticType");
                                            break;
                                        case ProtocolCmd.CloseConnection:
                                            break;
                                        case ProtocolCmd.SendData:
                                            _OffSet = GetArgs(_data, _OffSet, 1, "uint");
                                            _OffSet = GetArgs(_data, _OffSet, 2, "CIpRemoteCom.SocketStaticType");
                                            _OffSet = GetArgs(_data, _OffSet, 3, "ProtocolCmdType");
                                            _OffSet = GetArgs(_data, _OffSet, 4, "uint");
                                            _OffSet = GetArgs(_data, _OffSet, 5, "uint");
                                            _OffSet = GetArgs(_data, _OffSet, 6, "uint");
                                            _OffSet = GetArgs(_data, _OffSet, 7, "byte[]");

                                            // Refilling m_Parametters with the decoded arguments
                                            // lets ToBytes on this packet encode the same
                                            // arguments again.
                                            m_Parametters = new object[]{
                                                                            Arg1,
                                                                            Arg2,
                                                                            Arg3,
                                                                            Arg4,
                                                                            Arg5,
                                                                            Arg6,
                                                                            Arg7
                                                                    };

                                            break;
                                        case ProtocolCmd.SendBroadcastDataLocally:
                                            _OffSet = GetArgs(_data, _OffSet, 1, "byte[]");
                                            m_Parametters = new object[] { Arg1 };
                                            break;
                                        case ProtocolCmd.SendBroadcastData:
                                            _OffSet = GetArgs(_data, _OffSet, 1, "byte[]");
                                            m_Parametters = new object[] { Arg1 };
                                            break;
                                        default:
                                            break;
                                    }

                                    // A broadcast whose workgroup string differs from this
                                    // packet's workgroup becomes OtherWorkgroup. For example, a
                                    // local workgroup of "A" and a received one of "B" gives
                                    // OtherWorkgroup.
                                    if ((m_Command & ProtocolCmd.BroadCastMessage) == ProtocolCmd.BroadCastMessage)
                                    {
                                        if (_strWgName != m_Workgroup)
                                        {
                                            m_Command = ProtocolCmd.OtherWorkgroup;
                                        }
                                    }
                                }
                                else
                                {
                                    _NeedMoreBytes = true;
                                }
                            }
                            else
                            {
                                // The endpoint given in _PreviousEndPoint, when supplied, is the
                                // one named in the log as the source of the bad length.
                                EndPoint _PrevRemEp = _RemoteEndPoint;
                                if (_PreviousEndPoint != null)
                                {
                                    _PrevRemEp = _PreviousEndPoint;
                                }
                                CLog.Log.AddCritical(m_LogType, "Strange command length : nbBytesForCmd=" + _nbBytesForCmd
                                    + " {"
                                    + _data[_OffSet + Header.Length].ToString()
                                    + ","
                                    + _data[_OffSet + Header.Length + 1].ToString()
                                    + ","
                                    + _data[_OffSet + Header.Length + 2].ToString()
                                    + ","
                                    + _data[_OffSet + Header.Length + 3].ToString()
                                    + "} Comming from "
                                    + _PrevRemEp.ToString()
                                    );
                                // Stepping past this header means the next call starts scanning
                                // after it instead of finding the same bad frame again.
                                _OffSet += Header.Length;
                                _NeedMoreBytes = true;
                            }
                        }
                        else
                        {
                            // The header is present but its length field is not complete yet, so
                            // the offset stays at the header.
                            _NeedMoreBytes = true;
                        }
                    }
                    else
                    {
                        // No header was found. The offset stops where 8 or fewer bytes remain,
                        // since those bytes may still be the start of a header.
                        _NeedMoreBytes = true;

                    }
                }
                else
                {
                    _NeedMoreBytes = true;
                }
            }
            catch (Exception _e)
            {
                // A failure while parsing is logged. The offset reached so far is returned, with
                // the flags as they were when it happened.
                CLog.Log.AddException(m_LogType, _e);
            }
            InitTimeExit = DateTime.Now;
            return _OffSet;
        }
        /// <summary>
        /// Encodes one argument in the format GetArgs reads back for the same type. The type tests
        /// run in order. A null argument, or one of any type not listed, gives an empty list.
        /// </summary>
        List<Byte> GetBytes(object _Arg)
        {
            List<Byte> _result = new List<byte>();
            try
            {
                if (_Arg != null)
                {
                    if (_Arg is uint)
                    {
                        _result.AddRange(CConvert.Converter.UInt32ToByteArray((uint)_Arg));
                    }
                    else if (_Arg is string)
                    {
                        _result.AddRange(CConvert.Converter.StringToByteArray((string)_Arg));
                    }
                    else if (_Arg is SocketStaticType)
                    {
                        // Enum arguments are written as a single byte, which is how GetArgs reads
                        // SocketStaticType and ProtocolCmdType.
                        _result.Add((Byte)_Arg);
                    }
                    else if (_Arg is ProtocolCmdType)
                    {
                        _result.Add((Byte)_Arg);
                    }

                    else if (_Arg is byte)
                    {
                        _result.Add((Byte)_Arg);
                    }
                    else if (_Arg is ApplicationList)
                    {
                        _result.AddRange(((ApplicationList)_Arg).ToBytes());
                    }
                    else if (_Arg is byte[])
                    {
                        // A byte array is preceded by its Int32 length, which GetArgs checks
                        // against the bytes remaining.
                        _result.AddRange(CConvert.Converter.Int32ToByteArray(((byte[])_Arg).Length));
                        _result.AddRange((byte[])_Arg);
                    }
                    else if (_Arg is List<SocketStaticType>)
                    {
                        // The Int32 count comes first, then one byte for each socket type,
                        // matching the list case in GetArgs.
                        List<SocketStaticType> _Arglist = (List<SocketStaticType>)_Arg;
                        _result.AddRange(CConvert.Converter.Int32ToByteArray(_Arglist.Count));
                        for (int i = 0; i < _Arglist.Count; i++)
                        {
                            _result.Add((Byte)_Arglist[i]);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _result;
        }
    }
}
