/*
 * Holds a metadata profile as change-notifying properties and converts it to and from the
 * logic-layer ILogicMetaDataProfile. From clones the logic object into SourceMetaDataProfile,
 * copies its values in and builds one child wrapper per logic UF. To writes the current values
 * back into that held object, creating one if none is held, and returns it. The ProfileUFs setter
 * and the CollectionChanged handler subscribe children present at assignment and children reported
 * as added, and unsubscribe removed ones. uf_eUpdatedByUser then re-raises each child's
 * eUpdatedByUser as this profile's own. Each conversion catches and logs its exceptions, so a
 * failure can leave the object partly updated.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicData;
    using TORBETOR.IPDirector.Controler;

    // normally this class sould be implemented in LogicData
    // and CtrlData should just make Ctrl wrapper for this class
    // but for this specific case we wanted to support INotifyPropertyChanged
    // and like this it will not be logic dependend. Logic class will not be notified about
    // properties changing or Ctrl
    internal class MetaDataProfile : DataBase<ICtrlMetaDataProfile, ILogicMetaDataProfile>, ICtrlMetaDataProfileInternal
    {
        /// <summary>
        /// Tag passed to the log with every exception or error this class records.
        /// </summary>
        private const string sClassName = "MetaDataProfile";
        /// <summary>
        /// Subscribers are stored on the inner m_UpdatedByUser event. It fires only through
        /// uf_eUpdatedByUser, when a subscribed child UF reports a user update.
        /// </summary>
        public event IPEvent<ICtrlMetaDataProfile, Boolean>.IPEventEventHandler eUpdatedByUser
        {
            add
            {
                m_UpdatedByUser.eEvent += value;
            }
            remove
            {
                m_UpdatedByUser.eEvent -= value;
            }
        }

        #region Property
        /// <summary>
        /// Backing fields for the properties below. Each setter stores the value and raises
        /// PropertyChanged only when the new value differs from the old one.
        /// </summary>
        private CIPRemoteConstants.ProfileTOBEDELETED m_ToBeDeleted;
        private DateTime m_CreationDate;
        private bool m_Default;
        private string m_Description;
        private Guid m_GuidProfile;
        private bool m_IsAutomaticKeyword;
        private string m_Name;
        /// <summary>
        /// Kept as the internal collection type, while the public ProfileUFs property exposes only
        /// the narrower ICtrlObservableCollection interface.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlMetaDataProfileUFs, ICtrlMetaDataProfileUFsInternal, ILogicMetaDataProfileUFs> m_ProfileUFs;
        private Int32 m_ID;
        
        public CIPRemoteConstants.ProfileTOBEDELETED ToBeDeleted
        {
            get { return m_ToBeDeleted; }
            set
            {
                if (m_ToBeDeleted != value)
                {
                    m_ToBeDeleted = value;
                    OnPropertyChanged("ToBeDeleted");
                }
            }
        }

        public DateTime CreationDate
        {
            get { return m_CreationDate; }
            set
            {
                if (m_CreationDate != value)
                {
                    m_CreationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }

        public bool Default
        {
            get { return m_Default; }
            set
            {
                if (m_Default != value)
                {
                    m_Default = value;                    
                    OnPropertyChanged("Default");
                }
            }
        }

        public string Description
        {
            get { return m_Description; }
            set
            {
                // String != compares content, so assigning an equal string from another instance
                // raises nothing. Going from null to an empty string does raise PropertyChanged.
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public Guid GuidProfile
        {
            get { return m_GuidProfile; }
            set
            {
                // Guid inequality compares all of the value's bytes, not references.
                if (m_GuidProfile != value)
                {
                    m_GuidProfile = value;
                    OnPropertyChanged("GuidProfile");
                }
            }
        }

        public bool IsAutomaticKeyword
        {
            get { return m_IsAutomaticKeyword; }
            set
            {
                if (m_IsAutomaticKeyword != value)
                {
                    m_IsAutomaticKeyword = value;
                    OnPropertyChanged("IsAutomaticKeyword");
                }
            }
        }

        public string Name
        {
            get {return m_Name;}
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public ICtrlObservableCollection<ICtrlMetaDataProfileUFs> ProfileUFs
        {
            get { return m_ProfileUFs; }
            set
            {
                if (m_ProfileUFs != value)
                {
                    // Detach from the outgoing collection and its items first, so children of a
                    // replaced collection stop forwarding updates to this profile.
                    if (m_ProfileUFs != null)
                    {
                        ((INotifyCollectionChanged)m_ProfileUFs).CollectionChanged -= new NotifyCollectionChangedEventHandler(m_ProfileUFs_CollectionChanged);
                        foreach (ICtrlMetaDataProfileUFs uf in m_ProfileUFs)
                        {
                            uf.eUpdatedByUser -=new IPEvent<ICtrlMetaDataProfileUFs,bool>.IPEventEventHandler(uf_eUpdatedByUser);
                        }
                    }
                    // Because of the as-cast, a value that lacks the internal collection interface
                    // is stored as null, and the getter then returns null.
                    m_ProfileUFs = value as ICtrlObservableCollectionInternal<ICtrlMetaDataProfileUFs, ICtrlMetaDataProfileUFsInternal, ILogicMetaDataProfileUFs>;
                    OnPropertyChanged("ProfileUFs");

                    if (m_ProfileUFs != null)
                    {
                        // Items already in the new collection are hooked here, because
                        // CollectionChanged reports only changes made after this subscription.
                        foreach (ICtrlMetaDataProfileUFs uf in m_ProfileUFs)
                        {
                            uf.eUpdatedByUser +=new IPEvent<ICtrlMetaDataProfileUFs,bool>.IPEventEventHandler(uf_eUpdatedByUser);
                        }
                        //handle new Added Items
                        ((INotifyCollectionChanged)m_ProfileUFs).CollectionChanged += new NotifyCollectionChangedEventHandler(m_ProfileUFs_CollectionChanged);
                    }
                }
            }
        }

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

        /// <summary>
        /// Logic object this wrapper reads from and writes back into. From stores a clone here,
        /// SetInternal takes the other wrapper's reference, and To creates one while it is null.
        /// </summary>
        public ILogicMetaDataProfile SourceMetaDataProfile
        {
            get;
            set;
        }

        #endregion

        private IPEvent<ICtrlMetaDataProfile, Boolean> m_UpdatedByUser = new IPEvent<ICtrlMetaDataProfile, Boolean>(false);


        public MetaDataProfile()
        {
            // The collection is assigned through the setter first, so its CollectionChanged
            // subscription exists before any UF can be added.
            ProfileUFs = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlMetaDataProfileUFs, ICtrlMetaDataProfileUFsInternal, ILogicMetaDataProfileUFs>("MetaDataProfile");

            // 0 and false equal the fields' defaults, so those setters raise nothing.
            // CreationDate, Description and Name do change and raise PropertyChanged, while
            // GuidProfile and ID keep their defaults.
            ToBeDeleted = 0;
            CreationDate = System.DateTime.Now;
            Default = false;
            Description = string.Empty;
            IsAutomaticKeyword = false;
            Name = string.Empty;
            SourceMetaDataProfile = null;
        }

        public override void SetInternal(ICtrlMetaDataProfile _obj)
        {
            try
            {
                // When _obj is not an ICtrlMetaDataProfilePrivate, the as-cast yields null. The
                // next line then throws, and the catch logs it with nothing changed.
                ICtrlMetaDataProfilePrivate myObj = _obj as ICtrlMetaDataProfilePrivate;

                // The reference is taken as is, so both wrappers then hold the same logic object.
                SourceMetaDataProfile = myObj.SourceMetaDataProfile;
                Name = myObj.Name;
                ToBeDeleted = myObj.ToBeDeleted;
                CreationDate = myObj.CreationDate;
                Default = myObj.Default;
                Description = myObj.Description;
                GuidProfile = myObj.GuidProfile;
                IsAutomaticKeyword = myObj.IsAutomaticKeyword;
                // UFs are copied with Set on the existing collection rather than through the
                // setter, so the same collection object and its subscription stay in place. When
                // the other profile has no collection, the current UFs are kept.
                if (myObj.ProfileUFs != null)
                    m_ProfileUFs.Set(myObj.ProfileUFs);
                ID = myObj.ID;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(sClassName, ex);
            }
        }

        /// <summary>
        /// Copies values and UFs from a logic profile without storing it as SourceMetaDataProfile.
        /// A later To therefore writes into whatever source is already held, or into a newly
        /// created one.
        /// </summary>
        public void Duplicate(ILogicMetaDataProfile _obj)
        {
            try
            {
                Name = _obj.Name;
                ToBeDeleted = _obj.ToBeDeleted.Value;
                CreationDate = _obj.CreationDate.Value;
                Default = _obj.Default.Value;
                Description = _obj.Description.Value;
                GuidProfile = _obj.Guid.Value;
                IsAutomaticKeyword = _obj.IsAutomaticKeyword;
                if (_obj.ProfileUFs != null)
                {
                    // A missing collection is recreated through the setter so that it gets
                    // subscribed; an existing one is cleared and refilled in place.
                    if (ProfileUFs == null)
                        ProfileUFs = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlMetaDataProfileUFs, ICtrlMetaDataProfileUFsInternal, ILogicMetaDataProfileUFs>("MetaDataProfile");
                    else
                        ProfileUFs.Clear();

                    foreach (ILogicMetaDataProfileUFs logicUF in _obj.ProfileUFs)
                    {
                        // Each child comes from the factory and is filled from its logic UF, with
                        // this profile passed as its parent. It is then added, which lets the
                        // CollectionChanged handler subscribe it.
                        ICtrlMetaDataProfileUFsPrivate newUF = CtrlFactory.Instance.CreateCtrlMetadataProfileUF("MetaDataProfile - Duplicate") as ICtrlMetaDataProfileUFsPrivate;
                        newUF.Duplicate(logicUF, this);
                        ProfileUFs.Add(newUF);
                    }

                }
                // ID is assigned last, so if any earlier step throws, ID keeps its previous value.
                ID = (int)_obj.ID;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(sClassName, ex);
            }
        }

        public override void From(ILogicMetaDataProfile _sourceMetaDataProfile)
        {
            if (_sourceMetaDataProfile == null)
            {
                // A null source is logged as an error and leaves every property unchanged.
                Infrastructure.InfraStaticPublic.Instance.Log.AddError(sClassName, "MetaDataProfile From called with null sourceMetaDataProfile");
                return;
            }

            try
            {
                // Cloning first means that values To later writes back go into the copy, not into
                // the caller's object.
                SourceMetaDataProfile = (ILogicMetaDataProfile)_sourceMetaDataProfile.Clone();
                Name = SourceMetaDataProfile.Name;
                ToBeDeleted = SourceMetaDataProfile.ToBeDeleted.Value;
                CreationDate = SourceMetaDataProfile.CreationDate.Value;
                Default = SourceMetaDataProfile.Default.Value;
                Description = SourceMetaDataProfile.Description.Value;
                GuidProfile = SourceMetaDataProfile.Guid.Value;
                IsAutomaticKeyword = SourceMetaDataProfile.IsAutomaticKeyword;
                if (SourceMetaDataProfile.ProfileUFs != null)
                {
                    if (ProfileUFs == null)
                        ProfileUFs = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlMetaDataProfileUFs, ICtrlMetaDataProfileUFsInternal, ILogicMetaDataProfileUFs>("MetaDataProfile");
                    else
                        ProfileUFs.Clear();

                    foreach (ILogicMetaDataProfileUFs logicUF in SourceMetaDataProfile.ProfileUFs)
                    {
                        // Same per-child build as Duplicate, except that each child reads its
                        // logic UF through From.
                        ICtrlMetaDataProfileUFsPrivate newUF = CtrlFactory.Instance.CreateCtrlMetadataProfileUF("MetaDataProfile - From") as ICtrlMetaDataProfileUFsPrivate;
                        newUF.From(logicUF, this);
                        ProfileUFs.Add(newUF);
                    }
                }
                ID = (int)_sourceMetaDataProfile.ID;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(sClassName, ex);
            }
        }

        public override ILogicMetaDataProfile To()
        {
            try
            {
                // With no held logic object, one is created through LogicFactory. Null is returned
                // only if that creation fails.
                if (SourceMetaDataProfile == null)
                    SourceMetaDataProfile = LogicFactory.Instance.CreateILogicMetaDataProfile("CtrlData");

                SourceMetaDataProfile.CreationDate.Value = CreationDate;
                SourceMetaDataProfile.Default.Value = Default;
                SourceMetaDataProfile.ToBeDeleted.Value = ToBeDeleted; 
                SourceMetaDataProfile.Description.Value = Description;
                SourceMetaDataProfile.Guid.Value = GuidProfile;
                SourceMetaDataProfile.IsAutomaticKeyword = IsAutomaticKeyword;
                SourceMetaDataProfile.Name = Name;

                if (ProfileUFs != null)
                {
                    // The logic list is either created with capacity for the current count or
                    // cleared. After a successful call it holds one entry per ctrl UF, in the same
                    // order.
                    if (SourceMetaDataProfile.ProfileUFs == null)
                        SourceMetaDataProfile.ProfileUFs = new System.Collections.Generic.List<ILogicMetaDataProfileUFs>(ProfileUFs.Count);
                    else
                        SourceMetaDataProfile.ProfileUFs.Clear();

                    // The foreach casts each item to ICtrlMetaDataProfileUFsPrivate. Each child
                    // converts itself with the held logic profile passed as its parent.
                    foreach (ICtrlMetaDataProfileUFsPrivate ctrlUF in m_ProfileUFs)
                    {
                        SourceMetaDataProfile.ProfileUFs.Add(ctrlUF.To(SourceMetaDataProfile));
                    }
                }
                SourceMetaDataProfile.ID.Value = ID;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(sClassName, ex);
            }
            // Returned even after a logged exception, so a caller can receive a partly updated
            // object.
            return SourceMetaDataProfile;
        }

        /// <summary>
        /// Uses the item lists carried by the event: added UFs are subscribed and removed ones
        /// unsubscribed. A notification that carries neither list changes no subscription.
        /// </summary>
        private void m_ProfileUFs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (e.NewItems != null)
                {
                    foreach (ICtrlMetaDataProfileUFs uf in e.NewItems)
                    {
                        uf.eUpdatedByUser+=new IPEvent<ICtrlMetaDataProfileUFs,bool>.IPEventEventHandler(uf_eUpdatedByUser);
                    }
                }
                if (e.OldItems != null)
                {
                    foreach (ICtrlMetaDataProfileUFs uf in e.OldItems)
                    {
                        uf.eUpdatedByUser -= new IPEvent<ICtrlMetaDataProfileUFs, bool>.IPEventEventHandler(uf_eUpdatedByUser);
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(sClassName, ex);
            }
        }

        /// <summary>
        /// MetaDataprofile have ICtrlMetaDataProfileUFs, if one of the UF is updated, then we can fire eUpdatedByUser
        /// </summary>
        private void uf_eUpdatedByUser(ICtrlMetaDataProfileUFs _sender, Boolean _data)
        {
            try
            {
                // The child sender is replaced by this profile and the flag is passed on
                // unchanged, so listeners see one source for all of its UFs.
                m_UpdatedByUser.RaiseEvent(this, _data);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(sClassName, ex);
            }
        }

        #region IEquatable<ILogicMetaDataProfile> Members

        /// <summary>
        /// Matches a logic profile by comparing its Guid with the held source's Guid. The result is
        /// false whenever no source is held.
        /// </summary>
        public bool Equals(ILogicMetaDataProfile other)
        {
            return (SourceMetaDataProfile != null) && (SourceMetaDataProfile.Guid == other.Guid);
        }

        #endregion


        #region Overrides
        /// <summary>
        /// Two ctrl profiles are equal when their IDs match, so two profiles that both still have
        /// ID 0 compare equal. Any other object falls back to base.Equals.
        /// </summary>
        public override bool Equals(object other)
        {
            if ((other != null) && (other is ICtrlMetaDataProfile))
                return this.ID == ((ICtrlMetaDataProfile)other).ID;
            else
                return base.Equals(other);
        }

        #endregion

        
        #region IEquatable<ICtrlMetaDataProfile> Members

        public bool Equals(ICtrlMetaDataProfile other)
        {
            // A null argument gives false instead of throwing.
            return (other != null) ? this.ID == other.ID : false;
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            ICtrlMetaDataProfilePrivate metaData = null;
            try
            {
                // Builds a separate wrapper through CtrlFactory. Scalars are copied, each UF is
                // cloned into a new collection, and the held logic object is cloned too, so the
                // copy shares no children or source with this one.
                metaData = CtrlFactory.Instance.CreateICtrlMetaDataProfile("MetaDataProfile Clone") as ICtrlMetaDataProfilePrivate;

                metaData.CreationDate = CreationDate;
                metaData.Default = Default;
                metaData.ToBeDeleted = ToBeDeleted;
                metaData.Description = Description;
                metaData.GuidProfile = GuidProfile;
                metaData.ID = ID;
                metaData.IsAutomaticKeyword = IsAutomaticKeyword;
                metaData.Name = Name;
                if (ProfileUFs != null)
                {
                    metaData.ProfileUFs = (ICtrlObservableCollection<ICtrlMetaDataProfileUFs>)CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlMetaDataProfileUFs, ICtrlMetaDataProfileUFsInternal, ILogicMetaDataProfileUFs>("MetaDataProfile Clone");
                    
                    foreach (ICtrlMetaDataProfileUFs uf in ProfileUFs)
                    {
                        metaData.ProfileUFs.Add((ICtrlMetaDataProfileUFs)uf.Clone());
                    }
                    // This second pass repoints each cloned UF's Profile to the new profile;
                    // otherwise the clones would still reference this one.
                    foreach (ICtrlMetaDataProfileUFs uf in metaData.ProfileUFs)
                    {
                        uf.Profile = (ICtrlMetaDataProfile)metaData;
                    }
                }
                if (SourceMetaDataProfile == null)
                    metaData.SourceMetaDataProfile = null;
                else
                    metaData.SourceMetaDataProfile = (ILogicMetaDataProfile)SourceMetaDataProfile.Clone();
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(sClassName, ex);
            }
            // After a logged exception the result may be null, when the factory result lacks the
            // private interface, or only partly filled.
            return metaData;
        }

        #endregion

        /// <summary>
        /// Sets UsedInMultiEditMode on every UF. It returns OK also when there are none, and NOT_OK
        /// only when an exception was caught.
        /// </summary>
        public ReturnCode SetMultiEditMode(Boolean _Mode)
        {
            ReturnCode rc = ReturnCode.NOT_OK;
            try
            {
                if (ProfileUFs != null && ProfileUFs.Count > 0)
                    foreach (ICtrlMetaDataProfileUFs ufs in ProfileUFs)
                        ufs.UsedInMultiEditMode = _Mode;

                rc = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(sClassName, ex);
            }
            return rc;
        }
    }
}
