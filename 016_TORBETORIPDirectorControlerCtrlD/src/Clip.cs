/*
 * Mirrors a logic-layer clip as a control-layer object whose properties raise PropertyChanged, and
 * converts it in both directions. From copies a source ILogicClip into the properties: it rebuilds
 * the keywords and metadata profile through CtrlFactory, fills the in, out and limit timecode
 * pairs, and derives the duration. To writes the properties back into the clip object kept in
 * m_Clip, creating one through LogicFactory if there is none, and returns that object. Reset
 * supplies the defaults used by the constructor and by From on a null source. Both conversions log
 * any exception and stop, so a failure partway leaves only the fields assigned before it.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicData;
    using System;
    using System.ComponentModel;

    internal class Clip : DataBase<ILogicClip>, ICtrlClip, ICtrlClipInternal, INotifyPropertyChanged
    {
        /// <summary>
        /// Running Reset here gives every property a value, and Keywords five empty slots, before
        /// From or To is first called.
        /// </summary>
        public Clip()
        {
            this.Reset();
        }

        public override void From(ILogicClip _obj)
        {
            bool wasChanged = false;
            try
            {
                if (_obj != null)
                {
                    // Keeps the object returned by Clone as m_Clip, so a later To updates and
                    // returns that object instead of the caller's source.
                    this.m_Clip = (ILogicClip) _obj.Clone();
                    this.MetadataWasChanged = _obj.MetadataWasChanged;
                    this.VarID = (string) _obj.VarID;
                    this.ClipLouthID = _obj.ClipLouthID.Value;
                    this.ClipMaterialID = _obj.ClipMaterialID.Value;
                    this.FillAndKeyType = (CIPRemoteConstants.FillAndKeyType) _obj.FillAndKeyType.Value;
                    this.IPClipName = _obj.IPClipName.Value;
                    this.InterestLevel = _obj.InterestLevel.Value;
                    // The loop runs over the source's keyword array but writes into this.Keywords,
                    // which has five slots after Reset. A longer source array throws; the catch
                    // logs it and every field after the keywords is left uncopied. Null source
                    // entries are skipped.
                    for (int i = 0; i < _obj.Keywords.Length; i++)
                    {
                        if (!object.ReferenceEquals(_obj.Keywords[i], null))
                        {
                            // Each non-null source keyword gets a fresh control keyword, filled
                            // from the source entry's wrapped value.
                            this.Keywords[i] = CtrlFactory.Instance.CreateICtrlKeyword("From");
                            (this.Keywords[i] as ICtrlKeywordInternal).From(_obj.Keywords[i].Value);
                        }
                    }
                    // All four timecode holders take the same PrimaryTcType from the source, so To
                    // can later read the type from TCIn alone.
                    this.LimitIn.PrimaryTcType = (CIPRemoteConstants.TC_PRIMARY) _obj.PrimaryType;
                    // For each timecode, the source's WasChanged flag is read before the
                    // assignment and set again afterwards. Whatever the TOD or USR setter does,
                    // the stored timecode ends up with the source's flag. If the wrapped value is
                    // not a TimeCode, the "as" cast yields null, this line throws, and the catch
                    // ends the copy.
                    wasChanged = (_obj.LimitInTOD.Value as TimeCode).WasChanged;
                    this.LimitIn.TOD = _obj.LimitInTOD.Value as TimeCode;
                    this.LimitIn.TOD.WasChanged = wasChanged;
                    wasChanged = (_obj.LimitInUSR.Value as TimeCode).WasChanged;
                    this.LimitIn.USR = _obj.LimitInUSR.Value as TimeCode;
                    this.LimitIn.USR.WasChanged = wasChanged;
                    this.LimitOut.PrimaryTcType = (CIPRemoteConstants.TC_PRIMARY) _obj.PrimaryType;
                    wasChanged = (_obj.LimitOutTOD.Value as TimeCode).WasChanged;
                    this.LimitOut.TOD = _obj.LimitOutTOD.Value as TimeCode;
                    this.LimitOut.TOD.WasChanged = wasChanged;
                    wasChanged = (_obj.LimitOutUSR.Value as TimeCode).WasChanged;
                    this.LimitOut.USR = _obj.LimitOutUSR.Value as TimeCode;
                    this.LimitOut.USR.WasChanged = wasChanged;
                    // An existing control profile is refilled in place and a new one is created
                    // only when there is none. A null source profile clears the property.
                    if (_obj.MetaDataProfile != null)
                    {
                        if (this.MetaDataProfile == null)
                        {
                            this.MetaDataProfile = CtrlFactory.Instance.CreateICtrlMetaDataProfile("Clip");
                        }
                        (this.MetaDataProfile as ICtrlMetaDataProfileInternal).From(_obj.MetaDataProfile);
                    }
                    else
                    {
                        this.MetaDataProfile = null;
                    }
                    this.TCIn.PrimaryTcType = (CIPRemoteConstants.TC_PRIMARY) _obj.PrimaryType;
                    wasChanged = (_obj.TCInTOD.Value as TimeCode).WasChanged;
                    this.TCIn.TOD = _obj.TCInTOD.Value as TimeCode;
                    this.TCIn.TOD.WasChanged = wasChanged;
                    wasChanged = (_obj.TCInUSR.Value as TimeCode).WasChanged;
                    this.TCIn.USR = _obj.TCInUSR.Value as TimeCode;
                    this.TCIn.USR.WasChanged = wasChanged;
                    // TCOut is replaced by a new holder on every non-null From, so it raises
                    // PropertyChanged each time. TCIn, LimitIn and LimitOut are updated in place,
                    // and code holding the old TCOut reference stops seeing updates.
                    this.TCOut = new TimeCodeGlobalInfo();
                    this.TCOut.PrimaryTcType = (CIPRemoteConstants.TC_PRIMARY) _obj.PrimaryType;
                    wasChanged = (_obj.TCOutTOD.Value as TimeCode).WasChanged;
                    this.TCOut.TOD = _obj.TCOutTOD.Value as TimeCode;
                    this.TCOut.TOD.WasChanged = wasChanged;
                    wasChanged = (_obj.TCOutUSR.Value as TimeCode).WasChanged;
                    this.TCOut.USR = _obj.TCOutUSR.Value as TimeCode;
                    this.TCOut.USR.WasChanged = wasChanged;
                    // This step must follow the TCIn and TCOut copies, because the duration is
                    // derived from their primary timecodes. If either one is null, the duration is
                    // set to an empty TimeCode instead of calling GetDuration.
                    this.TCDuration.PrimaryTcType = (CIPRemoteConstants.TC_PRIMARY) _obj.PrimaryType;
                    if (!this.TCIn.PrimaryTc.IsNull && !this.TCOut.PrimaryTc.IsNull)
                    {
                        this.TCDuration.PrimaryTc.SetValue(TimeCode.GetDuration(this.TCIn.PrimaryTc, this.TCOut.PrimaryTc));
                    }
                    else
                    {
                        this.TCDuration.PrimaryTc.SetValue(new TimeCode());
                    }
                    // The LSM fields are written into the existing IDLsmEx object, so IDLsmEx
                    // itself raises no change notification here.
                    this.IDLsmEx.LsmID = _obj.LsmID.Value;
                    this.IDLsmEx.Camera = _obj.Camera.Value;
                    this.IDLsmEx.LsmSerialNum = _obj.LsmSerialNum.Value;
                    this.Owner = _obj.Owner.Value;
                    this.TapeID = _obj.TapeID.Value;
                    this.ProtectedStatus = (CIPRemoteConstants.LsmClipProtectedStatus) _obj.ProtectedStatus.Value;
                }
                else
                {
                    // A null source restores the defaults and also clears m_Clip, so the next To
                    // builds a new logic clip.
                    this.Reset();
                }
            }
            catch (Exception exception)
            {
                // Properties set before the exception keep their new values, and nothing is rolled
                // back.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Nearly every value goes through its property, so each change raises PropertyChanged.
        /// Keywords, the timecode holders and the metadata profile are replaced by new objects
        /// rather than cleared in place.
        /// </summary>
        private void Reset()
        {
            this.MetadataWasChanged = false;
            this.VarID = "";
            this.ClipLouthID = "";
            this.ClipMaterialID = "";
            this.FillAndKeyType = CIPRemoteConstants.FillAndKeyType.SWITCH_TO_INTERNAL;
            this.IPClipName = "";
            this.InterestLevel = 0;
            this.Keywords = new ICtrlKeyword[5];
            this.LimitIn = new TimeCodeGlobalInfo();
            this.LimitOut = new TimeCodeGlobalInfo();
            this.MetaDataProfile = CtrlFactory.Instance.CreateCtrlMetaDataProfile("Clip");
            this.TCDuration = new TimeCodeGlobalInfo();
            this.TCIn = new TimeCodeGlobalInfo();
            this.TCOut = new TimeCodeGlobalInfo();
            // Tape ID, LSM ID and owner go through their properties, so these three raise
            // PropertyChanged during Reset like the other fields.
            this.TapeID = "";
            this.IDLsmEx = CtrlFactory.Instance.CreateICtrlIDLSMEx("Clip");
            this.Owner = "";
            this.ProtectedStatus = default(CIPRemoteConstants.LsmClipProtectedStatus);
            // With no stored clip, the next To creates one through LogicFactory instead of reusing
            // the object from an earlier From.
            this.m_Clip = null;
        }

        /// <summary>
        /// Returns the same m_Clip object on each call, so callers share it and later calls
        /// overwrite it. If an exception is thrown, the object comes back partly updated, and it is
        /// null if creation itself failed.
        /// </summary>
        public override ILogicClip To()
        {
            try
            {
                if (this.m_Clip == null)
                {
                    this.m_Clip = LogicFactory.Instance.CreateILogicClip("To");
                }
                // The field is read directly; it holds the same value the MetadataWasChanged
                // property returns.
                this.m_Clip.MetadataWasChanged = this.m_MetadataWasChanged;
                // A null control string leaves the target's existing value in place rather than
                // clearing it. TapeID is the one string handled differently, further below.
                if (this.VarID != null)
                {
                    this.m_Clip.VarID.Value = (string) this.VarID.Clone();
                }
                if (this.ClipLouthID != null)
                {
                    this.m_Clip.ClipLouthID.Value = (string) this.ClipLouthID.Clone();
                }
                if (this.ClipMaterialID != null)
                {
                    this.m_Clip.ClipMaterialID.Value = (string) this.ClipMaterialID.Clone();
                }
                this.m_Clip.FillAndKeyType.Value = (byte) this.FillAndKeyType;
                if (this.IPClipName != null)
                {
                    this.m_Clip.IPClipName.Value = (string) this.IPClipName.Clone();
                }
                if (this.Owner != null)
                {
                    this.m_Clip.Owner.Value = (string) this.Owner.Clone();
                }
                this.m_Clip.InterestLevel.Value = this.InterestLevel;
                // Every target keyword slot is emptied first, so a slot with no matching control
                // keyword ends up null rather than keeping its old value.
                for (int i = 0; i < this.m_Clip.Keywords.Length; i++)
                {
                    this.m_Clip.Keywords[i].IsNull = true;
                    this.m_Clip.Keywords[i].Value = null;
                }
                // This loop indexes the target array with this.Keywords.Length, so the target
                // array must be at least as long as this.Keywords (five after Reset).
                for (int i = 0; i < this.Keywords.Length; i++)
                {
                    if (this.Keywords[i] != null)
                    {
                        this.m_Clip.Keywords[i].Value = (this.Keywords[i] as ICtrlKeywordInternal).To();
                    }
                }
                this.m_Clip.PrimaryType.Value = this.TCIn.PrimaryTcType;
                // LimitIn and LimitOut, and their TOD and USR parts, are null-checked. TCIn and
                // TCOut below are not, so a null there throws and is logged, and the remaining
                // fields are not written.
                if (this.LimitIn != null)
                {
                    if (this.LimitIn.TOD != null)
                    {
                        this.m_Clip.LimitInTOD.Value = (TimeCode) this.LimitIn.TOD.Clone();
                    }
                    if (this.LimitIn.USR != null)
                    {
                        this.m_Clip.LimitInUSR.Value = (TimeCode) this.LimitIn.USR.Clone();
                    }
                }
                if (this.LimitOut != null)
                {
                    if (this.LimitOut.TOD != null)
                    {
                        this.m_Clip.LimitOutTOD.Value = (TimeCode) this.LimitOut.TOD.Clone();
                    }
                    if (this.LimitOut.USR != null)
                    {
                        this.m_Clip.LimitOutUSR.Value = (TimeCode) this.LimitOut.USR.Clone();
                    }
                }
                if (this.MetaDataProfile != null)
                {
                    this.m_Clip.MetaDataProfile = (this.MetaDataProfile as ICtrlMetaDataProfileInternal).To();
                }
                else
                {
                    this.m_Clip.MetaDataProfile = null;
                }
                // TCDuration is never written back; it exists only as a value derived in From.
                this.m_Clip.TCIn.Value = (TimeCode) this.TCIn.PrimaryTc.Clone();
                this.m_Clip.TCInTOD.Value = (TimeCode) this.TCIn.TOD.Clone();
                this.m_Clip.TCInUSR.Value = (TimeCode) this.TCIn.USR.Clone();
                this.m_Clip.TCOut.Value = (TimeCode) this.TCOut.PrimaryTc.Clone();
                this.m_Clip.TCOutTOD.Value = (TimeCode) this.TCOut.TOD.Clone();
                this.m_Clip.TCOutUSR.Value = (TimeCode) this.TCOut.USR.Clone();
                // An LSM ID of -32768 (short.MinValue) is treated as absent, so the target field
                // is reset instead of written.
                if (this.IDLsmEx.LsmID != -32768)
                {
                    this.m_Clip.LsmID.Value = this.IDLsmEx.LsmID;
                }
                else
                {
                    this.m_Clip.LsmID.Reset();
                }
                // A camera value of 0 resets the target field instead of storing 0.
                if (this.IDLsmEx.Camera != 0)
                {
                    this.m_Clip.Camera.Value = this.IDLsmEx.Camera;
                }
                else
                {
                    this.m_Clip.Camera.Reset();
                }
                // A serial number of 0 or uint.MaxValue resets the target field. For example, 0
                // gives Reset() while 12345 is stored as is.
                if ((this.IDLsmEx.LsmSerialNum != 0) && (this.IDLsmEx.LsmSerialNum != uint.MaxValue))
                {
                    this.m_Clip.LsmSerialNum.Value = this.IDLsmEx.LsmSerialNum;
                }
                else
                {
                    this.m_Clip.LsmSerialNum.Reset();
                }
                if (this.TapeID != null)
                {
                    this.m_Clip.TapeID.Value = (string) this.TapeID.Clone();
                }
                else
                {
                    // Unlike the other strings, a null TapeID clears the target value instead of
                    // leaving the old one in place.
                    this.m_Clip.TapeID.Value = null;
                }
                this.m_Clip.ProtectedStatus.Value = this.ProtectedStatus;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return this.m_Clip;
        }

        /// <summary>
        /// The Meta data was change
        /// </summary>
        public bool MetadataWasChanged
        {
            get
            {
                return this.m_MetadataWasChanged;
            }
            set
            {
                if (this.m_MetadataWasChanged != value)
                {
                    this.m_MetadataWasChanged = value;
                    OnPropertyChanged("MetadataWasChanged");
                }
            }
        }

        /// <summary>
        /// Setters raise PropertyChanged only when the value differs. Strings compare by content
        /// and arrays by reference, while the holder-typed properties use ReferenceEquals, so
        /// changing a holder's contents in place raises nothing for that property.
        /// </summary>
        public CIPRemoteConstants.FillAndKeyType FillAndKeyType
        {
            get
            {
                return this.m_FillAndKeyType;
            }
            set
            {
                if (this.m_FillAndKeyType != value)
                {
                    this.m_FillAndKeyType = value;
                    OnPropertyChanged("FillAndKeyType");
                }
            }
        }

        private bool m_MetadataWasChanged;

        /// <summary>
        /// The Vari ID.
        /// </summary>
        public string VarID
        {
            get
            {
                return this.m_VarID;
            }
            set
            {
                if (this.m_VarID != value)
                {
                    this.m_VarID = value;
                    OnPropertyChanged("VarID");
                }
            }
        }


        /// <summary>
        /// The Clip Louth ID.
        /// </summary>
        public string ClipLouthID
        {
            get
            {
                return this.m_ClipLouthID;
            }
            set
            {
                if (this.m_ClipLouthID != value)
                {
                    this.m_ClipLouthID = value;
                    OnPropertyChanged("ClipLouthID");
                }
            }
        }


        /// <summary>
        /// The Clip Material ID.
        /// </summary>
        public string ClipMaterialID
        {
            get
            {
                return this.m_ClipMaterialID;
            }
            set
            {
                if (this.m_ClipMaterialID != value)
                {
                    this.m_ClipMaterialID = value;
                    OnPropertyChanged("ClipMaterialID");
                }
            }
        }


        private string m_VarID;
        private string m_ClipLouthID;
        private string m_ClipMaterialID;
        private CIPRemoteConstants.FillAndKeyType m_FillAndKeyType;
        private string m_IPClipName;
        private byte m_InterestLevel;
        private ICtrlKeyword[] m_Keywords;
        private TimeCodeGlobalInfo m_LimitIn;
        private TimeCodeGlobalInfo m_LimitOut;
        private ICtrlMetaDataProfile m_MetaDataProfile;
        private TimeCodeGlobalInfo m_TCDuration;
        private TimeCodeGlobalInfo m_TCIn;
        private TimeCodeGlobalInfo m_TCOut;
        private ICtrlIDLSMEx m_IDLsmEx;
        /// <summary>
        /// The clip or IP clip name.
        /// </summary>
        public string IPClipName
        {
            get
            {
                return this.m_IPClipName;
            }
            set
            {
                if (this.m_IPClipName != value)
                {
                    this.m_IPClipName = value;
                    OnPropertyChanged("IPClipName");
                }
            }
        }


        /// <summary>
        /// The clip or IP clip interest level.
        /// </summary>
        public byte InterestLevel
        {
            get
            {
                return this.m_InterestLevel;
            }
            set
            {
                if (this.m_InterestLevel != value)
                {
                    this.m_InterestLevel = value;
                    OnPropertyChanged("InterestLevel");
                }
            }
        }


        /// <summary>
        /// An array of keywords.
        /// </summary>
        public ICtrlKeyword[] Keywords
        {
            get
            {
                return this.m_Keywords;
            }
            set
            {
                if (this.m_Keywords != value)
                {
                    this.m_Keywords = value;
                    OnPropertyChanged("Keywords");
                }
            }
        }

        public TimeCodeGlobalInfo LimitIn
        {
            get
            {
                return this.m_LimitIn;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_LimitIn, value))
                {
                    this.m_LimitIn = value;
                    OnPropertyChanged("LimitIn");
                }
            }
        }

        public TimeCodeGlobalInfo LimitOut
        {
            get
            {
                return this.m_LimitOut;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_LimitOut, value))
                {
                    this.m_LimitOut = value;
                    OnPropertyChanged("LimitOut");
                }
            }
        }

        public ICtrlMetaDataProfile MetaDataProfile
        {
            get
            {
                return this.m_MetaDataProfile;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_MetaDataProfile, value))
                {
                    this.m_MetaDataProfile = value;
                    OnPropertyChanged("MetaDataProfile");
                }
            }
        }


        /// <summary>
        /// Time Code Duration.
        /// </summary>
        public TimeCodeGlobalInfo TCDuration
        {
            get
            {
                return this.m_TCDuration;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_TCDuration, value))
                {
                    this.m_TCDuration = value;
                    OnPropertyChanged("TCDuration");
                }
            }
        }


        /// <summary>
        /// Time Code In.
        /// </summary>
        public TimeCodeGlobalInfo TCIn
        {
            get
            {
                return this.m_TCIn;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_TCIn, value))
                {
                    this.m_TCIn = value;
                    OnPropertyChanged("TCIn");
                }
            }
        }


        /// <summary>
        /// Time Code Out.
        /// </summary>
        public TimeCodeGlobalInfo TCOut
        {
            get
            {
                return this.m_TCOut;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_TCOut, value))
                {
                    this.m_TCOut = value;
                    OnPropertyChanged("TCOut");
                }
            }
        }

        public ICtrlIDLSMEx IDLsmEx
        {
            get
            {
                return this.m_IDLsmEx;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_IDLsmEx, value))
                {
                    this.m_IDLsmEx = value;
                    OnPropertyChanged("IDLsmEx");
                }
            }
        }

        private string m_TapeID;

        /// <summary>
        /// TapeID.
        /// </summary>
        public string TapeID
        {
            get
            {
                return this.m_TapeID;
            }
            set
            {
                if (this.m_TapeID != value)
                {
                    this.m_TapeID = value;
                    OnPropertyChanged("TapeID");
                }
            }
        }


        private CIPRemoteConstants.LsmClipProtectedStatus m_ProtectedStatus;
        private string m_Owner;
        private ILogicClip m_Clip;

        public CIPRemoteConstants.LsmClipProtectedStatus ProtectedStatus
        {
            get
            {
                return this.m_ProtectedStatus;
            }
            set
            {
                if (this.m_ProtectedStatus != value)
                {
                    this.m_ProtectedStatus = value;
                    OnPropertyChanged("ProtectedStatus");
                }
            }
        }


        public string Owner
        {
            get
            {
                return this.m_Owner;
            }
            set
            {
                if (this.m_Owner != value)
                {
                    this.m_Owner = value;
                    OnPropertyChanged("Owner");
                }
            }
        }
    }
}
