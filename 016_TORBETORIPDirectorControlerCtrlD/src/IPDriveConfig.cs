/*
 * Keeps a controller-side, change-notifying copy of a drive configuration, including an observable
 * list of access-rights entries and a list of excluded drive letters. From clones an incoming
 * logic object, keeps the clone in SourceIPDriveConfig and copies its values in; To writes the
 * current values back onto that clone, or onto a new one from LogicFactory, and returns it;
 * SetInternal copies from another controller-side instance. ExcludedDriveList is a text form of
 * ExcludedDrives that BuildExcludedDriveList recomputes whenever the letters may have changed.
 * Setters notify only on real changes, and the conversion methods log and swallow exceptions.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
    using CtrlStaticInternal = TORBETOR.IPDirector.Controler.CtrlStaticInternal;
    using System.Collections.Generic; 
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Infrastructure;
    using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
    using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
    using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;
    using TORBETOR.IPDirector.Controler.CtrlData;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    internal class IPDriveConfig : DataBase<ICtrlIPDriveConfigInternal, ILogicIPDriveConfig>, ICtrlIPDriveConfigInternal
    {
        private CIPRemoteConstants.PlExportType m_PLExportType;
        private string m_WorkstationDescription;
        private int m_DefaultXMLUnit;
        private CIPRemoteConstants.XFileWrappingFormat m_DefaultWrappingFormat;
        /// <summary>
        /// Owned by this instance; SetInternal and From refill it in place with Clear and AddRange
        /// rather than assigning, so the ExcludedDrives setter and its rebuild do not run and
        /// BuildExcludedDriveList is called explicitly after them.
        /// </summary>
        private List<char> m_ExcludedDrives;
        private ICtrlObservableCollectionInternal<ICtrlNearLineAccessRightsEntry, ICtrlNearLineAccessRightsEntryInternal, ILogicNearLineAccessRightsEntry> m_NearLineAccessRights;
        private CtrlEnumStatus m_Status;
        private string m_Version;
        private string m_WorkGroup;
        private bool m_IsInstalled;
        /// <summary>
        /// Derived text such as "C: D: ", kept in step with ExcludedDrives by
        /// BuildExcludedDriveList rather than set independently.
        /// </summary>
        private string m_ExcludedDriveList;

        public bool IsInstalled
        {
            get { return m_IsInstalled; }
            set
            {
                //Log not set property if equal
                if (m_IsInstalled != value)
                {
                    m_IsInstalled = value;
                    OnPropertyChanged("IsInstalled");
                }
            }
        }

        public string WorkGroup
        {
            get { return m_WorkGroup; }
            set
            {
                //Log not set property if equal
                if (m_WorkGroup != value)
                {
                    m_WorkGroup = value;
                    OnPropertyChanged("WorkGroup");
                }
            }
        }

        public string Version
        {
            get { return m_Version; }
            set
            {
                //Log not set property if equal
                if (m_Version != value)
                {
                    m_Version = value;
                    OnPropertyChanged("Version");
                }
            }
        }

        public CtrlEnumStatus Status
        {
            get { return m_Status; }
            set
            {
                //Log not set property if equal
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        public ICtrlObservableCollection<ICtrlNearLineAccessRightsEntry> NearLineAccessRights
        {
            get { return m_NearLineAccessRights; }
        }

        public List<char> ExcludedDrives
        {
            get { return m_ExcludedDrives; }
            set
            {
                //Log not set property if equal
                if (m_ExcludedDrives != value)
                {
                    // Rebuilding before notifying means any ExcludedDriveList change is raised
                    // ahead of the ExcludedDrives notification. The comparison is by reference, so
                    // reassigning the same list after editing it does not rebuild here.
                    m_ExcludedDrives = value; 
                    BuildExcludedDriveList();
                    OnPropertyChanged("ExcludedDrives");
                }
            }
        }

        public CIPRemoteConstants.XFileWrappingFormat DefaultWrappingFormat
        {
            get { return m_DefaultWrappingFormat; }
            set
            {
                //Log not set property if equal
                if (m_DefaultWrappingFormat != value)
                {
                    m_DefaultWrappingFormat = value;
                    OnPropertyChanged("DefaultWrappingFormat");
                }
            }
        }

        public int DefaultXMLUnit
        {
            get { return m_DefaultXMLUnit; }
            set
            {
                //Log not set property if equal
                if (m_DefaultXMLUnit != value)
                {
                    m_DefaultXMLUnit = value;
                    OnPropertyChanged("DefaultXMLUnit");
                }
            }
        }

        public string WorkstationDescription
        {
            get { return m_WorkstationDescription; }
            set
            {
                //Log not set property if equal
                if (m_WorkstationDescription != value)
                {
                    m_WorkstationDescription = value;
                    OnPropertyChanged("WorkstationDescription");
                }
            }
        }

        public CIPRemoteConstants.PlExportType PLExportType
        {
            get { return m_PLExportType; }
            set
            {
                //Log not set property if equal
                if (m_PLExportType != value)
                {
                    m_PLExportType = value;
                    OnPropertyChanged("PLExportType");
                }
            }
        }

        public string ExcludedDriveList
        {
            get 
            {
                // Rebuilding on every read keeps the text current even after in-place edits to
                // ExcludedDrives, but it also means a read can raise PropertyChanged for
                // ExcludedDriveList when the text differs.
                BuildExcludedDriveList();
                return m_ExcludedDriveList; 
            }
            set
            {
                //Log not set property if equal
                if (m_ExcludedDriveList != value)
                {
                    m_ExcludedDriveList = value;
                    OnPropertyChanged("ExcludedDriveList");
                }
            }
        }


        public ILogicIPDriveConfig SourceIPDriveConfig { get; private set; }

        public IPDriveConfig()
        {
            m_NearLineAccessRights = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlNearLineAccessRightsEntry, ICtrlNearLineAccessRightsEntryInternal, ILogicNearLineAccessRightsEntry>("IPDriveConfig");
            // Created up front so the Clear and AddRange calls in SetInternal and From never hit a
            // null list.
            m_ExcludedDrives = new List<char>();
        }

        public override void SetInternal(ICtrlIPDriveConfigInternal _obj)
        {
            try
            {
                PLExportType = _obj.PLExportType;
                WorkstationDescription = _obj.WorkstationDescription;
                DefaultXMLUnit = _obj.DefaultXMLUnit;
                DefaultWrappingFormat = _obj.DefaultWrappingFormat;
                // If the source list is null, AddRange throws; the exception is logged, leaving
                // this list empty and the fields after it unchanged.
                ExcludedDrives.Clear();
                ExcludedDrives.AddRange(_obj.ExcludedDrives);
                BuildExcludedDriveList();
                NearLineAccessRights.Set(_obj.NearLineAccessRights);
                Status = _obj.Status;
                Version = _obj.Version;
                WorkGroup = _obj.WorkGroup;
                IsInstalled = _obj.IsInstalled;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        public override void From(ILogicIPDriveConfig _obj)
        {
            try
            {
                // Cloning means the later To writes into this private copy rather than into the
                // caller's object.
                SourceIPDriveConfig = _obj.Clone(); 
                PLExportType = SourceIPDriveConfig.PLExportType;
                WorkstationDescription = SourceIPDriveConfig.WorkstationDescription;
                DefaultXMLUnit = SourceIPDriveConfig.DefaultXMLUnit;
                DefaultWrappingFormat = SourceIPDriveConfig.DefaultWrappingFormat;
                ExcludedDrives.Clear();
                ExcludedDrives.AddRange(SourceIPDriveConfig.ExcludedDrives);
                BuildExcludedDriveList();
                m_NearLineAccessRights.From(SourceIPDriveConfig.NearLineAccessRights);
                Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertLogicEnumStatus(SourceIPDriveConfig.Status);
                Version = SourceIPDriveConfig.Version;
                WorkGroup = SourceIPDriveConfig.WorkGroup;
                IsInstalled = SourceIPDriveConfig.IsInstalled;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        public override ILogicIPDriveConfig To()
        {
            try
            {
                if (SourceIPDriveConfig == null)
                {
                    SourceIPDriveConfig = LogicFactory.Instance.CreateILogicIPDriveConfig("CtrlData");
                }
             
                SourceIPDriveConfig.PLExportType = PLExportType;
                SourceIPDriveConfig.WorkstationDescription = WorkstationDescription;
                SourceIPDriveConfig.DefaultXMLUnit = DefaultXMLUnit;
                SourceIPDriveConfig.DefaultWrappingFormat = DefaultWrappingFormat;
                // The stored object's list is updated in place, which requires it to be non-null;
                // otherwise the exception is logged and the remaining fields are not written.
                SourceIPDriveConfig.ExcludedDrives.Clear();
                SourceIPDriveConfig.ExcludedDrives.AddRange(ExcludedDrives);
             
                // The cast assumes the collection's To returns a List; a failed cast is logged and
                // skips Status, Version and WorkGroup.
                SourceIPDriveConfig.NearLineAccessRights = (List<ILogicNearLineAccessRightsEntry>)m_NearLineAccessRights.To();
             
                SourceIPDriveConfig.Status = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic.ConvertCtrlEnumStatus(Status);
                SourceIPDriveConfig.Version = Version;
                SourceIPDriveConfig.WorkGroup = WorkGroup;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            // Returned even after a logged exception, so it may be only partly updated, or null if
            // creating it failed.
            return SourceIPDriveConfig;
        }

        public bool Equals(ILogicIPDriveConfig other)
        {
            try
            {
                // Compares the stored logic object, not the current properties; with none stored
                // the exception is logged and false is returned.
                return SourceIPDriveConfig.Equals((object)other);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
                return false;
            }
        }

        /// <summary>
        /// Scans A to Z and appends the letter plus ": " for each one present, so the output is
        /// alphabetical, each letter appears once and only uppercase letters count. Example:
        /// ExcludedDrives {'E','c','C','E'} gives "C: E: " because 'c' is skipped and the duplicate
        /// 'E' collapses. A null or empty list gives an empty string.
        /// </summary>
        public void BuildExcludedDriveList()
        {
            string drives = "";
            try
            {
                if (ExcludedDrives != null && ExcludedDrives.Count > 0)
                {
                    for (char letter = 'A'; letter <= 'Z'; letter++)
                    {
                        if (ExcludedDrives.Contains(letter))
                        {
                            drives += letter.ToString() + ": ";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
            // Assigned through the setter outside the try, so notification fires only when the
            // text changes, and whatever was built before an exception is still stored.
            ExcludedDriveList = drives;
        }

    }

}
