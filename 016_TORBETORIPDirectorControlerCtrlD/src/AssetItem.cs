/*
 * Holds a controller-side copy of a logic asset item as change-notifying properties and converts
 * it in both directions. Each property setter stores the value and raises OnPropertyChanged with
 * the property name, but only when the new value differs from the stored one. From clones the
 * incoming logic object, keeps the clone and copies its values into the properties. To writes the
 * properties back into that kept object, or into a new one from LogicFactory when none is kept,
 * and returns it. Reset runs in both constructors, gives the properties their starting values and
 * drops the kept logic object.
 */
#region Using Directives

using System;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Bound to ILogicAssetItem through DataBase; the nested IDLsmEx object is converted by its own
    /// From and To rather than field by field.
    /// </summary>
    internal class AssetItem
        :
        DataBase<ILogicAssetItem>,
        ICtrlAssetItemInternal,
        ICtrlAssetItem
    {
        #region private method
        /// <summary>
        /// These fields back the properties one to one; each setter compares against its field
        /// before notifying.
        /// </summary>
        private byte m_GroupType;
        private string m_GroupGuid;
        private TimeCode m_AssetItemTodTCOut;
        private TimeCode m_AssetItemTodTCIn;
        private short m_ProtectedStatus;
        /// <summary>
        /// Backs DisplayLsmKey despite its name; no other member here reads or writes it.
        /// </summary>
        private string m_IsLocked;
        private int m_AssetID;
        private bool m_IsLight;
        private string m_VarID;
        private bool m_IsTrain;
        private string m_Name;
        private CIPRemoteConstants.AssetItemType m_Type;
        private int m_TargetID;
        private int m_DirectoryID;
        private string m_Filename;
        private ICtrlIDLSMEx m_IDLsmEx;
        private CIPRemoteConstants.TC_PRIMARY m_PrimaryTypeTCSource;
        private byte m_VideoFormat;
        private string m_ClipLouthId;
        private CIPRemoteConstants.Mode m_Mode;
        private string m_SourceName;
        private string m_SourceLouthID;
        /// <summary>
        /// The logic object last cloned in From or created in To; To fills and returns this same
        /// instance, so repeated To calls return one object until Reset or From replaces it.
        /// </summary>
        private ILogicAssetItem m_AssetItem;

        public bool IsTrain
        {
            get { return m_IsTrain; }
            private set
            {
                if (m_IsTrain != value)
                {
                    m_IsTrain = value;
                    this.OnPropertyChanged("IsTrain");
                }
            }
        }

        public string Name
        {
            get { return m_Name; }
            // Example: with Name "A", assigning "A" again raises nothing, while assigning "B"
            // stores it and raises "Name"; strings compare by value, so an equal but distinct
            // string also raises nothing.
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        public int DirectoryID
        {
            get { return m_DirectoryID; }
            set
            {
                if (m_DirectoryID != value)
                {
                    m_DirectoryID = value;
                    this.OnPropertyChanged("DirectoryID");
                }
            }
        }

        public string Filename
        {
            get { return m_Filename; }
            set
            {
                if (m_Filename != value)
                {
                    m_Filename = value;
                    this.OnPropertyChanged("Filename");
                }
            }
        }

        public ICtrlIDLSMEx IDLsmEx
        {
            get { return m_IDLsmEx; }

            // On interface types this comparison is by reference, so assigning a different object
            // with identical contents still raises "IDLsmEx".
            set
            {
                if (m_IDLsmEx != value)
                {
                    m_IDLsmEx = value;
                    this.OnPropertyChanged("IDLsmEx");
                }
            }
        }

        public CIPRemoteConstants.TC_PRIMARY PrimaryTypeTCSource
        {
            get { return m_PrimaryTypeTCSource; }
            set
            {
                if (m_PrimaryTypeTCSource != value)
                {
                    m_PrimaryTypeTCSource = value;
                    this.OnPropertyChanged("PrimaryTypeTCSource");
                }
            }
        }

        public int TargetID
        {
            get { return m_TargetID; }
            set
            {
                if (m_TargetID != value)
                {
                    m_TargetID = value;
                    this.OnPropertyChanged("TargetID");
                }
            }
        }
        
        public CIPRemoteConstants.AssetItemType Type
        {
            get { return m_Type; }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    this.OnPropertyChanged("Type");
                }
            }
        }

        public byte VideoFormat
        {
            get { return m_VideoFormat; }
            set
            {
                if (m_VideoFormat != value)
                {
                    m_VideoFormat = value;
                    this.OnPropertyChanged("VideoFormat");
                }
            }
        }

        public string ClipLouthId
        {
            get { return m_ClipLouthId; }
            set
            {
                if (m_ClipLouthId != value)
                {
                    m_ClipLouthId = value;
                    this.OnPropertyChanged("ClipLouthId");
                }
            }
        }

        public CIPRemoteConstants.Mode Mode
        {
            get { return m_Mode; }
            set
            {
                if (m_Mode != value)
                {
                    m_Mode = value;
                    this.OnPropertyChanged("Mode");
                }
            }
        }

        public string SourceName
        {
            get { return m_SourceName; }
            set
            {
                if (m_SourceName != value)
                {
                    m_SourceName = value;
                    this.OnPropertyChanged("SourceName");
                }
            }
        }

        public string SourceLouthID
        {
            get { return m_SourceLouthID; }
            set
            {
                if (m_SourceLouthID != value)
                {
                    m_SourceLouthID = value;
                    this.OnPropertyChanged("SourceLouthID");
                }
            }
        }

        public int ID
        {
            get { return m_ID; }
            set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Backing field of ID; Reset writes 0 to it through the ID setter.
        /// </summary>
        private int m_ID;
        public bool IsLight
        {
            get { return m_IsLight; }
            set
            {
                if (m_IsLight != value)
                {
                    m_IsLight = value;
                    this.OnPropertyChanged("IsLight");
                }
            }
        }

        public string VarID
        {
            get { return m_VarID; }
            set
            {
                if (m_VarID != value)
                {
                    m_VarID = value;
                    this.OnPropertyChanged("VarID");
                }
            }
        }

        public byte GroupType
        {
            get { return m_GroupType; }
            set
            {
                if (m_GroupType != value)
                {
                    m_GroupType = value;
                    this.OnPropertyChanged("GroupType");
                }
            }
        }

        public string GroupGuid
        {
            get { return m_GroupGuid; }
            set
            {
                if (m_GroupGuid != value)
                {
                    m_GroupGuid = value;
                    this.OnPropertyChanged("GroupGuid");
                }
            }
        }

        public TimeCode AssetItemTodTCOut
        {
            get { return m_AssetItemTodTCOut; }
            set
            {
                if (m_AssetItemTodTCOut != value)
                {
                    m_AssetItemTodTCOut = value;
                    this.OnPropertyChanged("AssetItemTodTCOut");
                }
            }
        }

        public TimeCode AssetItemTodTCIn
        {
            get { return m_AssetItemTodTCIn; }
            set
            {
                if (m_AssetItemTodTCIn != value)
                {
                    m_AssetItemTodTCIn = value;
                    this.OnPropertyChanged("AssetItemTodTCIn");
                }
            }
        }

        public short ProtectedStatus
        {
            get { return m_ProtectedStatus; }
            set
            {
                if (m_ProtectedStatus != value)
                {
                    m_ProtectedStatus = value;
                    this.OnPropertyChanged("ProtectedStatus");
                }
            }
        }

        /// <summary>
        /// A string used to displayed :
        /// "PREL"
        /// hide if empty
        /// </summary>
        public string DisplayLsmKey
        {
            get { return m_IsLocked; }
            set
            {
                if (m_IsLocked != value)
                {
                    m_IsLocked = value;
                    this.OnPropertyChanged("DisplayLsmKey");
                }
            }
        }

        public int AssetID
        {
            get { return m_AssetID; }
            set
            {
                if (m_AssetID != value)
                {
                    m_AssetID = value;
                    this.OnPropertyChanged("AssetID");
                }
            }
        }

        #endregion

        #region CTOR/DTOR management

        /// <summary>
        /// Runs Reset so IDLsmEx holds a factory-built object before From or To dereference it; the
        /// properties Reset leaves alone (SourceLouthID, GroupType, GroupGuid, both TimeCodes,
        /// ProtectedStatus, DisplayLsmKey, AssetID) keep their type defaults.
        /// </summary>
        public AssetItem()
        {
            this.Reset();
        }

        /// <summary>
        /// ID is set after Reset because Reset writes 0 to it; new AssetItem(5) ends with ID 5,
        /// while with 0 the second write changes nothing and raises no notification. An exception
        /// is logged and leaves the object partly reset.
        /// </summary>
        public AssetItem(int _ID)
        {
            try
            {
                this.Reset();
                this.ID = _ID;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(GetLogFormat(), e);
            }
        }
        #endregion


        /// <summary>
        /// reset this object
        /// </summary>
        private void Reset()
        {
            // Values go through the setters, so each one that differs from the current value
            // raises its notification.
            Name = string.Empty;
            this.Type = CIPRemoteConstants.AssetItemType.OG;
            this.TargetID = 0;

            this.ID = 0;
            // DirectoryID takes whatever a freshly built DataPrimitif<int> converts to, rather
            // than a literal.
            this.DirectoryID = (int)new DataPrimitif<int>();

            this.Filename = string.Empty;

            // A new nested object on every reset, so a reset never shares IDLsmEx with the earlier
            // state.
            this.IDLsmEx = CtrlFactory.Instance.CreateICtrlIDLSMEx("CtrlData:AssetItem:Reset");
            this.PrimaryTypeTCSource = CIPRemoteConstants.TC_PRIMARY.RECORD_START_TC_SAME_SOURCE;

            this.VideoFormat = 0;
            this.Mode = CIPRemoteConstants.Mode.None;
            this.SourceName = "";
            this.ClipLouthId = "";
            
            // Dropping the kept logic object makes the next To create a fresh one instead of
            // writing into the old one.
            this.m_AssetItem = null;
            // Written through the setters, so a change notification is raised for these two
            // flags when they change.
            this.IsLight = false;
            this.IsTrain = false;

            this.VarID = string.Empty;
        }


        public override void From(ILogicAssetItem _obj)
        {
            try
            {
                if (_obj != null)
                {
                    // Works on a clone, so later To calls write into the clone and not into the
                    // caller's object; if the logic object is not ICloneable the cast throws
                    // before any property changes, and the exception is logged.
                    this.m_AssetItem = (ILogicAssetItem)((ICloneable)_obj).Clone();

                    // Re-reading an identical item raises no notifications, because each setter
                    // skips unchanged values.
                    this.ID = m_AssetItem.ID.Value;
                    this.Name = m_AssetItem.Name.Value;
                    this.Type = (CIPRemoteConstants.AssetItemType)m_AssetItem.Type.Value;
                    this.TargetID = m_AssetItem.TargetID.Value;

                    this.DirectoryID = m_AssetItem.DirectoryID.Value;
                    this.Filename = m_AssetItem.Filename.Value;

                    ((ICtrlDataBaseInternal<ILogicIDLSMEx>)(this.IDLsmEx as ICtrlIDLSMExInternal)).From(((DataPrimitif<ILogicIDLSMEx>)m_AssetItem.IDLsmEx).Value);
                    // The statement above refills the existing IDLsmEx object in place rather than
                    // replacing it, so IDLsmEx itself raises no notification; several values from
                    // here on are read by explicit conversion instead of through .Value.
                    this.PrimaryTypeTCSource = (CIPRemoteConstants.TC_PRIMARY)(m_AssetItem.PrimaryTypeTCSource);

                    this.Mode = (CIPRemoteConstants.Mode)m_AssetItem.Mode.Value;
                    this.VideoFormat = (byte)m_AssetItem.VideoFormat;

                    this.SourceName = (string)m_AssetItem.SourceName;
                    this.SourceLouthID = (string)m_AssetItem.SourceLouthID;
                    this.ClipLouthId = (string)m_AssetItem.ClipLouthID;

                    this.IsLight = (bool)m_AssetItem.IsLight;
                    this.IsTrain = (bool)m_AssetItem.IsTrain;
                    this.VarID = m_AssetItem.VarID.Value;

                    this.GroupType = (byte)m_AssetItem.GroupType;
                    this.GroupGuid = (string)m_AssetItem.GroupGuid;
                    this.AssetItemTodTCOut = (TimeCode)(DataPrimitif<TimeCode>)m_AssetItem.AssetItemTodTCOut;
                    this.AssetItemTodTCIn = (TimeCode)(DataPrimitif<TimeCode>)m_AssetItem.AssetItemTodTCIn;

                    this.ProtectedStatus = m_AssetItem.ProtectedStatus.Value;
                    this.DisplayLsmKey = m_AssetItem.DisplayLsmKey.Value;
                    this.AssetID = m_AssetItem.AssetID.Value;
                }
                else
                {
                    // A null source resets the item; Reset does not touch these eight properties,
                    // so they are cleared here as well.
                    Reset();
                    this.SourceLouthID = "";
                    this.GroupType = 0;
                    this.GroupGuid = string.Empty;
                    this.AssetItemTodTCOut = default(TimeCode);
                    this.AssetItemTodTCIn = default(TimeCode);
                    this.ProtectedStatus = 0;
                    this.DisplayLsmKey = string.Empty;
                    this.AssetID = 0;
                }
            }
            catch (Exception e)
            {
                // An exception midway leaves the properties partly updated from the clone; it is
                // logged, not rethrown.
                InfraStaticPublic.Instance.Log.AddException(this.GetLogFormat(), e);
            }
        }




        public override ILogicAssetItem To()
        {
            try
            {
                // Without a kept object (new item, after Reset, or after From(null)) a fresh logic
                // item is created; otherwise the clone taken in From is overwritten.
                if (this.m_AssetItem == null)
                {
                    this.m_AssetItem = LogicFactory.Instance.CreateILogicAssetItem("To");
                }


                this.m_AssetItem.ID.Value = this.ID;
                this.m_AssetItem.Name.Value = this.Name;
                this.m_AssetItem.Type.Value = this.Type;
                this.m_AssetItem.TargetID.Value = this.TargetID;

                //new property
                this.m_AssetItem.DirectoryID.Value = (int)this.DirectoryID;
                this.m_AssetItem.Filename.Value = this.Filename;

                ((DataPrimitif<ILogicIDLSMEx>)this.m_AssetItem.IDLsmEx).Value = ((ICtrlDataBaseInternal<ILogicIDLSMEx>)(this.IDLsmEx as ICtrlIDLSMExInternal)).To();
                this.m_AssetItem.PrimaryTypeTCSource.Value = this.PrimaryTypeTCSource;
                this.m_AssetItem.VideoFormat.Value = this.VideoFormat;
                
                this.m_AssetItem.Mode.Value = this.Mode;
                this.m_AssetItem.ClipLouthID.Value = this.ClipLouthId;
                this.m_AssetItem.SourceName.Value = this.SourceName;
                this.m_AssetItem.SourceLouthID.Value = this.SourceLouthID;
                this.m_AssetItem.IsLight.Value = this.IsLight;
                this.m_AssetItem.IsTrain.Value = this.IsTrain;

                // Reads the backing field directly; it holds the same value the VarID property
                // returns.
                this.m_AssetItem.VarID.Value = this.m_VarID;

                this.m_AssetItem.GroupType.Value = this.GroupType;
                this.m_AssetItem.GroupGuid.Value = this.GroupGuid;

                ((DataPrimitif<TimeCode>)this.m_AssetItem.AssetItemTodTCOut).Value = this.AssetItemTodTCOut;
                ((DataPrimitif<TimeCode>)this.m_AssetItem.AssetItemTodTCIn).Value = this.AssetItemTodTCIn;

                this.m_AssetItem.ProtectedStatus.Value = this.ProtectedStatus;
                this.m_AssetItem.DisplayLsmKey.Value = this.DisplayLsmKey;
                this.m_AssetItem.AssetID.Value = this.AssetID;


            }
            catch (Exception e)
            {
                // After a logged exception the method still returns the kept object, which may be
                // only partly filled.
                InfraStaticPublic.Instance.Log.AddException(this.GetLogFormat(), e);
            }

            return this.m_AssetItem;
        }
    }
}
