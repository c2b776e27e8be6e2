/*
 * Holds one user-field profile definition, seven descriptive values plus eight table and column
 * names, and converts it to and from the data-access IDAUFProfileDefinition. The constructor and
 * From copy values in, To builds a new data-access object through DAFactory, and CloneInternal
 * copies into an object from LogicFactoryInternal. Enum-typed fields are kept as DataEnum over a
 * byte and pass through a cast to DataPrimitif<EnumWrapper<...>> at every copy. Equality and
 * hashing key on ID once it is set and fall back to object identity otherwise, so two separately
 * loaded definitions with the same ID compare equal. Most failures are logged under m_LogType
 * instead of thrown.
 */
using System;
using System.Windows.Forms;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using IpdDataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class MetaDataUFProfileDefinition : ILogicMetaDataUFProfileDefinitionInternal, IEquatable<ILogicMetaDataUFProfileDefinition>
    {
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_FieldName = new DataPrimitif<string>();
        /// <summary>
        /// FieldType and OldFieldType share the same enum and byte types and are copied side by
        /// side on every path.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.UFType, byte> m_FieldType = new DataEnum<CIPRemoteConstants.UFType, byte>();
        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> m_ToBeDeleted = new DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte>();
        protected DataEnum<CIPRemoteConstants.UFType, byte> m_OldFieldType = new DataEnum<CIPRemoteConstants.UFType, byte>();
        /// <summary>
        /// Log category used by From, To and both Equals overloads.
        /// </summary>
        protected string m_LogType = "LogicMetaData";

        /// <summary>
        /// These eight names are copied through the m_ fields by the constructor, From and To, and
        /// by CloneInternal only when the clone is this concrete class.
        /// </summary>
        protected DataPrimitif<string> m_AssetTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_LogTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_LogsheetTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_PlaylistTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_TimeLineTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_EditTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_DC_ProductionTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ColumnName = new DataPrimitif<string>();


        /// <summary>
        /// Getters hand out the stored wrapper itself, so callers change this object's values
        /// through it rather than through a setter.
        /// </summary>
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        public DataPrimitif<string> FieldName
        {
            get { return m_FieldName; }
        }

        public DataEnum<CIPRemoteConstants.UFType, byte>  FieldType
        {
            get { return m_FieldType; }
        }

        public DataPrimitif<DateTime> CreationDate
        {
            get { return m_CreationDate; }
        }

        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

        public DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> ToBeDeleted
        {
            get { return m_ToBeDeleted; }
        }

        public DataEnum<CIPRemoteConstants.UFType, byte> OldFieldType
        {
            get { return m_OldFieldType; }
        }

        public DataPrimitif<string> AssetTableName
        {
            get { return m_AssetTableName; }
        }

        public DataPrimitif<string> LogTableName
        {
            get { return m_LogTableName; }
        }

        public DataPrimitif<string> LogsheetTableName
        {
            get { return m_LogsheetTableName; }
        }

        public DataPrimitif<string> PlaylistTableName
        {
            get { return m_PlaylistTableName; }
        }

        public DataPrimitif<string> TimeLineTableName
        {
            get { return m_TimeLineTableName; }
        }

        public DataPrimitif<string> EditTableName
        {
            get { return m_EditTableName; }
        }

        public DataPrimitif<string> DC_ProductionTableName
        {
            get { return m_DC_ProductionTableName; }
        }

        public DataPrimitif<string> ColumnName
        {
            get { return m_ColumnName; }
        }


        /// <summary>
        /// Leaves every field as freshly constructed, to be filled later by From or through the
        /// property wrappers.
        /// </summary>
        public MetaDataUFProfileDefinition()
        {
        }

        /// <summary>
        /// Null leaves every field as freshly constructed. Nothing is logged here, so an exception
        /// from a copy or cast propagates to the caller.
        /// </summary>
        public MetaDataUFProfileDefinition(IDAUFProfileDefinition _daObject)
        {
            if (_daObject != null)
            {
                this.m_ID.CopyFrom(_daObject.ID);
                this.m_FieldName.CopyFrom(_daObject.FieldName);
                // The enum field is passed through an explicit cast to
                // DataPrimitif<EnumWrapper<...>>, the same form used for every enum copy in this
                // class.
                this.m_FieldType.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.UFType>>)_daObject.FieldType);
                this.m_CreationDate.CopyFrom(_daObject.CreationDate);
                this.m_Description.CopyFrom(_daObject.Description);
                this.m_ToBeDeleted.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.ProfileTOBEDELETED>>)_daObject.ToBeDeleted);
                this.m_OldFieldType.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.UFType>>)_daObject.OldFieldType);

                this.m_AssetTableName.CopyFrom(_daObject.AssetTableName);
                this.m_LogTableName.CopyFrom(_daObject.LogTableName);
                this.m_LogsheetTableName.CopyFrom(_daObject.LogsheetTableName);
                this.m_PlaylistTableName.CopyFrom(_daObject.PlaylistTableName);
                this.m_TimeLineTableName.CopyFrom(_daObject.TimeLineTableName);
                this.m_EditTableName.CopyFrom(_daObject.EditTableName);
                this.m_DC_ProductionTableName.CopyFrom(_daObject.DC_ProductionTableName);
                this.m_ColumnName.CopyFrom(_daObject.ColumnName);
            }
        }

        /// <summary>
        /// Runs outside any try, so failures reach the caller; Clone simply forwards here.
        /// </summary>
        public ILogicMetaDataUFProfileDefinitionInternal CloneInternal()
        {
            ILogicMetaDataUFProfileDefinitionInternal _clone = LogicFactoryInternal.Instance.CreateILogicMetaDataUFProfileDefinitionInternal("LogicMetaDataUFProfileDefinition - Clone");
            _clone.ID.CopyFrom(ID);
            _clone.FieldName.CopyFrom (FieldName);
            _clone.FieldType.CopyFrom ((DataPrimitif<EnumWrapper<CIPRemoteConstants.UFType>>)FieldType);
            _clone.CreationDate.CopyFrom (CreationDate);
            _clone.Description.CopyFrom (Description);
            _clone.ToBeDeleted.CopyFrom ((DataPrimitif<EnumWrapper<CIPRemoteConstants.ProfileTOBEDELETED>>)ToBeDeleted);
            _clone.OldFieldType.CopyFrom ((DataPrimitif<EnumWrapper<CIPRemoteConstants.UFType>>)OldFieldType);

            // The interface copy above covers only the first seven values. The table and column
            // names are reached through the protected fields, so a clone of another implementation
            // receives none of them from this method.
            MetaDataUFProfileDefinition _cloneInternal = _clone as MetaDataUFProfileDefinition;
            if(_cloneInternal != null)
            {
                _cloneInternal.m_AssetTableName.CopyFrom(this.m_AssetTableName);
                _cloneInternal.m_LogTableName.CopyFrom(this.m_LogTableName);
                _cloneInternal.m_LogsheetTableName.CopyFrom(this.m_LogsheetTableName);
                _cloneInternal.m_PlaylistTableName.CopyFrom(this.m_PlaylistTableName);
                _cloneInternal.m_TimeLineTableName.CopyFrom(this.m_TimeLineTableName);
                _cloneInternal.m_EditTableName.CopyFrom(this.m_EditTableName);
                _cloneInternal.m_DC_ProductionTableName.CopyFrom(this.m_DC_ProductionTableName);
                _cloneInternal.m_ColumnName.CopyFrom(this.m_ColumnName);
            }

            return _clone;
        }

        /// <summary>
        /// There is no null check. A null _obj throws on the first access and is logged with
        /// nothing copied. A throw further down leaves the earlier fields updated, because each
        /// CopyFrom writes straight into this object.
        /// </summary>
        public void From(IDAUFProfileDefinition _obj)
        {
            try
            {
                ID.CopyFrom(_obj.ID);
                FieldName.CopyFrom(_obj.FieldName);
                FieldType.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.UFType>>)_obj.FieldType);
                CreationDate.CopyFrom(_obj.CreationDate);
                Description.CopyFrom(_obj.Description);
                ToBeDeleted.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.ProfileTOBEDELETED>>)_obj.ToBeDeleted);
                OldFieldType.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.UFType>>)_obj.OldFieldType);
                m_AssetTableName.CopyFrom(_obj.AssetTableName);
                m_LogTableName.CopyFrom(_obj.LogTableName);
                m_LogsheetTableName.CopyFrom(_obj.LogsheetTableName);
                m_PlaylistTableName.CopyFrom(_obj.PlaylistTableName);
                m_TimeLineTableName.CopyFrom(_obj.TimeLineTableName);
                m_ColumnName.CopyFrom(_obj.ColumnName);
                m_EditTableName.CopyFrom(_obj.EditTableName);
                m_DC_ProductionTableName.CopyFrom(_obj.DC_ProductionTableName);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public IDAUFProfileDefinition To()
        {
            // Null is returned when creation fails. A failure after creation returns the object
            // with only the fields copied so far.
            IDAUFProfileDefinition _retVal = null;

            try
            {
                _retVal = DAFactory.Instance.CreateIDAUFProfileDefinition("ToIDA");
                _retVal.ID.CopyFrom(ID);
                _retVal.FieldName.CopyFrom(FieldName);
                _retVal.FieldType.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.UFType>>)FieldType);
                _retVal.CreationDate.CopyFrom(CreationDate);
                _retVal.Description.CopyFrom(Description);
                _retVal.ToBeDeleted.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.ProfileTOBEDELETED>>)ToBeDeleted);
                _retVal.OldFieldType.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.UFType>>)OldFieldType);
                _retVal.AssetTableName.CopyFrom(m_AssetTableName);
                _retVal.LogTableName.CopyFrom(m_LogTableName);
                _retVal.LogsheetTableName.CopyFrom(m_LogsheetTableName);
                _retVal.PlaylistTableName.CopyFrom(m_PlaylistTableName);
                _retVal.TimeLineTableName.CopyFrom(m_TimeLineTableName);
                _retVal.EditTableName.CopyFrom(m_EditTableName);
                _retVal.DC_ProductionTableName.CopyFrom(m_DC_ProductionTableName);
                _retVal.ColumnName.CopyFrom(m_ColumnName);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _retVal;
        }

        #region ICloneable Members

        /// <summary>
        /// Returns the same object as CloneInternal, typed as object for ICloneable.
        /// </summary>
        public object Clone()
        {
            return CloneInternal();
        }

        #endregion

        /// <summary>
        /// Only another MetaDataUFProfileDefinition can match by ID. Any other object, including
        /// other implementations of the interface, goes to base.Equals, which compares references.
        /// For example, two instances both holding ID 42 are equal, while one with ID 42 and one
        /// with ID unset are equal only if they are the same instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool _retVal = false;

            try
            {
                if (obj is MetaDataUFProfileDefinition)
                {
                    MetaDataUFProfileDefinition _other = (MetaDataUFProfileDefinition)obj;

                    if (!this.ID.IsNull && !_other.ID.IsNull)
                    {
                        // Compares the unwrapped int values, so this works across distinct wrapper
                        // instances.
                        _retVal = this.ID.Value == _other.ID.Value;
                    }
                    else
                    {
                        _retVal = base.Equals(obj);
                    }
                }
                else
                {
                    _retVal = base.Equals(obj);
                }
            }
            catch (Exception _e)
            {
                // A throw, for example from reading ID, is logged and the result stays false.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _retVal;
        }

        /// <summary>
        /// Hashes the ID value when it is set, otherwise falls back to the reference hash, in line
        /// with Equals(object).
        /// </summary>
        public override int GetHashCode()
        {
            if (!this.ID.IsNull)
            {
                return this.ID.Value.GetHashCode();
            }
            return base.GetHashCode();
        }

        /// <summary>
        /// This compares the contained ID values in the same way as Equals(object), falling back
        /// to reference equality when either ID is unset. A null argument throws inside the try;
        /// that is logged and the result is false.
        /// </summary>
        public bool Equals(ILogicMetaDataUFProfileDefinition other)
        {
            // Unlike Equals(object), this accepts any implementation of the interface. It can
            // therefore report true for an object that Equals(object) would only compare by
            // reference.
            bool _retVal = false;

            try
            {
                if (!this.ID.IsNull && !other.ID.IsNull)
                {
                    _retVal = this.ID.Value == other.ID.Value;
                }
                else
                {
                    _retVal = ReferenceEquals(this, other);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _retVal;
        }
    }
}
