/*
 * Bindable control-layer definition of a profile field, holding an id, name, description, current
 * type and previous type. It is backed by a cloned logic object in
 * SourceMetaDataUFProfileDefinition. From clones the incoming logic object and copies its values
 * into the properties. To writes the properties back into that held object, creating it on first
 * use, and returns it. Clone copies the properties and also clones the held logic object. Equals
 * delegates to the held logic objects when both sides have one. Each setter raises PropertyChanged
 * only on a real change.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using CtrlFactory = TORBETOR.IPDirector.Controler.CtrlFactory;
using CtrlStaticInternal = TORBETOR.IPDirector.Controler.CtrlStaticInternal;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class MetaDataUFProfileDefinition : DataBase<ILogicMetaDataUFProfileDefinition>, ICtrlMetaDataUFProfileDefinitionPrivate
    {
        private int m_ID;
        private string m_FieldName;
        private string m_Description;

        /// <summary>
        /// Both type fields start as UNDEFINED until From or a setter fills them.
        /// </summary>
        private CIPRemoteConstants.UFType m_OldFieldType = CIPRemoteConstants.UFType.UNDEFINED;
        private CIPRemoteConstants.UFType m_FieldType = CIPRemoteConstants.UFType.UNDEFINED;

        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string FieldName
        {
            get
            {
                return m_FieldName;
            }
            set
            {
                if (m_FieldName != value)
                {
                    m_FieldName = value;
                    OnPropertyChanged("FieldName");
                }
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public CIPRemoteConstants.UFType FieldType
        {
            get
            {
                return m_FieldType;
            }
            set
            {
                if (m_FieldType != value)
                {
                    m_FieldType = value;
                    OnPropertyChanged("FieldType");
                }
            }
        }

        public CIPRemoteConstants.UFType OldFieldType
        {
            get
            {
                return m_OldFieldType;
            }
            set
            {
                if (m_OldFieldType != value)
                {
                    m_OldFieldType = value;
                    OnPropertyChanged("OldFieldType");
                }
            }
        }

        #region Members of ICtrlMetaDataUFProfileDefinitionPrivate interface
        /// <summary>
        /// Holds the clone made in From or the object created in To. The same instance is returned
        /// from To, so callers share it with this object.
        /// </summary>
        public ILogicMetaDataUFProfileDefinition SourceMetaDataUFProfileDefinition { get; set; }
        #endregion

        #region Construtor
        public MetaDataUFProfileDefinition() : base() { }
        #endregion Construtor

        #region Methods of ICtrlMetaDataUFProfileDefinitionPrivate interface
        public override void From(ILogicMetaDataUFProfileDefinition _sourceMetaDataUFProfileDefinition)
        {
            try
            {
                // Cloning first keeps later To writes off the caller's object. With a null
                // argument it throws before any property changes, and the exception is logged.
                SourceMetaDataUFProfileDefinition = (ILogicMetaDataUFProfileDefinition)_sourceMetaDataUFProfileDefinition.Clone();

                Description = SourceMetaDataUFProfileDefinition.Description.Value;
                FieldName = SourceMetaDataUFProfileDefinition.FieldName.Value;
                FieldType = SourceMetaDataUFProfileDefinition.FieldType.Value;
                ID = SourceMetaDataUFProfileDefinition.ID.Value;
                OldFieldType = SourceMetaDataUFProfileDefinition.OldFieldType.Value;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// There is no try here, so a factory failure or an exception from an assignment reaches
        /// the caller instead of being logged.
        /// </summary>
        public override ILogicMetaDataUFProfileDefinition To()
        {
            if (SourceMetaDataUFProfileDefinition == null)
            {
                // The string is passed to the factory as its log type.
                SourceMetaDataUFProfileDefinition = LogicFactory.Instance.CreateILogicMetaDataUFProfileDefinition("MetaDataUFProfileDefinition To");
            }

            SourceMetaDataUFProfileDefinition.Description.Value=Description;
            SourceMetaDataUFProfileDefinition.FieldName.Value=FieldName;
            SourceMetaDataUFProfileDefinition.FieldType.Value=FieldType;
            SourceMetaDataUFProfileDefinition.OldFieldType.Value = OldFieldType;
            return SourceMetaDataUFProfileDefinition;
        }
        #endregion

        #region Membrs of ICloneable 
        /// <summary>
        /// If the held logic object is null because neither From nor To has run, the last
        /// assignment throws after the five properties are already copied. The exception is logged
        /// and the copy is returned without a held object.
        /// </summary>
        public object Clone()
        {
            ICtrlMetaDataUFProfileDefinitionPrivate tmpCtrlMetaDataUFProfileDefinition = null;
            try
            {
                // The as cast gives null if the factory's object does not implement the private
                // interface; the next line then throws, and null is returned after logging.
                tmpCtrlMetaDataUFProfileDefinition = (CtrlFactory.Instance.CreateCtrlMetaDataUFProfileDefinition("MetaDataUFProfileDefinition Clone") as ICtrlMetaDataUFProfileDefinitionPrivate);

                tmpCtrlMetaDataUFProfileDefinition.Description             = this.Description;
                tmpCtrlMetaDataUFProfileDefinition.FieldName               = this.FieldName;
                tmpCtrlMetaDataUFProfileDefinition.FieldType               = this.FieldType;
                tmpCtrlMetaDataUFProfileDefinition.ID                      = this.ID;
                tmpCtrlMetaDataUFProfileDefinition.OldFieldType = this.OldFieldType; 
                tmpCtrlMetaDataUFProfileDefinition.SourceMetaDataUFProfileDefinition = (ILogicMetaDataUFProfileDefinition)this.SourceMetaDataUFProfileDefinition.Clone();
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return tmpCtrlMetaDataUFProfileDefinition;
        }
        #endregion
        public override bool Equals(object obj)
        {
            bool bRes = false;
            try
            {
                if (obj is MetaDataUFProfileDefinition)
                {
                    MetaDataUFProfileDefinition objE = (MetaDataUFProfileDefinition)obj;
                    // When both sides hold logic objects, only those are compared, so property
                    // edits made after loading do not affect the result until To writes them into
                    // the held objects. Otherwise the base class's Equals decides.
                    if (SourceMetaDataUFProfileDefinition != null && objE.SourceMetaDataUFProfileDefinition != null)
                    {
                        bRes = SourceMetaDataUFProfileDefinition.Equals(objE.SourceMetaDataUFProfileDefinition);
                    }
                    else
                    {
                        bRes = base.Equals(obj);
                    }
                }
                else
                {
                    bRes = base.Equals(obj);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bRes;
        }
    }
}
