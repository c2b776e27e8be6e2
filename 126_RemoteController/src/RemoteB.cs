/*
 * Implements the byte protocol for one remote model on top of the shared controller. DecodeCommand
 * turns an incoming frame into a list of received commands, and EncodeCommand turns a send command
 * into the frame written to the device. The base class calls DecodeCommand from its data-received
 * handler and EncodeCommand from SendCommand. The parameterless constructor opens a USB connection
 * with fixed IDs, while the other opens a serial port, which also starts presence polling in the
 * base class. Dispose switches every LED off before the connection is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using CLog = Log.CLog.Log;

namespace RemoteController
{
    #region RemoteB

    public class RemoteB : RemoteController
    {
        /// <summary>
        /// Log category passed with every CLog call in this class.
        /// </summary>
        int m_LogType = 173;
        #region Constructeur/Destructeur

        /// <summary>
        /// Passes these values as vendor and product IDs and asks for instance 0; the USB path
        /// starts no presence-polling thread.
        /// </summary>
        public RemoteB()
            : base(0x04B3, 0xA680, 0)
        {
        }

        public RemoteB(string _Port, UInt32 _BaudRate,
                        UInt32 _DataBits, Parity _Parity, StopBits _StopBits)
            : base(_Port, _BaudRate, _DataBits, _Parity, _StopBits)
        {
        }


        /// <summary>
        /// Hides the protected base Dispose under the same name. The LED-off frame must go out
        /// before base.Dispose, because that call unhooks events and disposes the connection.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // RemoteKey.All addresses every key in one frame and is left out of the base
                // class's per-key LED tracking.
                SetLed _SetLed = new SetLed(RemoteKey.All, LedColor.Off, LedBlink.None);
                SendCommand(_SetLed);
                base.Dispose();

            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }
        }
        #endregion
        #region Decode

        /// <summary>
        /// Returns false only when an exception occurs; a frame with an unknown first byte returns
        /// true with an empty list, so nothing is raised and nothing is logged as an error.
        /// </summary>
        protected override bool DecodeCommand(Byte[] _Data, out List<ReceivedCommandData> _Command)
        {
            _Command = new List<ReceivedCommandData>();

            try
            {
                switch (_Data[0])
                {
                    default:
                        break;

                    // Batch frame: byte 1 is the record count and records start at byte 2. For
                    // example A0 02 81 05 03 10 20 yields a press of key 5 with shift (0x81 masked
                    // to 0x01, bit 7 set), then a jog with position 0x10 and turn 0x20.
                    case 0xA0:
                        {
                            Byte _NbCommand = _Data[1];
                            Int32 Index = 2;
                            while (_NbCommand > 0)
                            {
                                // The low 7 bits pick the record type and bit 7 carries the shift
                                // flag, so 0x01 and 0x81 are both key-press records.
                                switch (_Data[Index] & 0x7F)
                                {
                                    default:
                                        break;
                                    case 0x01:
                                        {
                                            _Command.Add(new RemoteKeyPressed(_Data[Index + 1], ((_Data[Index] & 0x80) == 0x80)));
                                            // Key records take two bytes (type and key code), so
                                            // Index moves past both.
                                            Index += 2;
                                            break;
                                        }
                                    case 0x02:
                                        {
                                            _Command.Add(new RemoteKeyReleased(_Data[Index + 1], ((_Data[Index] & 0x80) == 0x80)));
                                            Index += 2;
                                            break;
                                        }
                                    case 0x03:
                                        {
                                            // Wheel records take three bytes (type, position,
                                            // turn); the shift flag is not read for them and is
                                            // passed as false.
                                            _Command.Add(new WheelJog(_Data[Index + 1], _Data[Index + 2], false));
                                            Index += 3;
                                            break;
                                        }
                                    case 0x04:
                                        {
                                            _Command.Add(new WheelShuttle(_Data[Index + 1], _Data[Index + 2], false));
                                            Index += 3;
                                            break;
                                        }
                                    case 0x05:
                                        {
                                            _Command.Add(new WheelVar(_Data[Index + 1], _Data[Index + 2], false));
                                            Index += 3;
                                            break;
                                        }
                                }
                                _NbCommand--;
                            }
                            break;
                        }
                    case 0x90:
                        {
                            // Presence frame: byte 1 is the status that RemotePresence.IsPresent
                            // tests against zero.
                            _Command.Add(new RemotePresence(_Data[1]));
                            break;
                        }
                    case 0x91:
                        {
                            List<Byte> _VersionBytes = new List<byte>();

                            // Copies every byte after the header, so RemoteVersion gets its six
                            // bytes only from a seven-byte frame.
                            for (Int32 i = 1; i < _Data.Length; i++)
                                _VersionBytes.Add(_Data[i]);

                            _Command.Add(new RemoteVersion(_VersionBytes.ToArray()));
                            break;
                        }
                }
            }
            catch (Exception _E)
            {
                // A frame shorter than its record count implies throws IndexOutOfRangeException
                // here; returning false makes the caller log the frame in hex.
                CLog.AddException(m_LogType, _E);
                return false;
            }
            return true;
        }

        #endregion

        #region Encode

        /// <summary>
        /// Picks the frame layout from the runtime type of the command, and the first byte of each
        /// frame is the command code.
        /// </summary>
        protected override bool EncodeCommand(SendCommandData _Command, out byte[] _Data)
        {
            _Data = null;

            try
            {
                if (_Command is SetLed)
                {
                    _Data = new Byte[3];
                    // LED frame: code 0x03, key code, then colour and blink in one byte.
                    _Data[0] = 0x03;
                    _Data[1] = (Byte)_Command.m_RemoteKey;
                    // Colour sits in the low two bits and blink in the high bits, so OR keeps
                    // both, e.g. Red (0x02) | Fast (0xC0) = 0xC2.
                    _Data[2] = (byte)((byte)_Command.m_LedColor | (byte)_Command.m_LedBlink);
                }
                else if (_Command is SetWheelBrake)
                {
                    _Data = new Byte[2];
                    _Data[0] = 0x04;
                    // Brake frame: code 0x04, then 0x00 or 0x01.
                    _Data[1] = (byte)_Command.m_WheelBrake;
                }
                else if (_Command is SetBuzzer)
                {
                    _Data = new Byte[2];
                    _Data[0] = 0x05;
                    // Buzzer frame: code 0x05, then the multiplicator byte unchanged.
                    _Data[1] = _Command.m_25msMultiplicator;
                }
                else if (_Command is SetWheelMode)
                {
                    _Data = new Byte[3];
                    _Data[0] = 0x06;
                    _Data[1] = (byte)_Command.m_WheelMode;
                    // Wheel-mode frame: code 0x06, the mode byte, then the position byte.
                    _Data[2] = _Command.m_WheelPostion;
                }
                else if (_Command is RequestPresence)
                {
                    _Data = new Byte[1];
                    // Presence request (0x02), position request (0x07) and version request (0x08)
                    // are one-byte frames with no arguments.
                    _Data[0] = 0x02;
                }
                else if (_Command is RequestCurrentPosition)
                {
                    _Data = new Byte[1];
                    _Data[0] = 0x07;
                }
                else if (_Command is RequestVersion)
                {
                    _Data = new Byte[1];
                    _Data[0] = 0x08;
                }
            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
                return false;
            }
            return true;
        }
        #endregion
    }
    #endregion
}
