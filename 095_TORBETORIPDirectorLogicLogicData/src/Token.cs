/*
 * Models one node of a parsed filter tree: each token carries a detected type, a value, its source
 * text, a father link and an ordered list of sons. Sons are added through the logic factory with
 * this token as father, and they are looked up or removed by value or by source text, with
 * operator sons skipped when matching. The removal methods treat the son list as operands
 * separated by operators, so the item before a removed operand, or the first remaining item, goes
 * with it. From and To convert a whole subtree to and from the data-access token, mapping enum
 * values through FilterEnumConversion and relinking every son to its new father. Errors are logged
 * under m_LogType, and the method returns its default.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using System;
    using System.Collections.Generic;
    //--
    using TORBETOR.IPDirector.Logic.LogicFilter;
    using TORBETOR.IPDirector.DataAccess.DAFilter;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Token représente un élèment de la requete sous forme sous libre, je sais pas trop comment appeler ça
	/// arbre, scientifique, inclusif, syntaxique, crochets, bbq, entonnoir
	/// </summary>
	internal class Token : TORBETOR.IPDirector.Logic.LogicFilter.ILogicTokenInternal
	{
        #region Members
		private string m_LogType = "LogicData";
		/// <summary>
		/// Empty means no separate filter text was given; the OriginalValueFilter getter then falls
		/// back to OriginalValue.
		/// </summary>
		private string m_OriginalValueFilter = string.Empty;

		#endregion
		
		#region Properties

		public TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType Type { get; set; }
			
		public object Value { get; set; }
				
		public string OriginalValue { get; set; }
		public string OriginalValueFilter { 
			get 
			{ 
				// Only an empty string triggers the fallback. With OriginalValue "abc" and no
				// filter text this returns "abc", while a null filter text is returned as null.
				return (m_OriginalValueFilter != string.Empty) ? m_OriginalValueFilter : OriginalValue; 
			} 
			set 
			{ 
				m_OriginalValueFilter = value;
			} 
		}
		/// <summary>
		/// The raw stored filter text, without the fallback. From reads this form from its source,
		/// so an empty marker survives the conversion.
		/// </summary>
		public string OriginalValueFilterDirect { get { return m_OriginalValueFilter; } }
	
		private List<TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken> m_Sons = null;
		public List<TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken> Sons { get { return m_Sons; } set { m_Sons = value; } }

		public TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken Father { get; set; }
		
		public LogicFilter.LogicStringOption Prefix { get; set; }

		public LogicFilter.LogicStringOption Suffix { get; set; }
		
		public bool IsRoot { get; set; }	

		public int Param { get; set; }

		#endregion Properties
		/// <summary>
		/// Builds a root FIELD token with empty text, no value and no father. IsRoot must be set
		/// after the chained constructor, because that constructor sets it to false.
		/// </summary>
		public Token()
			: this(LogicDetectFormatType.FIELD, string.Empty, null, null)
		{
			IsRoot = true;

            this.Prefix = LogicStringOption.NONE;
            this.Suffix = LogicStringOption.NONE;
		}

		/// <summary>
		/// Creates a non-root token with no separate filter text; Param defaults to -1.
		/// </summary>
		public Token(LogicDetectFormatType _type, string _originalValue, object _value, TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken _father, int _param = -1)
            : this(_type, _originalValue, string.Empty, _value, _father, _param)
		{
		}
        /// <summary>
        /// Sets every field of a non-root token and gives it an empty son list. Prefix and Suffix
        /// are not assigned here and keep their enum defaults.
        /// </summary>
        public Token(LogicDetectFormatType _type, string _originalValue, string _OriginalValueFilter, object _value, TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken _father, int _param = -1)
		{
			try
			{		
				this.Type = _type;
				this.Value = _value;				
				this.IsRoot = false;
				this.Father = _father;
				this.OriginalValue = _originalValue;
                this.m_OriginalValueFilter = _OriginalValueFilter;
				this.m_Sons = new List<TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken>();
				this.Param = _param;
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

        #region TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken Member

        /// <summary>
        /// Creates the son through the public factory, with this token as father and Param -1, and
        /// appends it at the end. If creation throws, the failure is logged and null is returned.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken AddSon(LogicDetectFormatType _Type, string _OriginalValue, object _Value)
        {
            TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken ret = null;
            try
            {
                ret = LogicFactory.Instance.CreateFilterILogicToken("Token", _Type, _OriginalValue, _Value, this, -1);
                this.m_Sons.Add(ret);
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        public override string ToString()
        {
            // Operator tokens render as their type name rather than their source text.
            if (this.Type == LogicDetectFormatType.OPERATOR)
                return this.Type.ToString();
            else
                return OriginalValue;
        }

        /// <summary>
        /// Returns true as soon as one non-operator son matches. A null argument matches a son
        /// whose Value is null. Otherwise only Int32 and String values are compared, and only when
        /// the son's Value has the same runtime type name, so 5 matches a son holding 5 but not one
        /// holding "5". Other types log an error and never match.
        /// </summary>
        public bool ExistDirectSon(object value)
        {
            bool bResult = false;
            try
            {
                if (this.m_Sons != null && this.m_Sons.Count > 0)
                {
                    string strType = null;
                    if (value != null)
                        strType = value.GetType().ToString();

                    foreach (TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken son in this.m_Sons)
                    {
                        if (son.Type != LogicDetectFormatType.OPERATOR)
                        {
                            if (value == null)
                            {
                                bResult = (son.Value == null);
                            }
                            else if (son.Value != null && son.Value.GetType().ToString() == strType)
                            {
                                switch (strType)
                                {
                                    case "System.Int32":
                                        bResult = ((int)value == (int)son.Value);
                                        break;
                                    case "System.String":
                                        bResult = ((string)value == (string)son.Value);
                                        break;
                                    default:
                                        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, "Method DirectSon > Type non programmé : " + strType);
                                        break;
                                }
                            }
                        }
                        if (bResult)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bResult;
        }

        public bool ExistDirectSonFromOriginalValue(string _OriginalValue)
        {
            bool bResult = false;
            try
            {
                if (this.m_Sons != null && this.m_Sons.Count > 0)
                {
                    foreach (TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken son in this.m_Sons)
                    {
                        // Plain string equality: case must match exactly, and a null argument
                        // matches a son whose OriginalValue is null.
                        if (son.Type != LogicDetectFormatType.OPERATOR && son.OriginalValue == _OriginalValue)
                        {
                            bResult = true;
                            break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bResult;
        }

        /// <summary>
        /// Only the first non-operator son with that text is removed, along with its preceding
        /// operator (or the first remaining item when it had no predecessor).
        /// </summary>
        public bool RemoveDirectSonFromOriginalValue(string _OriginalValue)
        {
            bool bResult = false;
            try
            {
                if (this.m_Sons != null && this.m_Sons.Count > 0)
                {
                    for (int i = 0; i < this.m_Sons.Count; i++)
                    {
                        if (m_Sons[i].Type != LogicDetectFormatType.OPERATOR && m_Sons[i].OriginalValue == _OriginalValue)
                        {
                            // Example: with sons [A, AND, B], removing B at index 2 then removes
                            // index 1, leaving [A]. Removing A at index 0 then removes the new
                            // first item AND, leaving [B].
                            this.m_Sons.RemoveAt(i);
                            if (i > 0)
                                this.m_Sons.RemoveAt(i - 1);
                            else if (this.m_Sons.Count > 0)
                                this.m_Sons.RemoveAt(0);
                            bResult = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bResult;
        }

        /// <summary>
        /// Unlike RemoveDirectSonFromOriginalValue, this removes every non-operator son whose Value
        /// matches, using the same value rules as ExistDirectSon. It returns true when at least one
        /// son was removed.
        /// </summary>
        public bool RemoveDirectSon(object value)
        {
            bool bResult = false;
            bool bRemoved = false;
            //-----
            ILogicToken son = null;
            // Holds the son seen just before the current index. On a match it is moved into
            // sonBeforePrevious, the item removed together with the match.
            ILogicToken sonPrevious = null;
            ILogicToken sonBeforePrevious = null;
            try
            {
                if (this.m_Sons != null && this.m_Sons.Count > 0)
                {
                    string strType = null;
                    if (value != null)
                        strType = value.GetType().ToString();

                    // The list shrinks while this loop runs; after a removal the index and the
                    // previous son are moved back, so no son is skipped.
                    for (int i = 0; i < this.m_Sons.Count; i++)
                    {
                        // Reset for each son, so an earlier match does not trigger another
                        // removal.
                        bResult = false;
                        son = this.Sons[i];

                        if (son.Type != LogicDetectFormatType.OPERATOR)
                        {
                            if (value == null)
                            {
                                if (son.Value == null)
                                {
                                    sonBeforePrevious = sonPrevious;
                                    sonPrevious = son;
                                    bResult = true;
                                }
                            }
                            else if (son.Value != null && son.Value.GetType().ToString() == strType)
                            {
                                switch (strType)
                                {
                                    case "System.Int32":
                                        if ((int)value == (int)son.Value)
                                        {
                                            sonBeforePrevious = sonPrevious;
                                            sonPrevious = son;
                                            bResult = true;
                                        }
                                        break;
                                    case "System.String":
                                        if ((string)value == (string)son.Value)
                                        {
                                            sonBeforePrevious = sonPrevious;
                                            sonPrevious = son;
                                            bResult = true;
                                        }
                                        break;
                                    default:
                                        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, "Method DirectSon > Type non programmé : " + strType);
                                        break;
                                }
                            }
                        }
                        sonPrevious = son;
                        if (bResult)
                        {
                            // Example: with [A, AND, B, OR, B] and a value matching B, index 2
                            // removes B and AND, i drops to 0 and sonPrevious becomes A. The
                            // second B then sits at index 2 with OR before it, so both are
                            // removed, leaving [A].
                            bRemoved = true;
                            //--
                            this.m_Sons.Remove(sonPrevious);
                            if (sonBeforePrevious != null)
                                this.m_Sons.Remove(sonBeforePrevious);
                            else if (this.m_Sons.Count > 0)
                                this.m_Sons.RemoveAt(0);
                            // Moves the index back by the number of items removed, so the next
                            // iteration lands on the first item after them. sonPrevious is then
                            // reset to the item now before that position, or to null at the start
                            // of the list.
                            i -= (sonBeforePrevious != null) ? 2 : 1;
                            sonPrevious = (i >= 0) ? this.m_Sons[i] : null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bRemoved;
        }

        /// <summary>
        /// Type and OriginalValue must match first; Value is then compared by the type of the
        /// argument's Value, and any other type, such as a boxed operator or date constant, is
        /// compared with object.Equals.
        /// </summary>
        public bool IsEquals(TORBETOR.IPDirector.Logic.LogicFilter.ILogicToken _token)
        {
            bool bResult = false;
            try
            {
                if (_token.Type == this.Type
                    && _token.OriginalValue == this.OriginalValue)
                {
                    // The casts on this.Value throw when its type differs from the argument's, for
                    // example an int here against a string there, or when it is null. A null
                    // _token also throws. Either way the exception is logged and the result stays
                    // false.
                    if (_token.Value is string)
                    {
                        if (((string)_token.Value) == ((string)this.Value))
                            bResult = true;
                    }
                    else if (_token.Value is int)
                    {
                        if (((int)_token.Value) == ((int)this.Value))
                            bResult = true;
                    }
                    else if (_token.Value is TimeCode)
                    {
                        if (((TimeCode)_token.Value) == ((TimeCode)this.Value))
                            bResult = true;
                    }
                    else if (_token.Value is DateTime)
                    {
                        if (((DateTime)_token.Value) == ((DateTime)this.Value))
                            bResult = true;
                    }
                    else if (object.Equals(_token.Value, this.Value))
                        bResult = true;
                }

            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bResult;
        }

        #endregion
        #region ILogicTokenInternal Members

        /// <summary>
        /// Rebuilds this token from a data-access token. Wrapper values are recreated through the
        /// factory and filled by their own From, operator and date constants are mapped to logic
        /// enums, and any other value is copied as is.
        /// </summary>
        public void From(TORBETOR.IPDirector.DataAccess.DAFilter.IDAToken _obj)
        {
            ILogicTokenInternal son = null;
            try
            {
                this.Type = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicDetectFormatType(_obj.Type);

                if (_obj.Value is IDAAssetItemResume)
                {
                    this.Value = LogicFactory.Instance.CreateFilterILogicAssetItemResume(this.m_LogType);
                    ((ILogicAssetItemResumeInternal)this.Value).From((IDAAssetItemResume)_obj.Value);
                }
                else if (_obj.Value is IDASendToStatus)
                {
                    this.Value = LogicFactory.Instance.CreateFilterILogicSendToStatus(this.m_LogType);
                    ((ILogicSendToStatusInternal)this.Value).From((IDASendToStatus)_obj.Value);
                }
                else if (_obj.Value is DATokenOperator)
                {
                    this.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicTokenOperator((DATokenOperator)_obj.Value);
                }
                else if (_obj.Value is DADateConstant)
                {
                    this.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicDateConstant((DADateConstant)_obj.Value);
                }
                else
                {
                    this.Value = _obj.Value;
                }

                this.OriginalValue = _obj.OriginalValue;
                // Takes the direct form, so an empty source filter text stays empty here and keeps
                // falling back to OriginalValue.
                this.OriginalValueFilter = _obj.OriginalValueFilterDirect;
                // Sons are rebuilt only when this token already has a list, which every
                // constructor provides. If _obj.Sons is null the loop throws, the error is logged,
                // and the fields assigned after it keep their earlier values.
                if (this.Sons != null)
                {
                    this.Sons = new List<ILogicToken>();
                    for (int i = 0; i < _obj.Sons.Count; i++)
                    {
                        son = LogicFactoryInternal.Instance.CreateILogicTokenInternal("LogicData.Token");
                        son.From(_obj.Sons[i]);
                        // Must come after son.From, which ends by setting the son's own Father to
                        // null.
                        son.Father = this;
                        this.Sons.Add(son);
                    }
                }

                // Father is cleared here; when this token is a son, the parent's From relinks it
                // after this call returns.
                this.Father = null;

                this.Prefix = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicStringOption(_obj.Prefix);
                this.Suffix = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicStringOption(_obj.Suffix);
                this.IsRoot = _obj.IsRoot;

                this.Param = _obj.Param;
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mirrors From in reverse: builds a new data-access token and converts each son
        /// recursively.
        /// </summary>
        public TORBETOR.IPDirector.DataAccess.DAFilter.IDAToken To()
        {
            TORBETOR.IPDirector.DataAccess.DAFilter.IDAToken ret = null;
            try
            {
                ret = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateFilterIDAToken("LogicData.Token");

                ret.Type = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDADetectFormatType(this.Type);

                if (this.Value is TORBETOR.IPDirector.Logic.LogicData.ILogicAssetItemResume)
                    ret.Value = ((TORBETOR.IPDirector.Logic.LogicData.ILogicAssetItemResumeInternal)this.Value).To();
                else if (this.Value is TORBETOR.IPDirector.Logic.LogicData.ILogicSendToStatus)
                    ret.Value = ((TORBETOR.IPDirector.Logic.LogicData.ILogicSendToStatusInternal)this.Value).To();
                else if (this.Value is LogicTokenOperator)
                    ret.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDATokenOperator((LogicTokenOperator)this.Value);
                else if (this.Value is LogicDateConstant)
                    ret.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDADateConstant((LogicDateConstant)this.Value);
                else
                    ret.Value = this.Value;
                ret.OriginalValue = this.OriginalValue;
                // Sends the resolved filter text, so an empty one goes out as OriginalValue.
                ret.OriginalValueFilter = this.OriginalValueFilter;
                if (this.Sons != null)
                {
                    ret.Sons = new List<IDAToken>();
                    for (int i = 0; i < this.Sons.Count; i++)
                    {
                        ret.Sons.Add(((ILogicTokenInternal)this.Sons[i]).To());
                        // Set after the son's To, which leaves that son's Father null. The son's
                        // index equals i because the list starts empty.
                        ret.Sons[i].Father = ret;
                    }
                }
                ret.Father = null;
                ret.Prefix = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAStringOption(this.Prefix);
                ret.Suffix = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAStringOption(this.Suffix);
                ret.IsRoot = this.IsRoot;
                ret.Param = this.Param;
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

       
        #endregion
        #region ICloneable Members

        /// <summary>
        /// Sons are cloned deeply and point to the clone; Value and the clone's own Father are
        /// shared with the source.
        /// </summary>
        public object Clone()
        {
            ILogicToken retObject = null;
            try
            {
                retObject = LogicFactory.Instance.CreateFilterILogicToken("Token");
                retObject.Type = this.Type;
                retObject.Value = this.Value;
                retObject.OriginalValue = this.OriginalValue;
                // Copies the raw filter field rather than the resolved property, so the clone
                // still falls back to its own OriginalValue.
                retObject.OriginalValueFilter = this.m_OriginalValueFilter;
                retObject.Father = this.Father;
                retObject.Prefix = this.Prefix;
                retObject.Suffix = this.Suffix;
                retObject.IsRoot = this.IsRoot;
                retObject.Param = this.Param;
                // Appends to the son list that the factory's new token provides, and relinks each
                // son clone to the new token.
                for (int i = 0; i < this.m_Sons.Count; i++)
                {
                    ILogicToken sonClone = (ILogicToken)((ICloneable)this.m_Sons[i]).Clone();
                    sonClone.Father = retObject;
                    ((ILogicToken)retObject).Sons.Add(sonClone);
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retObject;
        }
        
        #endregion
        #region IComparable<ILogicToken> Members
        
        /// <summary>
        /// Returns 0 when all listed properties match and -1 otherwise, never a positive value.
        /// Value and Father are compared with == on reference types, so two separately boxed 5s
        /// count as different. OriginalValue is checked only through the resolved
        /// OriginalValueFilter, and a null argument is logged and gives -1.
        /// </summary>
        public int CompareTo(ILogicToken _other)
        {
            int result = -1;
            try
            {
                if (_other.Type == this.Type 
                    && _other.Value == this.Value 
                    && _other.OriginalValueFilter == this.OriginalValueFilter 
                    && _other.Father == this.Father 
                    && _other.Prefix == this.Prefix 
                    && _other.Suffix == this.Suffix
                    && _other.IsRoot == this.IsRoot 
                    && _other.Param == this.Param)
                {
                    result = 0;
                }
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return result;
        }
        
        #endregion
	}
}
