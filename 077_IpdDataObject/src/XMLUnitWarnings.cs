/*
 * Holds the five per-source warning values of one XMLUnit row, identified by its ID and mapped to
 * the XMLUnit table. An instance is filled either by copying from an XMLUnit through FromXMLUnit
 * or by unpacking bytes. ToByte and FromByte share a fixed 14-byte layout: a 4-byte ID, then five
 * 2-byte warning values in the order stream, clip backup, playlist backup, grab and XT gateway.
 * Both methods must keep that order for records to round-trip. Conversion errors are logged
 * instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenlaNix;
using static RenlaNix.CConvert;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    #region XMLUnitWarnings

    /// <summary>
    /// Define XMLUnit Warnings
    /// </summary>
    [Serializable]
    [TableDBName("XMLUnit")]
    public class XMLUnitWarnings : DataObjectBase , IEquatable<TargetJobProgressInfo>
    {
        #region Properties
        /// <summary>
        /// Static, so the bindings and the table name are shared by all XMLUnitWarnings instances
        /// and kept separate from other DataObjectBase subclasses.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static string s_TableName = "";
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #region Members
        /// <summary>
        /// ID is the only field marked with a leading true. The five warning columns pass just four
        /// arguments and rely on the attribute's remaining defaults.
        /// </summary>
        [FieldDBName(true, "ID", true, false, false, false, true)]
        public DataPrimitif<int> XmlUnitID { get { return m_XMLUnitID; } }
        [FieldDBName(false, "XFileStreamWarnings", false, true)]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> StreamWarnings { get { return m_StreamWarnings; } }
        [FieldDBName(false, "XFileClipBackupWarnings", false, true)]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> ClipBackupWarnings { get { return m_ClipBackupWarnings; } }
        [FieldDBName(false, "XFilePlaylistBackupWarnings", false, true)]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> PlaylistBackupWarnings { get { return m_PlaylistBackupWarnings; } }
        [FieldDBName(false, "XFileGrabWarnings", false, true)]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> GrabWarnings { get { return m_GrabWarnings; } }
        [FieldDBName(false, "XFileXTGatewayWarnings", false, true)]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XTGatewayWarnings { get { return m_XTGatewayWarnings; } }

        
        #region Data members
        /// <summary>
        /// These backing fields are public, so callers can reach them directly as well as through
        /// the read-only properties above.
        /// </summary>
        public DataPrimitif<int> m_XMLUnitID = new DataPrimitif<int>();
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_StreamWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_ClipBackupWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_PlaylistBackupWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_GrabWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_XTGatewayWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();
        #endregion
	
        #endregion Members

        #endregion Properties

        public XMLUnitWarnings() : base("XMLUnitWarnings", 0, 0) { }

        #region Binary method implementation
        /// <summary>
        /// Writes the ID as an Int32 and each warning value as an Int16. Example: 4 + 5 × 2 = 14
        /// bytes.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> l_ByteArray = new List<byte>();
            try
            {
                l_ByteArray.AddRange(Converter.Int32ToByteArray(m_XMLUnitID.Value));
                // The cast matches the short storage type declared for each DataEnum, so each
                // warning takes exactly two bytes.
                l_ByteArray.AddRange(Converter.Int16ToByteArray((Int16)m_StreamWarnings.Value));
                l_ByteArray.AddRange(Converter.Int16ToByteArray((Int16)m_ClipBackupWarnings.Value));
                l_ByteArray.AddRange(Converter.Int16ToByteArray((Int16)m_PlaylistBackupWarnings.Value));
                l_ByteArray.AddRange(Converter.Int16ToByteArray((Int16)m_GrabWarnings.Value));
                l_ByteArray.AddRange(Converter.Int16ToByteArray((Int16)m_XTGatewayWarnings.Value));
            }
            catch (Exception l_Exception)
            {
                // The exception is only logged, so the array returned holds whatever fields were
                // written before the failure.
                CLog.Log.AddException(m_LogType, l_Exception);
            }
            return l_ByteArray.ToArray();
        }
        /// <summary>
        /// Reads from offset 0 and returns the offset just past the last byte consumed.
        /// </summary>
        public override int FromByte(params byte[] _ByteData) { return this.FromByte(0, _ByteData); }
        /// <summary>
        /// Each post-increment advances the counter one byte, and the method returns the position
        /// after the record so callers can read several records in a row. Example: starting at 10,
        /// the ID uses bytes 10 to 13, the warnings use 14 to 23, and the method returns 24.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_ByteArrayCounter = _StartCounterSource;
            try
            {
                m_XMLUnitID.ForceValue = Converter.ByteArrayToInt32(
                                                        _ByteData[l_ByteArrayCounter++],
                                                        _ByteData[l_ByteArrayCounter++],
                                                        _ByteData[l_ByteArrayCounter++],
                                                        _ByteData[l_ByteArrayCounter++]
                                                        );

                // The Int16 read from the buffer is cast straight to the enum type, so any 16-bit
                // value is accepted, whether or not it names a defined member.
                m_StreamWarnings.ForceValue = (CIPRemoteConstants.SourceItemWarning)Converter.ByteArrayToInt16(
                                                        _ByteData[l_ByteArrayCounter++],
                                                        _ByteData[l_ByteArrayCounter++]
                                                        );
                m_ClipBackupWarnings.ForceValue = (CIPRemoteConstants.SourceItemWarning)Converter.ByteArrayToInt16(
                                                        _ByteData[l_ByteArrayCounter++],
                                                        _ByteData[l_ByteArrayCounter++]
                                                        );
                m_PlaylistBackupWarnings.ForceValue = (CIPRemoteConstants.SourceItemWarning)Converter.ByteArrayToInt16(
                                                        _ByteData[l_ByteArrayCounter++],
                                                        _ByteData[l_ByteArrayCounter++]
                                                        );
                m_GrabWarnings.ForceValue = (CIPRemoteConstants.SourceItemWarning)Converter.ByteArrayToInt16(
                                                        _ByteData[l_ByteArrayCounter++],
                                                        _ByteData[l_ByteArrayCounter++]
                                                        );
                m_XTGatewayWarnings.ForceValue = (CIPRemoteConstants.SourceItemWarning)Converter.ByteArrayToInt16(
                                                        _ByteData[l_ByteArrayCounter++],
                                                        _ByteData[l_ByteArrayCounter++]
                                                        );
            }
            catch (Exception l_Exception)
            {
                CLog.Log.AddException(m_LogType, l_Exception);
                // A short buffer ends in an index exception. The counter is then moved to the end
                // of the array so a caller reading further records sees the buffer as consumed.
                // Fields read before the failure keep their new values.
                l_ByteArrayCounter = _ByteData.Length;
            }
            return l_ByteArrayCounter;
        }
        #endregion Binary method implementation

        #region objects from XMLUnit

        /// <summary>
        /// Copies the ID and the five warning values from the matching XFile fields of the given
        /// XMLUnit.
        /// </summary>
        public void FromXMLUnit(XMLUnit _xmlUnit)
        {
            try
            {
                // Change flags are cleared before the copy, so flags set before this call do not
                // survive into the new state.
                this.ResetAllWasChanged();
                this.XmlUnitID.Value = _xmlUnit.ID.Value;
                this.StreamWarnings.Value = _xmlUnit.XFileStreamWarnings.Value;
                this.ClipBackupWarnings.Value = _xmlUnit.XFileClipBackupWarnings.Value;
                this.PlaylistBackupWarnings.Value = _xmlUnit.XFilePlaylistBackupWarnings.Value;
                this.GrabWarnings.Value = _xmlUnit.XFileGrabWarnings.Value;
                this.XTGatewayWarnings.Value = _xmlUnit.XFileXTGatewayWarnings.Value;
            }
            catch (Exception l_Exception)
            {
                // A null XMLUnit or an exception during copying is logged and swallowed. The
                // fields copied before the failure keep their new values.
                CLog.Log.AddException(m_LogType, l_Exception);
            }
        }

        #endregion objects from XMLUnit

        #region IEquatable<TargetJobProgressInfo> Members

        /// <summary>
        /// The comparison is handed to the TargetJobProgressInfo instance. A null other raises a
        /// NullReferenceException that is not caught here.
        /// </summary>
        public bool Equals(TargetJobProgressInfo other)
        {
            return other.Equals(this);
        }

        #endregion
    }
    #endregion XMLUnitWarnings
}
