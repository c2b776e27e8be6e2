/*
 * Defines the values and command objects sent to the remote panel. Byte enums cover keys, LED
 * colour, LED blink, wheel brake and wheel mode, and one small class exists per outgoing command.
 * Each command class fills only the fields of the shared base that its frame needs. The encoder
 * picks the frame layout from the object's runtime type and casts the enum fields straight to
 * bytes. Many enum members are aliases that share a value with another member, so they encode
 * identically and compare equal.
 */
using System;

namespace RemoteController
{
    #region Enum

    /// <summary>
    /// Each value is the key code as carried in frames and as compared in received key commands.
    /// Because aliases share values, Enum.ToString on such a value may return any of the names that
    /// share it.
    /// </summary>
    public enum RemoteKey : byte
    {
        Key_0 = 0,
        Key_1 = 1,
        Key_2 = 2,
        Key_3 = 3,
        Key_4 = 4,
        Key_5 = 5,
        Key_6 = 6,
        Key_7 = 7,
        Key_8 = 8,
        Key_9 = 9,
        Key_10 = 10,
        Key_11 = 11,
        Key_12 = 12,
        Key_13 = 13,
        Key_14 = 14,
        Key_15 = 15,
        Key_16 = 16,
        Key_17 = 17,
        Key_18 = 18,
        Key_19 = 19,
        Key_20 = 20,
        Key_21 = 21,
        Key_22 = 22,
        Key_23 = 23,
        Key_24 = 24,
        Key_25 = 25,
        Key_26 = 26,
        Key_27 = 27,
        Key_28 = 28,
        Key_29 = 29,
        Key_30 = 30,
        Key_31 = 31,
        Key_32 = 32,
        Key_33 = 33,
        Key_34 = 34,
        Key_35 = 35,
        Key_36 = 36,
        Key_37 = 37,
        Key_38 = 38,
        Key_39 = 39,
        Key_40 = 40,
        Key_41 = 41,
        Key_42 = 42,
        Key_43 = 43,
        Key_44 = 44,
        Key_45 = 45,
        Key_46 = 46,
        Key_47 = 47,
        Key_48 = 48,
        Key_49 = 49,
        Key_50 = 50,
        Key_51 = 51,
        Key_52 = 52,
        Key_53 = 53,
        Key_54 = 54,
        Key_55 = 55,
        Key_56 = 56,
        Key_57 = 57,
        Key_58 = 58,
        Key_59 = 59,
        Key_60 = 60,
        Key_61 = 61,
        Key_62 = 62,
        Key_63 = 63,
        Key_64 = 64,
        Key_65 = 65,
        Key_66 = 66,
        Key_67 = 67,
        Key_68 = 68,
        Key_69 = 69,
        Key_70 = 70,
        Key_71 = 71,
        Key_72 = 72,
        Key_73 = 73,
        Key_74 = 74,
        Key_75 = 75,
        Key_76 = 76,
        Key_77 = 77,
        Key_78 = 78,
        Key_79 = 79,
        Key_80 = 80,
        Key_81 = 81,
        Key_82 = 82,
        Key_83 = 83,
        Key_84 = 84,
        Key_85 = 85,
        Key_86 = 86,
        Key_87 = 87,
        Key_88 = 88,
        Key_89 = 89,
        Key_90 = 90,
        Key_91 = 91,
        Key_92 = 92,
        Key_93 = 93,
        Key_94 = 94,
        Key_95 = 95,
        Key_96 = 96,
        Key_97 = 97,
        Key_98 = 98,
        Key_99 = 99,
        Key_100 = 100,
        /// <summary>
        /// Neither special value is recorded in the controller's per-key LED tracking; All is used
        /// to switch every LED at once.
        /// </summary>
        Key_None = 254,
        All = 255,
        // the spellings of the other panels
        UNKNOWN = Key_None, REMOTE_KEY_INVALID = Key_None, Nothing = Key_None, NULL = Key_None,
        KEY_1 = Key_1,
        /// <summary>The function keys follow each other from Key_1 (F1).</summary>
        F1 = Key_1,
        // the named keys of the Remote B panel
        Play = 40, Stop = 41, Pause = 42, PlayReverse = 43, FastForward = 44, Rewind = 45,
        FrameNext = 46, FramePrevious = 47, RCMS = 48, AddPlaylist = 49,
        ClipInSource = 50, ClipOutSource = 51, ClipInPlayer = 52, ClipOutPlayer = 53,
        MarkIn = 54, MarkOut = 55, FKey = 56, Speed = 57, eject = 58, shift = 59,
    }

    /// <summary>
    /// Occupies the low two bits of the LED byte, so the combined value 0x03 (Green 0x01 | Red
    /// 0x02) is shared by Unknown and Orange.
    /// </summary>
    public enum LedColor : byte
    {
        Off = 0x00,
        Green = 0x01,
        Red = 0x02,
        Unknown = 0x03,
        // the spellings of the other panels; both colours lit show orange (yellow)
        GREEN = Green, LED_COLOR_GREEN = Green, LED_GREEN = Green,
        RED = Red, LED_COLOR_RED = Red,
        No = Off, OFF = Off, LED_OFF = Off,
        Orange = 0x03, LED_ORANGE = 0x03, YELLOW = 0x03,
    }
    /// <summary>
    /// Occupies the high bits of the LED byte so it can be ORed with a colour, e.g. Green | Slow =
    /// 0x41; Fast (0xC0) includes Slow's 0x40 bit.
    /// </summary>
    public enum LedBlink : byte
    {
        None = 0x00,
        Slow = 0x40,
        Fast = 0xC0,
        // the spellings of the other panels
        No = None, OFF = None, Off = None, BLINK_0 = None, LED_BLINKING_OFF = None, LED_BLINK_OFF = None,
        On = Slow, BLINK_250_500_LOOP = Slow, LED_BLINK_BLINKNUM = Slow,
        LED_BLINKING_FASTEST = Fast,
    }

    /// <summary>
    /// Written as the single argument byte of the brake frame.
    /// </summary>
    public enum WheelBrake : byte
    {
        No = 0x00,
        Yes = 0x01,
        // the spellings of the other panels
        Off = No, FreeRun = No, WHEEL_BRAKE_OFF = No, WHEEL_BRAKE_RELEASED = No,
        Active = Yes, FullBrake = Yes,
    }

    /// <summary>
    /// The encoder writes the byte of whichever member it is given, including 0x05 to 0x08 and
    /// 0xFF; no member is rejected.
    /// </summary>
    public enum WheelMode : byte
    {
        Jog = 0x00,
        Shuttle = 0x01,
        Var = 0x02,
        ShiftVar = 0x03,
        FastJog = 0x04,
        // the spellings of the other panels (reverse variable speed is the shifted one)
        WHEEL_MODE_JOG = Jog, WHEEL_MODE_SHUTTLE = Shuttle,
        WHEEL_MODE_VARIABLE = Var, WHEELMODE_VAR_SPEED = Var,
        WHEELMODE_VAR_SPEED_SHIFT = ShiftVar, RVar = ShiftVar, VarInv = ShiftVar,
        WHEEL_MODE_FAST_JOG = FastJog, Fast = FastJog,
        // panel states that the wheel reports but that are not sent as a mode
        RJogNoBrake = 0x05, WHEEL_MODE_STEP = 0x06, WHEEL_NEUTRAL_X1 = 0x07, WHEEL_STOP = 0x08,
        Nothing = 0xFF,
    }

    #endregion

    /// <summary>
    /// Holds the fields of every outgoing command kind in one place; a subclass sets only its own,
    /// and the rest keep their defaults.
    /// </summary>
    public abstract class SendCommandData
    {
        #region Variables

        internal LedColor m_LedColor;
        internal LedBlink m_LedBlink;
        /// <summary>
        /// Defaults to Key_None, so commands that are not LED commands carry no key.
        /// </summary>
        internal RemoteKey m_RemoteKey = RemoteKey.Key_None;
        internal WheelBrake m_WheelBrake;
        /// <summary>
        /// Written unchanged as the buzzer frame's argument byte.
        /// </summary>
        internal byte m_25msMultiplicator;
        internal WheelMode m_WheelMode;
        internal byte m_WheelPostion;
        #endregion

        #region Constructeur/Destructeur

        public SendCommandData()
        {
        }

        #endregion
    }

    #region SetLed

    /// <summary>
    /// Encoded as a three-byte frame; the controller also records it per key unless the key is
    /// Key_None or All.
    /// </summary>
    public class SetLed : SendCommandData
    {
        #region Constructeur/Destructeur

        public SetLed(RemoteKey _RemoteKey, LedColor _LedColor, LedBlink _LedBlink)
            : base()
        {
            m_RemoteKey = _RemoteKey;
            m_LedColor = _LedColor;
            m_LedBlink = _LedBlink;
        }

        /// <summary>A steady (not blinking) LED.</summary>
        public SetLed(RemoteKey _RemoteKey, LedColor _LedColor)
            : this(_RemoteKey, _LedColor, LedBlink.None)
        {
        }

        #endregion
    }
    #endregion

    #region SetWheelBrake

    /// <summary>
    /// Encoded as code 0x04 followed by the brake byte.
    /// </summary>
    public class SetWheelBrake : SendCommandData
    {
        #region Constructeur/Destructeur

        public SetWheelBrake(WheelBrake _WheelBrake)
            : base()
        {
            m_WheelBrake = _WheelBrake;
        }

        #endregion
    }
    #endregion

    #region SetBuzzer

    /// <summary>
    /// Encoded as code 0x05 followed by the multiplicator byte.
    /// </summary>
    public class SetBuzzer : SendCommandData
    {
        #region Constructeur/Destructeur

        public SetBuzzer(byte _25msMultiplicator)
            : base()
        {
            m_25msMultiplicator = _25msMultiplicator;
        }

        #endregion
    }
    #endregion

    #region SetWheelMode

    /// <summary>
    /// Encoded as code 0x06, mode byte and position byte; the controller pauses 100 ms before
    /// sending each one.
    /// </summary>
    public class SetWheelMode : SendCommandData
    {
        #region Constructeur/Destructeur

        public SetWheelMode(WheelMode _WheelMode,byte _WheelPostion)
            : base()
        {
            m_WheelMode = _WheelMode;
            m_WheelPostion = _WheelPostion;
        }

        #endregion
    }
    #endregion

    #region RequestPresence

    /// <summary>
    /// Sent by the serial poller on every cycle; the reply is a presence frame.
    /// </summary>
    public class RequestPresence : SendCommandData
    {
        #region Constructeur/Destructeur

        public RequestPresence()
        {
        }

        #endregion
    }
    #endregion

    #region RequestVersion

    /// <summary>
    /// Sent at construction and by the poller while no version is stored; the reply is a version
    /// frame.
    /// </summary>
    public class RequestVersion : SendCommandData
    {
        #region Constructeur/Destructeur

        public RequestVersion()
        {
        }

        #endregion
    }
    #endregion

    #region RequestCurrentPosition

    /// <summary>
    /// Sent by the poller together with the version request while no version is stored.
    /// </summary>
    public class RequestCurrentPosition : SendCommandData
    {
        #region Constructeur/Destructeur

        public RequestCurrentPosition()
        {
        }

        #endregion
    }
    #endregion
}
