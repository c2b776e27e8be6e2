/*
 * Controller-side model of a media item linked to a logsheet: association type, preview flags,
 * coverage, the media itself and a collection of asset infos. The six Is...Checked booleans are
 * views over the single AssociationType value, so changing that value notifies all of them. From
 * loads from a clone of a logic object, To writes back into that stored source, SetInternal copies
 * another controller object, and Clone builds a separate controller copy. The asset info
 * collection takes part in SetInternal and Clone but not in From or To.
 */
using TORBETOR.IPDirector.Logic.LogicData;

using System;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class LogsheetRelevantMedia : DataBase<ICtrlLogsheetRelevantMediaInternal, ILogicLogsheetRelevantMedia>, ICtrlLogsheetRelevantMediaInternal
    {

        #region Private

        private CIPRemoteConstants.AssociationType m_associationType;

        private bool m_displayForPreview;

        private bool m_isPreview;

        private ICtrlMedia m_media;

        private ICtrlObservableCollectionInternal<ICtrlLogsheetAssetInfo, ICtrlLogsheetAssetInfoInternal, ILogicLogsheetAssetInfo> m_LogsheetAssetInfos;

        private CIPRemoteConstants.PMCoverage m_Coverage;

        #endregion

        public CIPRemoteConstants.AssociationType AssociationType
        {
            get
            {
                return m_associationType;
            }
            set
            {
                if (m_associationType != value)
                {
                    m_associationType = value;
                    OnPropertyChanged("AssociationType");
                    // The flag properties below read AssociationType, so each one must be
                    // announced too, or listeners would keep the old flag values.
                    OnPropertyChanged("IsPrimaryLTCChecked");
                    OnPropertyChanged("IsprimaryUSERChecked");
                    OnPropertyChanged("IsLTCLTCChecked");
                    OnPropertyChanged("IsLTCUSERChecked");
                    OnPropertyChanged("IsUSERLTCChecked");
                    OnPropertyChanged("IsUSERUSERChecked");
                }
            }
        }

        /// <summary>
        /// Each flag is true only for its own enum value. Its setter ignores the assigned bool and
        /// selects that value, so assigning false also selects it.
        /// </summary>
        public bool IsPrimaryLTCChecked
        {
            get { return AssociationType == CIPRemoteConstants.AssociationType.primaryLTC; }
            set { AssociationType = CIPRemoteConstants.AssociationType.primaryLTC; }
        }
        public bool IsprimaryUSERChecked
        {
            get { return AssociationType == CIPRemoteConstants.AssociationType.primaryUSER; }
            set { AssociationType = CIPRemoteConstants.AssociationType.primaryUSER; }
        }
        public bool IsLTCLTCChecked
        {
            get { return AssociationType == CIPRemoteConstants.AssociationType.LTCLTC; }
            set { AssociationType = CIPRemoteConstants.AssociationType.LTCLTC; }
        }
        public bool IsLTCUSERChecked
        {
            get { return AssociationType == CIPRemoteConstants.AssociationType.LTCUSER; }
            set { AssociationType = CIPRemoteConstants.AssociationType.LTCUSER; }
        }
        public bool IsUSERLTCChecked
        {
            get { return AssociationType == CIPRemoteConstants.AssociationType.USERLTC; }
            set { AssociationType = CIPRemoteConstants.AssociationType.USERLTC; }
        }
        public bool IsUSERUSERChecked
        {
            get { return AssociationType == CIPRemoteConstants.AssociationType.USERUSER; }
            set { AssociationType = CIPRemoteConstants.AssociationType.USERUSER; }
        }


        public bool DisplayForPreview
        {
            get
            {
                return m_displayForPreview;
            }

            set
            {
                if (m_displayForPreview != value)
                {
                    m_displayForPreview = value;
                    OnPropertyChanged("DisplayForPreview");
                }
            }
        }

        public bool IsPreview
        {
            get
            {
                return m_isPreview;
            }

            set
            {
                if (m_isPreview != value)
                {
                    m_isPreview = value;
                    OnPropertyChanged("IsPreview");
                }
            }
        }

        public ICtrlMedia Media
        {
            get
            {
                return m_media;
            }

            set
            {
                if (m_media != value)
                {
                    m_media = value;
                    OnPropertyChanged("Media");
                }
            }
        }

        public CIPRemoteConstants.PMCoverage Coverage
        {
            get
            {
                return m_Coverage;
            }

            set
            {
                if (m_Coverage != value)
                {
                    m_Coverage = value;
                    OnPropertyChanged("Coverage");
                }
            }
        }

        public ICtrlObservableCollection<ICtrlLogsheetAssetInfo> LogsheetAssetInfos
        {
            get
            {
                return m_LogsheetAssetInfos;
            }

            set
            {
                if (m_LogsheetAssetInfos != value)
                {
                    // The as-cast stores null when the given collection is not also the internal
                    // collection type, and a change notification is still raised.
                    m_LogsheetAssetInfos = value as ICtrlObservableCollectionInternal<ICtrlLogsheetAssetInfo, ICtrlLogsheetAssetInfoInternal, ILogicLogsheetAssetInfo>;
                    OnPropertyChanged("LogsheetAssetInfos");
                }
            }
        }

        /// <summary>
        /// Set by From, taken by reference from another object in SetInternal, or created by the
        /// first To; Equals compares against it.
        /// </summary>
        public ILogicLogsheetRelevantMedia SourceLogsheetRelevantMedia { get; private set; }
        public LogsheetRelevantMedia()
        {
            // Media and the collection are created here because From, SetInternal and Clone use
            // them without a null check. If creation fails, the failure is only logged and those
            // later calls throw.
            try
            {
                m_media = CtrlFactory.Instance.CreateICtrlMedia("CtrlData");
                m_LogsheetAssetInfos = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlLogsheetAssetInfo, ICtrlLogsheetAssetInfoInternal, ILogicLogsheetAssetInfo>("CtrlData");
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, _e);
            }
        }


        public override void SetInternal(ICtrlLogsheetRelevantMediaInternal _obj)
        {
            try
            {
                ICtrlLogsheetRelevantMediaPrivate _objLogsheetRelevantMedia = _obj as ICtrlLogsheetRelevantMediaPrivate;
                // The source logic object is shared with the other instance, not cloned, so a
                // later To on either one writes into the same object. If the cast gives null, the
                // next line throws and nothing is copied.
                SourceLogsheetRelevantMedia = _objLogsheetRelevantMedia.SourceLogsheetRelevantMedia;
                this.AssociationType = _objLogsheetRelevantMedia.AssociationType;
                this.DisplayForPreview = _objLogsheetRelevantMedia.DisplayForPreview;
                this.IsPreview = _objLogsheetRelevantMedia.IsPreview;
                // Media is replaced by a clone of the other object's media rather than by the same
                // reference; the asset infos are copied into this object's existing collection.
                this.Media = (ICtrlMedia)_objLogsheetRelevantMedia.Media.Clone();
                this.Coverage = _objLogsheetRelevantMedia.Coverage;
                LogsheetAssetInfos.Set(_objLogsheetRelevantMedia.LogsheetAssetInfos);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, _e);
            }
        }

        public override void From(ILogicLogsheetRelevantMedia _obj)
        {
            try
            {
                // The clone becomes the target of later To calls, so this class does not write to
                // the caller's object.
                SourceLogsheetRelevantMedia = (ILogicLogsheetRelevantMedia)_obj.Clone();
                this.AssociationType = (CIPRemoteConstants.AssociationType)SourceLogsheetRelevantMedia.AssociationType;
                this.DisplayForPreview = SourceLogsheetRelevantMedia.DisplayForPreview;
                this.IsPreview = SourceLogsheetRelevantMedia.IsPreview;
                (Media as ICtrlMediaInternal).From(SourceLogsheetRelevantMedia.Media);
                this.Coverage = SourceLogsheetRelevantMedia.Coverage;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, _e);
            }
        }

        public override ILogicLogsheetRelevantMedia To()
        {
            try
            {
                //si le source n'existe pas alors on le crée
                if (SourceLogsheetRelevantMedia == null)
                {
                    SourceLogsheetRelevantMedia = LogicFactory.Instance.CreateILogicLogsheetRelevantMedia("ILogicLogsheetRelevantMedia - To");
                }

                SourceLogsheetRelevantMedia.AssociationType.Value = this.AssociationType;
                SourceLogsheetRelevantMedia.DisplayForPreview.Value = this.DisplayForPreview;
                SourceLogsheetRelevantMedia.IsPreview.Value = this.IsPreview;
                // Media is rebuilt from the controller media on each call, replacing the source's
                // media object; LogsheetAssetInfos are not written back.
                SourceLogsheetRelevantMedia.Media = (this.Media as ICtrlMediaInternal).To();
                SourceLogsheetRelevantMedia.Coverage = this.Coverage;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, _e);
            }
            return SourceLogsheetRelevantMedia;
        }

        public bool Equals(ILogicLogsheetRelevantMedia _other)
        {
            // Gives false until From, SetInternal or To has set a source. After that it compares
            // the last loaded or written source, not the current properties.
            return SourceLogsheetRelevantMedia != null ? SourceLogsheetRelevantMedia.Equals(_other) : false;
        }

        public object Clone()
        {
            try
            {
                // The copy carries no source logic object, so its first To creates a new one; each
                // value goes through a setter that raises its own notification.
                ICtrlLogsheetRelevantMediaInternal _obj = CtrlFactory.Instance.CreateICtrlLogsheetRelevantMedia("CtrlData") as ICtrlLogsheetRelevantMediaInternal;
                _obj.AssociationType = this.AssociationType;
                _obj.DisplayForPreview = this.DisplayForPreview;
                _obj.IsPreview = this.IsPreview;
                _obj.Media = Media.Clone() as ICtrlMedia;
                _obj.Coverage = this.Coverage;
                // The copy receives the clone of this collection, and the as-cast in the setter
                // keeps it only if that clone is also the internal type.
                _obj.LogsheetAssetInfos = m_LogsheetAssetInfos.Clone() as ICtrlObservableCollection<ICtrlLogsheetAssetInfo>;

                return _obj;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, _e);
            }

            // Any failure above, including a factory result without the internal interface, is
            // logged and gives null instead of a partial copy.
            return null;
        }

    }
}
