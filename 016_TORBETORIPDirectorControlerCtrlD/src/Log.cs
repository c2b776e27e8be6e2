/*
 * Wraps a logic log as a bindable control object. It raises a property change for each field that
 * changes and forwards user edits from its metadata profile as its own event. From clones the
 * logic log into SourceLog and fills the fields from that clone. To writes the fields back into
 * the same SourceLog, creating one when needed, and returns it. Set copies from another control
 * log, either fully or only the fields that hold a value. Items to preload are fetched from the
 * logging manager once, on first read after a source log exists. Equality and hash code follow
 * SourceLog when there is one.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;
using CtrlFactory = TORBETOR.IPDirector.Controler.CtrlFactory;
using System.ComponentModel;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Control Log
    /// </summary>
    internal class Log : DataBase<ICtrlLogInternal, ILogicLog>, ICtrlLogPrivate
    {
        /// <summary>
        /// Event fired when <see cref="Log"/>'s Profile GUI is updated by user.
        /// </summary>
        public event IPEvent<ICtrlLog, Boolean>.IPEventEventHandler eUFUpdatedByUser
        {
            add { m_UFUpdatedByUser.eEvent += value; }
            remove { m_UFUpdatedByUser.eEvent -= value; }
        }

        /// <summary>
        /// Backing event for eUFUpdatedByUser; it is raised from the profile handler with this log
        /// as sender.
        /// </summary>
        private IPEvent<ICtrlLog, Boolean> m_UFUpdatedByUser = new IPEvent<ICtrlLog, Boolean>(false);

        #region Members / Properties

        #region Log Members

        private ObservableCollection<ICtrlAssetItem> m_itemsToPreload = new ObservableCollection<ICtrlAssetItem>();

        /// <summary>
        /// This variable is use to known if we need to Load the m_itemsToPreload
        /// variable from the database
        /// </summary>
        private bool m_itemsToPreloadLoaded = false;

        private TimeCodeGlobalInfo m_TC;
        private int? m_InterestLevel;

        private int m_ID;

        /// <summary>
        /// Id of source logicLog
        /// </summary>
        public int ID
        {
            get
            {
                // The ID comes from the source logic log, not from a stored field, so it reads 0
                // until From or To has set SourceLog or while its ID is null.
                if (SourceLog != null && SourceLog.ID.IsNull == false)
                    return SourceLog.ID.Value;
                return 0;
            }
        }

        private string m_TapeID;
        private CIPRemoteConstants.LogColor? m_HighlightColor;
        private string m_Description;

        #endregion

        #region Profile Members

        private ICtrlMetaDataProfile m_Profile;
        /// <summary>
        /// Logical Metadata profil, ADF
        /// </summary>
        public ICtrlMetaDataProfile Profile
        {
            get
            {
                return m_Profile;
            }

            set
            {
                // The old profile is unsubscribed before the swap so it can no longer raise
                // eUFUpdatedByUser through this log, and the new one is subscribed so its user
                // edits are forwarded; nothing happens when the same instance is assigned again.
                if (m_Profile != value)
                {
                    if (m_Profile != null)
                    {
                        m_Profile.eUpdatedByUser -= new IPEvent<ICtrlMetaDataProfile, bool>.IPEventEventHandler(m_Profile_eUpdatedByUser);
                    }

                    m_Profile = value;

                    if (m_Profile != null)
                    {
                        m_Profile.eUpdatedByUser += new IPEvent<ICtrlMetaDataProfile, bool>.IPEventEventHandler(m_Profile_eUpdatedByUser);
                    }

                    OnPropertyChanged("Profile");
                }
            }
        } 
        #endregion

        #region Public Properties

        /// <summary>
        /// Control representation of Keywords
        /// </summary>
        public ICtrlObservableCollection<ICtrlKeyword> Keywords { get { return m_Keywords; } }

        /// <summary>
        /// Time code of logicLog
        /// </summary>
        public TimeCodeGlobalInfo TC
        {
            get { return m_TC; }
            set
            {
                // Compares by reference, so assigning a new TimeCodeGlobalInfo with equal values
                // still raises a property change.
                if (!object.ReferenceEquals(m_TC, value))
                {
                    m_TC = value;
                    OnPropertyChanged("TC");
                }
            }
        }

        /// <summary>
        /// Interest level of logicLog
        /// </summary>
        public int? InterestLevel
        {
            get
            {
                return m_InterestLevel;
            }

            set
            {
                if (m_InterestLevel != value)
                {
                    m_InterestLevel = value;
                    OnPropertyChanged("InterestLevel");
                }
            }
        }

        /// <summary>
        /// Tape id of logicLog
        /// </summary>
        public string TapeID
        {
            get { return m_TapeID; }
            set
            {
                if (m_TapeID != value)
                {
                    m_TapeID = value;
                    OnPropertyChanged("TapeID");
                }
            }
        }

        /// <summary>
        /// HighlightColor of logicLog
        /// </summary>
        public CIPRemoteConstants.LogColor? HighlightColor
        {
            get
            {
                return m_HighlightColor;
            }

            set
            {
                if (m_HighlightColor != value)
                {
                    m_HighlightColor = value;
                    OnPropertyChanged("HighlightColor");
                }
            }
        }

        /// <summary>
        /// Description of logicLog
        /// </summary>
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
        #endregion

        #region Public Other Members

        /// <summary>
        /// Control representation of Items preloaded with this log
        /// </summary>
        public ObservableCollection<ICtrlAssetItem> ItemsToPreload
        {
            get
            {
                try
                {
                    // Loading waits until SourceLog exists, because the items are looked up by
                    // source log; each item returned is converted to a control asset item and
                    // added to the same collection that is returned, so binding to it sees the
                    // additions.
                    if (!m_itemsToPreloadLoaded && this.SourceLog != null)
                    {
                        m_itemsToPreloadLoaded = true;

                        // Items to preload
                        var items = TORBETOR.IPDirector.Logic.LogicStatic.Instance.LoggingManager.GetItemsToPreload(this.SourceLog);

                        // The result is only used when its return code converts to OK and the list
                        // it carries is not null; otherwise the collection stays empty.
                        if ((ReturnCode)items == ReturnCode.OK && items.ReturnValue != null)
                        {
                            // For each item to pre load
                            foreach (var item in items.ReturnValue)
                            {
                                // Add it
                                ICtrlAssetItemInternal ctrlItem = CtrlFactoryInternal.Instance.CreateICtrlAssetItem(TORBETOR_CONST.ASSEMBLY_CTRLDATA);
                                ctrlItem.From(item);
                                this.m_itemsToPreload.Add(ctrlItem);
                            }
                        }
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
                }


                return m_itemsToPreload;
            }
        }

        private ICtrlObservableCollectionInternal<ICtrlKeyword, ICtrlKeywordInternal, ILogicKeyword> m_Keywords;

        /// <summary>
        /// Logicial representation of this object
        /// </summary>
        public ILogicLog SourceLog { get; private set; }
        #endregion

        #endregion

        /// <summary>
        /// Control constructor
        /// </summary>
        public Log()
        {
            // These two assignments go through the setters, so they raise property changes; a new
            // log starts white with interest level 0, while TC, TapeID, Description and Profile
            // stay null.
            try
            {
                HighlightColor = CIPRemoteConstants.LogColor.WHITE;
                InterestLevel = 0;

                // The keyword collection is created last; Keywords returns null until this line
                // has run.
                m_Keywords = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlKeyword, ICtrlKeywordInternal, ILogicKeyword>(TORBETOR_CONST.ASSEMBLY_CTRLDATA);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }
        }

        #region Override from DataBase

        /// <summary>
        /// Set values without taking care of production
        /// </summary>
        public override void SetInternal(ICtrlLogInternal _obj)
        {
            // A full copy: every field, the profile and the keywords are taken from the other log,
            // null values included.
            this.Set(_obj, false);
        }

        /// <summary>
        /// Set values with a logic log
        /// </summary>
        /// <param name="_obj">Logic Log</param>
        /// <param name="_onlyPropertiesWithValue">If true, only logic log's properties with a value are set</param>
        public void Set(ICtrlLogInternal _obj, bool _onlyPropertiesWithValue)
        {
            this.Set(_obj, _onlyPropertiesWithValue, true);
        }

        /// <summary>
        /// Set values with a logic log
        /// </summary>
        /// <param name="_obj">Logic Log</param>
        /// <param name="_onlyPropertiesWithValue">If true, only logic log's properties with a value are set</param>
        public void Set(ICtrlLogInternal _obj, bool _onlyPropertiesWithValue, bool _WithProfile)
        {
            try
            {
                // The argument is read through the private interface for its TC, Profile and other
                // fields; every other field is copied before the profile.
                var ctrlLog = _obj as ICtrlLogPrivate;

                // In value-only mode a field is copied only when the other log has it: TC, TapeID
                // and Description must be non-null, InterestLevel and HighlightColor must have a
                // value.
                if (!_onlyPropertiesWithValue || ctrlLog.TC != null)
                {
                    this.TC = ctrlLog.TC;
                }

                if (!_onlyPropertiesWithValue || ctrlLog.InterestLevel.HasValue)
                {
                    this.InterestLevel = ctrlLog.InterestLevel;
                }

                if (!_onlyPropertiesWithValue || ctrlLog.TapeID != null)
                {
                    this.TapeID = ctrlLog.TapeID;
                }

                if (!_onlyPropertiesWithValue || ctrlLog.HighlightColor.HasValue)
                {
                    this.HighlightColor = ctrlLog.HighlightColor;
                }

                if (!_onlyPropertiesWithValue || ctrlLog.Description != null)
                {
                    this.Description = ctrlLog.Description;
                }


                if (_WithProfile)
                {
                    if (!_onlyPropertiesWithValue || ctrlLog.Profile != null)
                    {
                        // A profile with the same ID is kept instead of being swapped, which
                        // avoids unsubscribing, resubscribing and raising a property change; in
                        // full mode a null profile on the other log clears this one.
                        if (this.Profile == null || ctrlLog.Profile == null || this.Profile.ID != ctrlLog.Profile.ID)
                            this.Profile = ctrlLog.Profile;
                    }
                }

                // The keywords are always changed: replaced by the other log's list, or cleared
                // when value-only mode meets an empty list, so an empty keyword list still empties
                // this log.
                if (_onlyPropertiesWithValue == false || ctrlLog.Keywords.Count > 0)
                {
                    this.Keywords.Set(ctrlLog.Keywords);
                }
                else
                {
                    // Cas ou _onlyPropertiesWithValue == true et ctrlLog.Keywords.Count == 0
                    // Mais la il faut mettre te tableau a 0
                    this.Keywords.Clear();
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }
        }

        /// <summary>
        /// Set values with given logic log
        /// </summary>
        public override void From(ILogicLog _obj)
        {
            try
            {
                // A clone is held so that later calls to To write into this log's own copy and not
                // into the object the caller passed.
                this.SourceLog = (ILogicLog)_obj.Clone();

                // TC is rebuilt from the time-of-day code, the user code and the primary type
                // stored on the logic log.
                this.TC = new TimeCodeGlobalInfo(this.SourceLog.TimeCodeTod.Value, this.SourceLog.TimeCodeUser.Value, this.SourceLog.PrimaryType.Value);

                this.InterestLevel = (int)this.SourceLog.InterestLevel.Value;

                this.TapeID = (string)this.SourceLog.TapeID.Value;

                this.HighlightColor = (CIPRemoteConstants.LogColor)this.SourceLog.HighlightColor.Value;

                this.Description = (string)this.SourceLog.Description.Value;
                
                // A new profile object is always assigned, so after From the Profile is not null;
                // it is only filled when the logic log has a profile, and otherwise it stays
                // empty.
                this.Profile = CtrlFactory.Instance.CreateCtrlMetaDataProfile(TORBETOR_CONST.ASSEMBLY_CTRLDATA);
                if (this.SourceLog.Profile != null)
                {
                    ((ICtrlMetaDataProfileInternal)this.Profile).From(this.SourceLog.Profile);
                }

                // Keywords are read from the argument, not from the clone held in SourceLog.
                this.m_Keywords.From(_obj.Keywords);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }
        }

        /// <summary>
        /// Get an equivalent logic log
        /// </summary>
        public override ILogicLog To()
        {
            try
            {
                // When no source log exists yet, such as for a log built only through its setters
                // or Set, a new logic log is created and kept, so later calls update that same
                // instance.
                if (this.SourceLog == null)
                {
                    this.SourceLog = LogicFactory.Instance.CreateILogicLog(TORBETOR_CONST.ASSEMBLY_CTRLDATA);
                }

                // A null TC sets all three time code fields to null on the logic log.
                if (this.TC != null)
                {
                    this.SourceLog.TimeCodeTod.Value = this.TC.TOD;
                    this.SourceLog.TimeCodeUser.Value = this.TC.USR;
                    this.SourceLog.PrimaryType.Value = this.TC.PrimaryTcType;
                }
                else
                {
                    this.SourceLog.TimeCodeTod.SetToNull();
                    this.SourceLog.TimeCodeUser.SetToNull();
                    this.SourceLog.PrimaryType.SetToNull();
                }


                if (this.InterestLevel.HasValue)
                    this.SourceLog.InterestLevel.Value = this.InterestLevel.Value;
                else
                    this.SourceLog.InterestLevel.SetToNull();


                this.SourceLog.TapeID.Value = this.TapeID;


                if (this.HighlightColor.HasValue)
                    this.SourceLog.HighlightColor.Value = this.HighlightColor.Value;
                else
                    this.SourceLog.HighlightColor.SetToNull();


                this.SourceLog.Description.Value = this.Description;

                // A null Profile removes the profile from the logic log; otherwise the control
                // profile is converted to a logic profile each time To runs.
                if (this.Profile != null)
                {
                    this.SourceLog.Profile = ((ICtrlMetaDataProfileInternal)this.Profile).To();
                }
                else
                {
                    this.SourceLog.Profile = null;
                }

                var ctrlKeywords = this.m_Keywords.To();
                // The keyword list is replaced, and IsKeywordChange set, only on a difference: a
                // different count, or the same count with IDs that differ at some position. For
                // example, logic IDs [3,5] against control IDs [3,7] differ at index 1, so the
                // list is replaced. Same IDs in the same order leave the list and the flag
                // unchanged.
                if (this.SourceLog.Keywords.Count != ctrlKeywords.Count)
                {
                    this.SourceLog.Keywords.Clear();
                    this.SourceLog.Keywords.AddRange(ctrlKeywords);

                    this.SourceLog.IsKeywordChange = true;
                }
                else
                {
                    for (int i = 0; i < this.SourceLog.Keywords.Count; ++i)
                    {
                        if (this.SourceLog.Keywords[i].ID.Value != ctrlKeywords[i].ID.Value)
                        {
                            this.SourceLog.Keywords.Clear();
                            this.SourceLog.Keywords.AddRange(ctrlKeywords);

                            this.SourceLog.IsKeywordChange = true;

                            break;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }

            // The result is the instance held in SourceLog itself, so it is shared with this
            // object and changes to it are seen by later calls.
            return this.SourceLog;
        }
        #endregion

        #region Events Management

        /// <summary>
        /// Forwards the profile's user-edit flag as this log's own event, with this log as sender,
        /// so listeners subscribe to the log only.
        /// </summary>
        private void m_Profile_eUpdatedByUser(ICtrlMetaDataProfile _sender, bool _data)
        {
            try
            {
                this.m_UFUpdatedByUser.RaiseEvent(this, _data);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }
        }

        #endregion

        #region System objects derivation

        /// <summary>
        /// Equals of the Logic Log if the other parameter is a CtrlLogPrivate
        /// </summary>
        public override bool Equals(object _other)
        {
            ICtrlLogPrivate asLog = _other as ICtrlLogPrivate;
            try
            {
                // This calls the ILogicLog overload, so two control logs are equal when their
                // source logic logs are equal; without a source log on the other object, the base
                // comparison is used.
                if (asLog != null && asLog.SourceLog != null)
                    return Equals(asLog.SourceLog);

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }

            return base.Equals(_other);
        }

        /// <summary>
        /// Get has code of the source logic log
        /// </summary>
        public override int GetHashCode()
        {
            try
            {
                // The hash code follows SourceLog, matching Equals, so it changes when From
                // assigns a new source log or To creates one.
                if (SourceLog != null)
                    return SourceLog.GetHashCode();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }

            return base.GetHashCode();
        }

        /// <summary>
        /// Make an equal comparisaon with given logicLog
        /// </summary>
        public bool Equals(ILogicLog _other)
        {
            return SourceLog != null && SourceLog.Equals(_other);
        }

        /// <summary>
        /// Clone this object
        /// </summary>
        public object Clone()
        {
            try
            {
                // The copy is built through the public factory and cast back to Log. Its source
                // log and TC are cloned, the Profile instance is shared with this log, and the
                // keywords are added to the copy's own collection.
                Log retVal = CtrlFactory.Instance.CreateICtrlLog(TORBETOR_CONST.ASSEMBLY_CTRLDATA) as Log;
                try
                {
                    retVal.SourceLog = SourceLog != null ? (ILogicLog)SourceLog.Clone() : null;
                    retVal.TC = TC != null ? (TimeCodeGlobalInfo)TC.Clone() : null;
                    retVal.InterestLevel = InterestLevel;
                    retVal.TapeID = TapeID;
                    retVal.HighlightColor = HighlightColor;
                    retVal.Description = Description;
                    retVal.Profile = Profile;
                    retVal.Keywords.AddRange(Keywords);
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
                }
                return retVal;

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }

            return null;
        }
        #endregion
    }
}
