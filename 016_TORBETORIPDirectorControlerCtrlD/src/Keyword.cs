/*
 * Keyword is the controller-side, change-notifying copy of a logic keyword, whose Type marks it as
 * a keyword or as a participant. IsParticipant and IsKeyword are two-way boolean views of that
 * Type. From clones the logic keyword into SourceKeyword, and To writes values back into it,
 * creating one if absent. IsSaved reads from SourceKeyword and is re-announced whenever that
 * source changes. Equality prefers the source IDs, hashing uses ID, and Clone builds a new keyword
 * from the same source.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using InfraLibraryObjectExtend = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ObjectExtend;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;
using CIPRemoteConstants = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// A Keyword used for search like keyword, participant
    /// </summary>
    internal class Keyword : DataBase<ICtrlKeywordInternal, ILogicKeyword>, ICtrlKeywordPrivate
    {
        private const string LOGTYPE = "Keyword";

        #region members
        private String m_Value;
        private Int32 m_ID;
        private CIPRemoteConstants.KeywordType m_Type;
        private String m_Description;
        private ILogicKeyword m_SourceKeyword;
        #endregion

        #region Properties
        public CIPRemoteConstants.KeywordType Type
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

        public Boolean IsParticipant
        {
            get
            {
                // Only Participant counts as a participant; IsKeyword is true for every other Type
                // value.
                return (Type == CIPRemoteConstants.KeywordType.Participant);
            }
            set
            {
                // Setting false always stores Keyword, and IsParticipant is announced even when
                // Type did not change.
                Type = (value) ? CIPRemoteConstants.KeywordType.Participant : CIPRemoteConstants.KeywordType.Keyword;
                OnPropertyChanged("IsParticipant");
            }
        }

        public Boolean IsKeyword
        {
            get
            {
                return !IsParticipant;
            }
            set
            {
                // No separate IsKeyword notification is raised; bindings learn of the change
                // through the Type and IsParticipant notifications.
                IsParticipant = !value;
            }
        }

        public String Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                if (m_Value != value)
                {
                    m_Value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        public Int32 ID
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
        public Boolean IsSaved
        {
            get
            {
                // A keyword with no source always reports false.
                return SourceKeyword!=null && SourceKeyword.IsSaved;
            }
        }

        public ILogicKeyword SourceKeyword
        {
            get
            {
                return m_SourceKeyword;
            }
            private set
            {
                m_SourceKeyword = value;
                // The notification is raised on each assignment because IsSaved is derived from
                // the source rather than stored.
                OnPropertyChanged("IsSaved");
            }
        }

        ICtrlKeyword CtrlKeywordList.ICtrlExchangeKeyword.Keyword
        {
            get
            {
                return this;
            }
            // A value that does not implement ICtrlKeywordInternal reaches Set as null.
            set
            {
                Set(value as ICtrlKeywordInternal);
            }
        }
        #endregion


        #region Constructor
        public Keyword()
            : base()
        {
            Type = CIPRemoteConstants.KeywordType.Keyword;
            Value = string.Empty;
            // With no source yet, listeners are told at once that IsSaved is false.
            OnPropertyChanged("IsSaved");
        }

        public Keyword(ILogicKeyword _logicKeyword)
            : this()
        {
            From(_logicKeyword);
        }

        #endregion

        #region Functions
        public override void SetInternal(ICtrlKeywordInternal _obj)
        {
            try
            {
                // Unlike From, this shares the other keyword's source reference instead of cloning
                // it. A source that does not implement ICtrlKeywordPrivate makes the next line
                // throw, and the exception is logged.
                ICtrlKeywordPrivate objectPrivate = _obj as ICtrlKeywordPrivate;
                SourceKeyword = objectPrivate.SourceKeyword;
                Type = objectPrivate.Type;
                Value = objectPrivate.Value;
                ID = objectPrivate.ID;
                // Re-applying the type through IsParticipant stores either Participant or Keyword,
                // so any other Type copied above becomes Keyword.
                if (Type == CIPRemoteConstants.KeywordType.Participant)
                {
                    IsParticipant = true;
                }
                else
                {
                    IsParticipant = false;
                }
               
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
            }
        }

        public override void From(ILogicKeyword _sourceKeyword)
        {
            try
            {
                // A null argument throws here, and the exception is logged with every property
                // left unchanged.
                SourceKeyword = (ILogicKeyword)_sourceKeyword.Clone();
                Value = SourceKeyword.Value.Value;
                ID = SourceKeyword.ID.Value;
                Type = SourceKeyword.Type.Value;
                if (Type == CIPRemoteConstants.KeywordType.Participant)
                {
                    IsParticipant = true;
                }
                else
                {
                    IsParticipant = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
            }
        }

        public override ILogicKeyword To()
        {
            try
            {
                // A keyword built only through the constructor gets its logic object here, and
                // later calls keep writing into it.
                if (SourceKeyword == null)
                {
                    SourceKeyword = LogicFactory.Instance.CreateILogicKeyword("CtrlKeyword.To");
                }
                SourceKeyword.Value.Value = Value;
                SourceKeyword.ID.Value = ID;
                SourceKeyword.Type.Value = Type;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
            }
            // The held source is returned, so the caller's object reflects later edits only after
            // the next call to To.
            return SourceKeyword;
        }

        public override string ToString()
        {
            return InfraLibraryObjectExtend.IPD_SafeToString(Value);
        }
        public bool Equals(ILogicKeyword other)
        {
            try
            {
                if(SourceKeyword==null)
                    return false;

                // An ID of 0 is treated as unassigned. For example, IDs 5 and 5 are equal and 5
                // and 7 are not, while 5 and 0 fall through to the logic object's own comparison.
                // A null other throws, and the exception is logged and the method returns false.
                if (SourceKeyword.ID.Value!=0 && other.ID.Value!=0)
                {
                    return SourceKeyword.ID.Value==other.ID.Value;
                }

                return SourceKeyword.Equals(other);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
                return false;
            }
        }

        public bool Equals(ICtrlKeyword other)
        {
            try
            {
                if(other==null)
                    return false;

                ICtrlKeywordPrivate privateOther = other as ICtrlKeywordPrivate;

                // When both sides have sources, only the source IDs are compared, including zero,
                // so two keywords whose sources both have ID 0 are equal.
                if (SourceKeyword != null && privateOther.SourceKeyword != null)
                {
                    return SourceKeyword.ID.Value == privateOther.SourceKeyword.ID.Value;
                }

                // The other keyword's To creates a source on it if it had none, so this comparison
                // can change the other object.
                return Equals(privateOther.To());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
                return false;
            }
        }
        public override int GetHashCode()
        {
            try
            {
                // The hash is the ID property, which changes whenever ID is set, so a keyword must
                // not be in a hashed collection while its ID changes.
                return ID;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
                return base.GetHashCode();
            }
        }

        public override bool Equals(object _obj)
        {
            try
            {
                // Keywords are compared through Equals(ICtrlKeyword), and any other object goes to
                // the base comparison.
                if (_obj is ICtrlKeyword)
                {
                    return Equals((ICtrlKeyword)_obj);
                }
                else
                {
                    return base.Equals(_obj);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
                return false;
            }
        }

        public Object Clone()
        {
            ICtrlKeywordInternal keyword = null;
            try
            {
                keyword = CtrlFactory.Instance.CreateICtrlKeyword(LOGTYPE) as ICtrlKeywordInternal;
                // From clones the source again, so the copy does not share it. With no source,
                // From throws inside the new keyword and logs the exception there, and the copy
                // keeps its default Keyword type and empty value.
                keyword.From(SourceKeyword);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
            }
            return keyword;
        }

        #endregion

    }

}
