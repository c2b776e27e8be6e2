/*
 * Represents one row of the IpdBasedPlaylistTag table as a data object. Its columns are
 * DataPrimitif and DataEnum wrappers, mapped to database columns through FieldDBName attributes
 * and handled by the DataObjectBase base class. The binding dictionaries and the table name live
 * in static fields, so every instance shares one set. ToByte and FromByte turn the object into a
 * flat byte stream and back by visiting the fields in one fixed order, with each field advancing
 * the offset for the next. Clone builds a new instance carrying the same values, and every new
 * instance starts with OperationType set to PLS_UNKNOWN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("IpdBasedPlaylistTag")]
    internal class IpdBasedPlaylistTag : DataObjectBase<IDAIpdBasedPlaylistTag, IpdBasedPlaylistTag>, IDAIpdBasedPlaylistTag, IDAPrivateIpdBasedPlaylistTag
    {
        #region Private members

        /// <summary>
        /// Each column is a wrapper object created once per instance; the property setters assign
        /// into the existing wrapper rather than replacing it.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_IpdBasedPlaylistElemID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_LsmTagNum = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Command = new DataPrimitif<byte>();
        protected DataPrimitif<uint> m_TcField = new DataPrimitif<uint>();
        protected DataPrimitif<String> m_Param = new DataPrimitif<String>();
        /// <summary>
        /// SQLStatus is mapped and cloned, but ToByte does not write it, so it does not survive a
        /// ToByte and FromByte round trip.
        /// </summary>
        protected DataPrimitif<byte> m_SQLStatus = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_LinkTo = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_AdvanceDelay = new DataPrimitif<byte>();
        protected DataPrimitif<uint> m_AdvanceDelayDuration = new DataPrimitif<uint>();
        protected DataPrimitif<String> m_Comment = new DataPrimitif<String>();
        protected DataPrimitif<Guid> m_TagGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataEnum<CIPRemoteConstants.PlsOperationType, Byte> m_OperationType = new DataEnum<CIPRemoteConstants.PlsOperationType, Byte>();


        /// <summary>
        /// Static, so the dictionaries that the base class reads and writes through
        /// PropertiesBinding and DBPropertiesBinding belong to the class and are shared by all
        /// instances; they stay null until something assigns them.
        /// </summary>
        static private Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;

        static private Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Starts empty; only the TableName setter changes it, and the change applies to every
        /// instance.
        /// </summary>
        static string s_TableName = String.Empty;

        #endregion

        #region Public  members

        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        public override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        #endregion

        #region Properties

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
            // Keeps the existing m_ID wrapper and assigns the incoming value to its Value, so any
            // code already holding m_ID sees the change.
            set { m_ID.Value = value; }
        }

        [FieldDBName(true, "IpdBasedPlaylistElemID", false, false, false, false, true)]
        public DataPrimitif<int> IpdBasedPlaylistElemID
        {
            get { return m_IpdBasedPlaylistElemID; }
            set { m_IpdBasedPlaylistElemID.Value = value; }
        }

        [FieldDBName(true, "LsmTagNum", false, true, false, false, true)]
        public DataPrimitif<int> LsmTagNum
        {
            get { return m_LsmTagNum; }
            set { m_LsmTagNum.Value = value; }
        }

        [FieldDBName(true, "Command", false, false, false, false, false)]
        public DataPrimitif<byte> Command
        {
            get { return m_Command; }
            set { m_Command.Value = value; }
        }

        [FieldDBName(true, "TcField", false, false, false, false, false)]
        public DataPrimitif<uint> TcField
        {
            get { return m_TcField; }
            set { m_TcField.Value = value; }
        }

        [FieldDBName(true, "Param", false, false, false, false, false)]
        public DataPrimitif<String> Param
        {
            get { return m_Param; }
            set { m_Param.Value = value; }
        }

        [FieldDBName(true, "SQLStatus", false, false, false, false, false)]
        public DataPrimitif<byte> SQLStatus
        {
            get { return m_SQLStatus; }
            set { m_SQLStatus.Value = value; }
        }

        [FieldDBName(true, "LinkTo", false, true, false, false, false)]
        public DataPrimitif<byte> LinkTo
        {
            get { return m_LinkTo; }
            set { m_LinkTo.Value = value; }
        }

        [FieldDBName(true, "AdvanceDelay", false, true, false, false, false)]
        public DataPrimitif<byte> AdvanceDelay
        {
            get { return m_AdvanceDelay; }
            set { m_AdvanceDelay.Value = value; }
        }

        [FieldDBName(true, "AdvanceDelayDuration", false, true, false, false, false)]
        public DataPrimitif<uint> AdvanceDelayDuration
        {
            get { return m_AdvanceDelayDuration; }
            set { m_AdvanceDelayDuration.Value = value; }
        }

        [FieldDBName(true, "Comment", false, true, false, false, false)]
        public DataPrimitif<String> Comment
        {
            get { return m_Comment; }
            set { m_Comment.Value = value; }
        }



        [FieldDBName(true, "TagGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> TagGuid
        {
            // TagGuid, Guid and OperationType have no setter; callers change them through the
            // wrapper that the getter returns.
            get { return m_TagGuid; }
        }

        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        [FieldDBName(true, "OperationType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.PlsOperationType, Byte> OperationType
        {
            get { return m_OperationType; }
        }


        
        public override string TableName
        {
            get
            {
                return s_TableName;
            }

            set
            {
                s_TableName = value;
            }
        }

        #endregion

        #region IDBPropertiesBase<IDAIpdBasedPlaylistTag, IpdBasedPlaylistTag> Members

        public IpdBasedPlaylistTag()
            : base("IpdBasedPlaylistTag", 0, 0)
        {
            // Every new tag starts as PLS_UNKNOWN, including each clone until Clone copies the
            // real operation type over it.
            OperationType.Value = CIPRemoteConstants.PlsOperationType.PLS_UNKNOWN;
        }

        public override byte[] ToByte()
        {
            // The order here is the byte format and must match FromByte exactly: LsmTagNum first,
            // ID fifth, Guid last. Reordering, adding or dropping a field in only one of the two
            // methods shifts every later field when the bytes are read back.
            List<Byte> res = new List<Byte>();
            try
            {

                res.AddRange(m_LsmTagNum.ToByte());
                res.AddRange(m_Command.ToByte());
                res.AddRange(m_TcField.ToByte());
                res.AddRange(m_Param.ToByte());
                res.AddRange(m_ID.ToByte());
                res.AddRange(m_IpdBasedPlaylistElemID.ToByte());
                res.AddRange(m_LinkTo.ToByte());
                res.AddRange(m_AdvanceDelay.ToByte());
                res.AddRange(m_AdvanceDelayDuration.ToByte());
                res.AddRange(m_Comment.ToByte());
                res.AddRange(m_TagGuid.ToByte());
                res.AddRange(m_OperationType.ToByte());
                res.AddRange(m_Guid.ToByte());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On any failure the partial buffer is discarded, so the method returns an empty
                // array, never a truncated one.
                res.Clear();
            }
            return res.ToArray();
        }

        public override int FromByte(params Byte[] _ByteData)
        {
            // Reads from the start of the array.
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
        {
            // Each field's FromByte reads at the given offset and returns the offset the next
            // field starts from. The final offset is returned, so a caller can go on reading
            // further objects packed after this one.
            int startCounter = _StartCounterSource;
            try
            {
                startCounter = m_LsmTagNum.FromByte(startCounter, _ByteData);
                startCounter = m_Command.FromByte(startCounter, _ByteData);
                startCounter = m_TcField.FromByte(startCounter, _ByteData);
                startCounter = m_Param.FromByte(startCounter, _ByteData);
                startCounter = m_ID.FromByte(startCounter, _ByteData);
                startCounter = m_IpdBasedPlaylistElemID.FromByte(startCounter, _ByteData);
                startCounter = m_LinkTo.FromByte(startCounter, _ByteData);
                startCounter = m_AdvanceDelay.FromByte(startCounter, _ByteData);
                startCounter = m_AdvanceDelayDuration.FromByte(startCounter, _ByteData);
                startCounter = m_Comment.FromByte(startCounter, _ByteData);
                startCounter = m_TagGuid.FromByte(startCounter, _ByteData);
                startCounter = m_OperationType.FromByte(startCounter, _ByteData);
                startCounter = m_Guid.FromByte(startCounter, _ByteData);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On failure the returned offset jumps to the end of the array, so a caller
                // reading several objects in sequence has nothing left to read. Fields read before
                // the error keep their new values.
                startCounter = _ByteData.Length;
            }
            return startCounter;
        }



        public override Object Clone()
        {
            // Each value is set through ForceValue on the new wrappers, not through the property
            // setters.
            IpdBasedPlaylistTag newObject = null;
            try
            {
                newObject = new IpdBasedPlaylistTag();
                newObject.ID.ForceValue = ID.Value;
                newObject.IpdBasedPlaylistElemID.ForceValue = IpdBasedPlaylistElemID.Value;
                newObject.LsmTagNum.ForceValue = LsmTagNum.Value;
                newObject.Command.ForceValue = Command.Value;
                newObject.TcField.ForceValue = TcField.Value;
                newObject.Param.ForceValue = Param.Value;
                newObject.SQLStatus.ForceValue = SQLStatus.Value;
                newObject.AdvanceDelay.ForceValue = AdvanceDelay.Value;
                newObject.AdvanceDelayDuration.ForceValue = AdvanceDelayDuration.Value;
                newObject.Comment.ForceValue = Comment.Value;
                newObject.LinkTo.ForceValue = LinkTo.Value;
                newObject.TagGuid.ForceValue = TagGuid.Value;
                newObject.Guid.ForceValue = Guid.Value;
                // OperationType is copied with CopyFrom instead, which overwrites the PLS_UNKNOWN
                // set by the new instance's constructor.
                newObject.OperationType.CopyFrom(OperationType);
            }
            catch (Exception ex)
            {
                // If anything throws, the error is logged and the clone is returned as it stands:
                // partly filled, or null if construction itself failed.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return newObject;
        }
        #endregion
    }
}
