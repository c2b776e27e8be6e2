/*
 * Holds eighteen change-tracked timeline configuration values and converts them to and from a
 * fixed 26-byte buffer. ToByte appends the fields in a set order and writes zero for any field
 * other than Play whose WasChanged is false. FromByte reads back the same order through ForceValue
 * and returns the offset just past the last byte read. Both methods catch and log any exception;
 * ToByte then returns an empty array and FromByte returns the buffer length. The binding
 * dictionaries and the table name are static, so every instance of the class shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class TimelineConfigArg : DataObjectBase
    {
        /// <summary>
        /// Reads and writes the static field declared further down, so a value set through any one
        /// instance replaces the dictionary for all TimelineConfigArg objects.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Routes to a static field in the same way as PropertiesBinding, so the database binding
        /// is one dictionary shared by every instance.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// The table name is static too: setting it on one object changes it for all objects of
        /// this class.
        /// </summary>
        public override String TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// The attribute takes its flags by position. TLVersion passes false for the last two,
        /// while the other seventeen properties pass true, true.
        /// </summary>
        [FieldDBName(false, "TLVersion", false, false, false, false, false)]
        public DataPrimitif<Byte> TLVersion
        {
            get { return m_TLVersion; }
        }

        /// <summary>
        /// Each property has only a getter that returns its backing DataPrimitif. Callers therefore
        /// set values on that returned object rather than replacing it, and ToByte later checks its
        /// WasChanged flag.
        /// </summary>
        [FieldDBName(false, "NumberOfTracks", false, false, false, true, true)]
        public DataPrimitif<UInt16> NumberOfTracks
        {
            get { return m_NumberOfTracks; }
        }

        [FieldDBName(false, "ConfigAudio", false, false, false, true, true)]
        public DataPrimitif<Byte> ConfigAudio
        {
            get { return m_ConfigAudio; }
        }

        [FieldDBName(false, "Mode", false, false, false, true, true)]
        public DataPrimitif<Byte> Mode
        {
            get { return m_Mode; }
        }

        [FieldDBName(false, "NumTimeline", false, false, false, true, true)]
        public DataPrimitif<Byte> NumTimeline
        {
            get { return m_NumTimeline; }
        }

        [FieldDBName(false, "PrvWithBlackScreen", false, false, false, true, true)]
        public DataPrimitif<Byte> PrvWithBlackScreen
        {
            get { return m_PrvWithBlackScreen; }
        }

        [FieldDBName(false, "BitmapCmdPlayer", false, false, false, true, true)]
        public DataPrimitif<Int16> BitmapCmdPlayer
        {
            get { return m_BitmapCmdPlayer; }
        }

        [FieldDBName(false, "GuardBand", false, false, false, true, true)]
        public DataPrimitif<UInt32> GuardBand
        {
            get { return m_GuardBand; }
        }

        [FieldDBName(false, "BaseIdLsm", false, false, false, true, true)]
        public DataPrimitif<Int16> BaseIdLsm
        {
            get { return m_BaseIdLsm; }
        }

        [FieldDBName(false, "BaseCamera", false, false, false, true, true)]
        public DataPrimitif<Byte> BaseCamera
        {
            get { return m_BaseCamera; }
        }

        [FieldDBName(false, "BaseNumMachine", false, false, false, true, true)]
        public DataPrimitif<Byte> BaseNumMachine
        {
            get { return m_BaseNumMachine; }
        }

        [FieldDBName(false, "NumUser", false, false, false, true, true)]
        public DataPrimitif<Byte> NumUser
        {
            get { return m_NumUser; }
        }

        [FieldDBName(false, "Play", false, false, false, true, true)]
        public DataPrimitif<Boolean> Play
        {
            get { return m_Play; }
        }

        [FieldDBName(false, "PlaySpeedN", false, false, false, true, true)]
        public DataPrimitif<Int16> PlaySpeedN
        {
            get { return m_PlaySpeedN; }
        }

        [FieldDBName(false, "PlaySpeedD", false, false, false, true, true)]
        public DataPrimitif<UInt16> PlaySpeedD
        {
            get { return m_PlaySpeedD; }
        }

        [FieldDBName(false, "EditorChannel", false, false, false, true, true)]
        public DataPrimitif<Byte> EditorChannel
        {
            get { return m_EditorChannel; }
        }

        [FieldDBName(false, "PlayerChannel", false, false, false, true, true)]
        public DataPrimitif<Byte> PlayerChannel
        {
            get { return m_PlayerChannel; }
        }

        [FieldDBName(false, "BrowseMode", false, false, false, true, true)]
        public DataPrimitif<Byte> BrowseMode
        {
            get { return m_BrowseMode; }
        }

        /// <summary>
        /// Every backing field is created with the object, so the getters never return null.
        /// FromByte writes into these same instances through ForceValue.
        /// </summary>
        protected DataPrimitif<Byte> m_TLVersion = new DataPrimitif<Byte>();
        protected DataPrimitif<UInt16> m_NumberOfTracks = new DataPrimitif<UInt16>();
        protected DataPrimitif<Byte> m_ConfigAudio = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_Mode = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_NumTimeline = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_PrvWithBlackScreen = new DataPrimitif<Byte>();
        protected DataPrimitif<Int16> m_BitmapCmdPlayer = new DataPrimitif<Int16>();
        protected DataPrimitif<UInt32> m_GuardBand = new DataPrimitif<UInt32>();
        protected DataPrimitif<Int16> m_BaseIdLsm = new DataPrimitif<Int16>();
        protected DataPrimitif<Byte> m_BaseCamera = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_BaseNumMachine = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_NumUser = new DataPrimitif<Byte>();
        protected DataPrimitif<Boolean> m_Play = new DataPrimitif<Boolean>();
        protected DataPrimitif<Int16> m_PlaySpeedN = new DataPrimitif<Int16>();
        protected DataPrimitif<UInt16> m_PlaySpeedD = new DataPrimitif<UInt16>();
        protected DataPrimitif<Byte> m_EditorChannel = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_PlayerChannel = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_BrowseMode = new DataPrimitif<Byte>();
        
        
       /// <summary>
       /// Appel du constructeur parent pour la declaration correct du nom de l'objet
       /// </summary>
        public TimelineConfigArg()
            : base("TimelineConfigArg", 0, 0)
        {}

        /// <summary>
        /// These statics start out null and empty and change only through the override setters
        /// above, whichever instance calls them.
        /// </summary>
        static private Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        static private Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static private String s_TableName = "";


        /// <summary>
        /// Conversion d'un objet en buffer binaire
        /// </summary>
        /// <returns>tableau de buffer</returns>
        public override byte[] ToByte()
        {
            // Grows field by field in wire order. The position of each append is the byte offset
            // noted in the comment above it.
            List<Byte> m_ByteArray = new List<byte>();
            try
            {
                // These temporaries are reused across several fields. Both branches of every test
                // assign them, so a value left from an earlier field is never written by mistake.
                UInt16 u16TmpValue = 0;
                Int16 s16TmpValue = 0;
                UInt32 u32TmpValue = 0;
                // Prise en compte des String Unicode
                m_UnicodeFlag = new Byte[1];


                // 0 -> TLVersion
                if (m_TLVersion.WasChanged)
                    m_ByteArray.Add(m_TLVersion.Value);
                else
                    m_ByteArray.Add(0);
            	// 1-2 -> NumberOfTracks
            	if (m_NumberOfTracks.WasChanged)
		            u16TmpValue = m_NumberOfTracks.Value;
		        else
                    u16TmpValue = 0;
	            // NumberOfTracks takes offsets 1-2. Changing the width of any field shifts every
	            // later offset and must be matched in FromByte.
	            m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(u16TmpValue));

                // 3 -> ConfigAudio
                if (m_ConfigAudio.WasChanged)
                    m_ByteArray.Add(m_ConfigAudio.Value);
                else
                    m_ByteArray.Add(0);

                // 4 -> Mode
                if (m_Mode.WasChanged)
                    m_ByteArray.Add(m_Mode.Value);
                else
                    m_ByteArray.Add(0);

                // 5 -> NumTimeline
                if (m_NumTimeline.WasChanged)
                    m_ByteArray.Add(m_NumTimeline.Value);
                else
                    m_ByteArray.Add(0);

                // 6 -> PrvWithBlackScreen
                if (m_PrvWithBlackScreen.WasChanged)
                    m_ByteArray.Add(m_PrvWithBlackScreen.Value);
                else
                    m_ByteArray.Add(0);

                // 7-8 -> BitmapCmdPlayer
                if (m_BitmapCmdPlayer.WasChanged)
                    s16TmpValue = m_BitmapCmdPlayer.Value;
                else
                    s16TmpValue = 0;
                // The signed value still takes exactly two bytes; for example, -1 writes two bytes
                // at offsets 7-8.
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(s16TmpValue));

                // 9-12 -> GuardBand
                if (m_GuardBand.WasChanged)
                    u32TmpValue = m_GuardBand.Value;
                else
                    u32TmpValue = 0;
                // GuardBand takes four bytes at offsets 9-12. When it is unchanged, four zero
                // bytes are written there.
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(u32TmpValue));

                // 13-14 -> BaseIdLsm
                if (m_BaseIdLsm.WasChanged)
                    s16TmpValue = m_BaseIdLsm.Value;
                else
                    s16TmpValue = 0;
                // BaseIdLsm reuses s16TmpValue after BitmapCmdPlayer. Both branches overwrite it,
                // so the earlier value does not carry over.
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(s16TmpValue));

                // 15 -> BaseCamera
                if (m_BaseCamera.WasChanged)
                    m_ByteArray.Add(m_BaseCamera.Value);
                else
                    m_ByteArray.Add(0);

                // 16 -> BaseNumMachine
                if (m_BaseNumMachine.WasChanged)
                    m_ByteArray.Add(m_BaseNumMachine.Value);
                else
                    m_ByteArray.Add(0);

                // 17 -> NumUser
                if (m_NumUser.WasChanged)
                    m_ByteArray.Add(m_NumUser.Value);
                else
                    m_ByteArray.Add(0);

                // 18 -> Play
                m_ByteArray.Add(System.Convert.ToByte((bool)m_Play));

                // 19-20 -> PlaySpeedN
                if (m_PlaySpeedN.WasChanged)
                    s16TmpValue = m_PlaySpeedN.Value;
                else
                    s16TmpValue = 0;
                // PlaySpeedN is signed and PlaySpeedD below is unsigned. Each takes two bytes, at
                // 19-20 and 21-22.
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(s16TmpValue));

                // 21-22 -> PlaySpeedD
                if (m_PlaySpeedD.WasChanged)
                    u16TmpValue = m_PlaySpeedD.Value;
                else
                    u16TmpValue = 0;
                // After this append the buffer holds 23 bytes, and the three one-byte channel and
                // browse fields bring it to 26.
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(u16TmpValue));

                // 23 -> EditorChannel
                if (m_EditorChannel.WasChanged)
                    m_ByteArray.Add(m_EditorChannel.Value);
                else
                    m_ByteArray.Add(0);

                // 24 -> PlayerChannel
                if (m_PlayerChannel.WasChanged)
                    m_ByteArray.Add(m_PlayerChannel.Value);
                else
                    m_ByteArray.Add(0);

                // 25 -> BrowseMode
                if (m_BrowseMode.WasChanged)
                    m_ByteArray.Add(m_BrowseMode.Value);
                else
                    m_ByteArray.Add(0);

            }
            catch (Exception v_Excp)
            {
                // The exception is logged rather than rethrown, so callers cannot tell a failure
                // from the returned value alone except by its length.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, v_Excp);
                // Clearing discards the partly built buffer, so a failure yields an empty array
                // instead of a truncated layout.
                m_ByteArray.Clear();
            }    
            // On success the array is always 26 bytes long.
            return m_ByteArray.ToArray();
        }

        /// <summary>
        /// Conversion de l'objet sous forme de binaire en objet 
        /// </summary>
        /// <param name="_ByteData"></param>
        public override int FromByte(params byte[] _ByteData)
        {
            // The params overload starts reading at offset 0.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Conversion d'un buffer binaire donne a une position donnee
        /// en objet 
        /// </summary>
        /// <param name="_StartCounterSource">position de depart</param>
        /// <param name="_ByteData">buffer de donnee</param>
        /// <returns>position de fin de lecture</returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Reading starts at the caller's position. For example, a start of 10 in a buffer of
            // at least 36 bytes returns 36 on success.
            int v_StartCounter = _StartCounterSource;
            try
            {
                // 0 -> TLVErsion
                m_TLVersion.ForceValue = _ByteData[v_StartCounter];
                v_StartCounter++;
            	// 1-2 -> NumberOfTracks
                m_NumberOfTracks.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1] });
            	// The two bytes of NumberOfTracks are copied into a new array before conversion,
            	// so the helper sees only that field.
            	v_StartCounter += 2;

                // 3 -> ConfigAudio
                m_ConfigAudio.ForceValue = _ByteData[v_StartCounter];
                v_StartCounter++;

                // 4 -> Mode
                m_Mode.ForceValue = _ByteData[v_StartCounter];
                v_StartCounter++;

                // 5 -> NumTimeline
                m_NumTimeline.ForceValue = _ByteData[v_StartCounter];
                v_StartCounter++;

                // 6 -> PrvWithBlackScreen
                m_PrvWithBlackScreen.ForceValue = _ByteData[v_StartCounter];
                v_StartCounter++;

                // 7-8 -> BitmapCmdPlayer
                m_BitmapCmdPlayer.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1] });
                v_StartCounter += 2;

                // 9-12 -> GuardBand
                m_GuardBand.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1], _ByteData[v_StartCounter + 2], _ByteData[v_StartCounter + 3] });
                // GuardBand consumes four bytes, which brings the offset to start + 13.
                v_StartCounter += 4;

                // 13-14 -> BaseIdLsm
                BaseIdLsm.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1] });
                // This goes through the BaseIdLsm property, which returns the same m_BaseIdLsm
                // instance, so the effect is the same as the other fields.
                v_StartCounter += 2;

                // 15 -> BaseCamera
                m_BaseCamera.ForceValue = _ByteData[v_StartCounter];
                v_StartCounter++;

                // 16 -> BaseNumMachine
                m_BaseNumMachine.ForceValue = _ByteData[v_StartCounter];
                v_StartCounter++;

                // 17 -> NumUser
                m_NumUser.ForceValue = _ByteData[v_StartCounter];
                v_StartCounter++;

                // 18 -> Play
                m_Play.ForceValue = System.Convert.ToBoolean(_ByteData[v_StartCounter]);
                // Any nonzero byte reads back as true for Play.
                v_StartCounter++;

                // 19-20 -> PlaySpeedN
                m_PlaySpeedN.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1] });
                v_StartCounter += 2;

                // 21-22 -> PlaySpeedD
                m_PlaySpeedD.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1] });
                v_StartCounter += 2;

                // 23 -> EditorChannel
                m_EditorChannel.ForceValue = _ByteData[v_StartCounter];
                v_StartCounter++;

                // 24 -> PlayerChannel
                m_PlayerChannel.ForceValue = _ByteData[v_StartCounter];
                v_StartCounter++;

                // 25 -> BrowseMode
                m_BrowseMode.ForceValue = _ByteData[v_StartCounter];
                // After BrowseMode the offset has advanced by exactly 26 from the start.
                v_StartCounter++;
            }
            catch (Exception v_Excp)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, v_Excp);
                // If the buffer is too short, the index error lands here and the returned offset
                // jumps to the end. Fields read before the failure keep their new values, and the
                // rest keep their old ones.
                v_StartCounter = _ByteData.Length;
            }
            // The returned offset lets a caller continue parsing whatever follows in the same
            // buffer.
            return v_StartCounter;
        }
    }
}
