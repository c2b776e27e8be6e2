/*
 * Holds one log entry in the logic layer as nullable wrapped values, and moves it to and from the
 * data-access IDALog. A Log is built empty, or filled from an IDALog by From, which also rebuilds
 * the keywords through the logic factory and loads the metadata profile by the log's ID. Save and
 * To go the other way: Save replaces some null fields with defaults and writes through
 * SaveIntoDBEx, while To copies only. The constructors and the methods other than Equals and
 * GetHashCode catch their exceptions and report them under m_LogType instead of throwing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class Log : ILogicInternalLog
    {
        #region properties
        
        public DataPrimitif<int> ID
        {   get;
            private set;
        }
        
        public DataPrimitif<string> Description
        {   get;
             private set;

        }
        
        public DataObject<TimeCode> TimeCodeTod
        {   get;
             private set;

        }

        public DataObject<TimeCode> TimeCodeUser
        {   get;
             private set;

        }

        public DataObject<TimeCode> TimeCodePrimary
        {   get;
             private set;

        }

        /// <summary>
        /// Returns a clone of TimeCodeTod with its timecode type set to Undefined. WasChanged is
        /// copied from the source by hand, so the copy reports the same change state. Save hands
        /// this copy to the IDALog property of the same name.
        /// </summary>
        public DataObject<TimeCode> DoNotUseTimeCodeTodWithoutTypeForOptimization
        {
            get
            {
                DataObject<TimeCode> daTCWTod = (DataObject<TimeCode>)TimeCodeTod.Clone();
                daTCWTod.Value.Type = CIPRemoteConstants.TC_TYPE.Undefined;
                daTCWTod.WasChanged = TimeCodeTod.WasChanged;

                return daTCWTod;
            }
        }

        /// <summary>
        /// Same as the Tod variant, for TimeCodeUser: the clone's type is Undefined and its
        /// WasChanged flag is taken from the source.
        /// </summary>
        public DataObject<TimeCode> DoNotUseTimeCodeUserWithoutTypeForOptimization
        {
            get
            {
                DataObject<TimeCode> daTCWUsr = (DataObject<TimeCode>)TimeCodeUser.Clone();
                daTCWUsr.Value.Type = CIPRemoteConstants.TC_TYPE.Undefined;
                daTCWUsr.WasChanged = TimeCodeUser.WasChanged;

                return daTCWUsr;
            }
        }

        /// <summary>
        /// Same as the Tod variant, for TimeCodePrimary: the clone's type is Undefined and its
        /// WasChanged flag is taken from the source.
        /// </summary>
        public DataObject<TimeCode> DoNotUseTimeCodePrimaryWithoutTypeForOptimization
        {
            get
            {
                DataObject<TimeCode> daTCWPri = (DataObject<TimeCode>)TimeCodePrimary.Clone();
                daTCWPri.Value.Type = CIPRemoteConstants.TC_TYPE.Undefined;
                daTCWPri.WasChanged = TimeCodePrimary.WasChanged;

                return daTCWPri;
            }
        }

        public DataPrimitif<int> Chrono
        {   get;
             private set;

        }
        
        public DataPrimitif<int> InterestLevel
        {   get;
             private set;

        }
        
        public DataPrimitif<byte> FlagComment
        {   get;
             private set;

        }
        
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> Status
        {   get;
             private set;

        }
        
        public DataPrimitif<string> ThirdParty_ID
        {   get;
             private set;

        }
        
        public DataPrimitif<Guid> Guid
        {   get;
             private set;

        }
        
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryType
        {   get;
             private set;

        }
        
        public DataPrimitif<int> NbProtected
        {   get;
             private set;

        }
        
        public DataPrimitif<int> Version
        {   get;
             private set;

        }
        
        public DataPrimitif<string> TapeID
        {   get;
             private set;

        }
        
        public DataPrimitif<DateTime> ThumbnailLastQuery
        {   get;
             private set;

        }
        
        public DataPrimitif<string> ThumbnailTCRefPath
        {   get;
             private set;

        }

        public List<ILogicKeyword> Keywords
        {
            get;
            private set;

        }

        public DataEnum<CIPRemoteConstants.LogColor, byte> HighlightColor
        {   get;
             private set;

        }

        /// <summary>
        /// The getter builds a new TimeCodeGlobalInfo on each call from TOD, USR and PrimaryTcType
        /// only. The setter also writes TimeCodePrimary from PrimaryTc, so a get followed by a set
        /// does not carry the primary timecode over.
        /// </summary>
        public TimeCodeGlobalInfo TimeCodeGlobalInfo
        {
            get
            {
                return new TimeCodeGlobalInfo { TOD = this.TimeCodeTod.Value, USR = this.TimeCodeUser.Value, PrimaryTcType = this.PrimaryType.Value };
            }
            set
            {
                this.TimeCodeTod.Value = value.TOD;
                this.TimeCodeUser.Value = value.USR;
                this.PrimaryType.Value = value.PrimaryTcType;
                this.TimeCodePrimary.Value = value.PrimaryTc;
            }
        }

        /// <summary>
        /// Plain bool rather than a wrapper. From, Save and To each pass it straight across to or
        /// from the IDALog.
        /// </summary>
        public bool IsKeywordChange
        {   get; 
            set;
        }

        public DataPrimitif<int> LogsheetID
        {   get;
            private set;
        }

        public ILogicMetaDataProfile Profile
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Category string given to every AddException and AddError call in this class.
        /// </summary>
        protected string m_LogType = "LogicLog";
        #region constructor 

        /// <summary>
        /// Creates every wrapper and an empty keyword list. This way From, Save, To and Clone can
        /// call CopyFrom on each property without null checks. If a creation throws, the exception
        /// is only logged, and later properties stay null.
        /// </summary>
        public Log()
        {
            try
            {
                Chrono = new DataPrimitif<int>();
                Description = new DataPrimitif<string>();
                FlagComment = new DataPrimitif<byte>();
                Guid = new DataPrimitif<Guid>();
                HighlightColor = new DataEnum<CIPRemoteConstants.LogColor, byte>();
                ID = new DataPrimitif<int>();
                InterestLevel = new DataPrimitif<int>();
                IsKeywordChange = false;
                NbProtected = new DataPrimitif<int>();
                PrimaryType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
                Status = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
                TapeID = new DataPrimitif<string>();
                ThirdParty_ID = new DataPrimitif<string>();
                ThumbnailLastQuery = new DataPrimitif<DateTime>();
                ThumbnailTCRefPath = new DataPrimitif<string>();
                TimeCodePrimary = new DataObject<TimeCode>();
                TimeCodeTod = new DataObject<TimeCode>();
                TimeCodeUser = new DataObject<TimeCode>();
                Version = new DataPrimitif<int>();
                Keywords = new List<ILogicKeyword>();
                LogsheetID = new DataPrimitif<int>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the wrappers exist before From copies into
        /// them.
        /// </summary>
        public Log(IDALog _daObject)
            : this()
        {
            try
            {
                this.From(_daObject);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #region methods
        public void From(IDALog _daObject)
        {
            this.From(_daObject, false, null);
        }

        /// <summary>
        /// Copies each wrapped value from the IDALog, then rebuilds the keywords and resolves the
        /// profile. A null source only logs an error and leaves this object unchanged.
        /// </summary>
        public void From(IDALog _daObject, bool _ignoreLogsMetadata, IDAProfile _LogAKProfileType = null)
        {
            try
            {
                if (_daObject != null)
                {
                    this.Chrono.CopyFrom(_daObject.Chrono);
                    this.Description.CopyFrom(_daObject.Description);
                    this.FlagComment.CopyFrom(_daObject.FlagComment);
                    this.Guid.CopyFrom(_daObject.Guid);
                    this.HighlightColor.CopyFrom(_daObject.HighlightColor);
                    // ID must be copied before the profile step below, because LoadValues is keyed
                    // on this.ID.Value.
                    this.ID.CopyFrom(_daObject.ID);
                    this.InterestLevel.CopyFrom(_daObject.InterestLevel);
                    this.IsKeywordChange = _daObject.IsKeywordChange;
                    this.NbProtected.CopyFrom(_daObject.NbProtected);
                    this.PrimaryType.CopyFrom(_daObject.PrimaryType);
                    this.Status.CopyFrom(_daObject.Status);
                    this.TapeID.CopyFrom(_daObject.TapeID);
                    this.ThirdParty_ID.CopyFrom(_daObject.ThirdParty_ID);
                    this.ThumbnailLastQuery.CopyFrom(_daObject.ThumbnailLastQuery);
                    this.ThumbnailTCRefPath.CopyFrom(_daObject.ThumbnailTCRefPath);
                    this.TimeCodePrimary.CopyFrom(_daObject.TimeCodePrimary);
                    this.TimeCodeTod.CopyFrom(_daObject.TimeCodeTod);
                    this.TimeCodeUser.CopyFrom(_daObject.TimeCodeUser);
                    this.Version.CopyFrom(_daObject.Version);
                    this.LogsheetID.CopyFrom(_daObject.LogsheetID);

                    // Keywords are replaced only when the source has at least one. A null or empty
                    // source list leaves the current Keywords as they were.
                    if (_daObject.Keywords != null && _daObject.Keywords.Count > 0)
                    {
                        this.Keywords = new List<ILogicKeyword>();
                        foreach (IDAKeyword daKeyword in _daObject.Keywords)
                        {
                            this.Keywords.Add(LogicFactoryInternal.Instance.CreateILogicKeyword("LogicLog", daKeyword));
                        }
                    }

                    // A null ProfileID clears Profile. Otherwise the profile's values are loaded
                    // for this log's ID, unless _ignoreLogsMetadata is set, in which case no load
                    // is attempted.
                    if (_daObject.ProfileID.IsNull)
                    {
                        this.Profile = null;
                    }
                    else
                    {
                        IDAProfile daProfileLog = null;
                        // When a profile template is given, LoadValues receives the result of
                        // CloneEx instead of the caller's object itself.
                        if (_LogAKProfileType != null)
                        {
                            daProfileLog = _LogAKProfileType.CloneEx();
                        }

                        ReturnCodeGeneric<ILogicMetaDataProfile> ret = null;
                        if(!_ignoreLogsMetadata)
                        {
                            ret = LogicStaticInternal.Instance.MetaDataStatic.LoadValues(CIPRemoteConstants.ProfileType.LOG, this.ID.Value, daProfileLog);
                        }

                        if (ret)
                            this.Profile = ret.ReturnValue;
                        else
                            this.Profile = null;
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Impossible to load logiclog from null daLog instance");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Swaps in a new empty keyword list. Any earlier list object that a caller still holds is
        /// no longer Keywords.
        /// </summary>
        public void InitKeywords()
        {
            try
            {
                this.Keywords = new List<ILogicKeyword>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Loads the logsheet whose ID equals LogsheetID and wraps it as a logic logsheet.
        /// ReturnCode reflects LoadFromDB. ReturnValue stays null unless the load succeeds, and
        /// also when the factory yields no data object.
        /// </summary>
        public ReturnCodeGeneric<ILogicLogsheet> GetLogheet()
        {
            ReturnCode ret;
            IDALogsheet daLogsheet = null;
            ReturnCodeGeneric<ILogicLogsheet> retOut = new ReturnCodeGeneric<ILogicLogsheet>(null);

            try
            {
                daLogsheet = DAFactory.Instance.CreateIDALogsheet("LogicData.Log");
                if (daLogsheet != null)
                {
                    daLogsheet.ID.Value = this.LogsheetID.Value;
                    // The false argument is passed unchanged to LoadFromDB.
                    ret = daLogsheet.LoadFromDB(false);
                    
                    if (ret)
                    {
                        retOut.ReturnValue = LogicFactoryInternal.Instance.CreateILogicLogsheet("LogicData.Log", daLogsheet);
                    }

                    retOut.ReturnCode = ret;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The data logsheet is destroyed on every path, including after success.
                // CreateILogicLogsheet is therefore the only point where its loaded values are
                // taken over.
                if (daLogsheet != null)
                {
                    DAFactory.Instance.Destroy(daLogsheet);
                    daLogsheet = null;
                }
            }
            return retOut;
        }

        /// <summary>
        /// Builds a new IDALog from this object and saves it with SaveIntoDBEx, passing the reset
        /// flag, user id and keyword-saving callback straight through. On OK the saved IDALog is
        /// handed to the caller as ReturnValue. On any other code, or an exception, ReturnCode is
        /// not OK and no IDALog is returned.
        /// </summary>
        public ReturnCodeGeneric<IDALog> Save(bool _resetAllWasChange, int _userId, Func<IDADBTransaction, IDAKeyword, ReturnCodeGeneric<int>> _saveKeyword)
        {
            ReturnCodeGeneric<IDALog> retOut = new ReturnCodeGeneric<IDALog>(ReturnCode.NOT_OK);
            try
            {
                IDALog daLog = DAFactory.Instance.CreateIDALog("LogicLog.Save");

                daLog.Chrono.CopyFrom(this.Chrono);
                // Null fields get defaults before saving. For example, an unset Chrono is written
                // as 0, Description as an empty string, FlagComment as 0, HighlightColor as
                // LogColorNone and Status as Valid. Other null fields are copied as null.
                if (daLog.Chrono.IsNull)
                {
                    daLog.Chrono.Value = 0;
                }

                daLog.Description.CopyFrom(this.Description);
                if (daLog.Description.IsNull)
                {
                    daLog.Description.Value = string.Empty;
                }

                // The type-cleared timecode copies go to their own IDALog properties, alongside
                // the full timecodes copied further down.
                daLog.DoNotUseTimeCodePrimaryWithoutTypeForOptimization.CopyFrom(this.DoNotUseTimeCodePrimaryWithoutTypeForOptimization);
                daLog.DoNotUseTimeCodeTodWithoutTypeForOptimization.CopyFrom(this.DoNotUseTimeCodeTodWithoutTypeForOptimization);
                daLog.DoNotUseTimeCodeUserWithoutTypeForOptimization.CopyFrom(this.DoNotUseTimeCodeUserWithoutTypeForOptimization);

                daLog.FlagComment.CopyFrom(this.FlagComment);
                if (daLog.FlagComment.IsNull)
                {
                    daLog.FlagComment.Value = 0;
                }

                daLog.Guid.CopyFrom(this.Guid);

                daLog.HighlightColor.CopyFrom(this.HighlightColor);
                if (daLog.HighlightColor.IsNull)
                {
                    daLog.HighlightColor.Value = CIPRemoteConstants.LogColor.LogColorNone;
                }

                daLog.ID.CopyFrom(this.ID);
                daLog.InterestLevel.CopyFrom(this.InterestLevel);
                daLog.IsKeywordChange = this.IsKeywordChange;

                // The foreach casts each keyword to ILogicInternalKeyword, so a keyword of another
                // type throws here and the save ends with NOT_OK. To uses OfType instead and skips
                // such items.
                if (this.Keywords != null && this.Keywords.Count > 0)
                {
                    foreach (ILogicInternalKeyword key in this.Keywords)
                    {
                        daLog.Keywords.Add(key.To());
                    }
                }

                daLog.LogsheetID.CopyFrom(this.LogsheetID);
                daLog.NbProtected.CopyFrom(this.NbProtected);
                daLog.PrimaryType.CopyFrom(this.PrimaryType);
                // ProfileID is written only when a profile is set. With no profile, it keeps
                // whatever value the freshly created IDALog has.
                if (this.Profile != null)
                {
                    daLog.ProfileID.Value = (int)(this.Profile as ILogicMetaDataProfileInternal).ID;
                }
                daLog.Status.CopyFrom(this.Status);
                if (daLog.Status.IsNull)
                {
                    daLog.Status.Value = CIPRemoteConstants.SQLStatus.Valid;
                }

                daLog.TapeID.CopyFrom(this.TapeID);
                daLog.ThirdParty_ID.CopyFrom(this.ThirdParty_ID);
                daLog.ThumbnailLastQuery.CopyFrom(this.ThumbnailLastQuery);
                daLog.ThumbnailTCRefPath.CopyFrom(this.ThumbnailTCRefPath);
                daLog.TimeCodePrimary.CopyFrom(this.TimeCodePrimary);
                // The global timecode info is assigned after TimeCodePrimary, and TimeCodeTod and
                // TimeCodeUser are copied again after it.
                daLog.TimeCodeGlobalInfo = this.TimeCodeGlobalInfo;
                daLog.TimeCodeTod.CopyFrom(this.TimeCodeTod);
                daLog.TimeCodeUser.CopyFrom(this.TimeCodeUser);
                daLog.Version.CopyFrom(this.Version);

                retOut.ReturnCode = daLog.SaveIntoDBEx(_resetAllWasChange, _userId, _saveKeyword);
                if (retOut.ReturnCode == ReturnCode.OK)
                {
                    retOut.ReturnValue = daLog;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retOut;
        }

        /// <summary>
        /// Plain assignment of Profile, which also has a public setter. The same value can be set
        /// through either path.
        /// </summary>
        public void SetProfile(ILogicMetaDataProfile _profile)
        {
            try
            {
                this.Profile = _profile;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #endregion
        #region ICloneable Members

        /// <summary>
        /// Creates a new log through LogicFactory and copies each wrapped value into it. Returns
        /// null if anything throws. IsKeywordChange is not among the copied values.
        /// </summary>
        public object Clone()
        {
            ILogicInternalLog ret = null;
            
            try
            {
                ret = LogicFactory.Instance.CreateILogicLog("LogicData") as ILogicInternalLog;

                ret.ID.CopyFrom(this.ID);
                ret.Description.CopyFrom(this.Description);
                ret.TimeCodeTod.CopyFrom(this.TimeCodeTod);
                ret.TimeCodeUser.CopyFrom(this.TimeCodeUser);
                ret.TimeCodePrimary.CopyFrom(this.TimeCodePrimary);
                ret.Chrono.CopyFrom(this.Chrono);
                ret.InterestLevel.CopyFrom(this.InterestLevel);
                ret.FlagComment.CopyFrom(this.FlagComment);
                ret.Status.CopyFrom(this.Status);
                ret.ThirdParty_ID.CopyFrom(this.ThirdParty_ID);
                ret.Guid.CopyFrom(this.Guid);
                ret.PrimaryType.CopyFrom(this.PrimaryType);
                ret.NbProtected.CopyFrom(this.NbProtected);
                ret.Version.CopyFrom(this.Version);
                ret.TapeID.CopyFrom(this.TapeID);
                ret.ThumbnailLastQuery.CopyFrom(this.ThumbnailLastQuery);
                ret.ThumbnailTCRefPath.CopyFrom(this.ThumbnailTCRefPath);
                ret.HighlightColor.CopyFrom(this.HighlightColor);
                ret.LogsheetID.CopyFrom(this.LogsheetID);

                // Keywords are deep-cloned and appended to the new log's list. The profile is
                // cloned through ICloneable when present, so the copy does not share either with
                // this log.
                ret.Keywords.AddRange(Keywords.DeepClone());

                ((Log)ret).Profile = (this.Profile == null ? null : (ILogicMetaDataProfile)(this.Profile as ICloneable).Clone());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = null;
            }

            return ret;
        }        
        #endregion
        #region IConvert Members

        /// <summary>
        /// Converts to a new IDALog by copying values as they are, with none of Save's defaults and
        /// no database call. Returns null if creation fails, or a partly filled object if a later
        /// step throws.
        /// </summary>
        public IDALog To()
        {
            IDALog ret = null;

            try
            {
                ret = DAFactory.Instance.CreateIDALog("LogicData");

                ret.ID.CopyFrom(this.ID);
                ret.Description.CopyFrom(this.Description);
                ret.TimeCodeTod.CopyFrom(this.TimeCodeTod);
                ret.TimeCodeUser.CopyFrom(this.TimeCodeUser);
                ret.TimeCodePrimary.CopyFrom(this.TimeCodePrimary);
                ret.Chrono.CopyFrom(this.Chrono);
                ret.InterestLevel.CopyFrom(this.InterestLevel);
                ret.FlagComment.CopyFrom(this.FlagComment);
                ret.Status.CopyFrom(this.Status);
                ret.ThirdParty_ID.CopyFrom(this.ThirdParty_ID);
                ret.Guid.CopyFrom(this.Guid);
                ret.PrimaryType.CopyFrom(this.PrimaryType);
                ret.NbProtected.CopyFrom(this.NbProtected);
                ret.Version.CopyFrom(this.Version);
                ret.TapeID.CopyFrom(this.TapeID);
                ret.ThumbnailLastQuery.CopyFrom(this.ThumbnailLastQuery);
                ret.ThumbnailTCRefPath.CopyFrom(this.ThumbnailTCRefPath);
                ret.HighlightColor.CopyFrom(this.HighlightColor);
                ret.LogsheetID.CopyFrom(this.LogsheetID);

                // Unlike Save, To marks ProfileID null when there is no profile, so the IDALog
                // never keeps a stale profile id.
                if (this.Profile == null)
                {
                    ret.ProfileID.IsNull = true;
                }
                else
                {
                    ret.ProfileID.Value = (int)(this.Profile as ILogicMetaDataProfileInternal).ID;
                }

                ret.IsKeywordChange = this.IsKeywordChange;
                // The IDALog's keyword list is reset before the converted keywords are added.
                // Keywords that are not ILogicInternalKeyword are skipped silently by OfType.
                ret.InitKeywords();
                ret.Keywords.AddRange(this.Keywords.OfType<ILogicInternalKeyword>().Select(k => k.To()));
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Two logs are equal when the other object is an ILogicInternalLog with the same ID value.
        /// No other field is compared, so two versions of the same stored log are equal.
        /// </summary>
        public override bool Equals(object _other)
        {
            ILogicInternalLog otherlog = _other as ILogicInternalLog;
            return ( otherlog != null && otherlog.ID.Value == this.ID.Value );
        }

        public override int GetHashCode()
        {
            // A null ID hashes on the same ID value that Equals compares, so unsaved logs that are
            // equal also hash alike.
            if (!this.ID.IsNull)
                return this.ID.Value.GetHashCode();

            return this.ID.Value.GetHashCode();
        }
    }
}
