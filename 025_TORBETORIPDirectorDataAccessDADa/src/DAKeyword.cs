/*
 * Represents a keyword record from the Keyword table, plus a list-item variant. Keyword keeps its
 * columns in DataPrimitif/DataEnum wrappers exposed through attributed properties. ToByte packs
 * ID, Type, Value and Description into bytes, and FromByte reads them back in the same order. Save
 * keeps keyword text unique ignoring case: it reuses the ID of an existing row with the same
 * trimmed, lowercased text, and inserts only when no matching record can be loaded.
 * KeywordListItem adds selection, cursor and search flags to a Keyword.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable, TableDBName("Keyword")]
    internal class Keyword : DataObjectBase<IDAKeyword, Keyword>, IDAPrivateKeyword
    {
        #region Properties

        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_Value = new DataPrimitif<String>();
        protected DataEnum<CIPRemoteConstants.KeywordType, byte> m_Type = new DataEnum<CIPRemoteConstants.KeywordType, byte>();
        protected DataPrimitif<String> m_Description = new DataPrimitif<String>();
        protected DataPrimitif<String> m_ThirdPartyID = new DataPrimitif<String>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        #region private Properties
        /// <summary>
        /// Binding maps and table name are static, so they are shared by every Keyword instance and
        /// also by KeywordListItem, which does not override these properties.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        private static String s_TableName = String.Empty;
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion

        #endregion

        #region Constructor
        public Keyword() : base("Keyword")
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Writes the ID through IPD_ToByteArray, one byte for Type, then Value and Description;
        /// ThirdPartyID and Guid are not included. If a conversion throws, the exception is logged
        /// and the bytes gathered so far are returned, so the result can be shorter than a full
        /// record.
        /// </summary>
        public override Byte[] ToByte()
        {
            var tempList = new List<byte>();
            try
            {
                tempList.AddRange(this.m_ID.Value.IPD_ToByteArray());
                tempList.Add((Byte)this.m_Type.Value);
                tempList.AddRange(this.m_Value.Value.IPD_ToByteArray());
                tempList.AddRange(this.m_Description.Value.IPD_ToByteArray());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return tempList.ToArray();
        }

        public override Int32 FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// _StartCounterSource is an absolute offset into _ByteData, and the return value is the
        /// offset just past the last field read, so several records can be decoded from one buffer
        /// by chaining calls. For example, starting at 10, the ID uses bytes 10 to 13, Type is byte
        /// 14 and the Value string starts at 15.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            var localString = String.Empty;
            // Counter is a pointer !!!
            var counter = _StartCounterSource;
            try
            {
                // Fields are written through ForceValue rather than Value; the ID is rebuilt from
                // the four bytes ToByte wrote for it.
                m_ID.ForceValue = m_ID.ForceValue.IPD_FromByteArray(_ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3]);
                counter = counter + 4;
                m_Type.ForceValue = (CIPRemoteConstants.KeywordType)_ByteData[counter];
                counter = counter + 1;
                // IPD_ToString returns the offset after the string it read, which becomes the
                // start of the next string.
                counter = _ByteData.IPD_ToString(counter, out localString);
                m_Value.ForceValue = localString;
                counter = _ByteData.IPD_ToString(counter, out localString);
                m_Description.ForceValue = localString;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On any decoding error the counter jumps to the buffer end, so a caller looping
                // until the returned offset reaches the length stops instead of rereading the same
                // bytes.
                counter = _ByteData.Length;
            }
            return counter;
        }
        #endregion

        #region IDAKeyword
        /// <summary>
        /// Two keywords are equal when their ID values match; text, type and description are not
        /// compared.
        /// </summary>
        public override Boolean Equals(IDAKeyword other)
        {
            return this.ID.Value == other.ID.Value;
        }

        /// <summary>
        /// Returns NOT_OK for a null or whitespace-only Value without touching the database, and
        /// NOT_OK when the insert fails or anything throws.
        /// </summary>
        public ReturnCode Save(IDADBTransaction _dbTransaction)
        {
            try
            {
                if (this.Value.IsNull || this.Value.Value.IPD_SafeToString().IPD_IsNullEmptyOrSpaces()) return ReturnCode.NOT_OK;
                Int32 tempKeywordID = 0;
                try
                {
                    // The lookup uses the trimmed, lowercased text, so " Sport " finds an existing
                    // "sport" row; a failure here is only logged, and Save goes on as if no match
                    // existed.
                    var rc = DAStatic.Instance.KeywordStatic.IsKeywordCaseInsensistiveNameExist(_dbTransaction, this.Value.Value.Trim().ToLower());
                    if (rc == ReturnCode.OK)
                    {
                        if (rc.ReturnValue.HasValue)
                        {
                            tempKeywordID = rc.ReturnValue.Value;
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                if (tempKeywordID > 0)
                {
                    // An existing row's ID is adopted only when this object has no positive ID
                    // yet; a keyword that already carries an ID keeps it even if its text matches
                    // another row.
                    if (this.ID.IsNull || this.ID.Value <= 0)
                    {
                        this.ID.Value = tempKeywordID;
                        // Specific Case for CKeyword : Force an "Add & Select" to be a "Select" when Value already exist in Database.
                        LoadFromDB(false);
                    }
                }
                if (this.ID.IsNull)
                {
                    if (this.Type.IsNull) this.Type.Value = CIPRemoteConstants.KeywordType.SHARED;
                    // A keyword created without a type is stored as SHARED. A load is tried before
                    // inserting, so an insert happens only when no row can be loaded for the
                    // current field values; a successful load's code is returned as is.
                    var tempSelect = this.LoadFromDB(false);
                    if (tempSelect != ReturnCode.OK)
                    {
                        var retCode = this.InsertInDB(false);
                        if (retCode != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, " Save Log : error saving keywords in database!!!");
                            return ReturnCode.NOT_OK;
                        }
                        return retCode;
                    }
                    return tempSelect;
                }
                return ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return ReturnCode.NOT_OK;
            }
        }

        #endregion

        #region Properties

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "Value", false, false, false, true, true)]
        public DataPrimitif<String> Value
        {
            get { return m_Value; }
        }

        [FieldDBName(true, "Type", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.KeywordType, byte> Type
        {
            get { return m_Type; }
        }

        [FieldDBName(true, "Description", false, true, false, false, true)]
        public DataPrimitif<String> Description
        {
            get { return m_Description; }
        }

        [FieldDBName(true, "ThirdPartyID", false, true, false, false, true)]
        public DataPrimitif<String> ThirdPartyID
        {
            get { return m_ThirdPartyID; }
        }

        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        /// <summary>
        /// KWID returns the same m_ID wrapper as ID, so reading or setting either name affects one
        /// value.
        /// </summary>
        [FieldDBName(false, "KWID", true, false, true, false, true)]
        public DataPrimitif<Int32> KWID
        {
            get { return m_ID; }
        }
        #endregion
    }

    [Serializable]
    internal class KeywordListItem : Keyword, IDAKeywordListItem
    {
        #region Properties

        protected DataPrimitif<Boolean> m_IsSelected = new DataPrimitif<Boolean>();
        protected DataPrimitif<Boolean> m_IsCursor = new DataPrimitif<Boolean>();
        protected DataPrimitif<Boolean> m_IsInTheSearch = new DataPrimitif<Boolean>();

        #endregion

        #region Constructor

        public KeywordListItem() : base() 
        {
            // Every new list item starts included in the search; IsSelected and IsCursor are left
            // at their wrapper's defaults.
            this.m_IsInTheSearch.Value = true;
        }

        #endregion

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> IsSelected
        {
            get { return m_IsSelected; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> IsCursor
        {
            get { return m_IsCursor; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> IsInTheSearch
        {
            get { return m_IsInTheSearch; }
        }
    }
}
