/*
 * Represents one source in the controller layer as a set of recorder and stream items, and derives
 * from those items what the channel panel shows: button states, recorder and lock status, names,
 * warnings and a tree of child nodes. From builds the source from a logic source, To converts it
 * back, and Set merges another source into it item by item. Several scalar setters copy their
 * value down into every item, and RefreshData pushes all of them again before raising a change
 * notification for each derived property, since those properties have no setter of their own. Most
 * getters read the first item matching a type and resolution, so item order decides which item
 * wins when several match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicChannelManager;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Source de données (recorders et streams associés)
    /// </summary>
    internal
        class
        DataSource
        : DataBase<ICtrlDataSourceInternal, ILogicDataSource>, ICtrlDataSourceInternal
    {
        /// <summary>
        /// The source's ID. Equals compares sources by this value alone, so two instances with the
        /// same ID count as the same source whatever items they hold.
        /// </summary>
        private
        int
        m_ID;

        private
        string
        m_Description;
        
        /// <summary>
        /// The fill key fields are mirrored into every item, both by their setters and again by
        /// RefreshData.
        /// </summary>
        private
        int
        m_FillKeyID;
        
        private
        byte
        m_FillKeyPos;
        
        private
        byte
        m_FillKeyType;
        
        /// <summary>
        /// Of the multi-source list fields, MSListID and MSListPos are mirrored into the items,
        /// while MSListType and MSUnsync are kept only here.
        /// </summary>
        private
        int
        m_MSListID;
        
        private
        byte
        m_MSListPos;
        
        private
        byte
        m_MSListType;
        
        private
        byte
        m_MSUnsync;
        
        /// <summary>
        /// After From, items are in ascending Mode order, but Set appends new items at the end.
        /// Most derived getters read the first matching item, so this order changes their results.
        /// </summary>
        private
        ICtrlObservableCollection<ICtrlDataSourceItem>
        m_SourceItems;

        /// <summary>
        /// The tree nodes shown under this source. RebuildChildren edits this one instance in
        /// place, so listeners of the collection get insert and remove notifications while the
        /// instance stays the same.
        /// </summary>
        private
        ObservableCollection<ICtrlCETreeNode>
        m_Children;

        /// <summary>
        /// Boolean indiquant l'état de l'expanding de l'item dans l'arbre du channel panel
        /// </summary>
        public bool Expanded
        {
            // A plain auto-property, so changing it raises no PropertyChanged, unlike the other
            // properties of this class.
            get;
            set;
        }

        #region Implémentation d'ICtrlSerializedDataInternal

        /// <summary>
        /// ID (idriver sur les drivers Source, ID sur les autres)
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                // Each setter compares before it assigns, so calling From or Set again with
                // unchanged values fires no notification and copies nothing into the items.
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Description
        /// </summary>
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
     
        /// <summary>
        /// Liste de fill, champ "fill key"
        /// </summary>
        public int FillKeyID
        {
            get
            {
                return m_FillKeyID;
            }
            set
            {
                if (m_FillKeyID != value)
                {
                    // The value is copied into the items only when it changes. RefreshData later
                    // pushes it again unconditionally, which also reaches items added since.
                    m_FillKeyID = value;
                    // Recopie de la propriété vers les sources items
                    foreach (ICtrlDataSourceItem sourceItem in SourceItems)
                    {
                        sourceItem.FillKeyID = value;
                    }
                    OnPropertyChanged("FillKeyID");
                }
            }
        }

        /// <summary>
        /// Position de la fill, Drivers Source
        /// </summary>
        public byte FillKeyPos        
        {
            get
            {
                return m_FillKeyPos;
            }
            set
            {
                if (m_FillKeyPos != value)
                {
                    m_FillKeyPos = value;
                    // Recopie de la propriété vers les sources items
                    foreach (ICtrlDataSourceItem sourceItem in SourceItems)
                    {
                        // This follows the same rule as FillKeyID: it is copied only on change,
                        // and items that are empty or unassigned are not touched.
                        sourceItem.FillKeyPos = value;
                    }
                    OnPropertyChanged("FillKeyPos");
                }
            }
        }

        /// <summary>
        /// Type de la fill, Drivers Source
        /// </summary>
        public byte FillKeyType    
        {
            get
            {
                return m_FillKeyType;
            }
            set
            {
                if (m_FillKeyType != value)
                {
                    m_FillKeyType = value;
                    // Recopie de la propriété vers les sources items
                    foreach (ICtrlDataSourceItem sourceItem in SourceItems)
                    {
                        sourceItem.FillKeyType = value;
                    }
                    OnPropertyChanged("FillKeyType");
                }
            }
        }

        /// <summary>
        /// ID de la liste de multi source
        /// </summary>
        public int MSListID        
        {
            get
            {
                return m_MSListID;
            }
            set
            {
                if (m_MSListID != value)
                {
                    m_MSListID = value;
                    // Recopie de la propriété vers les sources items
                    foreach (ICtrlDataSourceItem sourceItem in SourceItems)
                    {
                        sourceItem.MSListID = value;
                    }
                    OnPropertyChanged("MSListID");
                }
            }
        }

        /// <summary>
        /// Position de la playlist
        /// </summary>
        public byte MSListPos        
        {
            get
            {
                return m_MSListPos;
            }
            set
            {
                if (m_MSListPos != value)
                {
                    m_MSListPos = value;
                    // A position of 0 is stored here but not copied, so the items keep their
                    // previous position. RefreshData, however, copies 0 along with every other
                    // value.
                    if (m_MSListPos != 0)
                    {
                        // Recopie de la propriété vers les sources items
                        foreach (ICtrlDataSourceItem sourceItem in SourceItems)
                        {
                            sourceItem.MSListPos = value;
                        }
                    }
                    OnPropertyChanged("MSListPos");
                }
            }
        }

        /// <summary>
        /// MProc, owner de l'unsync (playlist plus ou moins courte)
        /// </summary>
        public byte MSListType        
        {
            get
            {
                return m_MSListType;
            }
            set
            {
                if (m_MSListType != value)
                {
                    // Unlike the list ID and position, the type is not copied into the items.
                    m_MSListType = value;
                    OnPropertyChanged("MSListType");
                }
            }
        }
        
        /// <summary>
        /// code etat d'unsynchronisation
        /// </summary>
        public byte MSUnsync          
        {
            get
            {
                return m_MSUnsync;
            }
            set
            {
                if (m_MSUnsync != value)
                {
                    m_MSUnsync = value;
                    OnPropertyChanged("MSUnsync");
                }
            }
        }

        /// <summary>
        /// Nom de la source
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                if (m_Name != value)
                {
                    // CompleteName is built from Name, so a notification for it is raised as well.
                    m_Name = value;
                    OnPropertyChanged("Name");
                    OnPropertyChanged("CompleteName");
                }
            }
        }

        public string CompleteName
        {
            get
            {
                // The first item's stream name is appended directly with no separator, e.g. Name
                // "CAM1" and stream "_HD" give "CAM1_HD". With no items, or an empty stream name,
                // the result is just Name.
                string retour = Name;
                if (SourceItems != null && SourceItems.Count > 0 && !String.IsNullOrEmpty(SourceItems[0].StreamName))
                {
                    retour += SourceItems[0].StreamName;
                }
                return retour;
            }
        }

        /// <summary>
        /// List explicite.
        /// </summary>
        public ICtrlObservableCollection<ICtrlDataSourceItem> SourceItems
        {
            get
            {
                return m_SourceItems;
            }
            set
            {
                if (m_SourceItems != value)
                {
                    m_SourceItems = value;
                    OnPropertyChanged("SourceItems");
                }
            }
        }

        #region Implémentation d'ICtrlDataSource

        /// <summary>
        /// Check si on a les droits pour Stopper le recorder (Ingest / stop)
        /// </summary>
        /// <returns></returns>
        public bool CanIManageIngest()
        {
            // Only the first item is asked, because the loop returns on its first pass. An empty
            // list gives false. The loop expects SourceItems to have been assigned by From or Set.
            foreach (ICtrlDataSourceItem current in SourceItems)
            {
                return current.CanIManageIngest();
            }
            return false;
        }

        /// <summary>
        /// Etat du bouton record
        /// </summary>
        public ButtonState StartButtonState
        {
            get
            {
                // The result is Disabled when the user lacks the record right, which is checked
                // with the argument { -1 }. With that right it is Enabled, or On as soon as any
                // item reports IsGrowing.
                ButtonState retour = ButtonState.Disabled;
                if (LogicStatic.Instance.UserManagerStatic.CanI(LogicAssetItem.CIP_RECORD, new int[] { -1 }))
                {
                    retour = ButtonState.Enabled;
                    foreach (ICtrlDataSourceItem current in SourceItems)
                    {
                        retour = ButtonState.Enabled;
                        if (current.IsGrowing)
                        {
                            retour = ButtonState.On;
                            break;
                        }
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Etat du bouton Stop
        /// </summary>
        public ButtonState StopButtonState
        {
            get
            {
                // The result is Enabled only when at least one item is growing and the user has
                // the record right, and the right is checked only once a growing item is found.
                // Otherwise it is Disabled, which includes the case of an empty list.
                ButtonState retour = ButtonState.Disabled;
                foreach (ICtrlDataSourceItem current in SourceItems)
                {
                    if (current.IsGrowing)
                    {
                        if (LogicStatic.Instance.UserManagerStatic.CanI(LogicAssetItem.CIP_RECORD, new int[] { -1 }))
                        {
                            retour = ButtonState.Enabled;
                            break;
                        }
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Accesseur sur le status du recorder associé à la source.
        /// </summary>
        public RecorderStatus RecorderStatus
        {
            get
            {
                // NJS_ERROR is the fallback when there are no items. Otherwise the first item's
                // status is returned, whatever its type or resolution.
                RecorderStatus retour = RecorderStatus.NJS_ERROR;
                if (SourceItems != null && SourceItems.Count > 0)
                {
                    retour = SourceItems[0].RecorderStatus;
                }
                return retour;
            }
        }

        /// <summary>
        /// Accesseur sur le status du recorder LowRes associé à la source.
        /// </summary>
        public RecorderStatus RecorderLoStatus
        {
            get
            {
                // Returns the status of the first low-resolution recorder item and skips null
                // entries, with NJS_ERROR when nothing matches. Any exception, for instance from
                // an unassigned SourceItems, is logged and the fallback is returned.
                ICtrlDataSourceItem current = null;
                RecorderStatus retour = RecorderStatus.NJS_ERROR;
                try
                {
                    for (int i = 0; i < SourceItems.Count; i++)
                    {
                        current = SourceItems[i] as ICtrlDataSourceItem;
                        if (current != null && current.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_RECORDER && current.Mode == CIPRemoteConstants.Mode.LOW_RES)
                        {
                            retour = current.RecorderStatus;
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return retour;
            }
        }

        /// <summary>
        /// Présence d'un warning dans les SourceItem de la source
        /// </summary>
        public bool Warning
        {
            get
            {
                // This is true as soon as one item reports a warning code other than
                // SOURCE_ITEM_WARNING_NONE. It is false with no items or with a null list.
                bool retour = false;
                if (SourceItems != null)
                {
                    foreach (var current in SourceItems)
                    {
                        if (current.Warning != CIPRemoteConstants.SourceItemWarning.SOURCE_ITEM_WARNING_NONE)
                        {
                            retour = true;
                            break;
                        }
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Etat du verrouillage du recorder associé à la source.
        /// </summary>
        public int LockUserID
        {
            get
            {
                // Gives the lock state of the recorder named by the first item's Num and
                // LsmSerialNum: -1 when another user holds it, 1 when the current user holds it,
                // and 0 for any other state or when there are no items.
                int retour = 0;
                if (SourceItems != null && SourceItems.Count > 0)
                {
                    LogicLockType LockStatus = LogicStatic.Instance.ChannelManager.GetLockStatusRecorder(SourceItems[0].Num, SourceItems[0].LsmSerialNum);
                    if (LockStatus == LogicLockType.LOGIC_LOCK_RECORDER_OR_ENCODER_TAKEN_BY_ANOTHER_USER)
                    {
                        retour = -1;
                    }
                    else if (LockStatus == LogicLockType.LOGIC_LOCK_RECORDER_OR_ENCODER_CATCHED_BY_USER)
                    {
                        retour = 1;
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Renvoi le nom au complet du recorder High res.
        /// </summary>
        public string RecorderHiRes
        {
            get
            {
                // Takes the first high-resolution recorder that is also online. An offline
                // recorder is skipped, so the result can be the empty string even when such a
                // recorder exists.
                string retour = string.Empty;
                foreach (ICtrlDataSourceItem current in SourceItems)
                {
                    if (current.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_RECORDER
                        && current.Mode == CIPRemoteConstants.Mode.HIGH_RES
                        && current.Online == CIPRemoteConstants.OnlineStatus.ONLINE)
                    {
                        retour = current.CompleteName;
                        break;
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// renvoi le status (arhive , restoring) du stream high res.
        /// </summary>
        public CIPRemoteConstants.XFileBackupStatus HiStreamStatus
        {
            get
            {
                // Takes the first high-resolution stream item, whether online or not, and gives
                // FILE_BACKUP_NONE when there is none.
                CIPRemoteConstants.XFileBackupStatus retour = CIPRemoteConstants.XFileBackupStatus.FILE_BACKUP_NONE;
                foreach (ICtrlDataSourceItem current in SourceItems)
                {
                    if (current.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_STREAM
                        && current.Mode == CIPRemoteConstants.Mode.HIGH_RES)
                    {
                        retour = current.StreamStatus;
                        break;
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Renvoi la presence d'un warning sur le stream High res.
        /// </summary>
        public bool HiHasWarning
        {
            get
            {
                // Reads the HasWarning flag of the first high-resolution stream and is false when
                // there is none. This differs from Warning, which looks at every item's warning
                // code.
                bool retour = false;
                foreach (ICtrlDataSourceItem current in SourceItems)
                {
                    if (current.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_STREAM
                        && current.Mode == CIPRemoteConstants.Mode.HIGH_RES)
                    {
                        retour = current.HasWarning;
                        break;
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Renvoi le nom au complet du stream High res.
        /// </summary>
        public string StreamHiRes
        {
            get
            {
                // Returns the StreamName of the first high-resolution stream whatever its online
                // state, and the empty string when there is none.
                string retour = string.Empty;
                foreach (ICtrlDataSourceItem current in SourceItems)
                {
                    if (current.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_STREAM
                        && current.Mode == CIPRemoteConstants.Mode.HIGH_RES)
                    {
                        retour = current.StreamName;
                        break;
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Renvoi le nom au complet du recorder Low res.
        /// </summary>
        public string RecorderLoRes
        {
            get
            {
                // Applies the same rule as RecorderHiRes, but for the low-resolution recorder: it
                // must be online to be picked.
                string retour = string.Empty;
                foreach (ICtrlDataSourceItem current in SourceItems)
                {
                    if (current.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_RECORDER
                        && current.Mode == CIPRemoteConstants.Mode.LOW_RES
                        && current.Online == CIPRemoteConstants.OnlineStatus.ONLINE)
                    {
                        retour = current.CompleteName;
                        break;
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// renvoi le status (arhive , restoring) du stream low res.
        /// </summary>
        public CIPRemoteConstants.XFileBackupStatus LoStreamStatus
        {
            get
            {
                // Unlike HiStreamStatus, this also requires the stream to be online, so an offline
                // low-resolution stream gives FILE_BACKUP_NONE.
                CIPRemoteConstants.XFileBackupStatus retour = CIPRemoteConstants.XFileBackupStatus.FILE_BACKUP_NONE;
                foreach (ICtrlDataSourceItem current in SourceItems)
                {
                    if (current.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_STREAM
                        && current.Mode == CIPRemoteConstants.Mode.LOW_RES
                        && current.Online == CIPRemoteConstants.OnlineStatus.ONLINE)
                    {
                        retour = current.StreamStatus;
                        break;
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Renvoi la presence d'un warning sur le stream Low res.
        /// </summary>
        public bool LoHasWarning
        {
            get
            {
                // Like HiHasWarning, this ignores the online state.
                bool retour = false;
                foreach (ICtrlDataSourceItem current in SourceItems)
                {
                    if (current.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_STREAM
                        && current.Mode == CIPRemoteConstants.Mode.LOW_RES)
                    {
                        retour = current.HasWarning;
                        break;
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// Renvoi le nom au complet du stream low res.
        /// </summary>
        public string StreamLoRes
        {
            get
            {
                // Returns the StreamName of the first low-resolution stream whatever its online
                // state, and the empty string when there is none.
                string retour = string.Empty;
                foreach (ICtrlDataSourceItem current in SourceItems)
                {
                    if (current.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_STREAM
                        && current.Mode == CIPRemoteConstants.Mode.LOW_RES)
                    {
                        retour = current.StreamName;
                        break;
                    }
                }
                return retour;
            }
        }
        #endregion Implémentation d'ICtrlDataSource

        #endregion Implémentation d'ICtrlSerializedDataInternal

        #region IEquatable<ICtrlDataSource> Membres

        /// <summary>
        /// Méthode testant l'égalité de 2 DataSource
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ICtrlDataSource other)
        {
            bool retour = false;
            try
            {
                // Equality is by ID only. The cast to ICtrlDataSourceInternal throws for any other
                // implementation of ICtrlDataSource, and that exception is logged while the result
                // stays false.
                retour = ((other != null) && (ID == ((ICtrlDataSourceInternal)other).ID));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retour;
        }

        #endregion

        #region IEquatable<ILogicDataSource> Membres
        /// <summary>
        /// Méthode testant l'égalité avec une source logic
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ILogicDataSource other)
        {
            bool retour = false;
            try
            {
                // Compares this ID with the logic source's ID, so a control source and a logic
                // source match when they carry the same ID.
                retour = ((other != null) && (ID == other.ID));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retour;
        }
        #endregion
     
        public override
        bool
        Equals( object obj )
        {
            bool retour = false;
            try
            {
                // Another DataSource is compared by ID through the interface overload, while any
                // other object falls back to base.Equals.
                DataSource dataSource = obj as DataSource;
                if ( dataSource != null )
                {
                    retour = Equals( (ICtrlDataSource)dataSource );
                }
                else
                {
                    retour = base.Equals( obj );
                }
            }
            catch ( Exception e )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType , e );
            }
            return retour;
        }

        public
        DataSource()
            : base()
        {
            // Children starts as an empty collection so RebuildChildren always has an instance to
            // update in place. Because it is empty, the first read of Children triggers a rebuild.
            Children = new ObservableCollection<ICtrlCETreeNode>();
        }

        public
        void
        RefreshData()
        {
            // Every source-level value is pushed into each item even when unchanged, including an
            // MSListPos of 0, and then each item refreshes itself.
            foreach (ICtrlDataSourceItem current in SourceItems)
            {
                current.MSListID = MSListID;
                current.MSListPos = MSListPos;
                current.FillKeyID = FillKeyID;
                current.FillKeyPos = FillKeyPos;
                current.FillKeyType = FillKeyType;
                current.RefreshData();
            }
            // The derived properties below have no setters, so bound views learn of their new
            // values only through these notifications.
            OnPropertyChanged("RecorderStatus");
            OnPropertyChanged("RecorderLoStatus");
            OnPropertyChanged("Warning");
            OnPropertyChanged("LockUserID"); // permet de formuler l'info peut locké et lockable
            // envoi les notification pour les sources ( nom des media pour l'affichage )
            OnPropertyChanged("Children");
            OnPropertyChanged("RecorderHiRes");
            OnPropertyChanged("StreamHiRes");
            OnPropertyChanged("RecorderLoRes");
            OnPropertyChanged("StreamLoRes");
            OnPropertyChanged("StartButtonState");
            OnPropertyChanged("StopButtonState");
            OnPropertyChanged("CompleteName");
            OnPropertyChanged("HiStreamStatus");
            OnPropertyChanged("LoStreamStatus");
            OnPropertyChanged("HiHasWarning");
            OnPropertyChanged("LoHasWarning");
        }

        #region ICtrlDataInternal Members
        public
        override
        void
        From(
            ILogicDataSource _obj
            )
        {
            try
            {
                // A new collection replaces the old one, so From rebuilds the item list from
                // scratch rather than merging it as Set does.
                SourceItems = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlDataSourceItem, ICtrlDataSourceItemInternal, ILogicSourceItem>("CtrlData.Source");
                if (_obj.SourceItems != null)
                {
                    // Items are sorted by Mode in ascending order. First-item getters such as
                    // RecorderStatus, CompleteName and LockUserID therefore read the item with the
                    // lowest Mode.
                    foreach (ILogicSourceItem current in _obj.SourceItems.OrderBy(s => s.Mode))
                    {
                        // Création de l'item source
                        ICtrlDataSourceItemInternal sourceItem = CtrlFactoryInternal.Instance.CreateICtrlDataSourceItem(m_LogType);
                        // Mise à jour
                        sourceItem.From(current);
                        SourceItems.Add(sourceItem);
                    }
                }
                // Mise à jour des champs de l'item source
                ID = _obj.ID.Value;
                Description = _obj.Description.Value;
                FillKeyID = _obj.FillKeyID.Value;
                FillKeyPos = _obj.FillKeyPos.Value;
                FillKeyType = _obj.FillKeyType.Value;
                MSListID = _obj.MSListID.Value;
                MSListPos = _obj.MSListPos.Value;
                MSListType = _obj.MSListType.Value;
                MSUnsync = _obj.MSUnsync.Value;
                Name = _obj.Name.Value;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public
        override
        ILogicDataSource
        To()
        {
            // Création de l'item source logic
            ILogicDataSource retour = null;
            try
            {
                // If the factory throws, null is returned. A failure after that point returns a
                // partly filled object, and the exception is logged.
                retour = LogicFactory.Instance.CreateILogicDataSource(m_LogType);
                // Mise à jour des propriétés avec les propriétés de l'item data
                retour.ID.Value = ID;
                retour.Description.Value = Description;
                retour.FillKeyID.Value = FillKeyID;
                retour.FillKeyPos.Value = FillKeyPos;
                retour.FillKeyType.Value = FillKeyType;
                retour.MSListID.Value = MSListID;
                retour.MSListPos.Value = MSListPos;
                retour.MSListType.Value = MSListType;
                retour.MSUnsync.Value = MSUnsync;
                retour.Name.Value = Name;
                // A fresh list is always assigned, so a source without items yields an empty list
                // rather than null.
                retour.SourceItems = new List<ILogicSourceItem>();   // Recopie de la listes des Data items vers les logic Item
                if (SourceItems != null)
                {
                    foreach (ICtrlDataSourceItemInternal current in SourceItems)
                    {
                        retour.SourceItems.Add(current.To());
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retour;
        }

        public override void SetInternal(ICtrlDataSourceInternal _obj)
        {
            // An internal update takes the path of Set with fromIlogicSource false.
            Set(_obj, false);
        }

        public
        void
        Set(
        ICtrlDataSource _NewSource,
        bool fromIlogicSource
        )
        {
            try
            {
                // Items to drop are collected first and removed afterwards, so the collection is
                // not changed while it is being enumerated. An item is kept when the new source's
                // collection reports that it contains it.
                List<ICtrlDataSourceItem> toRemove = new List<ICtrlDataSourceItem>();
                foreach (ICtrlDataSourceItem currentSourceItem in SourceItems)
                {
                    if (!_NewSource.SourceItems.Contains(currentSourceItem))
                    {
                        toRemove.Add(currentSourceItem);
                    }
                }
                foreach (ICtrlDataSourceItem currentSourceItem in toRemove)
                {
                    SourceItems.Remove(currentSourceItem);
                }

                // Each incoming item updates the first local item equal to it, or else a new item
                // from the factory is appended. For example, local [A,B] and incoming [B,C] give:
                // A removed, B updated, C appended, which leaves [B,C]. Appended items go after
                // the existing ones, not in Mode order.
                foreach (ICtrlDataSourceItem currentSourceItem in _NewSource.SourceItems.Compact())
                {
                    bool existe = false;
                    foreach (ICtrlDataSourceItem currentDataItem in SourceItems)
                    {
                        if (currentDataItem.Equals((object)currentSourceItem))
                        {
                            currentDataItem.Set(currentSourceItem, fromIlogicSource);
                            existe = true;
                            break;
                        }
                    }
                    if (!existe)
                    {
                        ICtrlDataSourceItemInternal newSourceItem = CtrlFactoryInternal.Instance.CreateICtrlDataSourceItem(m_LogType);
                        newSourceItem.Set(currentSourceItem, fromIlogicSource);
                        SourceItems.Add(newSourceItem);
                    }
                }
                // For a source that is not ICtrlDataSourceInternal the cast yields null, and the
                // exception it causes is logged after the items have been merged but before any
                // scalar is copied.
                ID = ((_NewSource as ICtrlDataSourceInternal).ID);
                Description = (_NewSource).Description;
                FillKeyID = (_NewSource).FillKeyID;
                FillKeyPos = (_NewSource).FillKeyPos;
                FillKeyType = (_NewSource).FillKeyType;
                MSListID = (_NewSource).MSListID;
                MSListPos = (_NewSource).MSListPos;
                MSListType = (_NewSource).MSListType;
                MSUnsync = (_NewSource).MSUnsync;
                Name = (_NewSource).Name;
                // RefreshData pushes the new scalars into every item, including any just appended,
                // and raises the derived notifications.
                RefreshData();

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion
        /// <summary>
        /// The name starts as an empty string, so CompleteName has a value before From or Set has
        /// run.
        /// </summary>
        private string m_Name = string.Empty;

        public
        ObservableCollection<ICtrlCETreeNode>
        Children
        {
            get
            {
                // An empty tree triggers a rebuild on every read. A source whose items give no
                // nodes therefore rebuilds, and raises Children, each time it is read.
                if (m_Children == null || m_Children.Count == 0)
                {
                    RebuildChildren();
                }
                return m_Children;
            }
            set
            {
                // Assigning a new instance here bypasses RebuildChildren, and the collection is
                // used as given. If it is empty, the next read rebuilds it.
                m_Children = value;
                OnPropertyChanged("Children");
            }
        }

        /// <summary>
        /// Rebuild the children object.
        /// </summary>
        public void RebuildChildren()
        {
            ICtrlDataSourceItem[] arrayItems = null;
            List<ICtrlDataSourceItem> sourceItems = null;
            try
            {
                // The items are copied into a plain List so that Find can be used, and this pass
                // works on a snapshot of SourceItems.
                arrayItems = new ICtrlDataSourceItem[SourceItems.Count];
                SourceItems.CopyTo(arrayItems, 0);
                sourceItems = new List<ICtrlDataSourceItem>(arrayItems);

                ObservableCollection<ICtrlCETreeNode> res = new ObservableCollection<ICtrlCETreeNode>();
                // The high-resolution stream, when one is found, is always the first entry.
                ICtrlDataSourceItem sourceItemHiStream = sourceItems.Find(si => si.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_STREAM && si.Mode == CIPRemoteConstants.Mode.HIGH_RES);
                if (sourceItemHiStream != null)
                {
                    res.Add(sourceItemHiStream);
                }

                // In high-resolution clip mode only the high-resolution stream is shown. In any
                // other mode the low-resolution recorder is added too, with the low-resolution
                // stream as its only child.
                if (LogicStatic.Instance.UserManagerStatic.ClipMode != CIPRemoteConstants.Mode.HIGH_RES)
                {
                    // On cherche l'item qui représente le recorder LOW RES
                    ICtrlDataSourceItem sourceItemRecorder = sourceItems.Find(si => si.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_RECORDER && si.Mode == CIPRemoteConstants.Mode.LOW_RES);
                    // On cherche l'item qui représente le stream LOW RES
                    ICtrlDataSourceItem sourceItemStream = sourceItems.Find(si => si.Type == CIPRemoteConstants.SourceItemType.REMOTE_TYPE_STREAM && si.Mode == CIPRemoteConstants.Mode.LOW_RES);

                    // Without a low-resolution recorder, the low-resolution stream is not shown at
                    // all, even when it exists.
                    if (sourceItemRecorder != null)
                    {
                        ObservableCollection<ICtrlCETreeNode> observableStream = new ObservableCollection<ICtrlCETreeNode>();
                        if (sourceItemStream != null)
                        {
                            observableStream.Add(sourceItemStream);
                        }

                        // The recorder's own Children collection is updated in place in the same
                        // way.
                        UpdateCollection(sourceItemRecorder.Children, observableStream);

                        res.Add(sourceItemRecorder);
                    }
                }

                // m_Children must not be null at this point, because Except throws on null. The
                // exception is caught and logged below.
                UpdateCollection(m_Children, res);

                OnPropertyChanged("Children");
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Update a collection.
        /// </summary>
        /// <param name="source">Source collection.</param>
        /// <param name="newCollection">New collection.</param>
        private void UpdateCollection(ObservableCollection<ICtrlCETreeNode> source, IEnumerable<ICtrlCETreeNode> newCollection)
        {
            // Except works as a set difference with default equality, so duplicates collapse.
            // Example: source [A,B] and new [B,C] give added [C] and deleted [A]; inserting gives
            // [C,A,B] and removing gives [C,B]. Entries already present keep their relative order,
            // and new ones go in front.
            List<ICtrlCETreeNode> added = newCollection.Except(source).ToList();
            List<ICtrlCETreeNode> deleted = source.Except(newCollection).ToList();

            // Add new items at the beginning.
            source.InsertRange(0, added);

            // Remove old items.
            foreach (ICtrlCETreeNode si in deleted)
            {
                source.Remove(si);
            }
        }

        public NodeType NodeType
        {
            // Every source reports itself as a recorder node in the tree, whatever items it holds.
            get { return NodeType.RECORDER; }
        }
    }
}
