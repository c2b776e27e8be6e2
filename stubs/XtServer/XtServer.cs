// Stand-in for an XT video server (not in the repository): a plain program that lets the project's code run, no
// video anywhere. It joins the local routing service as SocketStaticType.Multicam through the project's own AVSP
// stack (047 IpdConnection, 008 CAVSP, which also answers OpenPort and Ping; the XT answers OpenPort after it with its
// serial number and user number, which the clients look its clips up by), under the machine ID that the routing
// service gives the Multicam socket (its serial number, given to both by stubs/start-avsp.sh from the database).
// It keeps the state of its channels (loaded clip, playlist or timeline, position, speed, marks, record state, the clips it
// has recorded) and answers the Multicam*Command messages with the project's own encoder and Respond classes.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using CAVSP;
using CIpRemoteCom;
using IpdDataObject;
using static CAVSP.AVSPEncoder;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace XtServer
{
    public class XtServer
    {
        public const int FieldsPerSecond = 50;
        public const byte VideoFormat = 1;
        // InfoRecorder.Status, low four bits, as 122 reads them
        public const byte RecorderIdle = 3, RecorderRecording = 12;
        // the recording time its disks hold, in fields: ten hours
        public const uint DiskFields = 10u * 3600 * FieldsPerSecond;

        private readonly CAVSP.CAVSP m_Avsp;
        private readonly AVSPEncoder m_Encoder;
        private readonly uint m_SerialNumber;
        private readonly byte m_NumUser;
        private readonly Player[] m_Players = new Player[6];
        private readonly Recorder[] m_Recorders = new Recorder[16];
        private readonly DateTime m_Start = DateTime.Now;
        private IPDirectorZalneVels m_ZalneVels = new IPDirectorZalneVels();
        // the configurations it can run (010 SetXTConfig lists them and restarts it on one), the running one first
        private readonly XtServerConfigList m_Configs = new XtServerConfigList();
        private uint m_ActiveConfig = 1;
        private short m_NextClipID = 1;

        /// <summary>One player channel: the clip, playlist element or timeline it holds and where it stands.</summary>
        public class Player
        {
            public IDLSMEx Clip = new IDLSMEx();
            public byte NumPLst;
            public bool TimeLine;
            public byte NumTL;
            public short PosElem;
            public uint LimitIn, LimitOut;
            public TimeCode In, Out;
            public short SpeedN;
            public ushort SpeedD = 1;
            private uint m_Field;
            private DateTime m_Since = DateTime.Now;

            /// <summary>The position moves on with the speed, within the loaded limits.</summary>
            public uint Field
            {
                get
                {
                    long field = m_Field + (long)((DateTime.Now - m_Since).TotalSeconds * FieldsPerSecond * SpeedN / Math.Max((int)SpeedD, 1));
                    if (LimitOut > LimitIn)
                        field = Math.Min(Math.Max(field, LimitIn), LimitOut);
                    return (uint)Math.Max(field, 0);
                }
                set { m_Field = value; m_Since = DateTime.Now; }
            }

            public void SetSpeed(short _SpeedN, ushort _SpeedD)
            {
                Field = Field;
                SpeedN = _SpeedN;
                SpeedD = _SpeedD;
            }
        }

        /// <summary>One recorder channel: recording or idle, the marks, and the clips it has recorded.</summary>
        public class Recorder
        {
            public bool Recording;
            public DateTime RecordStart;
            public TimeCode In, Out;
            public readonly List<IDLSMEx> Clips = new List<IDLSMEx>();
            public uint RecordedFields;

            /// <summary>What is left on the disks: what is recorded, the running recording too, is taken off.</summary>
            public uint Capacity
            {
                get
                {
                    double used = RecordedFields + (Recording ? (DateTime.Now - RecordStart).TotalSeconds * FieldsPerSecond : 0);
                    return (uint)Math.Max(0, DiskFields - used);
                }
            }
        }

        public XtServer(CAVSP.CAVSP _Avsp, uint _SerialNumber, byte _NumUser)
        {
            m_Avsp = _Avsp;
            m_Encoder = new AVSPEncoder(_Avsp);
            m_SerialNumber = _SerialNumber;
            m_NumUser = _NumUser;
            for (int i = 0; i < m_Players.Length; i++)
                m_Players[i] = new Player();
            for (int i = 0; i < m_Recorders.Length; i++)
                m_Recorders[i] = new Recorder();
            string[] names = { "2REC 2PLAY", "4REC 2PLAY" };
            for (int i = 0; i < names.Length; i++)
            {
                XtServerConfigInfo config = m_Configs.XtServerConfigLst[i].Value;
                config.ConfigId.Value = (uint)i + 1;
                config.ConfigName.Value = names[i];
                config.NbRecorders.Value = 2u + 2u * (uint)i;
                config.NbPlayers.Value = 2;
                config.NbMonosPerChannel.Value = 4;
                config.AudioMode.Value = 0x100; // audio on (its second byte)
            }
            global::CAVSP.SystemCommand.Event_DataReceived += OpenPort;
            _Avsp.IpRemoteCom.Event_DataReceived += (sender, e) => Receive((byte[])((object[])((RenlaNix.CEventData)e).objParameters)[0]);
        }

        public Player[] Players { get { return m_Players; } }
        public Recorder[] Recorders { get { return m_Recorders; } }

        /// <summary>The fields after the routing header, family, ticket and command, in the order the sender's
        /// MakeFrame writes them (008); only the leading ones that the XT uses are read.</summary>
        private object[] Fields(CDataBufferIn _Frame, params AVSPType[] _Types)
        {
            object[] fields;
            return m_Encoder.Decode(0, 0, 0, false, _Frame, out fields, _Types) == TorvoLinReturnCode.General.Default.OK ? fields : null;
        }

        private void Receive(byte[] _Data)
        {
            try
            {
                CDataBufferIn frame = new CDataBufferIn(_Data, false);
                Message message = new Message { Machine = frame.MachineID, Application = frame.ApplicationID, Ticket = frame.Ticket };
                bool answered;
                lock (this)
                {
                    switch (frame.Famille)
                    {
                        case MulticamPlayCommand.FAMILLE_NUM: answered = Play(frame, message); break;
                        case MulticamRecCommand.FAMILLE_NUM: answered = Record(frame, message); break;
                        case MulticamSystemCommand.FAMILLE_NUM: answered = SystemCommand(frame, message); break;
                        case MulticamNetCommand.FAMILLE_NUM: answered = Net(frame, message); break;
                        case MulticamConfigCommand.FAMILLE_NUM: answered = Config(frame, message); break;
                        case MulticamGPICommand.FAMILLE_NUM:
                            answered = Gpi(frame, message);
                            break;
                        case MulticamPlaylistCommand.FAMILLE_NUM:
                        case MulticamTimeLineCommand.FAMILLE_NUM:
                        case MulticamDBClipCommand.FAMILLE_NUM:
                            answered = false;
                            break;
                        default:
                            return;
                    }
                }
                if (!answered)
                    m_Avsp.ACKRespond.ACK(message.Machine, message.Application, message.Ticket);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException((int)Log.CLog.APPLICATIONS.SYSTEM, ex);
            }
        }

        /// <summary>After CAVSP's own answer (a PC's: its MAC address and no user number), the XT's: the user number goes
        /// last in the frame, where CAVSP.Receive_SystemCommand reads it.</summary>
        private void OpenPort(object _Sender, EventArgs _Event)
        {
            RenlaNix.CEventData data = (RenlaNix.CEventData)_Event;
            CMsgInfo from = (CMsgInfo)((object[])data.objParameters)[0];
            if (data.intCommande == global::CAVSP.SystemCommand.CMD_OPEN_PORT_ASK_V1)
                m_Avsp.SystemCommand.OpenPortReply(from.MachineID, from.ApplicationID, from.Ticket, "XT " + m_SerialNumber, m_SerialNumber.ToString(),
                    new IpdDataObject.Version(1, 0, 0), new IpdDataObject.Version(1, 0, 0), m_NumUser, 0);
        }

        private struct Message
        {
            public uint Machine;
            public byte Application;
            public uint Ticket;
        }

        private bool Reply(Message _Message, byte _Family, byte _Command, params object[] _Fields)
        {
            object[] frame = new object[3 + _Fields.Length];
            frame[0] = _Family;
            frame[1] = _Message.Ticket;
            frame[2] = _Command;
            _Fields.CopyTo(frame, 3);
            byte[] bytes;
            if (m_Encoder.Encode(false, frame, out bytes) != TorvoLinReturnCode.General.Default.OK)
                return false;
            m_Avsp.EnqueueData(new CDataBufferOut(_Message.Machine, _Message.Application, bytes));
            return true;
        }

        private IEnumerable<T> Masked<T>(T[] _Channels, int _Mask)
        {
            for (int i = 0; i < _Channels.Length; i++)
                if ((_Mask & (1 << i)) != 0)
                    yield return _Channels[i];
        }

        private bool Play(CDataBufferIn _Frame, Message _Message)
        {
            object[] f;
            switch (_Frame.Commande & 0x7F)
            {
                case MulticamPlayCommand.CMD_GET_INFO_PLAY_V1:
                    f = Fields(_Frame, AVSP_byte);
                    return m_Avsp.MulticamPlayRespond.ReplyGetInfoPlay(_Message.Machine, _Message.Application, _Message.Ticket, new TimeStamp(), InfoPlayers((byte)f[0])) == TorvoLinReturnCode.General.Default.OK;
                case MulticamPlayCommand.CMD_PLAY_V1:
                    f = Fields(_Frame, AVSP_byte, AVSP_Int16, AVSP_UInt16);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                        player.SetSpeed((short)f[1], (ushort)f[2]);
                    break;
                case MulticamPlayCommand.CMD_STOP_PLAY_V1:
                    f = Fields(_Frame, AVSP_byte);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                        player.SetSpeed(0, player.SpeedD);
                    break;
                case MulticamPlayCommand.CMD_JUMP_V1:
                case MulticamPlayCommand.CMD_STEP_V1:
                    f = Fields(_Frame, AVSP_byte, AVSP_Int32);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                    {
                        if ((_Frame.Commande & 0x7F) == MulticamPlayCommand.CMD_STEP_V1)
                            player.SetSpeed(0, player.SpeedD);
                        player.Field = (uint)Math.Max(0, player.Field + (int)f[1]);
                    }
                    break;
                case MulticamPlayCommand.CMD_PRELOAD_CLIP_V1:
                    f = Fields(_Frame, AVSP_byte, AVSP_IDLSMEx, AVSP_UInt32, AVSP_byte, AVSP_UInt32, AVSP_UInt32, AVSP_byte, AVSP_byte, AVSP_Int16, AVSP_UInt16, AVSP_Boolean);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                    {
                        player.Clip = (IDLSMEx)((IDLSMEx)f[1]).Clone();
                        player.NumPLst = 0;
                        player.TimeLine = false;
                        player.LimitIn = (uint)f[4];
                        player.LimitOut = (uint)f[5];
                        player.Field = (uint)f[2];
                        if ((bool)f[10])
                            player.In = player.Out = null;
                        player.SetSpeed((byte)f[7] != 0 ? (short)f[8] : (short)0, (ushort)f[9]);
                    }
                    break;
                case MulticamPlayCommand.CMD_PRELOAD_CLIP_BY_TC_V1:
                    // the clip cued at a time code within the limits given as time codes (fields of the time of day)
                    f = Fields(_Frame, AVSP_byte, AVSP_IDLSMEx, AVSP_TimeCode, AVSP_TimeCode, AVSP_TimeCode, AVSP_byte, AVSP_byte, AVSP_byte, AVSP_Int16, AVSP_UInt16, AVSP_Boolean);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                    {
                        player.Clip = (IDLSMEx)((IDLSMEx)f[1]).Clone();
                        player.NumPLst = 0;
                        player.TimeLine = false;
                        player.LimitIn = f[3] == null || ((TimeCode)f[3]).IsNull ? 0 : ((TimeCode)f[3]).ToIRQ();
                        player.LimitOut = f[4] == null || ((TimeCode)f[4]).IsNull ? 0 : ((TimeCode)f[4]).ToIRQ();
                        player.Field = ((TimeCode)f[2]).ToIRQ();
                        if ((bool)f[10])
                            player.In = player.Out = null;
                        player.SetSpeed((byte)f[7] != 0 ? (short)f[8] : (short)0, (ushort)f[9]);
                    }
                    break;
                case MulticamPlayCommand.CMD_PRELOAD_PLST_V1:
                    f = Fields(_Frame, AVSP_byte, AVSP_byte, AVSP_UInt16, AVSP_UInt32, AVSP_byte, AVSP_byte, AVSP_byte, AVSP_byte, AVSP_Int16, AVSP_UInt16);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                    {
                        player.Clip = new IDLSMEx();
                        player.NumPLst = (byte)f[1];
                        player.TimeLine = false;
                        player.PosElem = (short)(ushort)f[2];
                        player.LimitIn = player.LimitOut = 0;
                        player.Field = (uint)f[3];
                        player.SetSpeed((byte)f[7] != 0 ? (short)f[8] : (short)0, (ushort)f[9]);
                    }
                    break;
                case MulticamPlayCommand.CMD_PRELOAD_TL_V1:
                    // the timeline of the number cued (or played) at its field, as 008 sends it: the slot it leaves
                    // unwritten takes no bytes, so the field follows the position
                    f = Fields(_Frame, AVSP_byte, AVSP_byte, AVSP_Int16, AVSP_Int32, AVSP_byte, AVSP_byte, AVSP_byte, AVSP_byte, AVSP_Int16, AVSP_UInt16);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                    {
                        player.Clip = new IDLSMEx();
                        player.NumPLst = 0;
                        player.TimeLine = true;
                        player.NumTL = (byte)f[1];
                        player.PosElem = (short)f[2];
                        player.LimitIn = player.LimitOut = 0;
                        player.Field = (uint)(int)f[3];
                        player.SetSpeed((byte)f[7] != 0 ? (short)f[8] : (short)0, (ushort)f[9]);
                    }
                    break;
                case MulticamPlayCommand.CMD_SET_LIMIT_V1:
                    // the limits in fields, of any kind; none (uint.MaxValue, as 008 sends a reset) frees the player
                    f = Fields(_Frame, AVSP_byte, AVSP_byte, AVSP_Int32, AVSP_Int32);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                    {
                        player.Field = player.Field;
                        player.LimitIn = (int)f[2] == -1 ? 0 : (uint)(int)f[2];
                        player.LimitOut = (int)f[3] == -1 ? 0 : (uint)(int)f[3];
                    }
                    break;
                case MulticamPlayCommand.CMD_SET_IN_V1:
                case MulticamPlayCommand.CMD_SET_OUT_V1:
                    f = Fields(_Frame, AVSP_byte, AVSP_TimeCode);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                    {
                        if ((_Frame.Commande & 0x7F) == MulticamPlayCommand.CMD_SET_IN_V1)
                            player.In = (TimeCode)f[1];
                        else
                            player.Out = (TimeCode)f[1];
                    }
                    break;
                case MulticamPlayCommand.CMD_SET_IN_ONTHEFLY_PL_V1:
                case MulticamPlayCommand.CMD_SET_OUT_ONTHEFLY_PL_V1:
                    f = Fields(_Frame, AVSP_byte);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                    {
                        if ((_Frame.Commande & 0x7F) == MulticamPlayCommand.CMD_SET_IN_ONTHEFLY_PL_V1)
                            player.In = Tc(player.Field);
                        else
                            player.Out = Tc(player.Field);
                    }
                    break;
                case MulticamPlayCommand.CMD_RESET_IN_OUT_V1:
                    f = Fields(_Frame, AVSP_byte, AVSP_byte);
                    foreach (Player player in Masked(m_Players, (byte)f[0]))
                    {
                        if (((byte)f[1] & 1) != 0) player.In = null;
                        if (((byte)f[1] & 2) != 0) player.Out = null;
                    }
                    break;
                case MulticamPlayCommand.CMD_GET_INFO_TIME_LINE_V1:
                    // a program for each player holding a timeline: the player's index, the timeline and its now-line
                    InfoTimeLine timeLines = new InfoTimeLine();
                    for (int i = 0; i < m_Players.Length; i++)
                    {
                        if (!m_Players[i].TimeLine)
                            continue;
                        InfoPgm pgm = new InfoPgm();
                        pgm.NumPgm.ForceValue = (byte)i;
                        pgm.NumTL.ForceValue = m_Players[i].NumTL;
                        pgm.NowLine.ForceValue = m_Players[i].Field;
                        timeLines.Pgms.Add(pgm);
                    }
                    return Reply(_Message, MulticamPlayRespond.FAMILLE_NUM, MulticamPlayRespond.CMD_REPLY_GET_INFO_TIME_LINE_V1, timeLines);
            }
            return false;
        }

        private static TimeCode Tc(uint _Field)
        {
            TimeCode tc = new TimeCode(VideoFormat);
            tc.SetIRQ(_Field);
            return tc;
        }

        private static TimeCodeGlobalInfo TcInfo(uint _Field)
        {
            TimeCodeGlobalInfo tc = new TimeCodeGlobalInfo();
            tc.PrimaryTc.ForceValue = Tc(_Field);
            tc.TOD.ForceValue = Tc(_Field);
            tc.USR.ForceValue = Tc(_Field);
            return tc;
        }

        /// <summary>The players of the mask as GetInfoPlay answers them: clip (no playlist) or playlist, position, speed,
        /// limits and marks.</summary>
        public InfoPlayers InfoPlayers(byte _Mask)
        {
            InfoPlayers info = new InfoPlayers();
            info.FieldSelector[0] = _Mask;
            for (int i = 0; i < m_Players.Length; i++)
            {
                Player player = m_Players[i];
                InfoPlayer infoPlayer = info.InfoPlayerList[i].Value;
                uint field = player.Field;
                infoPlayer.IdClip.ForceValue = (IDLSMEx)player.Clip.Clone();
                infoPlayer.NumPLst.ForceValue = player.NumPLst;
                infoPlayer.PosElem.ForceValue = player.PosElem;
                // the number of the playlist element it stands on: the playlist's number times 1000 plus its place from 1
                // (as the SynchroDB stand-in numbers them)
                infoPlayer.idElem.ForceValue = player.NumPLst != 0 ? (uint)(player.NumPLst * 1000 + player.PosElem + 1) : 0;
                // the element of the last playlist command, the preload that cued it (its players do not move on to the
                // next), and the next element, which follows it on air
                infoPlayer.LastPlayListCommandIdElem.ForceValue = infoPlayer.idElem.Value;
                infoPlayer.idElemPrv.ForceValue = player.NumPLst != 0 ? infoPlayer.idElem.Value + 1 : 0;
                // the state nibble (0x04 cued, 0x08 playing, none when empty) under FLG_STA_DIFF, a playlist loaded, and
                // FLG_STA_FLIP, the channel on air (its IP Director on-air flag, which the panels' On Air commands set)
                // (115 XTStateMachine, 135 StatusPollingSynchroDBServer)
                infoPlayer.Status.ForceValue = (byte)((player.NumPLst != 0 ? 0x80 : 0x00)
                    | (m_ZalneVels.IPDirecorZalneVelList[i].Value.OnAir.Value ? 0x40 : 0x00)
                    | (player.NumPLst == 0 && player.Clip.LsmID.Value == 0 && !player.TimeLine ? 0x00 : player.SpeedN != 0 ? 0x08 : 0x04));
                infoPlayer.IsTimeLine.ForceValue = (byte)(player.TimeLine ? 1 : 0);
                infoPlayer.Field.ForceValue = field;
                infoPlayer.Tc.ForceValue = TcInfo(field);
                infoPlayer.SpeedN.ForceValue = player.SpeedN;
                infoPlayer.SpeedD.ForceValue = (short)player.SpeedD;
                infoPlayer.LimitIn.ForceValue = player.LimitIn;
                infoPlayer.LimitOut.ForceValue = player.LimitOut;
                // the marks in both time codes, which the XT keeps alike (TcInfo)
                if (player.In != null)
                    infoPlayer.InSetByUserTOD.ForceValue = infoPlayer.InSetByUserUSR.ForceValue = player.In;
                if (player.Out != null)
                    infoPlayer.OutSetByUserTOD.ForceValue = infoPlayer.OutSetByUserUSR.ForceValue = player.Out;
            }
            return info;
        }

        private bool Record(CDataBufferIn _Frame, Message _Message)
        {
            object[] f;
            switch (_Frame.Commande & 0x7F)
            {
                case MulticamRecCommand.CMD_GET_INFO_REC_V1:
                    // as MulticamRecRespond decodes it: the machine's serial number follows the recorders
                    f = Fields(_Frame, AVSP_UInt16, AVSP_byte);
                    return Reply(_Message, MulticamRecRespond.FAMILLE_NUM, MulticamRecRespond.CMD_REPLY_GET_INFO_REC_V1, new TimeStamp(),
                        InfoRecorders((ushort)f[0], (byte)f[1]), new LsmSerialNum((int)m_SerialNumber));
                case MulticamRecCommand.CMD_START_REC_V1:
                    f = Fields(_Frame, AVSP_UInt16);
                    foreach (Recorder recorder in Masked(m_Recorders, (ushort)f[0]))
                    {
                        if (!recorder.Recording)
                        {
                            recorder.Recording = true;
                            recorder.RecordStart = DateTime.Now;
                        }
                    }
                    break;
                case MulticamRecCommand.CMD_STOP_REC_V1:
                    f = Fields(_Frame, AVSP_UInt16);
                    foreach (Recorder recorder in Masked(m_Recorders, (ushort)f[0]))
                    {
                        if (recorder.Recording)
                        {
                            recorder.RecordedFields += (uint)((DateTime.Now - recorder.RecordStart).TotalSeconds * FieldsPerSecond);
                            recorder.Recording = false;
                            IDLSMEx clip = new IDLSMEx();
                            clip.LsmSerialNum.ForceValue = (int)m_SerialNumber;
                            clip.LsmID.ForceValue = m_NextClipID++;
                            clip.Camera.ForceValue = 'A';
                            recorder.Clips.Add(clip);
                        }
                    }
                    break;
                case MulticamRecCommand.CMD_SET_IN_V1:
                case MulticamRecCommand.CMD_SET_OUT_V1:
                    f = Fields(_Frame, AVSP_byte, AVSP_LsmSerialNum, AVSP_TimeCode);
                    foreach (Recorder recorder in Masked(m_Recorders, (byte)f[0]))
                    {
                        if ((_Frame.Commande & 0x7F) == MulticamRecCommand.CMD_SET_IN_V1)
                            recorder.In = (TimeCode)f[2];
                        else
                            recorder.Out = (TimeCode)f[2];
                    }
                    break;
                case MulticamRecCommand.CMD_SET_IN_ONTHEFLY_REC_V1:
                case MulticamRecCommand.CMD_SET_OUT_ONTHEFLY_REC_V1:
                    // a mark on the fly: the recorder's position now
                    f = Fields(_Frame, AVSP_byte);
                    foreach (Recorder recorder in Masked(m_Recorders, (byte)f[0]))
                    {
                        TimeCode now = Tc((uint)((DateTime.Now - m_Start).TotalSeconds * FieldsPerSecond));
                        if ((_Frame.Commande & 0x7F) == MulticamRecCommand.CMD_SET_IN_ONTHEFLY_REC_V1)
                            recorder.In = now;
                        else
                            recorder.Out = now;
                    }
                    break;
                case MulticamRecCommand.CMD_RESET_IN_OUT_V1:
                    f = Fields(_Frame, AVSP_byte);
                    foreach (Recorder recorder in Masked(m_Recorders, (byte)f[0]))
                        recorder.In = recorder.Out = null;
                    break;
            }
            return false;
        }

        /// <summary>The recorders of the mask: idle or recording, the position of the running recording, the marks.</summary>
        public InfoRecorders InfoRecorders(ushort _Mask, byte _Fields)
        {
            InfoRecorders info = new InfoRecorders();
            // the selector that MulticamRecCommand.GetInfoRec keeps for the reply: the mask's bytes, then the fields
            byte[] mask = RenlaNix.CConvert.Converter.UInt16ToByteArray(_Mask);
            info.FieldSelector = new byte[] { mask[0], mask[1], _Fields };
            for (int i = 0; i < info.InfoRecorderList.Length && i < m_Recorders.Length; i++)
            {
                Recorder recorder = m_Recorders[i];
                InfoRecorder infoRecorder = info.InfoRecorderList[i].Value;
                uint field = (uint)((DateTime.Now - m_Start).TotalSeconds * FieldsPerSecond);
                infoRecorder.Status.ForceValue = recorder.Recording ? RecorderRecording : RecorderIdle;
                infoRecorder.Field.ForceValue = field;
                infoRecorder.Tc.ForceValue = TcInfo(field);
                infoRecorder.VideoFormatTc.ForceValue = VideoFormat;
                infoRecorder.Capacity.ForceValue = recorder.Capacity;
                if (recorder.In != null)
                    infoRecorder.InSetByUser.ForceValue = recorder.In;
                if (recorder.Out != null)
                    infoRecorder.OutSetByUser.ForceValue = recorder.Out;
            }
            return info;
        }

        private bool SystemCommand(CDataBufferIn _Frame, Message _Message)
        {
            switch (_Frame.Commande & 0x7F)
            {
                case MulticamSystemCommand.CMD_GET_TC_IN_V1:
                    return m_Avsp.MulticamSystemRespond.ReplyGetTcIn(_Message.Machine, _Message.Application, _Message.Ticket, Tc((uint)((DateTime.Now - m_Start).TotalSeconds * FieldsPerSecond))) == TorvoLinReturnCode.General.Default.OK;
                case MulticamSystemCommand.CMD_GET_CAPACITY_V1:
                    MulticamCapacity capacity = new MulticamCapacity();
                    capacity.FieldSelector = RenlaNix.CConvert.Converter.Int16ToByteArray((short)Fields(_Frame, AVSP_Int16)[0]);
                    return m_Avsp.MulticamSystemRespond.ReplyGetCapacity(_Message.Machine, _Message.Application, _Message.Ticket, capacity) == TorvoLinReturnCode.General.Default.OK;
                case MulticamSystemCommand.CMD_STATUS_RQST_V1:
                    return m_Avsp.MulticamSystemRespond.ReplySystemStatusRequest(_Message.Machine, _Message.Application, _Message.Ticket, new TimeStamp(), new MulticamStatut()) == TorvoLinReturnCode.General.Default.OK;
                case MulticamSystemCommand.CMD_GET_VERSION_V1:
                    return m_Avsp.MulticamSystemRespond.ReplyGetVersion(_Message.Machine, _Message.Application, _Message.Ticket, 0, 1, 0) == TorvoLinReturnCode.General.Default.OK;
                case MulticamSystemCommand.CMD_GET_MULTICAM_INFO_V1:
                    return Reply(_Message, MulticamSystemRespond.FAMILLE_NUM, MulticamSystemRespond.CMD_REPLY_GET_MULTICAM_INFO_V1, new MulticamInformation());
                case MulticamSystemCommand.CMD_GET_IPDIRECTOR_ZALNEVEL_V1:
                    // the channels and fields asked for, in the order in which 008's decoder turns the sender's kept
                    // selector (channels, then fields) into the channels' one
                    object[] f = Fields(_Frame, AVSP_UInt16, AVSP_UInt32);
                    byte[] channels = RenlaNix.CConvert.Converter.UInt16ToByteArray((ushort)f[0]);
                    byte[] fields = RenlaNix.CConvert.Converter.UInt32ToByteArray((uint)f[1]);
                    m_ZalneVels.FieldSelector = new byte[] { channels[1], channels[0], fields[3], fields[2], fields[1], fields[0] };
                    return Reply(_Message, MulticamSystemRespond.FAMILLE_NUM, MulticamSystemRespond.CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1, m_ZalneVels);
                case MulticamSystemCommand.CMD_SET_IPDIRECTOR_ZALNEVEL_V1:
                    // the fields of the selector (its bytes sent last first) set on the channels of the mask: a lock's user,
                    // the on-air and PGM/PRV flags..., kept as the channels' own values (not as changes, which a reply
                    // would add to the fields asked for)
                    object[] s = Fields(_Frame, AVSP_UInt16, AVSP_byte, AVSP_byte, AVSP_byte, AVSP_byte);
                    foreach (var channel in Masked(m_ZalneVels.IPDirecorZalneVelList, (ushort)s[0]))
                    {
                        channel.Value.FieldSelector = new byte[] { (byte)s[4], (byte)s[3], (byte)s[2], (byte)s[1] };
                        channel.Value.FromByte(_Frame.OffsetForDecode + 6, _Frame.ByteData);
                        foreach (FieldInfo field in typeof(IPDirectorZalneVel).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                            foreach (object value in field.GetValue(channel.Value) is Array ? (Array)field.GetValue(channel.Value) : new[] { field.GetValue(channel.Value) })
                                if (value != null && value.GetType().GetProperty("WasChanged") != null)
                                    value.GetType().GetProperty("WasChanged").SetValue(value, false);
                    }
                    break;
            }
            return false;
        }

        /// <summary>The configuration parts of the mask asked for, which the sender keeps as the answer's selector: its users
        /// (the IP Director's among them) control all its players and recorders. Also the configurations it can run and the
        /// running one; a restart on one of them (SetMulticamActiveConfig) runs it with the channels asked for.</summary>
        private bool Config(CDataBufferIn _Frame, Message _Message)
        {
            switch (_Frame.Commande & 0x7F)
            {
                case MulticamConfigCommand.CMD_GET_MULTICAM_CONFIG_LIST_V1:
                    return m_Avsp.MulticamConfigRespond.ReplyGetMulticamConfigList(_Message.Machine, _Message.Application, _Message.Ticket, m_Configs) == TorvoLinReturnCode.General.Default.OK;
                case MulticamConfigCommand.CMD_GET_MULTICAM_ACTIVE_CONFIG_V1:
                    return m_Avsp.MulticamConfigRespond.ReplyGetMulticamActiveConfig(_Message.Machine, _Message.Application, _Message.Ticket, m_ActiveConfig) == TorvoLinReturnCode.General.Default.OK;
                case MulticamConfigCommand.CMD_SET_MULTICAM_ACTIVE_CONFIG_V1:
                    object[] f = Fields(_Frame, AVSP_UInt32, AVSP_UInt32, AVSP_UInt32, AVSP_UInt32);
                    foreach (var run in m_Configs.XtServerConfigLst)
                        if (run.Value.ConfigId.Value == (uint)f[0] && run.Value.ConfigName.Value != "")
                        {
                            m_ActiveConfig = (uint)f[0];
                            run.Value.NbRecorders.Value = (uint)f[1];
                            run.Value.NbPlayers.Value = (uint)f[2];
                            run.Value.NbMonosPerChannel.Value = (uint)f[3];
                        }
                    return false;
                case MulticamConfigCommand.CMD_GET_MULTICAM_CONFIG_V1:
                    break;
                default:
                    return false;
            }
            ConfigMulticam config = new ConfigMulticam();
            foreach (var user in config.InfoUsers.Value.InfoUserList)
            {
                user.Value.UserCtrlPlay.ForceValue = 0xFF;
                user.Value.UserCtrlRec.ForceValue = 0xFF;
            }
            config.FieldSelector = RenlaNix.CConvert.Converter.Int16ToByteArray((short)Fields(_Frame, AVSP_Int16)[0]);
            return m_Avsp.MulticamConfigRespond.ReplyGetMulticamConfig(_Message.Machine, _Message.Application, _Message.Ticket, config) == TorvoLinReturnCode.General.Default.OK;
        }

        /// <summary>The GPI inputs or outputs of the mask asked for, which the sender keeps as the answer's selector.</summary>
        private bool Gpi(CDataBufferIn _Frame, Message _Message)
        {
            switch (_Frame.Commande & 0x7F)
            {
                case MulticamGPICommand.CMD_GET_GPI_IN_INFO:
                    InfoGPIIns ins = new InfoGPIIns();
                    ins.FieldSelector[0] = (byte)Fields(_Frame, AVSP_byte)[0];
                    return Reply(_Message, MulticamGPIRespond.FAMILLE_NUM, MulticamGPIRespond.CMD_REPLY_GET_GPI_IN_INFO, ins);
                case MulticamGPICommand.CMD_GET_GPI_OUT_INFO:
                    InfoGPIOuts outs = new InfoGPIOuts();
                    outs.FieldSelector[0] = (byte)Fields(_Frame, AVSP_byte)[0];
                    return Reply(_Message, MulticamGPIRespond.FAMILLE_NUM, MulticamGPIRespond.CMD_REPLY_GET_GPI_OUT_INFO, outs);
            }
            return false;
        }

        private bool Net(CDataBufferIn _Frame, Message _Message)
        {
            switch (_Frame.Commande & 0x7F)
            {
                case MulticamNetCommand.CMD_GET_INFO_NET_V1:
                    // the fields asked for, which the sender keeps as the answer's selector
                    InfoNet net = new InfoNet();
                    net.FieldSelector[0] = (byte)Fields(_Frame, AVSP_byte)[0];
                    net.ConnectionState.ForceValue = 1;
                    net.NumMachineSDTI.ForceValue = 1;
                    return m_Avsp.MulticamNetRespond.replyGetInfoNet(_Message.Machine, _Message.Application, _Message.Ticket, net) == TorvoLinReturnCode.General.Default.OK;
                case MulticamNetCommand.CMD_GET_LIST_MACHINE_V1:
                    // the XT is alone on its network: itself, then the end of the list
                    NetInfoMachine machine = new NetInfoMachine();
                    machine.NumMulticam.ForceValue = (int)m_SerialNumber;
                    machine.Name.ForceValue = "XT " + m_SerialNumber;
                    machine.NumSDTI.ForceValue = 1;
                    // its machine type, which the SDTI network server writes in its Storage row and 045 XTSelection lists it by
                    machine.TypeMachine.ForceValue = RenlaNix.CIPRemoteConstants.TypeMachine.TOS;
                    machine.NumUser.ForceValue = 1;
                    machine.IpAddress.ForceValue = "127.0.0.1";
                    return m_Avsp.MulticamNetRespond.replyGetListMachine(_Message.Machine, _Message.Application, _Message.Ticket, machine) == TorvoLinReturnCode.General.Default.OK;
                case MulticamNetCommand.CMD_GET_NEXT_LIST_MACHINE_V1:
                    return m_Avsp.NACKRespond.NACK(_Message.Machine, _Message.Application, _Message.Ticket, 0) == TorvoLinReturnCode.General.Default.OK;
            }
            return false;
        }

        /// <summary>XtServer.exe serial-number [user-number]: the XT's serial number, which is also its machine ID, and its
        /// user number on the network (Storage.NumUser).</summary>
        public static void Main(string[] _Args)
        {
            uint serial = (uint)long.Parse(_Args[0]);
            IpdConnection.IpdConnection connection = new IpdConnection.IpdConnection("XtServer", (int)Log.CLog.APPLICATIONS.SYSTEM,
                (int)SocketStaticType.Multicam, (int)SocketStaticType.ClientIP);
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
            JallaDex.JallaDex.RessourceManager.Initialize();
            new XtServer(connection.pAVSP, serial, _Args.Length > 1 ? byte.Parse(_Args[1]) : (byte)1);
            Console.WriteLine("XT stand-in " + serial + " started");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
