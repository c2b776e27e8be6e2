/*
 * Logic-layer entry that links one profile to one UF profile definition and carries its keys,
 * display order, value, flags and a list of combo field values. It is filled from an IDAProfileUFs
 * by the data constructor or From, converted back by ToIDA, and copied by CloneInternal; in each
 * case the owning profile is passed in, so parent and child stay consistent. Field initializers
 * create a placeholder profile, a placeholder definition and an empty combo list on every
 * construction, and the constructors and methods then replace or fill them. From relies on the
 * placeholder definition existing. Exceptions in the conversions are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    class MetaDataProfileUFs : ILogicMetaDataProfileUFsInternal
    {

        #region Attributes

        /// <summary>
        /// Category string passed to the shared logger with each caught exception.
        /// </summary>
        protected string m_LogType = "LogicMetaData";

           /// <summary>
           /// ProfileID and UFProfileDefinitionID hold the keys of the two linked objects, next to
           /// the object references Profile and UFProfileDefinition, which are set separately.
           /// </summary>
           protected DataPrimitif<Int32>  m_ProfileID = new DataPrimitif<Int32>();
           public DataPrimitif<Int32> ProfileID { get { return m_ProfileID; } }
           protected DataPrimitif<Int32>  m_UFProfileDefinitionID = new DataPrimitif<Int32>();
           public DataPrimitif<Int32> UFProfileDefinitionID { get { return m_UFProfileDefinitionID; } }
           protected DataPrimitif<Byte>  m_DisplayOrder = new DataPrimitif<Byte>();
           public DataPrimitif<Byte> DisplayOrder { get { return m_DisplayOrder; } }
           protected DataPrimitif<bool>  m_UseSpecificFieldValue = new DataPrimitif<bool>();
           public DataPrimitif<bool> UseSpecificFieldValues { get { return m_UseSpecificFieldValue; } }
           protected DataPrimitif<String>  m_Value = new DataPrimitif<String>();
           public DataPrimitif<String> Value { get { return m_Value; } }

        public static readonly string COMBOVALUES_SEPARATOR = ";";
        protected bool m_IsInProfileInDB;
        private bool m_Tobedeleted;
        /// <summary>
        /// Placeholder built through the factory for each new instance, so Profile is not null even
        /// before a parent is assigned; it is replaced whenever a parent is supplied.
        /// </summary>
        private ILogicMetaDataProfile m_Profile = LogicFactory.Instance.CreateILogicMetaDataProfile("LogicMetaDataProfileUFs");
        /// <summary>
        /// Placeholder definition as well; From fills this object in place instead of replacing it,
        /// so it must exist before From runs.
        /// </summary>
        private ILogicMetaDataUFProfileDefinition m_UFProfileDefinition = LogicFactory.Instance.CreateILogicMetaDataUFProfileDefinition("LogicMetaDataProfileUFs");
        /// <summary>
        /// Starts empty; the data constructor appends to it, while From and CloneInternal assign
        /// new lists.
        /// </summary>
        private List<ILogicMetaDataUFComboFieldValue> m_UFComboFieldValueList = new List<ILogicMetaDataUFComboFieldValue>();
        private bool m_MultiEditChange;
        private bool m_IsAutomaticKeyword;

        #endregion

        #region IMetaDataProfileFields
        public  bool IsInProfileInDB { 
                    get{ return m_IsInProfileInDB; } 
                    set { m_IsInProfileInDB = value; }
                }
        public bool Tobedeleted
        {
            get
            {
                return m_Tobedeleted;
            }
            set
            {
                m_Tobedeleted = value;
            }
        }
        public bool MultiEditChange
        {
            get
            {
                return m_MultiEditChange;
            }
            set
            {
                m_MultiEditChange = value;
            }
        }
        public ILogicMetaDataProfile Profile
        {
            get
            {
                return m_Profile;
            }
            set
            {
                m_Profile = value;
            }
        }
        public ILogicMetaDataUFProfileDefinition UFProfileDefinition
        {
            get
            {
                return m_UFProfileDefinition;
            }
            set
            {
                m_UFProfileDefinition = value;
            }
        }
        public List<ILogicMetaDataUFComboFieldValue> UFComboFieldValueList
        {
            get
            {
                return m_UFComboFieldValueList;
            }
            set
            {
                m_UFComboFieldValueList = value;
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
        /// Leaves only the field-initializer placeholders; CloneInternal uses this constructor and
        /// then sets every field itself.
        /// </summary>
        public MetaDataProfileUFs()
        {

        }

        /// <summary>
        /// Use when retrieving data from DB
        /// </summary>
        /// <param name="_ilogicMetaDataProfileInternal"></param>
        /// <param name="_daObject"></param>
        public MetaDataProfileUFs(ILogicMetaDataProfileInternal _ilogicMetaDataProfileInternal, IDAProfileUFs _daObject)
        {
            // With a null data object only the placeholders remain, and the parent argument is
            // ignored.
            if (_daObject != null)
            {
                this.m_IsInProfileInDB = _daObject.IsInProfileInDB;
                this.m_ProfileID.CopyFrom(_daObject.ProfileID);
                this.m_UFProfileDefinitionID.CopyFrom(_daObject.UFProfileDefinitionID);
                this.m_DisplayOrder.CopyFrom(_daObject.DisplayOrder);
                this.m_UseSpecificFieldValue.CopyFrom(_daObject.UseSpecificFieldValues);
                this.m_Value.CopyFrom(_daObject.Value);
                this.m_Tobedeleted = _daObject.Tobedeleted;
                this.m_MultiEditChange = _daObject.MultiEditChange;
                this.m_IsAutomaticKeyword = _daObject.IsAutomaticKeyword;

                // The parent is taken as given, not copied, so the entry refers to the live
                // profile that is building it.
                this.m_Profile = _ilogicMetaDataProfileInternal;

                // The definition is rebuilt from the data object's definition and replaces the
                // placeholder.
                this.m_UFProfileDefinition = LogicFactoryInternal.Instance.CreateILogicMetaDataUFProfileDefinitionInternal("LogicMetaDataProfile", _daObject.UFProfileDefinition);


                // Combo values are appended to the list created by the field initializer, so the
                // list is empty rather than null when the source has none.
                if (_daObject.UFComboFieldValueList != null && _daObject.UFComboFieldValueList.Count > 0)
                {
                    foreach (IDAUFComboFieldValue UFComboFieldValueItem in _daObject.UFComboFieldValueList)
                    {
                        ILogicMetaDataUFComboFieldValueInternal ComboFieldValue = LogicFactoryInternal.Instance.CreateILogicMetaDataUFComboFieldValueInternal("LogicMetaDataProfile", UFComboFieldValueItem);
                        m_UFComboFieldValueList.Add(ComboFieldValue);
                    }
                }

            }

        }
        /// <summary>
        /// use when adding a new item to the list
        /// </summary>
        /// <param name="_profile"></param>
        /// <param name="_ufDefinition"></param>
        public MetaDataProfileUFs(ILogicMetaDataProfile _profile, ILogicMetaDataUFProfileDefinition _ufDefinition)
        {
            // Any exception, such as the one a null profile or definition causes, is logged and
            // keeps the fields already set.
            try
            {
                Profile = _profile;
                ProfileID.Value = _profile.ID;
                UFProfileDefinition = _ufDefinition;
                UFProfileDefinitionID.Value = _ufDefinition.ID;
                // The new entry's Value starts as the definition's FieldName.
                Value.Value = _ufDefinition.FieldName;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        #region Methods
        /// <summary>
        /// Copies the scalar fields, sets the given profile as parent, and takes a clone of the
        /// definition and of each combo value instead of sharing the originals.
        /// </summary>
        public ILogicMetaDataProfileUFsInternal CloneInternal(ILogicMetaDataProfileInternal _ilogicMetaDataProfileInternal)
        {
            ILogicMetaDataProfileUFsInternal ResultClone = new MetaDataProfileUFs();

            ResultClone.IsInProfileInDB = this.IsInProfileInDB;
            ResultClone.ProfileID.CopyFrom(this.ProfileID);
            ResultClone.UFProfileDefinitionID.CopyFrom(this.UFProfileDefinitionID);
            ResultClone.DisplayOrder.CopyFrom(this.DisplayOrder);
            ResultClone.UseSpecificFieldValues.CopyFrom(this.UseSpecificFieldValues);
            ResultClone.Value.CopyFrom(this.Value);
            ResultClone.Tobedeleted = this.Tobedeleted;
            ResultClone.MultiEditChange = this.MultiEditChange;
            ResultClone.IsAutomaticKeyword = this.IsAutomaticKeyword;

            ResultClone.Profile = _ilogicMetaDataProfileInternal;
            // The casts require the definition to implement the internal interface; otherwise an
            // InvalidCastException escapes, since this method has no try.
            ResultClone.UFProfileDefinition = (ILogicMetaDataUFProfileDefinition)((ILogicMetaDataUFProfileDefinitionInternal)UFProfileDefinition).CloneInternal();

            // An empty or null source list leaves the clone with the empty list from its field
            // initializer.
            if (this.UFComboFieldValueList != null && this.UFComboFieldValueList.Count > 0)
            {
                ResultClone.UFComboFieldValueList = new List<ILogicMetaDataUFComboFieldValue>();

                foreach (ILogicMetaDataUFComboFieldValueInternal UFComboFieldValueItem in this.UFComboFieldValueList)
                {
                    ResultClone.UFComboFieldValueList.Add((ILogicMetaDataUFComboFieldValue)UFComboFieldValueItem.CloneInternal());
                }
            }

            return ResultClone;
        }
        /// <summary>
        /// The data profile passed in becomes the result's parent, so a parent built by
        /// MetaDataProfile.To and its children point at each other.
        /// </summary>
        public IDAProfileUFs ToIDA(IDAProfile _profile)
        {
            IDAProfileUFs ResultTo = null;
            try
            {
                ResultTo = DataAccess.DAFactory.Instance.CreateIDAProfileUFs("ToIDA");

                ResultTo.IsInProfileInDB = this.IsInProfileInDB;
                ResultTo.ProfileID.CopyFrom(this.ProfileID);
                ResultTo.UFProfileDefinitionID.CopyFrom(this.UFProfileDefinitionID);
                ResultTo.DisplayOrder.CopyFrom(this.DisplayOrder);
                ResultTo.UseSpecificFieldValues.CopyFrom(this.UseSpecificFieldValues);
                ResultTo.Value.CopyFrom(this.Value);
                ResultTo.Tobedeleted = this.Tobedeleted;
                ResultTo.MultiEditChange = this.MultiEditChange;
                ResultTo.IsAutomaticKeyword = this.IsAutomaticKeyword;

                ResultTo.Profile = _profile;
                ResultTo.UFProfileDefinition = ((ILogicMetaDataUFProfileDefinitionInternal)UFProfileDefinition).To();
                // The combo list is always a new list, which is empty when this entry has no combo
                // values.
                ResultTo.UFComboFieldValueList = new List<IDAUFComboFieldValue>();
                if (UFComboFieldValueList != null)
                {
                    foreach (ILogicMetaDataUFComboFieldValueInternal iofieldvalue in UFComboFieldValueList)
                    {
                        ResultTo.UFComboFieldValueList.Add(iofieldvalue.To());
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure after the factory call returns a partly filled object; a failure in
                // the factory itself returns null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ResultTo;
        }

        /// <summary>
        /// Clones with the current Profile as parent; the cast throws if that profile does not
        /// implement the internal interface.
        /// </summary>
        public object Clone()
        {
            return CloneInternal((ILogicMetaDataProfileInternal)Profile);
        }

        /// <summary>
        /// Refills this entry in place; a null _obj throws at the first access and is logged, and
        /// nothing is changed.
        /// </summary>
        public void From(IDAProfileUFs _obj, ILogicMetaDataProfile _profile)
        {
            try
            {
                    IsInProfileInDB = _obj.IsInProfileInDB;
                    ProfileID.CopyFrom(_obj.ProfileID);
                    UFProfileDefinitionID.CopyFrom(_obj.UFProfileDefinitionID);
                    DisplayOrder.CopyFrom(_obj.DisplayOrder);
                    UseSpecificFieldValues.CopyFrom(_obj.UseSpecificFieldValues);
                    Value.CopyFrom(_obj.Value);
                    Tobedeleted = _obj.Tobedeleted;
                    MultiEditChange = _obj.MultiEditChange;
                    IsAutomaticKeyword = _obj.IsAutomaticKeyword;

                    // The definition is not replaced but refilled through its own From, so the
                    // existing definition must implement the internal interface.
                    Profile = _profile;
                    ((ILogicMetaDataUFProfileDefinitionInternal)UFProfileDefinition).From(_obj.UFProfileDefinition);

                    // Combo values are rebuilt from scratch: existing ones are dropped, and each
                    // source value gets a new factory-made object that its From fills.
                    UFComboFieldValueList = new List<ILogicMetaDataUFComboFieldValue>();
                    if (_obj.UFComboFieldValueList != null)
                    {
                        foreach (IDAUFComboFieldValue UFComboFieldValueItem in _obj.UFComboFieldValueList)
                        {
                            var ComboFieldValue = (ILogicMetaDataUFComboFieldValueInternal)LogicFactory.Instance.CreateILogicMetaDataUFComboFieldValue(m_LogType);
                            ComboFieldValue.From(UFComboFieldValueItem);
                            UFComboFieldValueList.Add(ComboFieldValue);
                        }
                    }

            }

            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }

        #endregion

   }


}
