/*
 * Maps one playlist item onto the IpdBasedPlaylistItem table and into a flat byte form. Each
 * column lives in a DataPrimitif or DataEnum wrapper held in a protected field and exposed
 * read-only, with a FieldDBName attribute naming its column. The column-binding dictionaries and
 * the table name are static, so every instance shares them. ToByte and FromByte walk the same
 * fixed sequence of 23 fields, so the two must change together. Inserts and deletes run the base
 * database step first and then add or remove a matching row in IpdBasedPlaylistItem_Lock, and
 * equality in both the IEquatable and IEqualityComparer forms rests on the ID alone.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The table name given here matches the string passed to the base constructor; the lock table
    /// touched by the insert and delete overrides below is a separate table.
    /// </summary>
    [TableDBName("IpdBasedPlaylistItem")]
    [Serializable]
    internal class IpdBasedPlaylistItem : DataObjectBase<IDAIpdBasedPlaylistItem, IpdBasedPlaylistItem>, IDAPrivateIpdBasedPlaylistItem, IEqualityComparer<IDAIpdBasedPlaylistItem>
    {
        #region Constructor

        /// <summary>
        /// Every field wrapper is already created by its initializer, so the body has nothing left
        /// to set up.
        /// </summary>
        public IpdBasedPlaylistItem()
            : base("IpdBasedPlaylistItem", 0, 1)
        { }

        #endregion Constructor

        #region Properties
        //Static of Object
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return IpdBasedPlaylistItem.s_PropertiesBinding; } set { IpdBasedPlaylistItem.s_PropertiesBinding = value; }}
        /// <summary>
        /// Both binding dictionaries and the table name are backed by static fields, so calling a
        /// setter on any one instance replaces the value for all IpdBasedPlaylistItem objects; they
        /// start as null and empty until something assigns them.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return IpdBasedPlaylistItem.s_DBPropertiesBinding; } set { IpdBasedPlaylistItem.s_DBPropertiesBinding = value; } }
        //Static of table 
        public override string TableName { get { return IpdBasedPlaylistItem.s_TableName; } set { IpdBasedPlaylistItem.s_TableName = value; } }

        #region Field        

        /// <summary>
        /// Backed by m_ID, the same field as ID, but it carries no FieldDBName attribute, unlike
        /// every property below it.
        /// </summary>
        public DataPrimitif<int> SendToID { get { return m_ID; } }
        /// <summary>
        /// ID is the only property here whose third and fifth attribute arguments are true, and it
        /// is also the key for the lock rows, both Equals forms and the hash code.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID { get { return m_ID; } }
        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid { get { return m_Guid; } }
        [FieldDBName(true, "Name", false, true, false, false,true)]
        public DataPrimitif<string> Name { get { return m_Name; } }
        [FieldDBName(true, "Description", false, true, false, false,false)]
        public DataPrimitif<string> Description { get { return m_Description; } }
        [FieldDBName(true, "LsmSerialNum", false, true, false, false,true)]
        public DataPrimitif<uint> LsmSerialNum { get { return m_LsmSerialNum; } }
        [FieldDBName(true, "LsmPlaylistNum", false, true, false, false, true)]
        public DataPrimitif<short> LsmPlaylistNum { get { return m_LsmPlaylistNum; } }
        [FieldDBName(true, "DisplayLsmPlaylistNum", false, true, false, false, false)]
        public DataPrimitif<string> DisplayLsmPlaylistNum { get { return m_DisplayLsmPlaylistNum; } }
        [FieldDBName(true, "SortLsmPlaylistNum", false, true, false, false, false)]
        public DataPrimitif<string> SortLsmPlaylistNum { get { return m_SortLsmPlaylistNum; } }
        [FieldDBName(true, "ClipCount", false, false, false, false, false)]
        public DataPrimitif<short> ClipCount { get { return m_ClipCount; } }
        [FieldDBName(true, "ElemPlsIDType", false, true, false, false, false)]
        public DataPrimitif<byte> ElemPlsIDType { get { return m_ElemPlsIDType; } }
        [FieldDBName(true, "AuxTrackID", false, true, false, false, false)]
        public DataPrimitif<string> AuxTrackID { get { return m_AuxTrackID; } }
        [FieldDBName(true, "SQLStatus", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get { return m_SQLStatus; } }
        [FieldDBName(true, "IsTimeLine", false, true, false, false, false)]
        public DataPrimitif<bool> IsTimeLine { get { return m_IsTimeLine; } }
        [FieldDBName(true, "Mode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode { get { return m_Mode; } }
        [FieldDBName(true, "Role", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Role, byte> Role { get { return m_Role; } }
        [FieldDBName(true, "IpdBasedPlaylistID", false, false, false, false, false)]
        public DataPrimitif<int> IpdBasedPlaylistID { get { return m_IpdBasedPlaylistID; } }
        [FieldDBName(true, "Duration", false, true, false, false, false)]
        public DataPrimitif<int> Duration { get { return m_Duration; } }
        [FieldDBName(true, "CreationDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> CreationDate { get { return m_creationDate; } }
        [FieldDBName(true, "LastUseDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> LastUseDate { get { return m_LastUseDate; } }
        [FieldDBName(true, "Owner", false, true, false, false, true)]
        public DataPrimitif<string> Owner { get { return m_Owner; } }
        [FieldDBName(true, "UmID", false, true, false, false, true)]
        public DataPrimitif<string> UmID { get { return m_UmID; } }
        [FieldDBName(true, "VarID", false, true, false, false, true)]
        public DataPrimitif<string> VarID { get { return m_VarID; } }
        [FieldDBName(true, "RegenMode", false, true, false, false, true)]
        public DataPrimitif<byte> RegenMode { get { return m_RegenMode; } }
        [FieldDBName(true, "RegenTC", false, true, false, false, true)]
        public DataPrimitif<uint> RegenTC { get { return m_RegenTC; } }
        [FieldDBName(true, "HasSplitAudio", false, true, false, false, false)]
        public DataPrimitif<bool> HasSplitAudio { get { return m_HasSplitAudio; } }
        [FieldDBName(true, "NbOutputAudio", false, true, false, false, false)]
        public DataPrimitif<short> NbOutputAudio { get { return m_NbOutputAudio; }}
        [FieldDBName(true, "OperationType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType { get { return m_OperationType; } }
        /// <summary>
        /// The Revision column is backed by m_OperationNum, so the property name and the field name
        /// differ.
        /// </summary>
        [FieldDBName(true, "Revision", false, true, false, false, false)]
        public DataPrimitif<int> Revision { get { return m_OperationNum; } }
        [FieldDBName(true, "LsmPage", false, true, false, false, false)]
        public DataPrimitif<int> LsmPage { get { return m_LsmPage; } }
        [FieldDBName(true, "OriginalPlGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> OriginalPlGuid { get { return m_OriginalPlGuid; } }
        #endregion Field
        #endregion Properties

        #region Attributs
        #region Field
        /// <summary>
        /// Every wrapper is created at construction, so a new instance already has all its
        /// wrappers, and Clone can fill the copy's fields through ForceValue straight away.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataPrimitif<uint> m_LsmSerialNum = new DataPrimitif<uint>();
        protected DataPrimitif<short> m_LsmPlaylistNum = new DataPrimitif<short>();
        protected DataPrimitif<string> m_DisplayLsmPlaylistNum = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmPlaylistNum = new DataPrimitif<string>();
        protected DataPrimitif<short> m_ClipCount = new DataPrimitif<short>();
        protected DataPrimitif<byte> m_ElemPlsIDType = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_AuxTrackID = new DataPrimitif<string>();
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
        protected DataPrimitif<bool> m_IsTimeLine = new DataPrimitif<bool>();
        protected DataEnum<CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
        protected DataEnum<CIPRemoteConstants.Role, byte> m_Role = new DataEnum<CIPRemoteConstants.Role, byte>();
        protected DataPrimitif<int> m_IpdBasedPlaylistID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_Duration = new DataPrimitif<int>();
        protected DataPrimitif<DateTime> m_creationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime> m_LastUseDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<string> m_Owner = new DataPrimitif<string>();
        protected DataPrimitif<string> m_UmID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_RegenMode = new DataPrimitif<byte>();
        protected DataPrimitif<uint> m_RegenTC = new DataPrimitif<uint>();
        protected DataPrimitif<bool> m_HasSplitAudio = new DataPrimitif<bool>();
        protected DataPrimitif<short> m_NbOutputAudio = new DataPrimitif<short>();
        protected DataEnum<CIPRemoteConstants.PlsOperationType, byte> m_OperationType = new DataEnum<CIPRemoteConstants.PlsOperationType, byte>();
        protected DataPrimitif<int> m_OperationNum = new DataPrimitif<int>();
        protected DataPrimitif<int> m_LsmPage = new DataPrimitif<int>();

        /// <summary>
        /// OriginalPlGuid, like Mode, Role, Duration, OperationType, m_OperationNum and LsmPage, is
        /// mapped to a column and copied by Clone but is neither written by ToByte nor read by
        /// FromByte, so it does not survive a byte round trip.
        /// </summary>
        protected DataPrimitif<Guid> m_OriginalPlGuid = new DataPrimitif<Guid>();
        #endregion Field
        /// <summary>
        /// Static, so shared by every instance; inside this class it is read and written only
        /// through the PropertiesBinding and DBPropertiesBinding overrides.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts empty; the TableName override reads and sets it for all instances at once.
        /// </summary>
        static string s_TableName = string.Empty;
        #endregion Attributs

        #region UNICODE_FLAGS
        /// <summary>
        /// Names positions 0, 1, 3 and 4 for the name, auxiliary track, VarID and UmID strings; no
        /// constant here takes position 2.
        /// </summary>
        internal class UNICODE_FLAGS_POS_V1
        {
            public const int name = 0;
            public const int auxTrackId = 1;
            public const int varID = 3;
            public const int umID = 4;
        }
        #endregion UNICODE_FLAGS

        #region Public Méthodes
        /// <summary>
        /// Return a byte tab that can be the serialization of class instance
        /// </summary>
        /// <returns>byte tab to serialize the class</returns>
        public override byte[] ToByte()
        {
            // Bytes are appended in field order, and each wrapper's own ToByte supplies its
            // encoding, so the record is simply the concatenation of their outputs.
            List<byte> data = new List<byte>();
            try
            {
                // A fresh one-byte flag array is assigned on each call, before any field is
                // written, so every serialization starts from a new flag array.
                m_UnicodeFlag = new byte[1]; //For use Unicode
                //Attention, respect binary the order of serialize
                //Version 1
                data.AddRange(m_LsmSerialNum.ToByte());     //1
                // The order here is the byte layout itself: FromByte reads the same 23 fields in
                // the same sequence, so any insertion, removal or reordering has to be made in
                // both methods at once, or every later field will be read from the wrong offset.
                data.AddRange(m_LsmPlaylistNum.ToByte()); //2
                data.AddRange(m_Name.ToByte()); //3
                data.AddRange(m_UmID.ToByte());     //4
                data.AddRange(m_VarID.ToByte());     //5
                data.AddRange(m_RegenMode.ToByte());     //6
                data.AddRange(m_RegenTC.ToByte());     //7
                data.AddRange(m_ClipCount.ToByte());     //8                                   
                data.AddRange(m_AuxTrackID.ToByte());     //9
                data.AddRange(m_ElemPlsIDType.ToByte());     //10
                data.AddRange(m_IsTimeLine.ToByte());     //11
                data.AddRange(m_HasSplitAudio.ToByte());     //12
                // ID is written thirteenth, after the playlist data, not first as in the property
                // list; the byte order follows its own sequence, unrelated to declaration order.
                data.AddRange(m_ID.ToByte());     //13
                data.AddRange(m_Description.ToByte());     // 14
                data.AddRange(m_Guid.ToByte());     //15
                data.AddRange(m_SQLStatus.ToByte());     //16                
                data.AddRange(m_IpdBasedPlaylistID.ToByte());     //17
                data.AddRange(m_DisplayLsmPlaylistNum.ToByte()); //18
                data.AddRange(m_SortLsmPlaylistNum.ToByte()); //19
                data.AddRange(m_creationDate.ToByte()); //20
                data.AddRange(m_LastUseDate.ToByte()); //21
                data.AddRange(m_Owner.ToByte()); //22
                data.AddRange(m_NbOutputAudio.ToByte()); //23             
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On any failure the partial buffer is dropped, so the caller gets an empty array
                // rather than a truncated record.
                data.Clear();
            }
            return data.ToArray(); ;
        }

        /// <summary>
        /// Serialize class from byte
        /// </summary>
        /// <param name="_ByteData">byte source</param>
        /// <returns>Return the position counter of last byte deserialize</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            // Reads from the start of the buffer and returns the same position counter as the
            // two-argument form.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Serialize class from byte
        /// </summary>
        /// <param name="_StartCounterSource">position to start to deserialize the source</param>
        /// <param name="_ByteData">byte source</param>
        /// <returns>Return the position counter of last byte deserialize</returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Counter is the read position: each wrapper's FromByte reads from it and returns the
            // position just past its own bytes, which feeds the next call. With a start of 10, for
            // example, the result is 10 plus the total encoded length of the 23 fields, which lets
            // a caller decode several records packed one after another.
            int Counter = _StartCounterSource;
            try
            {
                //Attention, respect binary the order of serialize
                //Version 1
                Counter = m_LsmSerialNum.FromByte(Counter, _ByteData);
                // Nothing is rolled back here, so if a read fails, the fields read before it keep
                // their new values and the rest keep their previous ones.
                Counter = m_LsmPlaylistNum.FromByte(Counter, _ByteData);
                Counter = m_Name.FromByte(Counter, _ByteData);
                Counter = m_UmID.FromByte(Counter, _ByteData);
                Counter = m_VarID.FromByte(Counter, _ByteData);
                Counter = m_RegenMode.FromByte(Counter, _ByteData);
                Counter = m_RegenTC.FromByte(Counter, _ByteData);
                Counter = m_ClipCount.FromByte(Counter, _ByteData);
                Counter = m_AuxTrackID.FromByte(Counter, _ByteData);
                Counter = m_ElemPlsIDType.FromByte(Counter, _ByteData);
                Counter = m_IsTimeLine.FromByte(Counter, _ByteData);
                Counter = m_HasSplitAudio.FromByte(Counter, _ByteData);
                Counter = m_ID.FromByte(Counter, _ByteData);
                Counter = m_Description.FromByte(Counter, _ByteData);
                Counter = m_Guid.FromByte(Counter, _ByteData);
                Counter = m_SQLStatus.FromByte(Counter, _ByteData);
                Counter = m_IpdBasedPlaylistID.FromByte(Counter, _ByteData);
                Counter = m_DisplayLsmPlaylistNum.FromByte(Counter, _ByteData);
                Counter = m_SortLsmPlaylistNum.FromByte(Counter, _ByteData);
                Counter = m_creationDate.FromByte(Counter, _ByteData);
                Counter = m_LastUseDate.FromByte(Counter, _ByteData);
                Counter = m_Owner.FromByte(Counter, _ByteData);
                Counter = m_NbOutputAudio.FromByte(Counter, _ByteData);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Returning the buffer length marks the whole input as consumed, so a caller that
                // continues from the returned position finds no bytes left.
                Counter = _ByteData.Length;
            }
            return Counter;
        }
        /// <summary>
        /// Clone the object
        /// </summary>
        /// <returns>Return the object clone</returns>
        public override object Clone()
        {
            // Stays null if the constructor throws, and in that case null is returned.
            IpdBasedPlaylistItem ipdbasedplaylistitemClone = null;
            try
            {
                ipdbasedplaylistitemClone = new IpdBasedPlaylistItem();
        
                // Copies all 30 column properties, including the seven that the byte form leaves
                // out, by setting ForceValue on the clone's own wrappers, so the copy does not
                // share field objects with this instance.
                ipdbasedplaylistitemClone.ID.ForceValue = this.ID.Value;
                ipdbasedplaylistitemClone.Guid.ForceValue = this.Guid.Value;
                ipdbasedplaylistitemClone.Name.ForceValue = this.Name.Value;
                ipdbasedplaylistitemClone.Description.ForceValue = this.Description.Value;
                ipdbasedplaylistitemClone.LsmSerialNum.ForceValue = this.LsmSerialNum.Value;
                ipdbasedplaylistitemClone.LsmPlaylistNum.ForceValue = this.LsmPlaylistNum.Value;
                ipdbasedplaylistitemClone.DisplayLsmPlaylistNum.ForceValue = this.DisplayLsmPlaylistNum.Value;
                ipdbasedplaylistitemClone.SortLsmPlaylistNum.ForceValue = this.SortLsmPlaylistNum.Value;
                ipdbasedplaylistitemClone.ClipCount.ForceValue = this.ClipCount.Value;
                ipdbasedplaylistitemClone.ElemPlsIDType.ForceValue = this.ElemPlsIDType.Value;
                ipdbasedplaylistitemClone.AuxTrackID.ForceValue = this.AuxTrackID.Value;
                ipdbasedplaylistitemClone.SQLStatus.ForceValue = this.SQLStatus.Value;
                ipdbasedplaylistitemClone.IsTimeLine.ForceValue = this.IsTimeLine.Value;
                ipdbasedplaylistitemClone.Mode.ForceValue = this.Mode.Value;
                ipdbasedplaylistitemClone.Role.ForceValue = this.Role.Value;
                ipdbasedplaylistitemClone.IpdBasedPlaylistID.ForceValue = this.IpdBasedPlaylistID.Value;
                ipdbasedplaylistitemClone.Duration.ForceValue = this.Duration.Value;
                ipdbasedplaylistitemClone.CreationDate.ForceValue = this.CreationDate.Value;
                ipdbasedplaylistitemClone.LastUseDate.ForceValue = this.LastUseDate.Value;
                ipdbasedplaylistitemClone.Owner.ForceValue = this.Owner.Value;
                ipdbasedplaylistitemClone.UmID.ForceValue = this.UmID.Value;
                ipdbasedplaylistitemClone.VarID.ForceValue = this.VarID.Value;
                ipdbasedplaylistitemClone.RegenMode.ForceValue = this.RegenMode.Value;
                ipdbasedplaylistitemClone.RegenTC.ForceValue = this.RegenTC.Value;
                ipdbasedplaylistitemClone.HasSplitAudio.ForceValue = this.HasSplitAudio.Value;
                ipdbasedplaylistitemClone.NbOutputAudio.ForceValue = this.NbOutputAudio;
                ipdbasedplaylistitemClone.OperationType.ForceValue = this.OperationType;
                ipdbasedplaylistitemClone.Revision.ForceValue = this.Revision;
                ipdbasedplaylistitemClone.LsmPage.ForceValue = this.LsmPage;
                ipdbasedplaylistitemClone.OriginalPlGuid.ForceValue = this.OriginalPlGuid;
            }
            catch (Exception ex)
            {
                // A failure part-way through is only logged; the clone is then returned with
                // whatever fields were copied before the exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ipdbasedplaylistitemClone;
        }
        #endregion Public Méthodes

        #region Specifique Method

        protected override ReturnCode PrivateInsertInDB(PrivateDBTransaction _dbTransaction, bool _ResetWasChanged)
        {
            // The base insert runs first, so the lock row below uses ID.Value as it stands after
            // that call.
            ReturnCode Result = base.PrivateInsertInDB(_dbTransaction, _ResetWasChanged);
            try
            {
                // Adds one row to IpdBasedPlaylistItem_Lock keyed by this item's ID, bound to the
                // @1 parameter; it runs even when Result reports a failure, because Result is not
                // checked.
                _dbTransaction.IPRemoteDB.Insert("INSERT INTO IpdBasedPlaylistItem_Lock(IpdBasedPlaylistItemID) VALUES(@1)", this.ID.Value);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            
            // Only the base result is returned, so a failed lock insert shows up in the log and
            // not in Result.
            return Result;
        }

        protected override ReturnCodeGeneric<int> PrivateDeleteFromDB(PrivateDBTransaction _dbTransaction)
        {
            // The base deletes the item first; the lock row is removed afterwards, matched on the
            // same ID.
            ReturnCodeGeneric<int> returnCode = base.PrivateDeleteFromDB(_dbTransaction);

            try
            {
                // Removes the lock row added by PrivateInsertInDB; as with the insert, a failure
                // is only logged and leaves returnCode unchanged.
                _dbTransaction.IPRemoteDB.Delete("DELETE FROM IpdBasedPlaylistItem_Lock WHERE IpdBasedPlaylistItemID=@1", this.ID.Value);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnCode;
        }
        #endregion Specifique Method

        #region IDAIpdBasedPlaylistItem methods
        #region IEquatable<IDAIpdBasedPlaylistItem>

        /// <summary>
        /// Two items count as equal when their ID wrappers compare equal with ==; every other
        /// field, Guid included, is ignored.
        /// </summary>
        public override bool Equals(IDAIpdBasedPlaylistItem other)
        {
            return m_ID == other.ID;
        }
        /// <summary>
        /// The explicit IEquatable form repeats the same ID test, so callers going through the
        /// interface get the same answer as callers of the override.
        /// </summary>
        bool IEquatable<IDAIpdBasedPlaylistItem>.Equals(IDAIpdBasedPlaylistItem other)
        {
            return m_ID == other.ID;
        }
        #endregion IEquatable<IDAIpdBasedPlaylistItem>
        #region IEqualityComparer<IDAIpdBasedPlaylistItem>
        /// <summary>
        /// Unlike the Equals methods above, this form compares the unwrapped ID.Value, and it
        /// returns false when either side is null, even when both are null.
        /// </summary>
        bool IEqualityComparer<IDAIpdBasedPlaylistItem>.Equals(IDAIpdBasedPlaylistItem x, IDAIpdBasedPlaylistItem y)
        {
            return ((x != null) && (y != null) && (x.ID.Value == y.ID.Value));
        }

        int IEqualityComparer<IDAIpdBasedPlaylistItem>.GetHashCode(IDAIpdBasedPlaylistItem obj)
        {
            // Hashes only ID.Value, matching the Equals above, so items equal there always share a
            // hash; for ID 42 the hash is 42. A null item hashes to int.MinValue, the same as an
            // item whose ID is int.MinValue, which only causes a collision.
            return ((obj != null) ? obj.ID.Value.GetHashCode() : int.MinValue.GetHashCode());
        }
        #endregion IEqualityComparer<IDAIpdBasedPlaylistItem>
        #endregion IDAIpdBasedPlaylistItem methods
    }
}
