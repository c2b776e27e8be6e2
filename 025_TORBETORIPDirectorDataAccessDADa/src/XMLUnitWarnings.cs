using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

    [Serializable]
    [TableDBNameAttribute("XMLUnitWarnings")]
    internal partial class XMLUnitWarnings : DataObjectBase<IDAXMLUnitWarnings, XMLUnitWarnings>, IDAXMLUnitWarnings
    {
        /// <summary>
        /// Binding maps are static, so every instance of this class shares one map; the setter on
        /// any instance replaces it for all.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Shared by all instances like the property binding above; assigning it through one object
        /// changes what every XMLUnitWarnings reports.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Gets or sets the DB properties binding.
        /// </summary>
        /// <value>The DB properties binding.</value>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Static and empty until assigned; the constructor passes "XMLUnitWarnings" to the base,
        /// but this field only changes through the setter.
        /// </summary>
        private static String s_TableName = String.Empty;
        /// <summary>
        /// Gets or sets the name of the table.
        /// </summary>
        /// <value>The name of the table.</value>
        public override String TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// Gets the xml unit ID value.
        /// </summary>
        [FieldDBNameAttribute(IsKey = true, DBName = "ID", IsReadOnly = true)]
        public DataPrimitif<Int32> XmlUnitID
        {
            get { return m_XMLUnitID; }
        }

        /// <summary>
        /// Gets the xml unit stream warnings value.
        /// </summary>
        [FieldDBNameAttribute(DBName = "XFileStreamWarnings")]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> StreamWarnings
        {
            get { return m_StreamWarnings; }
        }
        /// <summary>
        /// Gets the xml unit clip backup warnings value.
        /// </summary>
        [FieldDBNameAttribute(DBName = "XFileClipBackupWarnings")]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> ClipBackupWarnings
        {
            get { return m_ClipBackupWarnings; }
        }
        /// <summary>
        /// Gets the xml unit playlist backup warnings value.
        /// </summary>
        [FieldDBNameAttribute(DBName = "XFilePlaylistBackupWarnings")]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> PlaylistBackupWarnings
        {
            get { return m_PlaylistBackupWarnings; }
        }
        /// <summary>
        /// Gets the xml unit grab warnings value.
        /// </summary>
        [FieldDBNameAttribute(DBName = "XFileGrabWarnings")]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> GrabWarnings
        {
            get { return m_GrabWarnings; }
        }
        /// <summary>
        ///  Gets the xml unit XTGateway warnings value.
        /// </summary>
        [FieldDBNameAttribute(DBName = "XFileXTGatewayWarnings")]
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> XTGatewayWarnings
        {
            get { return m_XTGatewayWarnings; }
        }

        //***********************************************************
        #region { Attributes }

        /// <summary>
        /// The XML unit ID
        /// </summary>
        public DataPrimitif<Int32> m_XMLUnitID = new DataPrimitif<Int32>();

        /// <summary>
        /// The warnings on stream on XML unit.
        /// </summary>
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_StreamWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();

        /// <summary>
        /// The warnings on clip backup on XML unit.
        /// </summary>
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_ClipBackupWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();

        /// <summary>
        /// The warnings on playlist backup on XML unit.
        /// </summary>
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_PlaylistBackupWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();

        /// <summary>
        /// The warnings on grab on XML unit.
        /// </summary>
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_GrabWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();

        /// <summary>
        /// The warnings on XTGateway on XML unit.
        /// </summary>
        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_XTGatewayWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();

        /// <summary>
        /// Initializes a new instance of the <see cref="XMLUnitWarnings" /> class.
        /// </summary>
        public XMLUnitWarnings()
            : base("XMLUnitWarnings", 0, 0)
        {
        }

        #endregion
        //***********************************************************

        //***********************************************************
        #region { Methods }
        /// <summary>
        /// Method to serialize obeject for XtSequence when it use System.Net.Sockets.NetworkStream for listen message
        /// </summary>
        /// <returns>byte Table of serilize object</returns>
        public override byte[] ToByte()
        {
            // Wire layout is 16 bytes: a 4-byte ID followed by five 2-byte warning fields, in this
            // exact order; FromByte reads them back in the same order.
            List<byte> byteData = new List<byte>();
            try
            {
                // Written first because FromByte reads the first four bytes as the ID; reordering
                // these calls breaks every reader of the message.
                byteData.AddRange(m_XMLUnitID.Value.IPD_ToByteArray());
                // Each warning enum is narrowed to Int16 so it takes two bytes, matching the Int16
                // storage type of the DataEnum and the two-byte reads in FromByte.
                byteData.AddRange(((Int16)m_StreamWarnings.Value).IPD_ToByteArray());
                byteData.AddRange(((Int16)m_ClipBackupWarnings.Value).IPD_ToByteArray());
                byteData.AddRange(((Int16)m_PlaylistBackupWarnings.Value).IPD_ToByteArray());
                byteData.AddRange(((Int16)m_GrabWarnings.Value).IPD_ToByteArray());
                byteData.AddRange(((Int16)m_XTGatewayWarnings.Value).IPD_ToByteArray());
            }
            catch (Exception e)
            {
                // On failure the bytes added so far are still returned, so a caller can receive a
                // shorter message than the 16 bytes expected.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return byteData.ToArray();
        }

        /// <summary>
        /// Method to Unserialize object.
        /// </summary>
        /// <param name="_byteData">table of bytes to deserialize.</param>
        /// <returns>position of pointer used after deserialisazation</returns>
        public override int FromByte(params byte[] _byteData)
        {
            // Reads from the start of the buffer; use the overload with a start offset when this
            // record sits inside a larger message.
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// froms the byte.
        /// </summary>
        /// <param name="_StartCounterSource">The _ start counter source.</param>
        /// <param name="_byteData">The _byte data.</param>
        /// <returns>Int32.</returns>
        public override int FromByte(int _StartCounterSource, params byte[] _byteData)
        {
            // Only used to reach the Int32 extension method; its value is not read into the
            // result.
            Int32 id = 0;
            // Only used to reach the Int16 extension method for the two-byte warning fields.
            Int16 tempEmplacement = 0;
            Int32 StartCounter = _StartCounterSource;
            try
            {
                // Arguments are evaluated left to right in C#, so the four post-increments take
                // consecutive bytes and leave StartCounter just past the ID.
                m_XMLUnitID.ForceValue = id.IPD_FromByteArray(_byteData[StartCounter++], _byteData[StartCounter++], _byteData[StartCounter++], _byteData[StartCounter++]);

                // The Int16 result is widened to Int32 here and narrowed back before the enum
                // cast, so the value is unchanged.
                Int32 encodeIntTemp = tempEmplacement.IPD_FromByteArray(_byteData[StartCounter++], _byteData[StartCounter++]);
                // ForceValue is used for every field while reading back, as opposed to the Value
                // setter used in FromXMLUnit.
                m_StreamWarnings.ForceValue = (CIPRemoteConstants.SourceItemWarning)(Int16)encodeIntTemp;

                encodeIntTemp = tempEmplacement.IPD_FromByteArray(_byteData[StartCounter++], _byteData[StartCounter++]);
                m_ClipBackupWarnings.ForceValue = (CIPRemoteConstants.SourceItemWarning)(Int16)encodeIntTemp;

                encodeIntTemp = tempEmplacement.IPD_FromByteArray(_byteData[StartCounter++], _byteData[StartCounter++]);
                m_PlaylistBackupWarnings.ForceValue = (CIPRemoteConstants.SourceItemWarning)(Int16)encodeIntTemp;

                encodeIntTemp = tempEmplacement.IPD_FromByteArray(_byteData[StartCounter++], _byteData[StartCounter++]);
                m_GrabWarnings.ForceValue = (CIPRemoteConstants.SourceItemWarning)(Int16)encodeIntTemp;

                encodeIntTemp = tempEmplacement.IPD_FromByteArray(_byteData[StartCounter++], _byteData[StartCounter++]);
                m_XTGatewayWarnings.ForceValue = (CIPRemoteConstants.SourceItemWarning)(Int16)encodeIntTemp;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // A short or bad buffer ends up reported as fully consumed, so a caller walking
                // several records stops instead of reading from a broken offset. Fields read
                // before the failure keep their new values.
                StartCounter = _byteData.Length;
            }
            // On success this is the start offset plus 16, the position of the next record in the
            // buffer.
            return StartCounter;
        }

        public void FromXMLUnit(IDAXMLUnit _xmlUnit)
        {
            try
            {
                // Change flags are cleared first so that afterwards only the fields copied below
                // show as changed.
                ResetAllWasChanged();
                // All six values come from the matching fields of the XML unit, so this record
                // mirrors that unit's warning columns.
                XmlUnitID.Value = _xmlUnit.ID.Value;
                StreamWarnings.Value = _xmlUnit.XFileStreamWarnings.Value;
                ClipBackupWarnings.Value = _xmlUnit.XFileClipBackupWarnings.Value;
                PlaylistBackupWarnings.Value = _xmlUnit.XFilePlaylistBackupWarnings.Value;
                GrabWarnings.Value = _xmlUnit.XFileGrabWarnings.Value;
                XTGatewayWarnings.Value = _xmlUnit.XFileXTGatewayWarnings.Value;
            }
            catch (Exception ex)
            {
                // A null unit or field is logged and the copy stops there, leaving the earlier
                // fields set and the rest unchanged.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }//End class
}
