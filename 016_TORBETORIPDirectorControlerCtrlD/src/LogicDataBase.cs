/*
 * Wraps timeline, logsheet and logger data in controller-side objects that raise property-change
 * notifications. TleGPI holds one GPI setting, using -1 and a "no type" value to mark parts as
 * unset. MacroCommandeTimelineEffect and Media convert to and from their logic-layer counterparts:
 * From copies a logic object in, and To builds or updates one. Enum values cross between the
 * layers by name. LoggerNetworkElem keeps its own checked state in step with its media children.
 * The parent's check pushes down to the children, and a change on any child is folded back into
 * the parent. Most conversions catch exceptions and log them, so a failure leaves the object
 * partly filled instead of throwing.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region TLE GPI

    /// <summary>
    ///  Represents a TleGPI
    /// </summary>
    internal abstract class TleGPI : ICtrlTleGPIInternal
    {
        #region Attributes

        /// <summary>
        /// attributes
        /// </summary>
        protected int m_GpiNum; 

        #endregion

        /// <see cref="ICtrlTimelineGpi.GpiNum"/>
        public int GpiNum
        {
            get
            {
                // Plain backing field with no change notification, unlike the properties of the
                // other classes here.
                return m_GpiNum;
            }
            set
            {
                m_GpiNum = value;
            }
        }

        private CtrlTimeline.CtrlGPIType m_GpiType;
        /// <see cref="ICtrlTimelineGpi.GpiType"/>
        public CtrlTimeline.CtrlGPIType GpiType
        {
            get
            {
                return m_GpiType;
            }
            set
            {
                m_GpiType = value;
            }
        }

        private int m_PulseDuration;
        /// <see cref="ICtrlTimelineGpi.PulseDuration"/>
        public int PulseDuration
        {
            get
            {
                return m_PulseDuration;
            }
            set
            {
                m_PulseDuration = value;
            }
        } 

        #region ICtrlDataBase Members

        /// <see cref="ICloneable.Clone"/>
        public abstract object Clone();

        #endregion

        #region Constructor

        protected string m_LogType = "CtrlTimelineEdit";

        /// <summary>
        /// Leaves number and duration at 0, so HasNum and HasDur both report true for an object
        /// built this way.
        /// </summary>
        public TleGPI()
        {
            
        }

        /// <summary>
        /// Number and duration go through their setters and the type is written to its field; both
        /// routes only store the value.
        /// </summary>
        public TleGPI(int _num, CtrlTimeline.CtrlGPIType _LogicGPIType, int _pulseDuration)
        {
            
            GpiNum = _num;
            m_GpiType = _LogicGPIType;
            PulseDuration = _pulseDuration;
        }

        #endregion

        #region ICtrlTimelineGpi Members
        /// <see cref="ICtrlTimelineGpi.HasDur"/>
        public bool HasDur
        {
            // -1 or any lower value means "no duration", so a duration of 0 still counts as
            // present.
            get { return PulseDuration > -1; }
        }

        /// <see cref="ICtrlTimelineGpi.HasNum"/>
        public bool HasNum
        {
            // Same sentinel rule as HasDur: 0 is a valid GPI number, and only values below 0 count
            // as absent.
            get { return GpiNum > -1; }
        }

        /// <see cref="ICtrlTimelineGpi.HasType"/>
        public bool HasType
        {
            // Only the GpiTypeNoType member counts as unset; every other enum value reports a
            // type.
            get { return GpiType != CtrlTimeline.CtrlGPIType.GpiTypeNoType; }
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// Editable form of a timeline-effect macro. Index and the macro type live only here. Every
    /// other setting round-trips through the logic object via From and To.
    /// </summary>
    internal class MacroCommandeTimelineEffect : DataBase<ILogicMacroCommandeTimelineEffect>, ICtrlMacroCommandeTimelineEffectInternal
    {
        #region ICtrlMacroCommandeTimelineEffect Members

        /// <see cref="ICtrlMacroCommandeTimelineEffect.ApplyBetweenMarks"/>
        public bool ApplyBetweenMarks
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.Comment"/>
        public string Comment
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.EffectPosition"/>
        public CtrlTimeline.CtrlEffectPosition EffectPosition
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.GPIAdvance"/>
		public int GPIAdvance
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.GPINumLeft"/>
		public int GPINumLeft
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.GPINumRight"/>
		public int GPINumRight
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.GPITypeLeft"/>
		public CtrlTimeline.CtrlGPIType GPITypeLeft
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.GPITypeRight"/>
		public CtrlTimeline.CtrlGPIType GPITypeRight
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.MacroType"/>
		public CtrlMacroType MacroType
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.Overwrite"/>
		public bool Overwrite
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.PulseDurationLeft"/>
		public int PulseDurationLeft
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.PulseDurationRight"/>
		public int PulseDurationRight
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.SelectedTracks"/>
		public List<int> SelectedTracks
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.VideoFX"/>
		public CtrlTimeline.CtrlVideoEffect VideoFX
        {
            get;
            set;
        }

        /// <see cref="ICtrlMacroCommandeTimelineEffect.VideoFxDuration"/>
        public TimeCodeGlobalInfo VideoFxDuration
        {
            get;
            set;
        }

        #endregion

        public void ResetType()
        {
            // Restores the type given to the constructor; the Type setter raises "Type" only if
            // the value actually changes.
            Type = m_defaultType;
        }

        public MacroCommandeTimelineEffect(int _Index, CtrlPlaylistMacroType _Type)
        {
            Index = _Index;
            m_defaultType = _Type;
            // m_Type starts at the enum's default value, so this raises "Type" only when the
            // requested type differs from that default.
            ResetType();
        }

        /// <summary>
        /// Copy made through the logic form: a new macro of the same index and type takes this
        /// one's values by From(To()).
        /// </summary>
        public object Clone()
        {
            // Index and Type are not carried by To/From, so they are passed to the constructor;
            // the current Type becomes the clone's default type for ResetType.
            MacroCommandeTimelineEffect clone = new MacroCommandeTimelineEffect(Index, Type);
            // If To fails and returns null, From throws on the null, logs the exception and leaves
            // the clone with only index and type set.
            clone.From(To());
            return clone;
        }

        #region ICtrlMacroCommande Members

        /// <see cref="ICtrlMacroCommande.Index"/>
        public int Index
        {
            get;
            set;
        }

        private string m_Parameters;

        /// <summary>
        /// Rebuilt in full on every read, with no caching between reads. Nothing notifies bindings
        /// when the underlying settings change; RefreshParameters does that.
        /// </summary>
        public string Parameters
        {
            get
            {
                if (m_Parameters == null)
                {
                    m_Parameters = string.Empty;
                }
                
                // Overwrites whatever the field held, so each read starts from the same prefix.
                m_Parameters = "Audio/Video : ";

                // Effect values with no case here add no name after the prefix.
                switch (VideoFX)
                {
                    case CtrlTimeline.CtrlVideoEffect.VideoFxCut:
                        {
                            m_Parameters += "Cut";
                            break;
                        }
                    case CtrlTimeline.CtrlVideoEffect.VideoFxMix:
                        {
                            m_Parameters += "Mix";
                            break;
                        }
                    case CtrlTimeline.CtrlVideoEffect.VideoFxWipeDownUp:
                        {
                            m_Parameters += "WipeDU";
                            break;
                        }                        
                    case CtrlTimeline.CtrlVideoEffect.VideoFxWipeLeftRight:
                        {
                            m_Parameters += "WipeLR";
                            break;
                        }
                    case CtrlTimeline.CtrlVideoEffect.VideoFxWipeRightLeft:
                        {
                            m_Parameters += "WipeRL";
                            break;
                        }
                    case CtrlTimeline.CtrlVideoEffect.VideoFxWipeUpDown:
                        {
                            m_Parameters += "WipeUD";
                            break;
                        }
                }

                // Every effect except Cut shows a duration. For a timecode string such as
                // "00:00:02:10", Substring(6, 5) gives "02:10" and the replace turns it into
                // "02s10". A string shorter than 11 characters, or a null duration, makes this
                // line throw.
                if (VideoFX != CtrlTimeline.CtrlVideoEffect.VideoFxCut)
                {
                    m_Parameters += ", Duration=" + VideoFxDuration.ToString().Substring(6, 5).Replace(':', 's');
                }
                if (ApplyBetweenMarks)
                {
                    m_Parameters += ", Apply to All";
                }
                if (Overwrite)
                {
                    m_Parameters += ", Overwrite Existing";
                }

                // The line break is always added, so when no GPI or advance is set the text ends
                // with an empty second line.
                m_Parameters += "\r\n";
                
                // Here a GPI number counts only above 0, a stricter test than TleGPI's "> -1".
                if (GPINumLeft > 0)
                {
                    m_Parameters += "Start GPI : #" + GPINumLeft;

                    switch (GPITypeLeft)
                    {
                        case CtrlTimeline.CtrlGPIType.GpiLevelHigh:
                            {
                                m_Parameters += " - Level High";
                                break;
                            }
                        case CtrlTimeline.CtrlGPIType.GpiLevelLow:
                            {
                                m_Parameters += " - Level Low";
                                break;
                            }
                        case CtrlTimeline.CtrlGPIType.GpiPulseHigh:
                            {
                                m_Parameters += " - Pulse High";
                                break;
                            }
                        case CtrlTimeline.CtrlGPIType.GpiPulseLow:
                            {
                                m_Parameters += " - Pulse Low";
                                break;
                            }
                    }
                }

                // The comma is added only when a start GPI was written. Example: left 2 Pulse
                // High, right 0, advance 3 gives "Start GPI : #2 - Pulse High, Advance = 3
                // Fields".
                if (GPINumRight > 0)
                {
                    if (GPINumLeft > 0)
                    {
                        m_Parameters += ", ";
                    }
                    m_Parameters += "End GPI : #" + GPINumRight;

                    switch (GPITypeRight)
                    {
                        case CtrlTimeline.CtrlGPIType.GpiLevelHigh:
                            {
                                m_Parameters += " - Level High";
                                break;
                            }
                        case CtrlTimeline.CtrlGPIType.GpiLevelLow:
                            {
                                m_Parameters += " - Level Low";
                                break;
                            }
                        case CtrlTimeline.CtrlGPIType.GpiPulseHigh:
                            {
                                m_Parameters += " - Pulse High";
                                break;
                            }
                        case CtrlTimeline.CtrlGPIType.GpiPulseLow:
                            {
                                m_Parameters += " - Pulse Low";
                                break;
                            }
                    }
                }

                if (GPIAdvance > 0)
                {
                    if (GPINumLeft > 0 || GPINumRight > 0)
                    {
                        m_Parameters += ", ";
                    }
                    m_Parameters += "Advance = " + GPIAdvance + " Fields";
                }
                return m_Parameters;
            }
        }

        private CtrlPlaylistMacroType m_defaultType;
        private CtrlPlaylistMacroType m_Type;
        /// <see cref="ICtrlMacroCommande.Type"/>
		public CtrlPlaylistMacroType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Parameters is computed and has no setter, so callers raise its change by hand after
        /// editing the settings it reads.
        /// </summary>
        public void RefreshParameters()
        {
            OnPropertyChanged("Parameters");
        }

        #endregion

        #region ICtrlDataBaseInternal<ILogicMacroCommandeTimelineEffect> Membres

        /// <summary>
        /// Enums are converted by name, so every logic value's name must exist in the controller
        /// enum. An unknown name makes Enum.Parse throw. The catch then logs it and keeps the
        /// properties already assigned, while later ones keep their old values.
        /// </summary>
        public override void From(ILogicMacroCommandeTimelineEffect _obj)
        {
            try
            {
                ApplyBetweenMarks = _obj.ApplyBetweenMarks;
                Comment = _obj.Comment;
                EffectPosition = (CtrlTimeline.CtrlEffectPosition) Enum.Parse(typeof (CtrlTimeline.CtrlEffectPosition),
                                                                              _obj.EffectPosition.ToString());
                GPIAdvance = _obj.GPIAdvance;
                GPINumLeft = _obj.GPINumLeft;
                GPINumRight = _obj.GPINumRight;
                GPITypeLeft = (CtrlTimeline.CtrlGPIType) Enum.Parse(typeof (CtrlTimeline.CtrlGPIType),
                                                                    _obj.GPITypeLeft.ToString());
                GPITypeRight = (CtrlTimeline.CtrlGPIType) Enum.Parse(typeof (CtrlTimeline.CtrlGPIType),
                                                                     _obj.GPITypeRight.ToString());
                MacroType = (CtrlMacroType) Enum.Parse(typeof (CtrlMacroType), _obj.MacroType.ToString());
                Overwrite = _obj.Overwrite;
                PulseDurationLeft = _obj.PulseDurationLeft;
                PulseDurationRight = _obj.PulseDurationRight;

                // A null source list leaves the current SelectedTracks untouched; otherwise a
                // fresh copy is made so the two layers do not share one list.
                if (_obj.SelectedTracks != null)
                {
                    SelectedTracks = new List<int>();
                    SelectedTracks.AddRange(_obj.SelectedTracks);
                }
                VideoFX = (CtrlTimeline.CtrlVideoEffect) Enum.Parse(typeof (CtrlTimeline.CtrlVideoEffect),
                                                                    _obj.VideoFX.ToString());
                // The single logic timecode fills both timecode slots, with time-of-day as the
                // primary.
                VideoFxDuration = new TimeCodeGlobalInfo(_obj.VideoFxDuration, _obj.VideoFxDuration,
                                                         CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_TOD);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Reverse of From: a new logic object from the factory, filled by name-based enum
        /// conversion. If creation fails the result is null. A failure later returns the partly
        /// filled object after logging.
        /// </summary>
        public override ILogicMacroCommandeTimelineEffect To()
        {
            ILogicMacroCommandeTimelineEffect macro = null;
            try
            {
                macro = LogicFactory.Instance.CreateILogicMacroCommandeTimelineEffect(m_LogType);
                macro.ApplyBetweenMarks = ApplyBetweenMarks;
                macro.Comment = Comment;
                macro.EffectPosition = (Logic.LogicTimeline.LogicEffectPosition) Enum.Parse(
                    typeof (Logic.LogicTimeline.LogicEffectPosition), EffectPosition.ToString());
                macro.GPIAdvance = GPIAdvance;
                macro.GPINumLeft = GPINumLeft;
                macro.GPINumRight = GPINumRight;
                macro.GPITypeLeft = (Logic.LogicTimeline.LogicGPIType) Enum.Parse(typeof (Logic.LogicTimeline.LogicGPIType),
                                                                            GPITypeLeft.ToString());
                macro.GPITypeRight = (Logic.LogicTimeline.LogicGPIType) Enum.Parse(typeof (Logic.LogicTimeline.LogicGPIType),
                                                                             GPITypeRight.ToString());
                macro.MacroType = (LogicMacroType) Enum.Parse(typeof (LogicMacroType), MacroType.ToString());
                macro.Overwrite = Overwrite;
                macro.PulseDurationLeft = PulseDurationLeft;
                macro.PulseDurationRight = PulseDurationRight;

                if (SelectedTracks != null)
                {
                    macro.SelectedTracks = new List<int>();
                    macro.SelectedTracks.AddRange(SelectedTracks);
                }
                macro.VideoFX = (Logic.LogicTimeline.LogicVideoEffect) Enum.Parse(typeof (Logic.LogicTimeline.LogicVideoEffect),
                                                                            VideoFX.ToString());
                // Only the primary timecode goes back; a null VideoFxDuration throws here and ends
                // the copy.
                macro.VideoFxDuration = VideoFxDuration.PrimaryTc;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return macro;
        }

        #endregion
    }

    #region Logsheet

    /// <summary>
    /// Controller view of a logsheet media. SourceMedia holds the logic object that To writes back
    /// into and that equality and hashing rely on.
    /// </summary>
    internal class Media : DataBase<ICtrlMediaInternal, ILogicMedia>, ICtrlMediaPrivate
    {
        private string m_description;

        public string Description
        {
            get { return m_description; }
            set
            {
                if (m_description != value)
                {
                    m_description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        private string m_name;

        public string Name
        {
            get { return m_name; }
            set
            {
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        #region ICtrlMedia Membres

        /// <see cref="ICtrlMedia.IsChecked"/>
        private bool m_IsChecked = true;
        /// <summary>
        /// Starts true. A real change raises PropertyChanged first and then eCheckChanged with the
        /// new value, which is what LoggerNetworkElem listens to.
        /// </summary>
        public bool IsChecked
        {
            get { return m_IsChecked; }
            set
            {
                if (m_IsChecked != value)
                {
                    m_IsChecked = value;
                    OnPropertyChanged("IsChecked");
                    m_CheckChanged.RaiseEvent(this, m_IsChecked);
                }
            }
        }

        private IPEvent<ICtrlMedia, bool> m_CheckChanged = new IPEvent<ICtrlMedia, bool>(false); 
        /// <summary>
        /// Custom accessors forward subscriptions to the IPEvent's own event, which is raised from
        /// the IsChecked setter.
        /// </summary>
        public event IPEvent<ICtrlMedia, bool>.IPEventEventHandler eCheckChanged
        {
            add
            {
                m_CheckChanged.eEvent += value;
            }
            remove
            {
                m_CheckChanged.eEvent -= value;
            }
        }

        /// <see cref="ICtrlMedia.SourceItemID"/>
        private int m_SourceItemID;
        public int SourceItemID
        {
            get { return m_SourceItemID; }
            set
            {
                if (m_SourceItemID != value)
                {
                    m_SourceItemID = value;
                    OnPropertyChanged("SourceItemID");
                }
            }
        }

        public ILogicMedia SourceMedia { get; set; }

        #endregion

        #region ICtrlDataBase Membres


        /// <summary>
        /// The source must implement ICtrlMediaPrivate or the cast throws and is logged.
        /// SourceMedia is shared by reference, not copied.
        /// </summary>
        public override void SetInternal(ICtrlMediaInternal _obj)
        {
            try
            {
                ICtrlMediaPrivate ctrlmedia = (ICtrlMediaPrivate)_obj;
                this.SourceMedia = ctrlmedia.SourceMedia;
                this.Description = ((ICtrlMedia)ctrlmedia).Description;
                this.Name = ((ICtrlMedia)ctrlmedia).Name;
                this.SourceItemID = ((ICtrlMedia)ctrlmedia).SourceItemID;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        #endregion

        #region ICtrlDataBaseInternal<ILogicMedia> Membres

        public override void From(ILogicMedia _obj)
        {
            try
            {
                // Stores a clone of the logic media, so later writes from To change this object's
                // own copy and not the caller's.
                SourceMedia = (ILogicMedia)((ICloneable)_obj).Clone();
                this.Description = this.SourceMedia.Description.Value;
                this.Name = this.SourceMedia.Name.Value;
                this.SourceItemID = this.SourceMedia.SourceItemID;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Writes Description and Name into SourceMedia and returns that same instance; a logic
        /// media is created first only when none exists. SourceItemID is not written back.
        /// </summary>
        public override ILogicMedia To()
        {
            try
            {
                if (SourceMedia == null)
                {
                    SourceMedia = LogicFactory.Instance.CreateILogicMedia("To");                   
                }

                SourceMedia.Description.Value = Description;
                SourceMedia.Name.Value = Name;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return SourceMedia;
        }
        #endregion

        #region Convert

        /// <summary>
        /// Returns null if anything throws. The relevance type comes from the logging manager,
        /// using the logic form from To.
        /// </summary>
        public ICtrlLogsheetRelevantMedia ToRelevantMedia()
        {
            try
            {
                ICtrlLogsheetRelevantMedia relevantMedia = CtrlFactory.Instance.CreateICtrlLogsheetRelevantMedia("AddMediaToRelevants");
                ((ICtrlDataBaseInternal<ICtrlMediaInternal, ILogicMedia>)relevantMedia.Media).Set(this);
                ReturnCodeGeneric<CIPRemoteConstants.AssociationType> returncodeassocType = LogicStatic.Instance.LoggingManager.GetAssociationTypeByMedia(this.To());
                // ReturnCodeGeneric is tested directly as a condition; when it reports failure the
                // association falls back to AT_NONE.
                if (returncodeassocType)
                {
                    relevantMedia.AssociationType = returncodeassocType.ReturnValue;
                }
                else
                {
                    relevantMedia.AssociationType = Infrastructure.InfraLibrary.CIPRemoteConstants.AssociationType.AT_NONE;
                }

                return relevantMedia;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return null;
        }

        #endregion

        #region ICloneable Membres

        /// <summary>
        /// String values are copied and SourceItemID is copied. SourceMedia stays shared with the
        /// original, so To on either object writes into the same logic media. IsChecked is not
        /// copied.
        /// </summary>
        public object Clone()
        {
            try
            {
                ICtrlMediaPrivate ctrlmedia = (ICtrlMediaPrivate)CtrlFactory.Instance.CreateICtrlMedia("CtrlData");

                if (Description != null)
                {
                    ((ICtrlMedia)ctrlmedia).Description = (string)Description.Clone();
                }

                if (Name != null)
                {
                    ((ICtrlMedia)ctrlmedia).Name = (string)Name.Clone();
                }

                ctrlmedia.SourceMedia = SourceMedia;
                ((ICtrlMedia)ctrlmedia).SourceItemID = this.SourceItemID;
                return ctrlmedia;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return null;
        }

        #endregion

        #region Equatable

        public override int GetHashCode()
        {
            try
            {
                // To returns SourceMedia after updating its name and description, so the hash is
                // that logic object's hash.
                return ((ICtrlDataBaseInternal<ILogicMedia>)this).To(). GetHashCode();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return base.GetHashCode();
        }

        /// <summary>
        /// Dispatches on the runtime type: controller media and logic media each go to their own
        /// overload. Anything else falls back to the base comparison.
        /// </summary>
        public override bool Equals(object _other)
        {
            try
            {
                if (object.ReferenceEquals(this, _other))
                {
                    return true;
                }
                
                if (_other is ICtrlMedia)
                {
                    return Equals(_other as ICtrlMedia);
                }

                if (_other is ILogicMedia)
                {
                    return Equals(_other as ILogicMedia);
                }

                return base.Equals(_other);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            } 
            return false;
        }

        /// <summary>
        /// True when the two are the same object, share one SourceMedia, or have logic forms that
        /// compare equal. The cast to ICtrlMediaPrivate throws for other implementations, which is
        /// logged and gives false.
        /// </summary>
        public bool Equals(ICtrlMedia other)
        {
            try
            {
                    ICtrlMediaPrivate otherImp = (ICtrlMediaPrivate)other;
                    return (this == otherImp) || this.SourceMedia == otherImp.SourceMedia || ((IEquatable<ILogicMedia>)this.To()).Equals(((ICtrlDataBaseInternal<ILogicMedia>)otherImp).To());
                }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        public bool Equals(ILogicMedia _other)
        {
            try
            {
                // A media with no SourceMedia never equals a logic media.
                return this.SourceMedia != null && ((IEquatable<ILogicMedia>)this.SourceMedia).Equals(_other);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }
        #endregion
    }

    /// <summary>
    /// Controller view of one logger network element: a storage plus a collection of medias whose
    /// check boxes are tied to this element's own IsChecked.
    /// </summary>
    internal class LoggerNetworkElem : DataBase<ICtrlLoggerNetworkElemInternal, ILogicLoggerNetworkElem>, ICtrlLoggerNetworkElemInternal
    {
        #region ICtrlLoggerNetworkElem Membres

        /// <see cref="ICtrlLoggerNetworkElem.IsChecked"/>
        private bool m_IsChecked;

        private ICtrlObservableCollectionInternal<ICtrlMedia, ICtrlMediaInternal, ILogicMedia> m_Medias;

        private ICtrlStorageInternal m_Storage;

        public ICtrlObservableCollection<ICtrlMedia> Medias
        {
            get
            {
                return m_Medias;
            }
            set
            {
                if (m_Medias != value)
                {
                    // Stored with "as", so a collection that does not implement the internal
                    // interface is stored as null.
                    m_Medias = value as ICtrlObservableCollectionInternal<ICtrlMedia, ICtrlMediaInternal, ILogicMedia>;
                    OnPropertyChanged("Medias");
                }
            }
        }

		/// <see cref="ICtrlLoggerNetworkElem.Storage"/>
		public ICtrlStorage Storage
        {
            get
            {
                return m_Storage;
            }
            set
            {
                if (m_Storage != value)
                {
                    m_Storage = value as ICtrlStorageInternal;
                    OnPropertyChanged("Storage");
                }
            }
        }

        public ILogicLoggerNetworkElem SourceLoggerNetworkElem
        {
            get;
            // Set only by From, which keeps the logic object as given, without cloning it.
            private set;
        }

        public bool IsChecked
        {
            get
            {
                return m_IsChecked;
            }
            // A change goes through OnIsCheckedChanged, which may push the value to every media
            // before raising "IsChecked".
            set
            {
                if (m_IsChecked != value)
                {
                    m_IsChecked = value;
                    OnIsCheckedChanged(m_IsChecked);
                }
            }
        }

        /// <summary>
        /// Cleared while a child's change is being folded into this element. Setting IsChecked from
        /// there must not push the value back down to the children.
        /// </summary>
        private bool m_RecursiveSetCheck = true;

        public LoggerNetworkElem()
        {
            Medias = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlMedia, ICtrlMediaInternal, ILogicMedia>("LoggerNetworkElem");
            Storage = CtrlFactory.Instance.CreateICtrlStorage("LoggerNetworkElem");
            // m_IsChecked starts false, so this is a real change; the collection is still empty,
            // so only the "IsChecked" notification results.
            IsChecked = true;
        }

        #region surcharge on virtuel

        protected virtual void OnIsCheckedChanged(bool _isChecked)
        {
            try
            {
                // Each child's handler is detached before its IsChecked is set, so the child's
                // event does not re-enter item_eCheckChanged for every child in turn. It is
                // reattached afterwards, so each media ends with one subscription.
                if (m_RecursiveSetCheck)
                {
                    foreach (ICtrlMedia media in Medias)
                    {
                        media.eCheckChanged -= item_eCheckChanged;
                        media.IsChecked = _isChecked;
                        media.eCheckChanged += item_eCheckChanged;
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            OnPropertyChanged("IsChecked");
        }

        #endregion

        #endregion

        #region ICtrlDataBase<Internal> Membres

        /// <summary>
        /// Copies storage and medias from another element through their own Set methods;
        /// SourceLoggerNetworkElem and IsChecked are left as they are.
        /// </summary>
        public override void SetInternal(ICtrlLoggerNetworkElemInternal _loggerNetworkElem)
        {
            try
            {
                this.m_Storage.Set(_loggerNetworkElem.Storage as ICtrlStorageInternal);
                Medias.Set(_loggerNetworkElem.Medias);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        #endregion

        #region ICtrlDataBaseInternal<ILogicLoggerNetworkElem> Membres

        public override void From(ILogicLoggerNetworkElem _obj)
        {
            try
            {
                this.SourceLoggerNetworkElem = _obj;
                m_Storage.From(SourceLoggerNetworkElem.Storage);

                // Handlers come off the old medias before the collection is reloaded, so medias
                // replaced by the reload no longer report to this element.
                foreach (ICtrlMedia media in m_Medias)
                {
                    media.eCheckChanged -= item_eCheckChanged;
                }
                m_Medias.From(SourceLoggerNetworkElem.Medias);
                // Attached to the reloaded medias. IsChecked is not recomputed here, so it keeps
                // its previous value until a child next changes.
                foreach (ICtrlMedia media in m_Medias)
                {
                    media.eCheckChanged += item_eCheckChanged;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        protected override void Dispose(bool _explicit)
        {
            // Base disposal runs first; the handlers are then detached so the medias no longer
            // call back into a disposed element.
            base.Dispose(_explicit);
            try
            {
                foreach (ICtrlMedia media in m_Medias)
                {
                    media.eCheckChanged -= item_eCheckChanged;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// The element is checked when at least one media is checked. Example: three medias;
        /// unchecking the last checked one sets IsChecked to false, and checking any one sets it
        /// back to true. The children themselves are not touched.
        /// </summary>
        void item_eCheckChanged(ICtrlMedia _sender, bool _data)
        {
            m_RecursiveSetCheck = false;
            try
            {
                bool isOneChecked = false;
                foreach (ICtrlMedia  media in m_Medias)
                {
                    if (media.IsChecked)
                    {
                        isOneChecked = true;
                        break;
                    }
                }
                IsChecked = isOneChecked;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // Restored even when the loop throws, so later user changes to IsChecked still
                // reach the children.
                m_RecursiveSetCheck = true;
            }
        }

        public override ILogicLoggerNetworkElem To()
        {
            throw new NotImplementedException("No need to do this because --at this time-- this object always come from Logic and never return to it!");
        }
        #endregion
    }
    #endregion
}
