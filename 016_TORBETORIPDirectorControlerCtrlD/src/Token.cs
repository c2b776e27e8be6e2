/*
 * Represents a node of a filter token tree on the controller side: each token has a value, the
 * text it came from, an optional filter text, a parent (Father) and child tokens (Sons). From
 * builds a controller tree from a logic tree by recursing into children and converting values that
 * need a controller type; To does the reverse, recursing with the new logic token as each child's
 * parent. Set deep-copies another controller token, giving each child copy this token as its
 * parent. Each method logs and swallows its own exceptions.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class Token : ICtrlTokenPrivate
    {
        public CtrlDetectFormatType Type { get; set; }

        public object Value { get; set; }
        // Original Value
        private string m_LogType = "CtrlData";
        /// <summary>
        /// An empty string here means no separate filter text was set, and the OriginalValueFilter
        /// getter then falls back to OriginalValue.
        /// </summary>
        private string m_OriginalValueFilter = string.Empty;

        public string OriginalValue { get; set; }
        public string OriginalValueFilter
        {
            get
            {
                // With OriginalValue "abc" and no filter set, this returns "abc"; after setting
                // the filter to "x" it returns "x". A null filter is not equal to string.Empty and
                // is returned as null.
                return m_OriginalValueFilter == string.Empty ? OriginalValue : m_OriginalValueFilter;
            }
            set
            {
                m_OriginalValueFilter = value;
            }
        }
        /// <summary>
        /// Gives the raw field with no fallback, so copies keep "no filter" as empty instead of
        /// freezing the OriginalValue fallback into the filter.
        /// </summary>
        public string OriginalValueFilterDirect
        {
            get
            {
                return m_OriginalValueFilter;
            }
        }
        // Sons of the children
        public List<ICtrlToken> Sons
        {
            get { return m_Sons; }
            set { m_Sons = value; }
        }
        // Father
        public ICtrlToken Father { get; set; }
        // Is Root
        public bool IsRoot { get; set; }
        // Param
        public int Param { get; set; }

        public LogicStringOption Prefix { get; set; }
        public LogicStringOption Suffix { get; set; }

        /// <summary>
        /// Every constructor fills this with a new list, so Sons starts empty, not null.
        /// </summary>
        private List<ICtrlToken> m_Sons;


        // Contructeurs
        public Token()
            : this(string.Empty, null, null, -1)
        {
            // The chained constructor sets IsRoot to false first; this body runs after it, so a
            // token made with no arguments ends up as a root.
            IsRoot = true;
        }

        public Token(string _originalValue, object _value, ICtrlToken _father, int _param = -1)
            : this(_originalValue, string.Empty, _value, _father, _param)
        {
        }

        public Token(string _originalValue, string _OriginalValueFilter, object _value, ICtrlToken _father, int _param = -1)
        {
            try
            {
                // Any exception in these assignments is logged, and the token is left with
                // whatever fields were already set.
                Value = _value;
                IsRoot = false;
                Father = _father;
                OriginalValue = _originalValue;
                m_OriginalValueFilter = _OriginalValueFilter;
                m_Sons = new List<ICtrlToken>();
                Param = _param;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #region ICtrlTokenInternal Members

        /// <summary>
        /// Copies another token. Children are copied deeply, and each copied child takes this token
        /// as its Father.
        /// </summary>
        public void Set(ICtrlTokenInternal _obj)
        {
            try
            {
                // A null source changes nothing, including the existing children.
                if (_obj != null)
                {
                    Value = _obj.Value;
                    OriginalValue = _obj.OriginalValue;
                    // Reads the Direct form so an empty filter is copied as empty rather than as
                    // the source's OriginalValue.
                    OriginalValueFilter = _obj.OriginalValueFilterDirect;
                    // When the source has no children, this token gets its own empty list. A
                    // non-empty list is replaced by new copies below.
                    Sons = new List<ICtrlToken>();
                    Father = _obj.Father;
                    IsRoot = _obj.IsRoot;
                    Param = _obj.Param;
                    Type = _obj.Type;
                    Prefix = _obj.Prefix;
                    Suffix = _obj.Suffix;
                    // Children are copied one by one through the factory, so each copy is a new
                    // token and later edits to the source tree do not reach this one.
                    if (_obj.Sons != null && _obj.Sons.Count > 0)
                    {
                        ICtrlTokenInternal son = null;
                        Sons = new List<ICtrlToken>();
                        for (int i = 0; i < _obj.Sons.Count; i++)
                        {
                            son = (ICtrlTokenInternal)CtrlFactoryInternal.Instance.CreateICtrlToken("Token");
                            ((ICtrlTokenPrivate)son).Set((ICtrlTokenInternal)_obj.Sons[i]);
                            // Set on the child has just copied the source child's Father, so this
                            // assignment must come after it to point the copy at this token.
                            son.Father = this;
                            Sons.Add(son);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// The top token of a converted tree gets a null Father; children get their parent through
        /// the second overload.
        /// </summary>
        public void From(ILogicToken _obj)
        {
            try
            {
                if (_obj != null)
                {
                    From(_obj,null);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        
        public void From(ILogicToken _obj, ICtrlTokenInternal _father)
        {
            try
            {
                if (_obj != null)
                {
                    Param = _obj.Param;
                    
                    // Values with a controller counterpart are rebuilt as controller objects; an
                    // operator enum is mapped through the shared conversion table; any other value
                    // is stored as is.
                    if (_obj.Value is ILogicAssetItemResume)
                    {
                        Value = CtrlFactory.Instance.CreateICtrlAssetItemResume(m_LogType);
                        (Value as ICtrlAssetItemResumeInternal).From(_obj.Value as ILogicAssetItemResume);
                    }
                    else if (_obj.Value is ILogicSendToStatus)
                    {
                        Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType);
                        (Value as ICtrlSendToStatusInternal).From(_obj.Value as ILogicSendToStatus);
                    }
                    else if (_obj.Value is LogicTokenOperator)
                    {
                        Value = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlTokenOperator((LogicTokenOperator)_obj.Value);
                    }
                    else
                    {
                        Value = _obj.Value;
                    }

                    IsRoot = _obj.IsRoot;
                    
                    OriginalValue = _obj.OriginalValue;
                    OriginalValueFilter = _obj.OriginalValueFilterDirect;
                    Father = _father;
                    // The format type is mapped through the same conversion table, not cast, so
                    // the two enums need not share numeric values.
                    Type = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlDetectFormatType(_obj.Type);
                    Suffix = _obj.Suffix;
                    Prefix = _obj.Prefix;
                    // Children are rebuilt only when the source has at least one, and each child
                    // receives this token as its Father.
                    if (_obj.Sons != null && _obj.Sons.Count > 0)
                    {
                        ICtrlTokenInternal son = null;
                        Sons = new List<ICtrlToken>();
                        for (int i = 0; i < _obj.Sons.Count; i++)
                        {
                            son = (ICtrlTokenInternal)CtrlFactoryInternal.Instance.CreateICtrlToken("Token");
                            ((ICtrlTokenPrivate)son).From(_obj.Sons[i],this);
                            Sons.Add(son);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Converts the whole tree from this token down, returning null if the conversion fails
        /// before a logic token is created.
        /// </summary>
        public ILogicToken To()
        {
            ILogicToken logicToken = null;
            try
            {
                logicToken = To(this, null);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return logicToken;
        }

        /// <summary>
        /// Builds a fresh logic token for _token and recurses into its children, passing the new
        /// token as their parent so the logic tree links back up the same way.
        /// </summary>
        public ILogicToken To(ICtrlTokenInternal _token, ILogicToken _father)
        {
            ILogicToken logicToken = null;
            try
            {
                if (_token != null)
                {
                    logicToken = LogicFactory.Instance.CreateFilterILogicToken("Token");
                    logicToken.Param = _token.Param;

                    // Mirrors the checks in From, in reverse: controller objects are turned back
                    // into logic objects and the operator enum is mapped back.
                    if (_token.Value is ICtrlAssetItemResume)
                    {
                        logicToken.Value = (_token.Value as ICtrlAssetItemResumeInternal).To();
                    }
                    else if (_token.Value is ICtrlSendToStatus)
                    {
                        logicToken.Value = (_token.Value as ICtrlSendToStatusInternal).To();
                    }
                    else if (_token.Value is CtrlTokenOperator)
                    {
                        logicToken.Value = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertLogicTokenOperator((CtrlTokenOperator)_token.Value);
                    }
                    else
                    {
                        logicToken.Value = _token.Value;
                    }

                    logicToken.IsRoot = _token.IsRoot;
                    logicToken.OriginalValue = _token.OriginalValue;
                    logicToken.OriginalValueFilter = _token.OriginalValueFilterDirect;
                    logicToken.Father = _father;
                    logicToken.Type = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertLogicDetectFormatType(_token.Type);
                    logicToken.Suffix = _token.Suffix;
                    logicToken.Prefix = _token.Prefix;

                    // With no children, Sons is left as the factory set it; a list is made only
                    // when there is at least one child.
                    if (_token.Sons != null && _token.Sons.Count > 0)
                    {
                        logicToken.Sons = new List<ILogicToken>();
                        for (int i = 0; i < _token.Sons.Count; i++)
                        {
                            // A child that fails is caught and logged inside its own call, so the
                            // parent still adds whatever that call returned, possibly null or
                            // partly filled.
                            logicToken.Sons.Add(To(_token.Sons[i] as ICtrlTokenInternal, logicToken));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Returned even after a caught exception, so callers may get a token with only some
            // fields set.
            return logicToken;
        }

        #endregion

        #region ICtrlToken Members

        #region IEquatable<ILogicToken> Members

        public bool Equals(ILogicToken other)
        {
            bool equals = false;
            return equals;
        }

        #endregion
        #endregion
    }
}
