/*
 * Control-side editable copies of two CSV export settings objects, each converting to and from a
 * logic-layer counterpart. CSVProfile holds a profile's name and apply-to target, and
 * CSVColumnPosibilities holds the column collections and export flags. From loads a logic object
 * and keeps it as the source. The property setters raise notifications through OnPropertyChanged
 * only when a value actually differs. To writes the edited values back into that same source,
 * creating one through LogicFactory if none was loaded, and CSVProfile.SetInternal copies state
 * from another control profile.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{/// <summary>
    /// CSVProfile.
    /// </summary>
    internal class CSVProfile : DataBase<ICtrlCSVProfileInternal, ILogicCSVProfile>, ICtrlCSVProfilePrivate, ICtrlCSVProfileInternal
    {
        #region Fields
        /// <summary>
        /// Holds the clone taken in From, the instance shared by SetInternal, or the one created in
        /// To; To writes edits into it and Equals compares against it.
        /// </summary>
        private ILogicCSVProfile m_SourceCSVProfile;
        private String m_Name;
        private CIPRemoteConstants.CsvProfileApplyToType m_ApplyTo;
        #endregion

        #region Public Properties
        public String Name
        {
            get { return m_Name; }
            set
            {
                // Comparing first means re-assigning an unchanged name, as SetInternal and From
                // do, raises no change notification.
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        public CIPRemoteConstants.CsvProfileApplyToType ApplyTo
        {
            get { return m_ApplyTo; }
            set
            {
                if (m_ApplyTo != value)
                {
                    m_ApplyTo = value;
                    OnPropertyChanged("ApplyTo");
                }
            }
        }
        #endregion

        #region Internal Properties
        public ILogicCSVProfile SourceCSVProfile { get { return m_SourceCSVProfile; } }
        #endregion

        #region Constructors
        public CSVProfile()
        {
            // Until From or SetInternal runs, the name is the localised string for the resource
            // key NONE rather than null.
            this.m_Name = InfraStaticPublic.Instance.RessourceStringManagement.GetString("NONE");
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copies another control profile through its private interface. The source logic object is
        /// taken by reference, not cloned as in From, so afterwards To on either control object
        /// writes into the same logic instance. If _obj does not implement ICtrlCSVProfilePrivate,
        /// the as cast yields null and the next line throws; the exception is only logged, leaving
        /// this object unchanged.
        /// </summary>
        public override void SetInternal(ICtrlCSVProfileInternal _obj)
        {
            try
            {
                ICtrlCSVProfilePrivate _csvProfile = _obj as ICtrlCSVProfilePrivate;
                this.m_SourceCSVProfile = _csvProfile.SourceCSVProfile;
                this.Name = _csvProfile.Name;
                this.ApplyTo = _csvProfile.ApplyTo;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
            }
        }
        public override void From(ILogicCSVProfile _CSVProfile)
        {
            try
            {
                // Cloning decouples this object from the caller's logic profile, so later To calls
                // modify the clone and not _CSVProfile. Name and ApplyTo are then read from the
                // clone, where Name is a wrapper whose Value holds the string.
                m_SourceCSVProfile = (ILogicCSVProfile)_CSVProfile.Clone();
                this.ApplyTo = (CIPRemoteConstants.CsvProfileApplyToType)m_SourceCSVProfile.ApplyTo;
                this.Name = m_SourceCSVProfile.Name.Value;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
            }
        }
        /// <summary>
        /// Returns the same source instance on every call after updating it, so a caller holding an
        /// earlier result also sees later edits. If creation or writing throws, the exception is
        /// logged and the field's current value, possibly null, is returned.
        /// </summary>
        public override ILogicCSVProfile To()
        {
            try
            {
                if (this.m_SourceCSVProfile == null)
                    m_SourceCSVProfile = LogicFactory.Instance.CreateILogicCSVProfile("CtrlCSVProfile.To");
                this.m_SourceCSVProfile.Name.Value = this.Name;
                this.m_SourceCSVProfile.ApplyTo.Value = this.ApplyTo;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
            }
            return this.m_SourceCSVProfile;
        }
        #endregion

        #region Equals
        /// <summary>
        /// Compares the stored source, not the current Name and ApplyTo, so edits made since the
        /// last From or To are not taken into account. Without a source the result is false.
        /// </summary>
        public bool Equals(ILogicCSVProfile other)
        {
            if (this.SourceCSVProfile != null)
                return this.SourceCSVProfile.Equals(other);
            else
                return false;
        }
        #endregion
    }

    /// <summary>
    /// CSVColumnPosibilities.
    /// </summary>
    internal class CSVColumnPosibilities : DataBase<ILogicCSVColumnPosibilities>, ICtrlCSVColumnPosibilitiesInternal
    {
        #region Fields
        /// <summary>
        /// Tree of fields offered for export; From loads it, but To does not write it back to the
        /// logic object.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlCSVTreeItem, ICtrlCSVTreeItemInternal, ILogicCSVTreeItem> m_AvailableFields;
        /// <summary>
        /// Columns chosen for export; To converts these into a new list on the logic object.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlCSVColumn, ICtrlCSVColumnInternal, ILogicCSVColumn> m_TakenFields;
        private Boolean m_ExportPLLogs;
        private Boolean m_ExportPLData;
        private Boolean m_ExportBLData;
        private Boolean m_RepeatLSFields;
        private Boolean m_SeparateField;
        private String m_FieldSeparator;
        private Boolean m_SeparateFiles;
        private CIPRemoteConstants.CsvProfileApplyToType m_ApplyTo;
        /// <summary>
        /// Logic object handed to From, kept by reference without cloning, so To writes edits
        /// straight into the caller's instance.
        /// </summary>
        private ILogicCSVColumnPosibilities m_ILogicCSVColumnPosibilities;
        #endregion

        #region Public Properties
        public CIPRemoteConstants.CsvProfileApplyToType ApplyTo
        {
            get
            {
                return m_ApplyTo;
            }
            set
            {
                if (m_ApplyTo != value)
                {
                    m_ApplyTo = value;
                    OnPropertyChanged("ApplyTo");
                }
            }
        }
        public ICtrlObservableCollection<ICtrlCSVColumn> TakenFields
        {
            get
            {
                return m_TakenFields;
            }
            set
            {
                if (m_TakenFields != value)
                {
                    // A value that is not the internal collection type is stored as null through
                    // the as cast. From then throws on it, while To logs the failure and returns
                    // null.
                    m_TakenFields = value as ICtrlObservableCollectionInternal<ICtrlCSVColumn, ICtrlCSVColumnInternal, ILogicCSVColumn>;
                    OnPropertyChanged("TakenFields");
                }
            }
        }
        public ICtrlObservableCollection<ICtrlCSVTreeItem> AvailableFields
        {
            get
            {
                return m_AvailableFields;
            }
            set
            {
                // Unlike the other setters, this one raises no change notification.
                if (m_AvailableFields != value)
                    m_AvailableFields = value as ICtrlObservableCollectionInternal<ICtrlCSVTreeItem, ICtrlCSVTreeItemInternal, ILogicCSVTreeItem>;
            }
        }
        public Boolean SeparateFiles
        {
            get
            {
                return m_SeparateFiles;
            }
            set
            {
                if (m_SeparateFiles != value)
                {
                    m_SeparateFiles = value;
                    OnPropertyChanged("SeparateFiles");
                }
            }

        }
        public Boolean SeparateField
        {
            get
            {
                return m_SeparateField;
            }
            set
            {
                if (m_SeparateField != value)
                {
                    m_SeparateField = value;
                    OnPropertyChanged("SeparateField");
                }
            }
        }
        public String FieldSeparator
        {
            get
            {
                return m_FieldSeparator;
            }
            set
            {
                if (m_FieldSeparator != value)
                {
                    m_FieldSeparator = value;
                    OnPropertyChanged("FieldSeparator");
                }
            }
        }
        public Boolean RepeatLSFields
        {
            get
            {
                return m_RepeatLSFields;
            }
            set
            {
                if (m_RepeatLSFields != value)
                {
                    m_RepeatLSFields = value;
                    OnPropertyChanged("RepeatLSFields");
                }
            }
        }
        public Boolean ExportBLData
        {
            get
            {
                return m_ExportBLData;
            }
            set
            {
                if (m_ExportBLData != value)
                {
                    m_ExportBLData = value;
                    OnPropertyChanged("ExportBLData");
                }
            }
        }
        public Boolean ExportPLData
        {
            get
            {
                return m_ExportPLData;
            }
            set
            {
                if (m_ExportPLData != value)
                {
                    m_ExportPLData = value;
                    OnPropertyChanged("ExportPLData");
                }
            }
        }
        public Boolean ExportPLLogs
        {
            get
            {
                return m_ExportPLLogs;
            }
            set
            {
                if (m_ExportPLLogs != value)
                {
                    m_ExportPLLogs = value;
                    OnPropertyChanged("ExportPLLogs");
                }
            }
        }
        #endregion

        #region Constructors
        public CSVColumnPosibilities()
        {
            // RepeatLSFields starts enabled, while every other flag starts false and the separator
            // stays null until From runs.
            this.m_RepeatLSFields = true;
            // Both collections are created here so From and To can use them without null checks.
            this.m_AvailableFields = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlCSVTreeItem, ICtrlCSVTreeItemInternal, ILogicCSVTreeItem>("CSVColumnPosibilities");
            this.m_TakenFields = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlCSVColumn, ICtrlCSVColumnInternal, ILogicCSVColumn>("CSVColumnPosibilities");
        }

        #endregion

        /// <summary>
        /// Fills both collections through the shared CSV tree-item and column factories, then
        /// copies the flags straight into the fields. Assigning the fields bypasses the setters, so
        /// no change notifications fire. There is no try/catch, so a null _obj or a failing factory
        /// throws to the caller.
        /// </summary>
        public override void From(ILogicCSVColumnPosibilities _obj)
        {
            m_ILogicCSVColumnPosibilities = _obj;
            m_AvailableFields.From(_obj.AvailableFields, CtrlStaticInternal.Instance.CSVTreeItemStatic.CSVTreeItemFactory);
            m_TakenFields.From(_obj.TakenFields, CtrlStaticInternal.Instance.CSVTreeItemStatic.CSVColumnFactory);
            m_ExportPLLogs = _obj.ExportPLLogs;
            m_ExportPLData = _obj.ExportPLData;
            m_ExportBLData = _obj.ExportBLData;
            m_RepeatLSFields = _obj.RepeatLSFields;
            m_FieldSeparator = _obj.FieldSeparator;
            m_SeparateField = _obj.SeparateField;
            m_SeparateFiles = _obj.SeparateFiles;
            m_ApplyTo = _obj.ApplyTo;
        }
        public override ILogicCSVColumnPosibilities To()
        {
            try
            {
                if (m_ILogicCSVColumnPosibilities == null)
                {
                    m_ILogicCSVColumnPosibilities = LogicFactory.Instance.CreateILogicCSVColumnPosibilities("To");
                }
                // TakenFields is replaced by a fresh List built from the column collection's To
                // result, rather than updated in place.
                m_ILogicCSVColumnPosibilities.TakenFields = new List<ILogicCSVColumn>(m_TakenFields.To());
                m_ILogicCSVColumnPosibilities.ExportPLLogs = ExportPLLogs;
                m_ILogicCSVColumnPosibilities.ExportPLData = ExportPLData;
                m_ILogicCSVColumnPosibilities.ExportBLData = ExportBLData;
                m_ILogicCSVColumnPosibilities.RepeatLSFields = RepeatLSFields;
                m_ILogicCSVColumnPosibilities.FieldSeparator = FieldSeparator;
                m_ILogicCSVColumnPosibilities.SeparateField = SeparateField;
                m_ILogicCSVColumnPosibilities.SeparateFiles = SeparateFiles;
                m_ILogicCSVColumnPosibilities.ApplyTo = ApplyTo;
                return m_ILogicCSVColumnPosibilities;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
                // Unlike CSVProfile.To, a failure here returns null instead of the partly updated
                // object.
                return null;
            }
        }
    }
}
