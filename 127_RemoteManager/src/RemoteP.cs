/*
 * Drives a serial remote control panel of type P. It turns key presses arriving as ASCII frames
 * into per-channel actions, and turns LED, buzzer and presence requests into checksummed frames.
 * BuildCommand builds outgoing frames and SendCommand only queues them on the owning
 * RemoteControler's command queue. Replies come back through ReceiveData, which decodes them,
 * checks the checksum of key frames and routes the key to the RemotePChannel whose index is
 * encoded in the key code. Channels are created in the constructor, bound to players by
 * LinkToChannels and given database commands by LoadCommands. RemotePCommands wraps a player
 * controller and forwards each remote command to one controller call.
 */
using CUserManager = UserManager.CUserManager;
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Data;
using System.Data.SqlClient;

using Log.CLog;
using static UserManager.CUserManager;
using static ChannelManager.CChannelManager;

using RenlaNix;

namespace RemoteManager
{
    public partial class RemoteP : IRemote
    {
        #region CONSTANTS

        /// <summary>
        /// Buzzer time is multiplied by 10 and encoded as two hex characters, so 5 gives 50, sent
        /// as "32". The product is cast to byte, so values above 25 wrap: 26 gives 260, sent as
        /// "04".
        /// </summary>
        private const int BuzzerDuration = 5;

        #endregion CONSTANTS

        #region ENUMS

        /// <summary>
        /// Classification DecodeCommand gives an incoming frame from its length and a few fixed
        /// bytes; Invalid is the default for any frame that matches no pattern.
        /// </summary>
        public enum RemotePInCommand
        {
            OK = 0,
            NOK,
            Key,
            Presence,
            Invalid,
        }

        /// <summary>
        /// Bits 4-5 hold the 0-based channel, bit 3 (0x08) marks the shifted variant and the low
        /// bits hold the key 1-5. For example SPly3 = 44 = 0x2C decodes to channel 2, shift set,
        /// key 4. Unknown = 61 = 0x3D also has bit 3 set, so the 0x08 filter in AllLeds excludes
        /// it.
        /// </summary>
        public enum RemotePInKeyCode
        {
            Prv1 = 1, Nxt1 = 2, Cue1 = 3, Ply1 = 4, Pau1 = 5,
            SPrv1 = 9, SNxt1 = 10, SCue1 = 11, SPly1 = 12,
            Prv2 = 17, Nxt2 = 18, Cue2 = 19, Ply2 = 20, Pau2 = 21,
            SPrv2 = 25, SNxt2 = 26, SCue2 = 27, SPly2 = 28,
            Prv3 = 33, Nxt3 = 34, Cue3 = 35, Ply3 = 36, Pau3 = 37,
            SPrv3 = 41, SNxt3 = 42, SCue3 = 43, SPly3 = 44,
            Prv4 = 49, Nxt4 = 50, Cue4 = 51, Ply4 = 52, Pau4 = 53,
            SPrv4 = 57, SNxt4 = 58, SCue4 = 59, SPly4 = 60,
            Unknown = 61,
        }

        /// <summary>
        /// Channel-independent key; Prv to Pau are numbered one lower than the low bits of the
        /// matching RemotePInKeyCode members, while GetLedCode keeps its own explicit mapping.
        /// </summary>
        public enum RemotePKey
        {
            Prv = 0, Nxt, Cue, Ply, Pau, Unknow,
        }

        /// <summary>
        /// Led sends 'G' for Green, 'R' for Red, and 'O' for both Off and Undefined.
        /// </summary>
        public enum RemotePLedState
        {
            Green = 0,
            Red,
            Off,
            Undefined,
        }

        /// <summary>
        /// Each kind gets its own frame layout and payload length in BuildCommand.
        /// </summary>
        public enum RemotePOutCommand
        {
            Led = 0,
            Buzzer,
            Presence,
        }

        #endregion

        /// <summary>
        /// Log category passed with every log entry from this class; RemotePCommands uses the same
        /// value.
        /// </summary>
        public const int m_LogType = 131;

        /// <summary>
        /// Written by SetToConnect and read by IsConnected, which the link-changed handler checks
        /// before resetting channels.
        /// </summary>
        private bool _isConnected = false;
        /// <summary>
        /// Set when a reply is NOK, when a frame is not recognized or when a key frame fails its
        /// checksum; an OK reply clears it.
        /// </summary>
        private bool _isError = false;

        /// <summary>
        /// One RemotePChannel per panel channel, created in the constructor. Its index is the
        /// channel decoded from key codes by GetPanelNumber and the slot that LinkToChannels and
        /// LoadCommands address.
        /// </summary>
        public List<RemotePChannel> m_RemotePChannelList = new List<RemotePChannel>();
        # region PUBLIC SHARED FIELDS

        public char m_Type;
        /// <summary>
        /// Written as byte 2 of every outgoing frame, and required as byte 2 of an incoming key
        /// frame.
        /// </summary>
        public char m_Device;
        public int m_Channels;
        public RemoteControler m_RemoteControl;

        #endregion PUBLIC SHARED FIELDS

        /* TAKING A COMMAND :
         * Send         Receive                    
         * -            : O K CR/LF           OK, Return 0
         * -            : N O K CR/LF         NOK, Return 1
         * : K x d CR/LF                      Return 2 : received data
         * A S RQ V :                         Return 3 : Presence. The device must answer
         * V : S R CR/LF                           
         */

        private ManualResetEvent _waitAnswer = new ManualResetEvent(false);

        # region CONSTRUCTORS

        /// <summary>
        /// Builds _Channels channel objects, each given the controller, this remote, its index and
        /// the XML configuration, then subscribes its own link handler. A zero or negative channel
        /// count leaves the list empty. An exception during creation is logged and leaves the list
        /// partly filled and the handler unsubscribed.
        /// </summary>
        public RemoteP(
            RemoteControler _RemoteControl,
            char _Type,
            char _Device,
            int _Channels,
            System.Xml.XmlNode _Config
            )
        {
            try
            {
                m_RemoteControl = _RemoteControl;
                m_Type = _Type;
                m_Device = _Device;
                m_Channels = _Channels;

                // Creates channel list
                for (int iChannel = 0; iChannel < m_Channels; iChannel++)
                {
                    // The index passed equals the position the channel takes in the list, the same
                    // numbering GetPanelNumber and GetLedCode use.
                    m_RemotePChannelList.Add(new RemotePChannel(
                        m_RemoteControl, this, iChannel, _Config));
                }

                // Because this runs in the constructor, every PerformOnRemotePLinkChanged call
                // reaches RemoteP_OnRemotePLinkChanged before any handler other code adds later.
                this.OnRemotePLinkChanged += new EventHandler(RemoteP_OnRemotePLinkChanged);
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        #endregion CONSTRUCTORS

        /// <summary>
        /// Resets channel colors only when the link is up, so callers must call SetToConnect(true)
        /// before PerformOnRemotePLinkChanged for the reset to happen; a disconnect event does
        /// nothing here.
        /// </summary>
        private void RemoteP_OnRemotePLinkChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.IsConnected())
                {
                    ResetAllColoredFunctions();
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        /// <summary>
        /// Builds the three-byte LED payload, the key code as two uppercase hex characters followed
        /// by a state letter, then queues it. For example keyCode 0x14 (Ply2) with Green gives
        /// "14G". Returns false when the frame could not be built or queued.
        /// </summary>
        public bool Led(byte keyCode, RemotePLedState state)
        {
            bool returnValue;
            try
            {
                byte[] leddata = new byte[3];
                byte[] leds = ByteToHexNibble(keyCode);
                Buffer.BlockCopy(leds, 0, leddata, 0, 2);

                switch (state)
                {
                    case RemotePLedState.Green:
                        leddata[2] = (byte)'G';
                        break;
                    case RemotePLedState.Red:
                        leddata[2] = (byte)'R';
                        break;
                    // Off and Undefined both land here and switch the LED off.
                    default:
                        leddata[2] = (byte)'O';
                        break;
                }
                returnValue = SendCommand(RemotePOutCommand.Led, leddata);
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Sets the five key LEDs of one 0-based channel to the same state, deriving each code with
        /// GetLedCode; the results of the individual Led calls are not reported.
        /// </summary>
        public void AllChannelLeds(int _NumChannel, RemotePLedState state)
        {
            try
            {
                foreach (RemotePKey action in Enum.GetValues(typeof(RemotePKey)))
                {
                    if (action == RemotePKey.Unknow)
                    {
                        continue;
                    }

                    byte keyCode = GetLedCode(_NumChannel, action);

                    // Calculated SC is wrong for Complex Remote
                    if ((keyCode & 0x08) == 0x08)
                    {
                        continue;
                    }

                    Led(keyCode, state);
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        /// <summary>
        /// Walks every RemotePInKeyCode and skips codes with bit 0x08 (the shifted keys and
        /// Unknown), so twenty LEDs are addressed: five keys on each of four channels, whatever
        /// m_Channels is. A failed LED does not stop the loop; it only makes the result false. An
        /// exception ends the loop, is logged, and the value reached so far is returned.
        /// </summary>
        public bool AllLeds(RemotePLedState state)
        {
            bool returnValue = true;
            try
            {
                foreach (
                    RemotePInKeyCode remotePInKeyCode
                    in Enum.GetValues(typeof(RemotePInKeyCode))
                    )
                {
                    if (((int)remotePInKeyCode & 0x08) == 0x08)
                    {
                        continue;
                    }
                    if (!Led((byte)remotePInKeyCode, state))
                    {
                        returnValue = false;
                    }
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return returnValue;
        }

        /// <summary>
        /// Blinks every LED four times by queueing an all-off pass and then an all-green pass, 4 ×
        /// 2 × 20 = 160 LED frames. Then each channel restores its own colors. The calls only
        /// enqueue frames, so the visible timing depends on how fast the queue is drained.
        /// </summary>
        public void Identify()
        {
            try
            {
                for (int index = 0; index < 4; index++)
                {
                    AllLeds(RemotePLedState.Off);
                    AllLeds(RemotePLedState.Green);
                }

                ResetAllColoredFunctions();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        /// <summary>
        /// Queues one buzzer frame carrying BuzzerDuration × 10 as two hex characters; returns
        /// false if building or queueing fails.
        /// </summary>
        public bool Buzzer()
        {
            try
            {
                byte[] buzzerTime = ByteToHexNibble((byte)(BuzzerDuration * 10));
                return SendCommand(RemotePOutCommand.Buzzer, buzzerTime);
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return false;
        }

        /// <summary>
        /// Handles one complete frame from the serial side. Replies update _isError, and a key
        /// frame is checked against its checksum, decoded to a key code and handed as a
        /// channel-independent action to the matching channel. Frames decoded as Presence match no
        /// case here and change nothing.
        /// </summary>
        public void ReceiveData(byte[] _DataReceived)
        {
            try
            {
                RemotePInCommand command = DecodeCommand(_DataReceived);
                switch (command)
                {
                    case RemotePInCommand.NOK:
                        Log.CLog.Log.AddError(m_LogType, "NOK");
                        _isError = true;
                        break;
                    case RemotePInCommand.OK:
                        _isError = false;
                        break;
                    // DecodeCommand returns Invalid for any unmatched frame, including a key frame
                    // whose device byte differs from Device().
                    case RemotePInCommand.Invalid:
                        Log.CLog.Log.AddError(m_LogType, "Invalid command received");
                        _isError = true;
                        break;
                    case RemotePInCommand.Key:
                        // The expected checksum is the byte-wrapped sum of every byte except the
                        // last four. For a nine-byte key frame that is bytes 0-4: the ':' and 'K'
                        // markers, the device code and the two key hex characters.
                        byte checkSum = ComputeCheckSum(_DataReceived);
                        byte[] checkSumHex = new byte[2];
                        // GetUpperBound(0) - 3 is index 5 for a nine-byte frame, so bytes 5-6 hold
                        // the received checksum as two hex characters ahead of CR LF.
                        Buffer.BlockCopy(_DataReceived, _DataReceived.GetUpperBound(0) - 3, checkSumHex, 0, 2);
                        byte checkSumReceived = HexToByteNibble(checkSumHex);

                        if (checkSum != checkSumReceived)
                        {
                            CLog.Log.AddError(m_LogType, "Checksum error");
                            _isError = true;
                        }
                        else
                        {
                            // Bytes 3-4 give the code. For example "14" is 0x14 = 20 = Ply2, which
                            // GetPanelNumber maps to channel 1 and GetAction to Ply. A channel
                            // number past the end of m_RemotePChannelList throws and is logged by
                            // the catch below.
                            RemotePInKeyCode RemotePInKey = ToRemotePInKey(_DataReceived);
                            int iPChannel = GetPanelNumber(RemotePInKey);
                            // Shifted codes and Unknown reach CommandTreatment as
                            // RemotePKey.Unknow.
                            m_RemotePChannelList[iPChannel].CommandTreatment(
                                GetAction(RemotePInKey));
                        }
                        break;
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        # region PUBLIC METHODS

        /// <summary>
        /// Queues a presence request that carries only the device code. True means only that it was
        /// queued; the device's answer arrives later through ReceiveData.
        /// </summary>
        public bool Presence()
        {
            try
            {
                return SendCommand(RemotePOutCommand.Presence, null);
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return false;
        }

        /// <summary>
        /// Method returning the type of the control.
        /// </summary>
        /// <returns>char: the remote type code.</returns>
        public char Type()
        {
            try
            {
                return m_Type;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            // Returned only if reading the field throws.
            return 'x';
        }

        /// <summary>
        /// Returns the Device code for a remote (P).
        /// </summary>
        /// <returns>the device code.</returns>
        public char Device()
        {
            try
            {
                return m_Device;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return '0';
        }

        /// <summary>
        /// Gives the number of channels available on the control Remote version P.
        /// </summary>
        /// <returns>int: the number of channels of the remote.</returns>
        public int Channels()
        {
            try
            {
                return m_Channels;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return 0;
        }

        /// <summary>
        /// Reflects the connection state of a remote Setup.
        /// </summary>
        /// <returns>true if connected, false if not connected. </returns>
        public bool IsConnected()
        {
            try
            {
                return this._isConnected;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return false;
        }

        /// <summary>
        /// Every call returns the same ManualResetEvent instance, created unsignaled with this
        /// object, so all callers share one event.
        /// </summary>
        public ManualResetEvent WaitAnswer()
        {
            try
            {
                return _waitAnswer;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return null;
        }

        /// <summary>
        /// Sets the connection state of a remote P with the true or false value passed in.
        /// </summary>
        /// <param name="_con">true : connected, false : not connected.</param>
        public void SetToConnect(bool _con)
        {
            try
            {
                // Changing the flag does not raise OnRemotePLinkChanged; the caller raises it
                // separately through PerformOnRemotePLinkChanged.
                this._isConnected = _con;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        # endregion PUBLIC METHODS

        /// <summary>
        /// Raised when the link state of the remote changes.
        /// </summary>
        public event EventHandler OnRemotePLinkChanged;

        /// <summary>
        /// Raises OnRemotePLinkChanged synchronously, with this remote as sender and null event
        /// arguments, so handlers must not read the arguments. An exception in one handler stops
        /// the remaining handlers and is logged here.
        /// </summary>
        public void PerformOnRemotePLinkChanged()
        {
            try
            {
                if (this.OnRemotePLinkChanged != null)
                {
                    this.OnRemotePLinkChanged(this, null);
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        #region PUBLIC FUNCTIONS

        /// <summary>
        /// Gets the serial type name of the remote (P).
        /// </summary>
        /// <returns>the serial type name.</returns>
        public string SerialPortName()
        {
            // Returns the owning controller's SerialType setting as text, or an empty string if
            // reading the controller or its settings throws.
            string sReturn = String.Empty;
            try
            {
                sReturn = m_RemoteControl.m_SerialSettings.SerialType.ToString();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return sReturn;
        }

        /// <summary>
        /// channelIndex is the 0-based channel index. An out-of-range value is logged and ignored.
        /// </summary>
        public void LoadCommands(
          SqlDataReader channelDataReader, int channelIndex)
        {

            try
            {
                // This method neither advances nor closes the reader; the channel consumes it.
                m_RemotePChannelList[channelIndex].LoadCommands(channelDataReader);
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        #endregion PUBLIC FUNCTIONS

        #region Private Functions

        /// <summary>
        /// Builds a complete outgoing frame: a fixed two-byte header, the device code at index 2,
        /// the payload, two ASCII hex checksum characters and a trailing CR LF. The checksum covers
        /// every byte before the last four and is written at GetUpperBound(0) - 3. Returns null
        /// when the payload has the wrong length or the command is unknown, which SendCommand
        /// reports as false.
        /// </summary>
        private byte[] BuildCommand(RemotePOutCommand command, byte[] data)
        {
            byte[] commandBuffer = null;
            byte checksum = 0;
            try
            {
                switch (command)
                {
                    case RemotePOutCommand.Buzzer:
                        if (data == null || data.Length != 2)
                        {
                            CLog.Log.AddError(m_LogType, "BuildCommand: Buzzer invalid data");
                            break;
                        }

                        // Nine bytes: header 0-1, device 2, buzzer time 3-4, checksum 5-6, CR LF
                        // 7-8.
                        commandBuffer = new byte[] { 0x3a, 0x42, 0x00, 0x00, 0x00, 0x00, 0x00, 0x0D, 0x0A };
                        commandBuffer[2] = (byte)Device();
                        commandBuffer[3] = data[0];     // BDT MSB
                        commandBuffer[4] = data[1];     // BDT LSB

                        byte[] bytePointer = null;

                        // Bytes 5-6 are still zero here, and they fall outside the summed range
                        // anyway, since only Length - 4 = 5 bytes are added.
                        checksum = ComputeCheckSum(commandBuffer);
                        bytePointer = ByteToHexNibble(checksum);
                        Buffer.BlockCopy(bytePointer, 0, commandBuffer,
                                         commandBuffer.GetUpperBound(0) - 3, 2);
                        break;
                    case RemotePOutCommand.Presence:
                        // Seven bytes with no payload: the checksum over bytes 0-2 lands in bytes
                        // 3-4. With a device code of '1' (0x31) the sum is 0x3A + 0x50 + 0x31 =
                        // 0xBB, sent as "BB".
                        commandBuffer = new byte[] { 0x3a, 0x50, 0x00, 0x00, 0x00, 0x0D, 0x0A };
                        commandBuffer[2] = (byte)Device();

                        checksum = ComputeCheckSum(commandBuffer);
                        byte[] chkSumByte = ByteToHexNibble(checksum);
                        Buffer.BlockCopy(chkSumByte, 0, commandBuffer,
                                         commandBuffer.GetUpperBound(0) - 3, 2);
                        break;
                    case RemotePOutCommand.Led:
                        if (data == null || data.Length != 3)
                        {
                            CLog.Log.AddError(m_LogType, "BuildCommand: Led invalid data");
                            break;
                        }

                        // Ten bytes: header 0-1, device 2, key code hex 3-4, state letter 5,
                        // checksum 6-7, CR LF 8-9.
                        commandBuffer = new byte[] { 0x3a, 0x4C, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x0D, 0x0A };
                        commandBuffer[2] = (byte)Device();
                        commandBuffer[3] = data[0];     // Key MSB
                        commandBuffer[4] = data[1];     // Key LSB
                        commandBuffer[5] = data[2];     // STATE

                        checksum = ComputeCheckSum(commandBuffer);
                        byte[] bytePointer2 = ByteToHexNibble(checksum);
                        Buffer.BlockCopy(bytePointer2, 0, commandBuffer,
                                         commandBuffer.GetUpperBound(0) - 3, 2);
                        break;

                    default:
                        CLog.Log.AddError(m_LogType, "BuildCommand: unknown RemotePOutCommand: " + command.ToString());
                        break;
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return commandBuffer;
        }

        /// <summary>
        /// Builds a frame and appends it to the controller's command queue under the queue's
        /// SyncRoot lock, which any other code touching m_Commands must also take. True means only
        /// that the frame was queued, not that the device accepted it.
        /// </summary>
        private bool SendCommand(RemotePOutCommand command, byte[] data)
        {
            byte[] commandBuffer;
            try
            {
                commandBuffer = BuildCommand(command, data);
                if (commandBuffer == null)
                {
                    return false;
                }

                lock (((System.Collections.ICollection)this.m_RemoteControl.m_Commands).SyncRoot)
                    this.m_RemoteControl.m_Commands.Enqueue(commandBuffer);
                return true;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return false;
        }

        /// <summary>
        /// Classifies first by total length, then by a few fixed bytes. Four bytes starting "OK" is
        /// OK, five starting "NOK" is NOK, six with "OK" at bytes 2-3 is Presence, and nine
        /// starting ':' 'K' followed by this remote's device code is Key. Any other length or
        /// content yields Invalid; a null array throws, is logged and also yields Invalid.
        /// </summary>
        private RemotePInCommand DecodeCommand(byte[] command)
        {
            RemotePInCommand inCommand = RemotePInCommand.Invalid;

            try
            {
                if (command.Length < 4)
                {
                    return inCommand;
                }

                switch (command.Length)
                {
                    case 4:
                        if (command[0] == (byte)'O' && command[1] == (byte)'K')
                        {
                            inCommand = RemotePInCommand.OK;
                        }
                        break;
                    case 5:
                        if (command[0] == (byte)'N' && command[1] == (byte)'O'
                            && command[2] == (byte)'K')
                        {
                            inCommand = RemotePInCommand.NOK;
                        }
                        break;
                    case 6:
                        if (command[2] == (byte)'O' && command[3] == (byte)'K')
                        {
                            inCommand = RemotePInCommand.Presence;
                        }
                        break;
                    case 9:
                        if (command[0] == (byte)':' && command[1] == (byte)'K'
                            && command[2] == Device())
                        {
                            inCommand = RemotePInCommand.Key;
                        }
                        break;
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return inCommand;
        }

        /// <summary>
        /// Reads the two hex characters at GetUpperBound(0) - 5, which are bytes 3-4 of a nine-byte
        /// frame, and casts the parsed value to RemotePInKeyCode. A value outside the named members
        /// passes through as a plain number, and unparsable hex gives 0. Frames of five bytes or
        /// fewer give Unknown.
        /// </summary>
        private RemotePInKeyCode ToRemotePInKey(byte[] data)
        {
            try
            {
                RemotePInKeyCode RetRemotePInKeyCode = RemotePInKeyCode.Unknown;
                if (data.Length <= 5)
                {
                    return RetRemotePInKeyCode;
                }

                byte[] hex = new byte[2];
                Buffer.BlockCopy(data, data.GetUpperBound(0) - 5, hex, 0, 2);
                byte code = HexToByteNibble(hex);
                RetRemotePInKeyCode = (RemotePInKeyCode)code;
                return RetRemotePInKeyCode;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
                return RemotePInKeyCode.Unknown;
            }
        }

        /// <summary>
        /// Extracts bits 4-5 of the key code as the 0-based channel: Ply2 = 20 = 0x14 gives 1, and
        /// SCue4 = 59 = 0x3B gives 3. The mask keeps the result within 0-3 for any code.
        /// </summary>
        private int GetPanelNumber(RemotePInKeyCode key)
        {
            try
            {
                int remoteKeyValue = (int)key;
                return (remoteKeyValue >> 4 & 0x03);
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
                return -1;
            }
        }

        /// <summary>
        /// Maps the four channel variants of each unshifted key to one RemotePKey; shifted keys,
        /// Unknown and unnamed values return Unknow.
        /// </summary>
        private RemotePKey GetAction(RemotePInKeyCode key)
        {
            try
            {
                switch (key)
                {
                    case RemotePInKeyCode.Cue1:
                    case RemotePInKeyCode.Cue2:
                    case RemotePInKeyCode.Cue3:
                    case RemotePInKeyCode.Cue4:
                        return RemotePKey.Cue;

                    case RemotePInKeyCode.Nxt1:
                    case RemotePInKeyCode.Nxt2:
                    case RemotePInKeyCode.Nxt3:
                    case RemotePInKeyCode.Nxt4:
                        return RemotePKey.Nxt;

                    case RemotePInKeyCode.Pau1:
                    case RemotePInKeyCode.Pau2:
                    case RemotePInKeyCode.Pau3:
                    case RemotePInKeyCode.Pau4:
                        return RemotePKey.Pau;

                    case RemotePInKeyCode.Ply1:
                    case RemotePInKeyCode.Ply2:
                    case RemotePInKeyCode.Ply3:
                    case RemotePInKeyCode.Ply4:
                        return RemotePKey.Ply;

                    case RemotePInKeyCode.Prv1:
                    case RemotePInKeyCode.Prv2:
                    case RemotePInKeyCode.Prv3:
                    case RemotePInKeyCode.Prv4:
                        return RemotePKey.Prv;

                    default:
                        return RemotePKey.Unknow;
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return RemotePKey.Unknow;
        }

        /// <summary>
        /// Reverses GetPanelNumber and GetAction for unshifted keys by computing 0x10 × channel
        /// plus the key code 1-5. Channel 2 with Ply gives 0x24 = 36 = Ply3. Unknow adds 0, leaving
        /// just 0x10 × channel. The byte cast wraps channels of 16 or more to a multiple of 16
        /// below 256.
        /// </summary>
        public byte GetLedCode(int m_NumChannel, RemotePKey remotePInAction)
        {
            byte remotePLedCode = 0;
            try
            {
                switch (remotePInAction)
                {
                    case RemotePKey.Cue:
                        remotePLedCode = 0x3;
                        break;
                    case RemotePKey.Nxt:
                        remotePLedCode = 0x2;
                        break;
                    case RemotePKey.Pau:
                        remotePLedCode = 0x5;
                        break;
                    case RemotePKey.Ply:
                        remotePLedCode = 0x4;
                        break;
                    case RemotePKey.Prv:
                        remotePLedCode = 0x1;
                        break;
                    case RemotePKey.Unknow:
                        break;
                    default:
                        break;
                }

                remotePLedCode = (byte)(0x10 * m_NumChannel + remotePLedCode);
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return remotePLedCode;
        }

        /// <summary>
        /// Calls each channel in list order; an exception in one channel ends the loop, so the
        /// channels after it are not reset.
        /// </summary>
        public void ResetAllColoredFunctions()
        {
            try
            {
                foreach (RemotePChannel channel in m_RemotePChannelList)
                {
                    channel.ResetAllColoredFunctions();
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        #endregion Private Functions

        /// <summary>
        /// Description: It is used to Check Sum of the data.
        /// Parameter: - serialBuffer: byte[]: It contains the value of the data.
        /// Return: byte (CheckSum value)
        /// </summary>
        private static byte ComputeCheckSum(byte[] serialBuffer)
        {
            // Adds every byte except the last four (two checksum characters and CR LF) into a
            // byte, so the sum wraps modulo 256. It both builds outgoing frames and checks
            // incoming key frames, so both directions must keep that four-byte trailer. An array
            // of four bytes or fewer gives 0.
            byte CheckSum = 0;
            try
            {
                for (int i = 0; i < (serialBuffer.Length - 4); i++)
                {
                    CheckSum += serialBuffer[i];
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return CheckSum;
        }

        /// <summary>
        /// Turns two ASCII hex characters into their byte value, so "1C" becomes 28. Invalid
        /// characters are logged by StrHexToByte and give 0.
        /// </summary>
        private byte HexToByteNibble(byte[] data)
        {
            try
            {
                string strData =
                    System.Text.Encoding.ASCII.GetString(data);
                return StrHexToByte(strData);
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
                return 0;
            }
        }

        /// <summary>
        /// Accepts upper- or lower-case hex digits without a prefix. A value above FF or a null
        /// string throws inside, is logged and yields 0.
        /// </summary>
        public static byte StrHexToByte(string data)
        {
            try
            {
                return byte.Parse(data, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return 0;
        }

        /// <summary>
        /// Formats the value as exactly two uppercase hex digits and returns their ASCII codes, so
        /// 10 becomes "0A", which is { 0x30, 0x41 }.
        /// </summary>
        private byte[] ByteToHexNibble(byte val)
        {
            string hexStr = val.ToString("X2");
            byte[] byteArr;

            try
            {
                byteArr = new byte[] { (byte)hexStr[0], (byte)hexStr[1] };
                return byteArr;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return new byte[2];
        }

        /// <summary>
        /// Assigns player exchange objects to channels in enumeration order, and stops once every
        /// channel has a player. Non-player objects are skipped, and so are players a non-admin
        /// user may not view, without using up a channel. For example, with two channels, a
        /// non-admin user and objects [player A, recorder, hidden player B, player C], channel 0
        /// gets A and channel 1 gets C. Channels left without a player are not touched.
        /// </summary>
        public void LinkToChannels(CExchangeObjects ddObjects)
        {
            try
            {
                int iChannel = 0;
                // Match IpdInterface to devices
                foreach (CExchangeObject cExchangeObject in ddObjects)
                {
                    if (cExchangeObject.Type != ExchangeObjectType.EOT_Player)
                    {
                        continue;
                    }

                    if (iChannel >= m_RemotePChannelList.Count)
                    {
                        break;
                    }

                    // Admins see every player; for other users CanViewPlayer decides from the
                    // player's serial number and channel number.
                    if (CUserManager.UserManager.IsUserAdmin == false
                            && CUserManager.UserManager.CanViewPlayer(
                                cExchangeObject.Channel_SerialNumber,
                                cExchangeObject.Channel_Num,
                                true) == false)
                    {
                        continue;
                    }

                    m_RemotePChannelList[iChannel].LinkToChannel(
                       cExchangeObject.Channel_SerialNumber,
                       CIPRemoteConstants.LsmChannelType.Playout,
                       cExchangeObject.Channel_Num);
                    // Advances only after a link, so skipped objects never leave a gap among the
                    // channels.
                    iChannel++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }

    /// <summary>
    /// Wraps one player controller and turns each remote command into a single controller call.
    /// Every method is virtual, so a derived class can change one command, and each logs its
    /// exceptions instead of passing them on.
    /// </summary>
    public class RemotePCommands
    {
        private const int m_LogType = 131;

        private PlayerControler.CPlayerControler m_PlayerControler = null;
        public PlayerControler.CPlayerControler PlayerControler
        {
            get { return m_PlayerControler; }
        }

        public RemotePCommands(PlayerControler.CPlayerControler _PlayerControler)
        {
            m_PlayerControler = _PlayerControler;
        }

        /// <summary>
        /// Only drops the controller reference. Later command calls then throw a null reference
        /// inside their try blocks and are logged, and RecueCommand returns false.
        /// </summary>
        public void Dispose(bool _Disposing)
        {
            try
            {
                m_PlayerControler = null;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void EToECommand()
        {
            try
            {
                m_PlayerControler.Live();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void PlayCommand()
        {
            try
            {
                m_PlayerControler.Play(100);                                           // 100% speed
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void PlayVarCommand()
        {
            try
            {
                m_PlayerControler.PlayVar();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void FastForwardCommand()
        {
            try
            {
                m_PlayerControler.FastForward();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void FastRewindCommand()
        {
            try
            {
                m_PlayerControler.FastRewind();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void CueInCommand()
        {
            try
            {
                m_PlayerControler.CueIn();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void CueOutCommand()
        {
            try
            {
                m_PlayerControler.CueOut();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void LoopCommand()
        {
            try
            {
                m_PlayerControler.ChangeLoopMode();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        /// <summary>
        /// Toggles the on-air flag, except while the player is Redirecting, when the command is
        /// ignored.
        /// </summary>
        public virtual void OnAirCommand()
        {
            try
            {
                if (m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.Redirecting)
                    return;
                m_PlayerControler.OnAir = !m_PlayerControler.OnAir;
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void PauseCommand()
        {
            try
            {
                m_PlayerControler.Pause();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void ReturnCommand()
        {
            try
            {
                m_PlayerControler.Return();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void SkipCommand()
        {
            try
            {
                m_PlayerControler.Skip();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void SnapCommand()
        {
            try
            {
                m_PlayerControler.SnapToLive();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        /// <summary>
        /// Recues only in the Playing, Playalist or Loaded states and reports whether it did; any
        /// other state, or an exception, returns false.
        /// </summary>
        public virtual bool RecueCommand()
        {
            bool isRecued = false;
            try
            {
                if (m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.Playing
                    || m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.Playalist
                    || m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.Loaded)
                {
                    m_PlayerControler.RecuePlaylist();
                    isRecued = true;
                }
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
            return isRecued;
        }

        public virtual void PreviousCommand()
        {
            try
            {
                m_PlayerControler.GotoPreviousPlaylist();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void NextCommand()
        {
            try
            {
                m_PlayerControler.Next(true);
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        public virtual void PreviewCommand()
        {
            try
            {
                m_PlayerControler.PreviewTransition();
            }
            catch (Exception a_Exception)
            {
                CLog.Log.AddException(m_LogType, a_Exception);
            }
        }

        /// <summary>
        /// Returns true without any check here; a derived class can override it to return false.
        /// </summary>
        public virtual bool PrefilterCommand()
        {
            return true;
        }
    }
}
