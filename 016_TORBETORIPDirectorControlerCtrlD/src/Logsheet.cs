/*
 * Keeps a bindable, control-side copy of a logsheet and moves its state to and from a logic-layer
 * logsheet. From clones the logic object into SourceLogsheet, then copies each wrapped value,
 * profile and keyword into local fields. To writes the local state back into that same held object
 * and returns it, creating one on first use, while SetInternal copies from another control
 * logsheet instead. Log ids, relevant media and the parent logsheet are loaded lazily from
 * SourceLogsheet on first read, and From, SetInternal and ReloadLogs reset the flags or fields
 * that gate those loads. Every setter raises a change notification only when the value actually
 * differs, and the loading and copying methods log exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

using CIP = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;

using CtrlFactory = TORBETOR.IPDirector.Controler.CtrlFactory;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Equality with a logic logsheet is decided by the held SourceLogsheet, while equality with
    /// another control logsheet is decided by ID or by reference.
    /// </summary>
    internal class Logsheet : IPDirector.Controler.CtrlData.DataBase<ICtrlLogsheetInternal, ILogicLogsheet>, ICtrlLogsheetPrivate, IEquatable<ILogicLogsheet>
    {
        #region Private Members

        private int m_ID;
        private CIP.EventType m_Type;
        private string m_Description;
        private DateTime m_Date;
        private string m_ThirdParty_ID;
        private long m_Offset;
        private Guid m_Guid;
        private bool m_AutomaticExport;
        private bool m_Deactivated;
        private int m_Version;
        private ICtrlMetaDataProfile m_ProfileUF;
        /// <summary>
        /// Stays null until RelevantMedia is first read, so a null here means the relevant media
        /// have not been loaded yet; AreRevelantMediaLoaded reports exactly this.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlLogsheetRelevantMedia, ICtrlLogsheetRelevantMediaInternal, ILogicLogsheetRelevantMedia> m_relevantMedia;
        private int m_NbRelevantMedia;
        private CIP.PMCoverage m_PMCoverageStatus;
        private ICtrlMetaDataProfile m_ProfileAK;
        private string m_MetaProfileName;
        private CIP.TC_PRIMARY m_DisplayTCType;
        private CIP.TC_PRIMARY m_PrimaryTCType;
        private ICtrlLogsheetPrivate m_ParentLogsheet;
        private bool m_AutoAssociateClips;
        private bool m_RecalculateClipLogAssociation;
        private bool m_ShowDefaultMetadata;
        private string m_Name;
        private ICtrlObservableCollection<ICtrlKeyword> m_Keywords;
        /// <summary>
        /// Created once in the constructor and then only cleared and refilled, so callers bound to
        /// LogIds keep the same collection instance across reloads.
        /// </summary>
        private ObservableCollection<int> m_Logs;
        /// <summary>
        /// Gates the lazy fetch in LogIds; From and ReloadLogs set it back to false so that the
        /// next read fetches again.
        /// </summary>
        private bool m_LogsLoaded;
        /// <summary>
        /// Holds the logic object this control object was filled from or written to; From stores a
        /// clone here, To writes into it, and IsSaved is derived from it.
        /// </summary>
        private ILogicLogsheet m_SourceLogsheet;

        #endregion // Private Members

        #region public properties

        /// <summary>
        /// Like the other plain properties below, the setter compares with the stored value first,
        /// so assigning an equal value raises no PropertyChanged event.
        /// </summary>
        public CIP.EventType Type
        {
            get { return m_Type; }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        public string Description
        {
            get { return m_Description; }
            set
            {
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public DateTime Date
        {
            get { return m_Date; }
            set
            {
                if (m_Date != value)
                {
                    m_Date = value;
                    OnPropertyChanged("Date");
                }
            }
        }

        public string ThirdParty_ID
        {
            get { return m_ThirdParty_ID; }
            set
            {
                if (m_ThirdParty_ID != value)
                {
                    m_ThirdParty_ID = value;
                    OnPropertyChanged("ThirdParty_ID");
                }
            }
        }

        public long Offset
        {
            get { return m_Offset; }
            set
            {
                if (m_Offset != value)
                {
                    m_Offset = value;
                    OnPropertyChanged("Offset");
                }
            }
        }

        public Guid Guid
        {
            get { return m_Guid; }
            set
            {
                if (m_Guid != value)
                {
                    m_Guid = value;
                    OnPropertyChanged("Guid");
                }
            }
        }

        public bool AutomaticExport
        {
            get { return m_AutomaticExport; }
            set
            {
                if (m_AutomaticExport != value)
                {
                    m_AutomaticExport = value;
                    OnPropertyChanged("AutomaticExport");
                }
            }
        }

        public bool Deactivated
        {
            get { return m_Deactivated; }
            set
            {
                if (m_Deactivated != value)
                {
                    m_Deactivated = value;
                    OnPropertyChanged("Deactivated");
                }
            }
        }

        public int Version
        {
            get { return m_Version; }
            set
            {
                if (m_Version != value)
                {
                    m_Version = value;
                    OnPropertyChanged("Version");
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
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// True once LogIds has attempted a fetch, even when that fetch failed or returned no ids.
        /// </summary>
        public bool LogIdsLoaded { get { return m_LogsLoaded; } }

        public int NbRelevantMedia
        {
            get { return m_NbRelevantMedia; }
            set
            {
                if (m_NbRelevantMedia != value)
                {
                    m_NbRelevantMedia = value;
                    OnPropertyChanged("NbRelevantMedia");
                }
            }
        }

        /// <summary>
        /// Reading this does not trigger the lazy load, so SetInternal can test another logsheet
        /// without causing a server request.
        /// </summary>
        public bool AreRevelantMediaLoaded { get { return m_relevantMedia != null; } }
        public ICtrlObservableCollection<ICtrlLogsheetRelevantMedia> RelevantMedia
        {
            get
            {
                // On the first read the collection is created and, for a saved logsheet, filled
                // from the logging manager; any later read returns the cached collection without
                // fetching again.
                try
                {
                    if (m_relevantMedia == null)
                    {
                        // The collection is assigned before the fetch, so if the fetch fails or
                        // returns a non-OK code it stays empty and is not retried until From or
                        // SetInternal resets the field to null.
                        m_relevantMedia = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlLogsheetRelevantMedia, ICtrlLogsheetRelevantMediaInternal, ILogicLogsheetRelevantMedia>("RelevantMedia");
                        if (IsSaved)
                        {
                            // To() is passed as the request argument, which writes every current
                            // local value into SourceLogsheet as a side effect of this read.
                            ReturnCodeGeneric<System.Collections.Generic.List<ILogicLogsheetRelevantMedia>> result = TORBETOR.IPDirector.Logic.LogicStatic.Instance.LoggingManager.GetRelevantMedia(To());
                            if ((ReturnCode)result == ReturnCode.OK && result.ReturnValue != null)
                            {
                                foreach (ILogicLogsheetRelevantMedia iLrm in result.ReturnValue)
                                {
                                    // Each logic item is wrapped in a fresh control object that is
                                    // filled through From before being added.
                                    ICtrlLogsheetRelevantMediaInternal icr = CtrlFactory.Instance.CreateICtrlLogsheetRelevantMedia("CtrlData") as ICtrlLogsheetRelevantMediaInternal;
                                    icr.From(iLrm);
                                    m_relevantMedia.Add(icr);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // If creating the collection itself throws, the field stays null and the
                    // getter returns null.
                    InfraStaticPublic.Instance.Log.AddException(c, e);
                }
                // An unsaved logsheet gets an empty collection here, which also makes
                // AreRevelantMediaLoaded true from this point on.
                return m_relevantMedia;
            }
        }

        public CIP.PMCoverage PMCoverageStatus
        {
            get { return m_PMCoverageStatus; }
            set
            {
                if (m_PMCoverageStatus != value)
                {
                    m_PMCoverageStatus = value;
                    OnPropertyChanged("PMCoverageStatus");
                }
            }
        }

        public string MetaProfileName
        {
            get { return m_MetaProfileName; }
            set
            {
                if (m_MetaProfileName != value)
                {
                    m_MetaProfileName = value;
                    OnPropertyChanged("MetaProfileName");
                }
            }
        }

        public ICtrlMetaDataProfile ProfileAK
        {
            get { return m_ProfileAK; }
            set
            {
                if (m_ProfileAK != value)
                {
                    m_ProfileAK = value;
                    OnPropertyChanged("ProfileAK");
                }
            }
        }

        public ICtrlMetaDataProfile ProfileUF
        {
            get { return m_ProfileUF; }
            set
            {
                if (m_ProfileUF != value)
                {
                    m_ProfileUF = value;
                    OnPropertyChanged("ProfileUF");
                }
            }
        }

        public CIP.TC_PRIMARY PrimaryTCType
        {
            get { return m_PrimaryTCType; }
            set
            {
                if (m_PrimaryTCType != value)
                {
                    m_PrimaryTCType = value;
                    OnPropertyChanged("PrimaryTCType");
                }
            }
        }

        public CIP.TC_PRIMARY DisplayTCType
        {
            get { return m_DisplayTCType; }
            set
            {
                if (m_DisplayTCType != value)
                {
                    m_DisplayTCType = value;
                    OnPropertyChanged("DisplayTCType");
                }
            }
        }

        public bool AutoAssociateClips
        {
            get { return m_AutoAssociateClips; }
            set
            {
                if (m_AutoAssociateClips != value)
                {
                    m_AutoAssociateClips = value;
                    OnPropertyChanged("AutoAssociateClips");
                }
            }
        }

        public bool RecalculateClipLogAssociation
        {
            get { return m_RecalculateClipLogAssociation; }
            set
            {
                if (m_RecalculateClipLogAssociation != value)
                {
                    m_RecalculateClipLogAssociation = value;
                    OnPropertyChanged("RecalculateClipLogAssociation");
                }
            }
        }

        public bool ShowDefaultMetadata
        {
            get { return m_ShowDefaultMetadata; }
            set
            {
                if (m_ShowDefaultMetadata != value)
                {
                    m_ShowDefaultMetadata = value;
                    OnPropertyChanged("ShowDefaultMetadata");
                }
            }
        }

        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Lazily creates a parent object on first read and fills it from
        /// SourceLogsheet.GetParentLogSheet() when that call returns a parent. The getter does not
        /// return null, so To always finds a parent object here.
        /// </summary>
        public ICtrlLogsheet ParentLogsheet
        {
            get
            {
                // The load runs only while the field is null; a parent object that is already set,
                // including one kept from an earlier source, is returned as is.
                if (m_ParentLogsheet == null)
                {
                    m_ParentLogsheet = CtrlFactory.Instance.CreateICtrlLogsheet("get_ParentLogsheet") as ICtrlLogsheetPrivate;
                    if (SourceLogsheet != null)
                    {
                        // Only ReturnValue is read here, so a failed call shows up as a null
                        // parent and leaves the freshly created object empty.
                        ILogicLogsheet sParent = SourceLogsheet.GetParentLogSheet().ReturnValue;
                        if (sParent != null) m_ParentLogsheet.From(sParent);
                    }
                }
                return m_ParentLogsheet;
            }
        }

        /// <summary>
        /// Reads and writes the parent field directly without triggering the lazy load of
        /// ParentLogsheet; the change event is raised under the name "ParentLogsheet".
        /// </summary>
        public ICtrlLogsheetPrivate ParentLogsheetPrivate
        {
            get { return m_ParentLogsheet; }
            set
            {
                if (m_ParentLogsheet != value)
                {
                    m_ParentLogsheet = value;
                    OnPropertyChanged("ParentLogsheet");
                }
            }
        }


        public ICtrlObservableCollection<ICtrlKeyword> Keywords
        {
            get { return m_Keywords; }
            set
            {
                if (m_Keywords != value)
                {
                    m_Keywords = value;
                    OnPropertyChanged("Keywords");
                }
            }
        }

        /// <summary>
        /// Fetches the log ids from SourceLogsheet on the first read after construction, From or
        /// ReloadLogs. Without a SourceLogsheet it returns the current, possibly empty, collection
        /// and leaves the flag false so that a later read can still fetch.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ObservableCollection<int> LogIds
        {
            get
            {
                try
                {
                    if (m_LogsLoaded == false && SourceLogsheet != null)
                    {
                        // The flag is set before the call, so a failing or throwing fetch is not
                        // retried on every read; ReloadLogs is needed to try again.
                        m_LogsLoaded = true;
                        ReturnCodeGeneric<System.Collections.Generic.List<int>> result = SourceLogsheet.GetLogIds();
                        if ((ReturnCode)result && result.ReturnValue != null)
                        {
                            // The existing ids are replaced only when the fetch succeeds with a
                            // list; otherwise the previous ids stay in the collection.
                            m_Logs.Clear();
                            m_Logs.AddRange(result.ReturnValue);
                        }
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(c, e);
                }
                return m_Logs;
            }
        }

        public ILogicLogsheet SourceLogsheet
        {
            get { return m_SourceLogsheet; }
            // Private so that only From, SetInternal and To can change the held logic object; the
            // event is raised for IsSaved because that property is computed from this one.
            private set
            {
                if (m_SourceLogsheet != value)
                {
                    m_SourceLogsheet = value;
                    OnPropertyChanged("IsSaved");
                }
            }
        }
        /// <summary>
        /// False without a logic object, so a freshly constructed logsheet counts as unsaved until
        /// From or To provides one.
        /// </summary>
        public bool IsSaved { get { return SourceLogsheet != null && SourceLogsheet.IsSaved; } }

        #endregion //public properties

        #region construction

        /// <summary>
        /// Creates the keyword and log collections and two empty profiles, with ProfileAK flagged
        /// as automatic keyword. Description starts as an empty string while Name and the other
        /// strings start null; relevant media and log ids stay unloaded.
        /// </summary>
        public Logsheet()
        {
            try
            {
                Keywords = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlKeyword, ICtrlKeywordInternal, ILogicKeyword>("Logsheet");
                m_Logs = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.ObservableCollection<int>();

                ProfileAK = CtrlFactory.Instance.CreateICtrlMetaDataProfile("Logsheet");
                ProfileAK.IsAutomaticKeyword = true;
                ProfileUF = CtrlFactory.Instance.CreateICtrlMetaDataProfile("Logsheet");

                m_LogsLoaded = false;
                m_relevantMedia = null;

                m_Description = string.Empty;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, e);
            }
        }

        #endregion //construction

        #region interface
        #region ICtrlDataBaseInternal<ICtrlLogsheetInternal, ILogicLogsheet> Members

        /// <summary>
        /// Copies the full state of another control logsheet into this one. SourceLogsheet is
        /// assigned by reference, so both objects hold the same logic instance afterwards. If _obj
        /// is not an ICtrlLogsheetPrivate, the first member access throws, the exception is logged
        /// and nothing is copied.
        /// </summary>
        public override void SetInternal(ICtrlLogsheetInternal _obj)
        {
            try
            {
                ICtrlLogsheetPrivate objLogsheet = _obj as ICtrlLogsheetPrivate;

                Type = objLogsheet.Type;

                SourceLogsheet = objLogsheet.SourceLogsheet; //Set m_SourceLogsheet direclty but send property change for IsSaved

                Name = objLogsheet.Name;
                ShowDefaultMetadata = objLogsheet.ShowDefaultMetadata;
                RecalculateClipLogAssociation = objLogsheet.RecalculateClipLogAssociation;
                AutoAssociateClips = objLogsheet.AutoAssociateClips;
                DisplayTCType = objLogsheet.DisplayTCType;
                PrimaryTCType = objLogsheet.PrimaryTCType;
                MetaProfileName = objLogsheet.MetaProfileName;
                PMCoverageStatus = objLogsheet.PMCoverageStatus;
                NbRelevantMedia = objLogsheet.NbRelevantMedia;
                Version = objLogsheet.Version;
                Deactivated = objLogsheet.Deactivated;
                AutomaticExport = objLogsheet.AutomaticExport;
                Offset = objLogsheet.Offset;
                ThirdParty_ID = objLogsheet.ThirdParty_ID;
                Guid = objLogsheet.Guid;
                Date = objLogsheet.Date;
                Description = objLogsheet.Description;
                ID = objLogsheet.ID;

                // Log ids are copied only when the other side has loaded them; otherwise this
                // object is reset to unloaded so that its next LogIds read fetches through the
                // shared SourceLogsheet.
                if (objLogsheet.LogIdsLoaded)
                {
                    // When copying from itself, clearing m_Logs would empty the very list about to
                    // be read, so the copy is skipped.
                    if (!ReferenceEquals(this, objLogsheet))
                    {
                        m_LogsLoaded = true;
                        m_Logs.Clear();
                        // Reading objLogsheet.LogIds does not fetch again here, because its loaded
                        // flag is already true.
                        if (objLogsheet.LogIds != null) m_Logs.AddRange(objLogsheet.LogIds);
                    }
                }
                else
                {
                    if (m_Logs != null) m_Logs.Clear();
                    m_LogsLoaded = false;
                }
                // Skipped for a self-copy because clearing the keywords would empty the collection
                // being iterated.
                if (!ReferenceEquals(this, _obj))
                {
                    if (m_Keywords == null)
                    {
                        m_Keywords = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlKeyword, ICtrlKeywordInternal, ILogicKeyword>("ICtrlLogsheet : Keywords");
                    }
                    else
                    {
                        m_Keywords.Clear();
                    }
                    foreach (ICtrlKeyword icKey in objLogsheet.Keywords)
                    {
                        // Each keyword becomes a new control object filled through Set from the
                        // source keyword, rather than the source's keyword objects being added
                        // directly.
                        Keywords.Add(CtrlFactory.Instance.CreateICtrlKeyword("Logsheet - Set"));
                        ((ICtrlKeywordInternal)Keywords[Keywords.Count - 1]).Set((ICtrlKeywordInternal)icKey);
                    }
                }

                // An existing profile object is reused and refilled, so bindings to ProfileAK keep
                // their instance and no change event is raised; a new object is created only when
                // none exists, and a null source profile clears this one.
                if (objLogsheet.ProfileAK != null)
                {
                    if (ProfileAK == null)
                    {
                        ICtrlMetaDataProfileInternal ctrl = CtrlFactory.Instance.CreateCtrlMetaDataProfile("Logsheet - From") as ICtrlMetaDataProfileInternal;
                        ctrl.Set(objLogsheet.ProfileAK);
                        ProfileAK = ctrl;
                    }
                    else
                    {
                        ((ICtrlMetaDataProfileInternal)ProfileAK).Set(objLogsheet.ProfileAK);
                    }
                }
                else { ProfileAK = null; }

                if (objLogsheet.ProfileUF != null)
                {
                    if (ProfileUF == null)
                    {
                        ICtrlMetaDataProfileInternal ctrl = CtrlFactory.Instance.CreateCtrlMetaDataProfile("Logsheet - Set") as ICtrlMetaDataProfileInternal;
                        ctrl.Set(objLogsheet.ProfileUF);
                        ProfileUF = ctrl;
                    }
                    else
                    {
                        ((ICtrlMetaDataProfileInternal)ProfileUF).Set(objLogsheet.ProfileUF);
                    }
                }
                else { ProfileUF = null; }

                // The parent is copied only when the other side holds one; if it has none, this
                // object keeps whatever parent it already had.
                if (objLogsheet.ParentLogsheetPrivate != null)
                {
                    if (ParentLogsheetPrivate == null)
                    {
                        ParentLogsheetPrivate = CtrlFactory.Instance.CreateICtrlLogsheet("Logsheet - Set") as ICtrlLogsheetPrivate;
                    }
                    ParentLogsheetPrivate.Set(objLogsheet.ParentLogsheetPrivate);
                }

                // Uses the loaded flag rather than RelevantMedia, so copying never triggers a
                // fetch on the other object; when it has nothing loaded, the field is set to null
                // so that this object loads lazily on its next read.
                if (objLogsheet.AreRevelantMediaLoaded)
                {
                    if (m_relevantMedia == null)
                    {
                        m_relevantMedia = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlLogsheetRelevantMedia, ICtrlLogsheetRelevantMediaInternal, ILogicLogsheetRelevantMedia>("RelevantMedia");
                    }
                    else
                    {
                        m_relevantMedia.Clear();
                    }
                    m_relevantMedia.AddRange(objLogsheet.RelevantMedia);
                }
                else
                {
                    m_relevantMedia = null;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, e);
            }
        }

        /// <summary>
        /// Fills this object from a logic logsheet without touching the parent.
        /// </summary>
        public override void From(ILogicLogsheet _sourceLogsheet)
        {
            From(_sourceLogsheet, false);
        }

        /// <summary>
        /// Fills every field from a clone of _sourceLogsheet, then marks log ids and relevant media
        /// as unloaded so that they are fetched from the new source on their next read. A null
        /// _sourceLogsheet leaves the object unchanged. With _FromOnParentToo set, the parent is
        /// refreshed too; otherwise an existing parent object is kept.
        /// </summary>
        public void From(ILogicLogsheet _sourceLogsheet, bool _FromOnParentToo)
        {
            try
            {
                if (_sourceLogsheet != null)
                {
                    // Cloning keeps later edits made through To from reaching the caller's object;
                    // this setter also raises IsSaved.
                    SourceLogsheet = (ILogicLogsheet)_sourceLogsheet.Clone();

                    Name = SourceLogsheet.Name.Value;
                    ShowDefaultMetadata = SourceLogsheet.ShowDefaultMetadata.Value;
                    RecalculateClipLogAssociation = SourceLogsheet.RecalculateClipLogAssociation.Value;
                    AutoAssociateClips = SourceLogsheet.AutoAssociateClips.Value;
                    DisplayTCType = SourceLogsheet.DisplayTCType.Value;
                    PrimaryTCType = SourceLogsheet.PrimaryTCType.Value;
                    MetaProfileName = SourceLogsheet.MetaProfileName.Value;
                    ID = SourceLogsheet.ID.Value;

                    // Profiles follow the same rule as in SetInternal: an existing object is
                    // refilled through From, a missing one is created, and a null source profile
                    // clears this one.
                    if (SourceLogsheet.ProfileAK != null)
                    {
                        if (ProfileAK == null)
                        {
                            ICtrlMetaDataProfileInternal ctrl = CtrlFactory.Instance.CreateCtrlMetaDataProfile("Logsheet - From") as ICtrlMetaDataProfileInternal;
                            ctrl.From(SourceLogsheet.ProfileAK);
                            ProfileAK = ctrl;
                        }
                        else
                        {
                            ((ICtrlMetaDataProfileInternal)ProfileAK).From(SourceLogsheet.ProfileAK);
                        }
                    }
                    else { ProfileAK = null; }

                    PMCoverageStatus = SourceLogsheet.PMCoverageStatus.Value;
                    NbRelevantMedia = SourceLogsheet.NbRelevantMedia.Value;
                    Version = SourceLogsheet.Version.Value;
                    Deactivated = SourceLogsheet.Deactivated.Value;
                    AutomaticExport = SourceLogsheet.AutomaticExport.Value;

                    if (SourceLogsheet.ProfileUF != null)
                    {
                        if (ProfileUF == null)
                        {
                            ICtrlMetaDataProfileInternal ctrl = CtrlFactory.Instance.CreateCtrlMetaDataProfile("Logsheet - From") as ICtrlMetaDataProfileInternal;
                            ctrl.From(SourceLogsheet.ProfileUF);
                            ProfileUF = ctrl;
                        }
                        else
                        {
                            ((ICtrlMetaDataProfileInternal)ProfileUF).From(SourceLogsheet.ProfileUF);
                        }
                    }
                    else { ProfileUF = null; }

                    Offset = SourceLogsheet.Offset.Value;
                    ThirdParty_ID = SourceLogsheet.ThirdParty_ID.Value;
                    Guid = SourceLogsheet.Guid.Value;
                    Date = SourceLogsheet.Date.Value;
                    Description = SourceLogsheet.Description.Value;
                    Type = SourceLogsheet.Type.Value;

                    // Keywords are rebuilt from scratch, each wrapped in a new control keyword, so
                    // keywords that are no longer in the source disappear.
                    Keywords.Clear();
                    foreach (var k in SourceLogsheet.Keywords)
                    {
                        ICtrlKeywordInternal ctrl = CtrlFactory.Instance.CreateICtrlKeyword("Logsheet - From") as ICtrlKeywordInternal;
                        ctrl.From(k);
                        Keywords.Add(ctrl);
                    }

                    m_LogsLoaded = false;
                    // Raising LogIds makes bound views read the property again, which runs the
                    // lazy fetch against the new source.
                    OnPropertyChanged("LogIds");

                    if (_FromOnParentToo)
                    {
                        if (m_ParentLogsheet == null) m_ParentLogsheet = CtrlFactory.Instance.CreateICtrlLogsheet("Logsheet - From") as ICtrlLogsheetPrivate;
                        // Only ReturnValue is passed on, so when the source has no parent, the
                        // parent object receives whatever null handling its From applies.
                        m_ParentLogsheet.From(SourceLogsheet.GetParentLogSheet().ReturnValue);
                    }

                    m_relevantMedia = null;
                    // Setting the field to null makes the next RelevantMedia read rebuild the
                    // collection from the new source.
                    OnPropertyChanged("RelevantMedia");
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, e);
            }
        }

        /// <summary>
        /// Writes the local state into SourceLogsheet and returns that same held object, so
        /// repeated calls update and return one instance. A logic logsheet is created on first use,
        /// which makes IsSaved depend on that new object. ID is not written back; the logic object
        /// keeps its own. On an exception the partly updated object, or null if creation failed, is
        /// returned.
        /// </summary>
        public override ILogicLogsheet To()
        {
            try
            {
                if (SourceLogsheet == null)
                {
                    SourceLogsheet = LogicFactory.Instance.CreateILogicLogsheet("To");
                }

                SourceLogsheet.Name.Value = Name;
                SourceLogsheet.ShowDefaultMetadata.Value = ShowDefaultMetadata;
                SourceLogsheet.RecalculateClipLogAssociation.Value = RecalculateClipLogAssociation;
                SourceLogsheet.AutoAssociateClips.Value = AutoAssociateClips;
                SourceLogsheet.DisplayTCType.Value = DisplayTCType;
                SourceLogsheet.PrimaryTCType.Value = PrimaryTCType;
                SourceLogsheet.MetaProfileName.Value = MetaProfileName;

                if (ProfileAK != null)
                {
                    SourceLogsheet.ProfileAK = (ProfileAK as ICtrlMetaDataProfileInternal).To();
                }
                else { SourceLogsheet.ProfileAK = null; }

                SourceLogsheet.PMCoverageStatus.Value = PMCoverageStatus;
                SourceLogsheet.NbRelevantMedia.Value = NbRelevantMedia;
                SourceLogsheet.Version.Value = Version;
                SourceLogsheet.Deactivated.Value = Deactivated;
                SourceLogsheet.AutomaticExport.Value = AutomaticExport;
                SourceLogsheet.Guid.Value = Guid;

                if (ProfileUF != null)
                {
                    SourceLogsheet.ProfileUF = (ProfileUF as ICtrlMetaDataProfileInternal).To();
                }
                else { SourceLogsheet.ProfileUF = null; }

                SourceLogsheet.Offset.Value = Offset;
                SourceLogsheet.ThirdParty_ID.Value = ThirdParty_ID;
                SourceLogsheet.Date.Value = Date;
                SourceLogsheet.Description.Value = Description;
                SourceLogsheet.Type.Value = Type;

                // The logic keywords are cleared here and refilled after the parent id is set,
                // converting each control keyword through To.
                SourceLogsheet.Keywords.Clear();

                // The ParentLogsheet getter lazily creates a parent object, so this branch always
                // runs once creation succeeds, and NParentID receives that object's ID even when
                // no real parent was loaded.
                if (ParentLogsheet != null)
                {
                    SourceLogsheet.NParentID.Value = (ParentLogsheet as ICtrlLogsheetInternal).ID;
                }
                foreach (ICtrlKeywordInternal icKey in Keywords)
                {
                    SourceLogsheet.Keywords.Add(icKey.To());
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, e);
            }

            return SourceLogsheet;
        }

        /// <summary>
        /// Compares against the ID of the held logic object rather than the local ID field, so a
        /// logsheet without a SourceLogsheet never matches.
        /// </summary>
        public bool Equals(int _logsheetID)
        {
            return (SourceLogsheet != null && SourceLogsheet.ID.Value == _logsheetID);
        }

        /// <summary>
        /// Delegates to the held logic object's own Equals; false when no logic object is held.
        /// </summary>
        public bool Equals(ILogicLogsheet other)
        {
            return (SourceLogsheet != null && SourceLogsheet.Equals(other));
        }

        #endregion //ICtrlDataBaseInternal<ICtrlLogsheetInternal, ILogicLogsheet> Members
        /// <summary>
        /// Marks log ids as unloaded and notifies bindings, so the next LogIds read fetches again;
        /// the current ids stay in the collection until that fetch succeeds.
        /// </summary>
        public void ReloadLogs()
        {
            try
            {
                m_LogsLoaded = false;
                OnPropertyChanged("LogIds");
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, e);
            }
        }
        #endregion //interface

        #region Equality Members

        /// <summary>
        /// A logsheet with an ID of zero or less is treated as not yet stored and is equal only to
        /// itself; otherwise the IDs decide. For example, two instances both with ID 0 are unequal,
        /// while two instances with ID 5 are equal.
        /// </summary>
        public bool Equals(ICtrlLogsheet obj)
        {
            return obj != null && (ID <= 0 ? ReferenceEquals(this, obj) : obj.ID == ID);
        }

        public override bool Equals(object obj)
        {
            // Anything that is not an ICtrlLogsheet becomes null through the cast and so compares
            // unequal.
            return Equals(obj as ICtrlLogsheet);
        }

        #endregion //Equality Members

        public override string ToString()
        {
            // Returns null when no name has been set.
            return Name;
        }
    }
}
