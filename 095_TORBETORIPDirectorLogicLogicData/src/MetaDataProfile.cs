/*
 * Logic-layer profile that pairs scalar fields, held in DataPrimitif and DataEnum wrappers, with a
 * list of child profile UF entries. Data arrives from an IDAProfile through the constructor or
 * From and leaves through To. In each direction the child list is rebuilt by letting every child
 * convert itself, and each child is handed the parent it belongs to: this logic object, or the new
 * IDAProfile. Clone follows the same pattern and passes the clone to the children as their new
 * parent. Conversions log exceptions instead of throwing; equality uses ID when both IDs are set
 * and reference identity otherwise.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    class MetaDataProfile : ILogicMetaDataProfileInternal
    {

        #region Attributes
        /// <summary>
        /// Category string passed to the shared logger with each caught exception.
        /// </summary>
        protected string m_LogType = "LogicMetaData";
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        public DataPrimitif<Int32> ID { get { return m_ID; } }
        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        public DataPrimitif<DateTime> CreationDate { get { return m_CreationDate; } }
        protected DataPrimitif<String> m_Description = new DataPrimitif<String>();
        public DataPrimitif<String> Description { get { return m_Description; } }
        /// <summary>
        /// Deletion flag kept as an enum stored in a byte; the default constructor sets it to 0.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> m_ToBeDeleted = new DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte>();
        protected DataPrimitif<Boolean> m_Default = new DataPrimitif<bool>();
         public DataPrimitif<Boolean> Default { get { return m_Default; } }
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        public DataPrimitif<Guid> Guid { get { return m_Guid; } }
        /// <summary>
        /// A plain string rather than a DataPrimitif, so it has no null state of its own; the
        /// conversions read and write the data object's Name.Value.
        /// </summary>
        protected string m_Name;
        /// <summary>
        /// Child entries; the default constructor starts this as an empty list, but the IDA
        /// constructor leaves it null unless the data object has at least one child.
        /// </summary>
        private List<ILogicMetaDataProfileUFs> m_ProfileUFs;
        private bool m_IsAutomaticKeyword;

        #endregion

        #region ILogicMetaDataProfile

        public DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> ToBeDeleted { get { return m_ToBeDeleted; } }
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        public List<ILogicMetaDataProfileUFs> ProfileUFs
        {
            get
            {
                return m_ProfileUFs;
            }
            set
            {
                m_ProfileUFs = value;
            }
        }
        public bool IsAutomaticKeyword
        {
            get
            {
                return m_IsAutomaticKeyword;
            }
            set
            {
                m_IsAutomaticKeyword = value;
            }
        }
#endregion

        #region Constructors / Destructor


        /// <summary>
        /// Defaults for a new profile: empty name and description, not default, not automatic, no
        /// children, and a creation time taken from the local clock; ID and Guid stay as freshly
        /// constructed wrappers.
        /// </summary>
        public MetaDataProfile()
        {
            ProfileUFs = new List<ILogicMetaDataProfileUFs>();

            ToBeDeleted.Value = 0;
            CreationDate.Value = DateTime.Now;
            Default.Value = false;
            Description.Value = string.Empty;
            IsAutomaticKeyword = false;
            Name = string.Empty;
        }

        /// <summary>
        /// Does not chain to the default constructor, so none of its defaults apply; with a null
        /// data object, Name and ProfileUFs stay null and the other wrappers stay as freshly
        /// constructed.
        /// </summary>
        public MetaDataProfile(IDAProfile _dataObject)
        {
            if (_dataObject != null)
            {
                this.m_ID.CopyFrom(_dataObject.ID);
                this.m_Name = _dataObject.Name.Value;
                this.m_CreationDate.CopyFrom(_dataObject.CreationDate);
                this.m_Description.CopyFrom(_dataObject.Description);
                this.m_ToBeDeleted.CopyFrom(_dataObject.ToBeDeleted);
                this.m_Default.CopyFrom(_dataObject.Default);
                this.m_Guid.CopyFrom(_dataObject.Guid);
                this.m_IsAutomaticKeyword = _dataObject.IsAutomaticKeyword;

                // An empty or missing source list leaves m_ProfileUFs null rather than setting it
                // to an empty list.
                if (_dataObject.ProfileUFs != null && _dataObject.ProfileUFs.Count > 0)
                {
                    this.m_ProfileUFs = new List<ILogicMetaDataProfileUFs>();

                    foreach (IDAProfileUFs TmpProfile in _dataObject.ProfileUFs)
                    {
                        // Each child is built with this as its parent, so the child's Profile
                        // points back to the object still under construction.
                        ILogicMetaDataProfileUFsInternal profileUF = LogicFactoryInternal.Instance.CreateILogicMetaDataProfileUFsInternal("LogicMetaDataProfile", this, TmpProfile);
                        this.m_ProfileUFs.Add(profileUF);
                    }
                }
            }
        }


        #endregion

        #region Methods
        /// <summary>
        /// Starts from the default constructor, so the clone has an empty child list when this
        /// profile has none; the CreationDate that constructor sets is overwritten by the copy
        /// below.
        /// </summary>
        public object Clone()
        {
            ILogicMetaDataProfileInternal ResultClone = new MetaDataProfile();

            ResultClone.ID.CopyFrom(this.ID);
            ResultClone.Name = this.Name;
            ResultClone.ToBeDeleted.CopyFrom(this.ToBeDeleted);
            ResultClone.CreationDate.CopyFrom(this.CreationDate);
            ResultClone.Description.CopyFrom(this.Description);
            ResultClone.ToBeDeleted.CopyFrom(this.ToBeDeleted);
            ResultClone.Default.CopyFrom(this.Default);
            ResultClone.Guid.CopyFrom(this.Guid);
            ResultClone.IsAutomaticKeyword = this.IsAutomaticKeyword;

            if (this.ProfileUFs != null && this.ProfileUFs.Count > 0)
            {
                ResultClone.ProfileUFs = new List<ILogicMetaDataProfileUFs>();

                // The foreach casts each child to the internal interface, so a child that lacks it
                // throws an InvalidCastException, which Clone does not catch.
                foreach (ILogicMetaDataProfileUFsInternal TmpProfile in this.ProfileUFs)
                {
                    // Each child is cloned with the new clone as its parent, so the copied
                    // children do not refer back to this instance.
                    ResultClone.ProfileUFs.Add(TmpProfile.CloneInternal(ResultClone));
                }
            }


            return ResultClone;
        }



        /// <summary>
        /// Returns null if the factory throws, or a partly filled IDAProfile if a later step
        /// throws; the error is only logged.
        /// </summary>
        public IDAProfile To()
        {
            IDAProfile ResultTo = null;
            try
            {
                ResultTo = DataAccess.DAFactory.Instance.CreateIDAProfile("ToIDA");

                ResultTo.ID.CopyFrom(this.ID);
                ResultTo.Name.Value = this.Name;
                ResultTo.CreationDate.CopyFrom(this.CreationDate);
                ResultTo.Description.CopyFrom(this.Description);
                ResultTo.ToBeDeleted.CopyFrom(this.ToBeDeleted);
                ResultTo.Default.CopyFrom(this.Default);
                ResultTo.Guid.CopyFrom(this.Guid);
                ResultTo.IsAutomaticKeyword = this.IsAutomaticKeyword;

                // with a list 
                if (this.ProfileUFs != null && this.ProfileUFs.Count > 0)
                {
                    // ProfileUFs on the result is assigned only when this profile has at least one
                    // child; otherwise it keeps whatever the factory gave it.
                    ResultTo.ProfileUFs = new List<IDAProfileUFs>();

                    IDAProfileUFs tmpProfileUF;
                    foreach (ILogicMetaDataProfileUFsInternal TmpProfile in this.ProfileUFs)
                    {
                        // Each child converts itself against ResultTo, so the data-side child
                        // refers to the new data profile and not to this logic object.
                        tmpProfileUF = TmpProfile.ToIDA(ResultTo);
                        ResultTo.ProfileUFs.Add(tmpProfileUF);
                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return ResultTo;
        }

        /// <summary>
        /// Unlike the constructor, this does not check for null: a null _obj throws on the first
        /// access, which is caught and logged, and this object is left unchanged.
        /// </summary>
        public void From(IDAProfile _obj)
        {
            try
            {
                this.ID.CopyFrom(_obj.ID);
                this.Name = _obj.Name.Value;
                this.CreationDate.CopyFrom(_obj.CreationDate);
                this.Description.CopyFrom(_obj.Description);
                this.ToBeDeleted.CopyFrom(_obj.ToBeDeleted);
                this.Default.CopyFrom(_obj.Default);
                this.Guid.CopyFrom(_obj.Guid);
                this.IsAutomaticKeyword = _obj.IsAutomaticKeyword;

                // The child list is always replaced, so after a successful From it is never null,
                // even when the source has no children; each child is made by the factory and then
                // filled with this as its parent.
                this.ProfileUFs = new List<ILogicMetaDataProfileUFs>();
                if (_obj.ProfileUFs != null)
                {
                    foreach (IDAProfileUFs TmpProfile in _obj.ProfileUFs)
                    {
                        ILogicMetaDataProfileUFsInternal profileUF = (ILogicMetaDataProfileUFsInternal)LogicFactory.Instance.CreateILogicMetaDataProfileUFs(this.m_LogType);
                        profileUF.From(TmpProfile, this);
                        this.ProfileUFs.Add(profileUF);
                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Example: two profiles with ID 12 are equal whatever their names; if either ID is unset,
        /// base.Equals applies and only the same instance counts as equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            bool bReturn = false;
            try
            {
                if (obj is MetaDataProfile)
                {
                    MetaDataProfile tmpObj = (MetaDataProfile)obj;
                    if (!this.ID.IsNull && !tmpObj.ID.IsNull)
                    {
                        bReturn = (this.ID.Value == tmpObj.ID.Value);
                    }
                    else
                    {
                        bReturn = base.Equals(obj);
                    }
                }
                else
                {
                    bReturn = base.Equals(obj);
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return bReturn;
        }

        /// <summary>
        /// Compares the ID values as the object override does; a null other throws, is logged, and
        /// the method returns false.
        /// </summary>
        public bool Equals(ILogicMetaDataProfile other)
        {
            bool bReturn = false;
            try
            {
                // When either ID is unset, this falls back to reference identity, which matches
                // the object overload.
                bReturn = ID != null && ((!ID.IsNull && !other.ID.IsNull) ? ID.Value == other.ID.Value : ReferenceEquals(this, other));
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bReturn;
        }

        #endregion
    }
}
