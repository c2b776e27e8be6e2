/*
 * Turns decoded frames from the remote into typed objects that the controller hands to its
 * DataReceived subscribers. One abstract base holds every field any incoming frame might carry.
 * Each subclass is built with only the values its frame type has and reads them back through
 * properties. Fields a subclass does not use are filled with 0, false or an empty array. The
 * controller also reads RemoteVersion and RemotePresence objects to update its cached version and
 * link state.
 */
using System;

namespace RemoteController
{
    #region ReceivedCommandData

    /// <summary>
    /// Shared storage for every kind of received command; the fields are internal so the decoder
    /// and subclasses set them directly, and each subclass exposes only the ones its frame uses.
    /// </summary>
    public abstract class ReceivedCommandData
    {
        #region Variable

        internal byte m_Command;
        internal bool m_Shift;
        internal byte m_WheelPos;
        internal byte m_WheelTurn;
        /// <summary>
        /// Raw bytes of a version frame; only RemoteVersion passes a non-empty array, and its
        /// properties read it only when it holds exactly six bytes.
        /// </summary>
        internal byte[] m_Version;

        #endregion

        #region Constructeur/Destructeur

        /// <summary>
        /// Stores the values as given; the version array reference is kept, not copied.
        /// </summary>
        public ReceivedCommandData(byte _Command, bool _Shift, byte _WheelPos, byte _WheelTurn, byte[] _Version)
        {
            m_Command = _Command;
            m_Shift = _Shift;
            m_WheelPos = _WheelPos;
            m_WheelTurn = _WheelTurn;
            m_Version = _Version;
        }

        #endregion
    }

    #endregion

    #region PresenceCommand

    public class RemotePresence : ReceivedCommandData
    {
        #region Proprietes

        /// <summary>
        /// Any non-zero status byte counts as present, e.g. 0x01 or 0x80 give true and only 0x00
        /// gives false.
        /// </summary>
        public bool IsPresent
        {
            get
            {
                if (m_Command == 0x00)
                    return false;
                else
                    return true;
            }
        }
        #endregion

        #region Constructeur/Destructeur

        public RemotePresence(byte _Command)
            : base(_Command, false, 0, 0, new byte[0])
        {
        }

        #endregion
    }

    #endregion

    #region KeyPress

    public class RemoteKeyPressed : ReceivedCommandData
    {
        #region Proprietes

        /// <summary>
        /// A key code with no RemoteKey member, e.g. 150, falls back to Key_0 and so reads the same
        /// as a real press of key 0; Enum.IsDefined accepts the byte here because RemoteKey is
        /// byte-based.
        /// </summary>
        public RemoteKey Key
        {
            get
            {
                if (Enum.IsDefined(typeof(RemoteKey), m_Command))
                    return (RemoteKey)m_Command;
                else
                    return RemoteKey.Key_0;
            }
        }

        /// <summary>
        /// Set by the decoder from bit 7 of the record's type byte.
        /// </summary>
        public bool Shift
        {
            get
            {
                return m_Shift;
            }
        }
        #endregion

        #region Constructeur/Destructeur

        public RemoteKeyPressed(byte _Command, bool _Shift)
            : base(_Command, _Shift, 0, 0, new byte[0])
        {
        }

        #endregion
    }
    #endregion

    #region KeyRelease

    /// <summary>
    /// Same layout as RemoteKeyPressed, built from a release record instead of a press record.
    /// </summary>
    public class RemoteKeyReleased : ReceivedCommandData
    {
        #region Proprietes

        public RemoteKey Key
        {
            get
            {
                if (Enum.IsDefined(typeof(RemoteKey), m_Command))
                    return (RemoteKey)m_Command;
                else
                    return RemoteKey.Key_0;
            }
        }

        public bool Shift
        {
            get
            {
                return m_Shift;
            }
        }
        #endregion

        #region Constructeur/Destructeur

        public RemoteKeyReleased(byte _Command, bool _Shift)
            : base(_Command, _Shift, 0, 0, new byte[0])
        {
        }

        #endregion
    }
    #endregion

    #region WheelVar

    /// <summary>
    /// Wheel position and turn come back as the raw bytes of the wheel record, with no scaling.
    /// </summary>
    public class WheelVar : ReceivedCommandData
    {
        #region Proprietes

        public byte Pos
        {
            get
            {
                return m_WheelPos;
            }
        }

        public byte Turn
        {
            get
            {
                return m_WheelTurn;
            }
        }

        public bool Shift
        {
            get
            {
                return m_Shift;
            }
            set
            {
                m_Shift = value;
            }
        }

        #endregion

        #region Constructeur/Destructeur

        /// <summary>
        /// Shift starts as false and can be changed afterwards through the Shift setter.
        /// </summary>
        public WheelVar(byte _WheelPos, byte _WheelTurn, bool _Shift)
            : base(0, false, _WheelPos, _WheelTurn, new byte[0])
        {
        }

        #endregion
    }
    #endregion

    #region WheelJog

    /// <summary>
    /// Built from a jog wheel record; same byte fields as WheelVar.
    /// </summary>
    public class WheelJog : ReceivedCommandData
    {
        #region Proprietes

        public byte Pos
        {
            get
            {
                return m_WheelPos;
            }
        }

        public byte Turn
        {
            get
            {
                return m_WheelTurn;
            }
        }

        public bool Shift
        {
            get
            {
                return m_Shift;
            }
            set
            {
                m_Shift = value;
            }
        }

        #endregion

        #region Constructeur/Destructeur

        public WheelJog(byte _WheelPos, byte _WheelTurn, bool _Shift)
            : base(0, false, _WheelPos, _WheelTurn, new byte[0])
        {
        }

        #endregion
    }
    #endregion

    #region WheelShuttle

    /// <summary>
    /// Built from a shuttle wheel record; same byte fields as WheelVar.
    /// </summary>
    public class WheelShuttle : ReceivedCommandData
    {
        #region Proprietes

        public byte Pos
        {
            get
            {
                return m_WheelPos;
            }
        }

        public byte Turn
        {
            get
            {
                return m_WheelTurn;
            }
        }

        public bool Shift
        {
            get
            {
                return m_Shift;
            }
            set
            {
                m_Shift = value;
            }
        }

        #endregion

        #region Constructeur/Destructeur

        public WheelShuttle(byte _WheelPos, byte _WheelTurn, bool _Shift)
            : base(0, false, _WheelPos, _WheelTurn, new byte[0])
        {
        }

        #endregion
    }
    #endregion

    /// <summary>
    /// Carries the bytes that follow the version frame's header.
    /// </summary>
    public class RemoteVersion : ReceivedCommandData
    {
        #region Proprietes

        /// <summary>
        /// Bytes 0 to 2 become the dotted version, e.g. 1, 2, 3 give "01.02.03", followed by bytes
        /// 5, 4 and 3 in that order; the "2000" format prints a literal 2 followed by byte 3 as
        /// three digits. Any length other than six gives "", which the controller reads as version
        /// not yet known, so its poller keeps requesting it.
        /// </summary>
        public string GetVersion
        {
            get
            {
                if (m_Version.Length == 6)
                    return
                        m_Version[0].ToString("00") +
                        "." +
                        m_Version[1].ToString("00") +
                        "." +
                        m_Version[2].ToString("00") +
                        " " +
                        m_Version[5].ToString("00") +
                        "/" +
                        m_Version[4].ToString("00") +
                        "/" +
                        m_Version[3].ToString("2000");
                return "";
            }
        }

        /// <summary>
        /// Builds major.minor.build from the first three bytes, e.g. 1, 2, 3 give 1.2.3. When the
        /// array is not six bytes long the result is null, and the controller stores that null as
        /// is.
        /// </summary>
        public System.Version GetVersionWithOutDate
        {
            get
            {
                if (m_Version.Length == 6)
                    return new System.Version(m_Version[0], m_Version[1], m_Version[2]);
                return null;
            }
        }
        #endregion

        #region Constructeur/Destructeur

        /// <summary>
        /// Receives the frame bytes after the header byte; no length check is made here.
        /// </summary>
        public RemoteVersion(byte[] _version)
            : base(0, false, 0, 0, _version)
        {
        }

        #endregion
    }
}
