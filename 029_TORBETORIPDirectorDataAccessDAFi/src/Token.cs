/*
 * Holds one node of a filter expression tree: a typed value with its original text, an optional
 * display text, a father link and an ordered list of sons in which value sons sit between operator
 * sons. Sons are created through DAFactory, and the removal methods take out a matching value son
 * together with the operator next to it so that the list keeps alternating. Serialize writes the
 * node and all its sons as nested "Token" XML elements, and UnSerialize rebuilds the same shape,
 * recreating each son through the factory and linking it back to this token. Clone copies the tree
 * deeply but shares Value objects. Each public method catches its own exceptions, logs them and
 * returns a default result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    #region Token
    /// <summary>
    /// Class Token
    /// </summary>
    internal class Token : IDAToken, ICloneable, IComparable<IDAToken>
    {
        /// <summary>
        /// LOG_TYPE is only passed to the DAFactory create calls, while m_LogType is the category
        /// for every log entry written here; both hold the same text.
        /// </summary>
        private const string LOG_TYPE = "Token";
        private string m_LogType = "Token";
        /// <summary>
        /// Raw display text, separate from OriginalValue. An empty or null value means "no
        /// override", which the OriginalValueFilter getter turns into a fallback to OriginalValue.
        /// </summary>
        private string m_OriginalValueFilter = string.Empty;
        /// <summary>
        /// Type
        /// </summary>
        public DADetectFormatType Type { get; set; }
        /// <summary>
        /// Value
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// setter de m_Original
        /// </summary>
        public string OriginalValue { get; set; }
        /// <summary>
        /// setter de m_OriginalValueFilter
        /// </summary>
        public string OriginalValueFilter
        {
            // Reads the override when it is non-empty, otherwise OriginalValue; for example, with
            // m_OriginalValueFilter "" and OriginalValue "abc" the result is "abc".
            get
            {
                if (!string.IsNullOrEmpty(m_OriginalValueFilter))
                {
                    return m_OriginalValueFilter;
                }
                else
                {
                    return OriginalValue;
                }
            }
            set
            {
                m_OriginalValueFilter = value;
            }
        }
        /// <summary>
        /// setter de m_OriginalValueFilter renvoi simplement m_OriginalValueFilter sans tester son possible état vide
        /// </summary>
        public string OriginalValueFilterDirect
        {
            // Unlike OriginalValueFilter, this returns the raw field, so it can be null or empty;
            // Serialize and Clone read the field in the same way so the fallback is never stored.
            get
            {
                return m_OriginalValueFilter;
            }
        }

        /// <summary>
        /// -1 is the default used by every constructor path unless a caller passes another value.
        /// </summary>
        private int m_Param = -1;
		/// <summary>
		/// setter param
		/// </summary>
		public int Param
		{
			get
			{
				return m_Param;
			}
			set
			{
				m_Param = value;
			}
		}
        /// <summary>
        /// Setter de list List<IDAToken>
        /// </summary>
        public List<IDAToken> Sons { get; set; }
        /// <summary>
        /// Setter de father
        /// </summary>
        public IDAToken Father { get; set; }
        /// <summary>
        /// Setter de Prefix
        /// </summary>
        private DAStringOption m_Prefix;
        public DAStringOption Prefix
        {
            get { return m_Prefix; }
            set { m_Prefix = value; }
        }
        /// <summary>
        /// Setter de Suffix
        /// </summary>
        private DAStringOption m_Suffix;
        public DAStringOption Suffix
        {
            get { return m_Suffix; }
            set { m_Suffix = value; }
        }
        /// <summary>
        /// Setter de IsRoot
        /// </summary>
        private bool m_IsRoot;
        public bool IsRoot
        {
            get { return m_IsRoot; }
            set { m_IsRoot = value; }
        }
        /// <summary>
        /// Constructeur NULL
        /// </summary>
        public Token()
            : this(0, "", null, null, -1)
        {
            // Set after the chained constructor, which always sets m_IsRoot to false, so only the
            // parameterless constructor yields a root.
            m_IsRoot = true;
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="_originalValue"></param>
        /// <param name="_value"></param>
        /// <param name="_father"></param>
        public Token(DADetectFormatType _type, string _originalValue, object _value, IDAToken _father, int _param = -1)
            : this(_type, _originalValue, null, _value, _father, _param)
        {
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="_originalValue"></param>
        /// <param name="_OriginalValueFilter"></param>
        /// <param name="_value"></param>
        /// <param name="_father"></param>
        public Token(DADetectFormatType _type, string _originalValue, string _OriginalValueFilter, object _value, IDAToken _father, int _param = -1)
        {
            // A failure part way through is only logged, and fields assigned after the failing
            // step keep their defaults (Sons could stay null).
            try
            {
                Type = _type;
                Value = _value;
                m_IsRoot = false;
				Father = _father;
                OriginalValue = _originalValue;
                // A null _OriginalValueFilter is stored as null. The getter treats it like an
                // empty filter and falls back to OriginalValue.
                m_OriginalValueFilter = _OriginalValueFilter;
                // Every constructed token starts with an empty, non-null Sons list, which AddSon,
                // the lookup methods and Serialize rely on.
                Sons = new List<IDAToken>();
                m_Param = _param;
            }
            catch (Exception ex)
            {
                // The object is still created when an exception is logged here; the caller gets no
                // signal.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Ajouter un fils
        /// </summary>
        /// <param name="_type">Type</param>
        /// <param name="_originalValue"></param>
        /// <param name="_value"></param>
        /// <returns></returns>
        public IDAToken AddSon(DADetectFormatType _Type, string _OriginalValue, object _Value)
        {
            // Stays null if the factory call or the Add throws, so callers of AddSon must handle a
            // null result.
            IDAToken son = null;
            try
            {
                // The original text is passed twice, as both OriginalValue and the filter text,
                // this token is the father, and Param is -1.
                son = DAFactory.Instance.CreateFilterIDAToken(LOG_TYPE, _Type, _OriginalValue, _OriginalValue, _Value, this, -1);
                Sons.Add(son);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Returns the son that was appended to Sons, so the caller can keep adding to it to
            // build deeper levels.
            return son;
        }
        /// <summary>
        /// Fonction Héritée de Object
        /// </summary>
        /// <returns>Type pour un opérateur, sinon OriginalValue</returns>
        public override string ToString()
        {
            // Operator tokens print their Type name; every other token prints its OriginalValue,
            // which may be null.
            if (Type == DADetectFormatType.OPERATOR)
            {
                return Type.ToString();
            }
            return OriginalValue;
        }
        /// <summary>
        /// Test si _value est un des Sons (non récursif)
        /// Fonction ne concerne pas les token opérateurs
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool ExistDirectSon(object value)
        {
            // Becomes true on the first matching son, and the loop stops there.
            bool RetValue = false;
            string TypeValue = null;
            try
            {
                // An empty or null list gives false without looking at value.
                if ((Sons != null) && (Sons.Count >0))
                {
                    // The runtime type name is computed once, and a son must have exactly the same
                    // type to be compared, so an int 5 never matches a long 5.
                    if (value != null)
                        TypeValue = value.GetType().ToString();
                    foreach (IDAToken son in Sons)
                    {
                        // Operator sons are skipped, so only value sons can match.
                        if (son.Type != DADetectFormatType.OPERATOR)
                        {
                            // A null argument matches a son whose Value is null; since the loop
                            // breaks on true, a later son cannot reset it.
                            if (value == null)
                                RetValue = (son.Value == null);
                            else
                            {
                                if (son.Value != null && son.Value.GetType().ToString() == TypeValue)
                                {
                                    // Only Int32 and String are compared by value; for example,
                                    // value "abc" matches a son whose Value is the string "abc".
                                    switch (TypeValue)
                                    {
                                        case "System.Int32":
                                            RetValue = (int)value == (int)son.Value;
                                            break;
                                        case "System.String":
                                            RetValue = (string)value == (string)son.Value;
                                            break;
                                        // Any other matching type is logged as unsupported and
                                        // counts as no match, so such values are never found by
                                        // this method.
                                        default:
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Method DirectSon > Type non programmé : " + TypeValue);
                                            break;
                                    }
                                }
                            }
                        }

                        // Stopping here keeps the first match; without the break a later
                        // non-matching null comparison could overwrite RetValue.
                        if (RetValue)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return RetValue;
        }
        /// <summary>
        /// Existe un fils directe avec la OriginalValue fournie
        /// </summary>
        /// <param name="_OriginalValue"></param>
        /// <returns></returns>
        public bool ExistDirectSonFromOriginalValue(string _OriginalValue)
        {
            // String comparison uses ==, which is ordinal and case-sensitive; a null argument
            // matches a son whose OriginalValue is null.
            bool RetValue = false;
            try
            {
                if ((Sons != null) && (Sons.Count > 0))
                {
                    foreach (IDAToken son in Sons)
                    {
                        // Operator sons are not compared even if their OriginalValue holds the
                        // same text.
                        if ( (son.Type != DADetectFormatType.OPERATOR) &&
                             ( son.OriginalValue == _OriginalValue) )
                        {
                            RetValue = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return RetValue;
        }
        /// <summary>
        /// Efface un fils direct avec la OriginalValue fournie
        /// </summary>
        /// <param name="_OriginalValue"></param>
        public bool RemoveDirectSonFromOriginalValue(string _OriginalValue)
        {
            // Only the first son whose text matches is removed, together with one operator.
            bool RetValue = false;
            try
            {
                if ((Sons != null) && (Sons.Count > 0))
                {
                    for (int i = 0; i < Sons.Count; i++)
                    {
                        if ((Sons[i].Type != DADetectFormatType.OPERATOR) &&
                             (Sons[i].OriginalValue == _OriginalValue))
                        {
                            // Removes the son matched by text, along with its preceding operator
                            // (or the first remaining item when it had no predecessor).
                            Sons.RemoveAt(i);
                            // With Sons [A, op, B] and text "B" (i = 2), B is removed and then
                            // index 1, the operator, giving [A]; with text "A" (i = 0), A is
                            // removed and the new first item, the operator, goes too, giving [B].
                            if (i > 0)
                                Sons.RemoveAt(i - 1);
                            else if (Sons.Count > 0)
                                Sons.RemoveAt(0);
                            // The loop stops after one removal, so indexes shifted by RemoveAt are
                            // not read again.
                            RetValue = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return RetValue;
        }
        /// <summary>
        /// Efface le fils direct avec la value fourni
        /// </summary>
        /// <param name="value"></param>
        public bool RemoveDirectSon(object value)
        {
            // Marks that the son at index i matched and must be removed in this pass.
            bool testToSupress = false;
            bool RetValue = false;
            string TypeValue = null;
            // Holds Sons[i] for the current pass.
            IDAToken TmpAntToken = null;
            // Tracks the son seen at the previous index (operator or value), which becomes the
            // partner to remove when the next son matches.
            IDAToken TmpCurrentToken = null;
            // The son to remove along with the match; null means the match had no previous son.
            IDAToken TmpPrecToken = null;
            try
            {
                if ((Sons != null) && (Sons.Count > 0))
                {
                    if (value != null)
                    {
                        TypeValue = value.GetType().ToString();
                    }
                    // Unlike RemoveDirectSonFromOriginalValue, this loop goes on after a removal,
                    // so every value son that matches is removed.
                    for (int i = 0; i < Sons.Count; i++)
                    {
                        testToSupress = false;
                        TmpAntToken = Sons[i];
                        if (TmpAntToken.Type != DADetectFormatType.OPERATOR)
                        {
                            if (value == null)
                            {
                                if (TmpAntToken.Value == null)
                                {
                                    // The son just before the match is kept as the operator to
                                    // remove with it.
                                    TmpPrecToken = TmpCurrentToken;
                                    TmpCurrentToken = TmpAntToken;
                                    testToSupress = true;
                                }
                            }
                            else
                            {
                                if (TmpAntToken.Value != null && TmpAntToken.Value.GetType().ToString() == TypeValue)
                                {
                                    switch (TypeValue)
                                    {
                                        case "System.Int32":
                                            if ((int)value == (int)TmpAntToken.Value)
                                            {
                                                TmpPrecToken = TmpCurrentToken;
                                                TmpCurrentToken = TmpAntToken;
                                                testToSupress = true;
                                            }
                                            break;
                                        case "System.String":
                                            if ((string)value == (string)TmpAntToken.Value)
                                            {
                                                TmpPrecToken = TmpCurrentToken;
                                                TmpCurrentToken = TmpAntToken;
                                                testToSupress = true;
                                            }
                                            break;
                                        default:
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Method DirectSon > Type non programmé : " + TypeValue);
                                            break;
                                    }
                                }
                            }
                        }
                        // Advances the previous-son tracker for the next pass.
                        TmpCurrentToken = TmpAntToken;
                        // Trace with Sons [A, op1, B, op2, C] and B matching at i = 2: B and op1
                        // are removed, leaving [A, op2, C]; i becomes 0, the tracker becomes A,
                        // and the loop goes on at i = 1 with op2.
                        if (testToSupress)
                        {
                            RetValue = true;
                            Sons.Remove(TmpCurrentToken);
                            // When the match was first (no previous son), the next item, normally
                            // its operator, is removed at index 0 instead; for [A, op1, B]
                            // matching A this leaves [B] and i becomes -1, so the loop restarts at
                            // 0.
                            if (TmpPrecToken != null)
                                Sons.Remove(TmpPrecToken);
                            else
                                if (Sons.Count > 0)
                                    Sons.RemoveAt(0);
                            // The index and previous son are moved back, so no son is skipped.
                            i -= (TmpPrecToken != null) ? 2 : 1;
                            // With i at -1 there is no previous son, so the next match at index 0
                            // is treated as having none.
                            TmpCurrentToken = (i >= 0) ? Sons[i] : null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return RetValue;
        }
        /// <summary>
        /// Compare avec le token fourni
        /// </summary>
        /// <param name="_token">_token</param>
        /// <returns>est égal</returns>
        public bool IsEquals(IDAToken _token)
        {
            // A null _token throws on its first access; that is logged and false is returned.
            bool RetValue = false;
            try
            {
                // Values are compared by type: string, int, TimeCode and DateTime compare by
                // value, and anything else with object.Equals. The cast on Value throws if its runtime
                // type differs, and that exception is logged and the result is false.
                if (_token.Type == Type)
                {
                    // OriginalValue must match exactly (ordinal); OriginalValueFilter, Father,
                    // sons and the other fields are not compared.
                    if (_token.OriginalValue == OriginalValue)
                    {
                        // The branch is chosen by the type of the other token's Value, and this
                        // token's Value is cast to that same type.
                        if (_token.Value is string)
                        {
                            if ((string)_token.Value == (string)Value)
                            {
                                RetValue = true;
                            }
                        }
                        else
                        {
                            if (_token.Value is int)
                            {
                                if ((int)_token.Value == (int)Value)
                                {
                                    RetValue = true;
                                }
                            }
                            else
                            {
                                if (_token.Value is TimeCode)
                                {
                                    if ((TimeCode)_token.Value == (TimeCode)Value)
                                    {
                                        RetValue = true;
                                    }
                                }
                                else
                                {
                                    if (_token.Value is DateTime)
                                    {
                                        if ((DateTime)_token.Value == (DateTime)Value)
                                        {
                                            RetValue = true;
                                        }
                                    }
                                    else
                                    {
                                        // This also covers a null Value on the other token: the
                                        // result is true only when this Value is null as well.
                                        if (object.Equals(_token.Value, Value))
                                        {
                                            RetValue = true;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failing casts and null input, leaving RetValue false.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return RetValue;
        }
        /// <summary>
        /// Sérialize
        /// </summary>
        /// <param name="_document">_document</param>
        /// <returns>XmlElement</returns>
        public XmlElement Serialize(XmlDocument _document)
        {
            XmlElement RetValue = null;
            string ValueStr = string.Empty;
            string ValueType = string.Empty;
            try
            {
                // The element is created from _document but not attached to it; the caller appends
                // it.
                RetValue = _document.CreateElement("Token");
                // The enum is stored as its numeric value, which UnSerialize reads back with
                // Enum.Parse.
                RetValue.SetAttribute("Type", ((uint)Type).ToString());
                if (Value != null)
                {
                    ValueType = Value.GetType().ToString();
                    RetValue.SetAttribute("ValueType", ValueType);
                    // The value format follows the runtime type name, and UnSerialize switches on
                    // the same names to rebuild it.
                    switch (ValueType)
                    {
                        case "TORBETOR.IPDirector.DataAccess.DAFilter.AssetItemResume":
                            ValueStr = ((AssetItemResume)Value).Serialize();
                            break;
                         // TimeCode is stored as the decimal form of its 64-bit serialization.
                         case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode":
                            ValueStr = ((TimeCode)Value).SerializeUint64().ToString();
                            break;
                        // DateTime is stored as Ticks, so UnSerialize rebuilds it with new
                        // DateTime(ticks) and its Kind is not kept.
                        case "System.DateTime":
                             ValueStr = ((DateTime)Value).Ticks.ToString();
                            break;
                        case "TORBETOR.IPDirector.DataAccess.DAFilter.SendToStatus":
                            // Written as "TargetId#status#StorageID", with the status as a number;
                            // for example 12, status value 3 and storage 4 give "12#3#4", which
                            // UnSerialize splits on '#'.
                            ValueStr = ((IDASendToStatus)Value).TargetId + "#" + ((uint)((IDASendToStatus)Value).ESendToStatus).ToString() + "#" + ((IDASendToStatus)Value).StorageID;
                             break;
                        case "TORBETOR.IPDirector.DataAccess.DAFilter.DATokenOperator":
                            ValueStr = ((int)(DATokenOperator)Value).ToString();
                            break;
                        case "TORBETOR.IPDirector.DataAccess.DAFilter.DADateConstant":
                            ValueStr = ((int)(DADateConstant)Value).ToString();
                            break;

                        default:
                            ValueStr = Value.ToString();
                            break;
                    }
                }
                else
                {
                    // The word "null" marks a missing Value in both attributes, and UnSerialize
                    // skips conversion for it.
                    RetValue.SetAttribute("ValueType", "null");
                    ValueStr = "null";
                }
                RetValue.SetAttribute("Value", ValueStr);
                RetValue.SetAttribute("OriginalValue", OriginalValue);
                // The raw field is written, so when no override was set the getter's fallback to
                // OriginalValue is not saved.
                RetValue.SetAttribute("OriginalValueFilter", m_OriginalValueFilter);
                // Prefix and Suffix are stored as numbers, matching the Enum.Parse calls in
                // UnSerialize.
                RetValue.SetAttribute("Prefix", ((uint)m_Prefix).ToString());
                RetValue.SetAttribute("Suffix", ((uint)m_Suffix).ToString());
                RetValue.SetAttribute("IsRoot", m_IsRoot.ToString());

                // Each son becomes a nested child element in list order, so operators and values
                // come back in the same order.
                foreach (IDAToken son in Sons)
                {
                    IDAToken xx = son;
                    RetValue.AppendChild(xx.Serialize(_document));
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return RetValue;
        }
        /// <summary>
        /// Déssérialize
        /// </summary>
        /// <param name="_node">_node</param>
        public void UnSerialize(XmlNode _node)
        {
	        // Uses false, so a user-column token is never mapped to the "mine" label through this
	        // overload.
	        UnSerialize(_node, false);
        }

        /// <summary>
        /// Déssérialize
        /// </summary>
        /// <param name="_node">_node</param>
        public void UnSerialize(XmlNode _node, bool _IsUserColumn)
        {
            string StrValue = string.Empty;
            string ValueType = string.Empty;
            try
            {
                // Attributes are only collected here; the value is converted after the loop, once
                // both ValueType and Value are known, so attribute order does not matter.
                foreach (XmlAttribute attribute in _node.Attributes)
                {
                    switch(attribute.Name)
                    {
                        case "Type":
                            // Enum.Parse accepts the numeric text that Serialize writes as well as
                            // an enum name.
                            Type = (DADetectFormatType)Enum.Parse(typeof(DADetectFormatType), attribute.Value);
                            break;
                        case "ValueType":
                            ValueType = attribute.Value ;
                            break;
                        case "Value":
                            StrValue = attribute.Value;
                            break;
                        case "OriginalValue":
                            OriginalValue = attribute.Value;
							// On a user column, a token whose text equals the logged-in user's
							// login gets the "FILTER_MINE" resource string as its display text.
							if (_IsUserColumn && OriginalValue == DAStatic.Instance.UserManager.UserLogin)
							{
								m_OriginalValueFilter = InfraStaticPublic.Instance.RessourceStringManagement.GetString("FILTER_MINE");
							}
                            else
                            {
                                // Clears any earlier override, so the getter falls back to
                                // OriginalValue; there is no case for an "OriginalValueFilter"
                                // attribute, so this rule alone sets the field.
                                m_OriginalValueFilter = string.Empty;
                            }
                            break;
                        case "Prefix":
                            m_Prefix = (DAStringOption)Enum.Parse(typeof(DAStringOption), attribute.Value);
                            break;
                        case "Suffix":
                             m_Suffix = (DAStringOption)Enum.Parse(typeof(DAStringOption), attribute.Value);
                            break;
                        case "IsRoot":
                            // Matches the text that bool.ToString writes in Serialize ("True");
                            // any other text gives false.
                            m_IsRoot = (attribute.Value == true.ToString());
                            break;
                    }
                }
                // An empty ValueType (attribute absent) falls to the default case, and Value is
                // left unchanged.
                switch(ValueType)
                {
                    // The short "LanlaVo.*" and "IpdDataObject.*" type names are accepted
                    // alongside the full names, so stored filters that use those names still load.
                    case "LanlaVo.AssetItemResume":
                    case "TORBETOR.IPDirector.DataAccess.DAFilter.AssetItemResume":
                        Value = DAFactory.Instance.CreateFilterIDAAssetItemResume(m_LogType);
                        ((IDAAssetItemResume)Value).UnSerialize(StrValue);
                        break;
                    case "LanlaVo.TokenOperator":
                    case "TORBETOR.IPDirector.DataAccess.DAFilter.DATokenOperator":
                        // Operators and date constants are stored as their integer values and cast
                        // back to the enum.
                        Value = (DATokenOperator)Convert.ToInt32(StrValue);
                        break;
                    case "IpdDataObject.TimeCode":
                    case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode":
                        Value = new TimeCode();
                        ((TimeCode)Value).UnSerializeUInt64(Convert.ToUInt64(StrValue));
                        break;
                    case "System.String":
                        Value = StrValue;
                        break;
                    case "System.DateTime":
                        Value = new DateTime(Convert.ToInt64(StrValue));
                        break;
                    case "System.Int32":
                        Value = Convert.ToInt32(StrValue);
                        break;
                    case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif`1[System.Int32]":
                        DataPrimitif<int> O_DP = new DataPrimitif<int>(Convert.ToInt32(StrValue));
                        Value = O_DP;
                        break;
                    case "LanlaVo.SendToStatus":
                    case "TORBETOR.IPDirector.DataAccess.DAFilter.SendToStatus":
                        // TargetId and status are both required and throw if missing; the third
                        // part, StorageID, is optional, so two-part text leaves it as the factory
                        // set it.
                        string[] TabStr = StrValue.Split('#');
                        IDASendToStatus TmpSendToStatus = DAFactory.Instance.CreateFilterIDASendToStatus(m_LogType);
                        TmpSendToStatus.TargetId = Convert.ToInt32(TabStr[0]);
                        TmpSendToStatus.ESendToStatus = (DASendToStatus)Convert.ToInt32(TabStr[1]);
                        if (TabStr.Length == 3)
                        {
                            TmpSendToStatus.StorageID = Convert.ToInt32(TabStr[2]);
                        }
                        Value = TmpSendToStatus;
                        break;
                    case "LanlaVo.DateConstant":
                    case "TORBETOR.IPDirector.DataAccess.DAFilter.DADateConstant":
                        Value = (DADateConstant)Convert.ToInt32(StrValue);
                        break;
                    // Value is not reset here, so a token reused for loading keeps its previous
                    // Value.
                    case "null":
                        break;
                    // Unknown type names are only logged, and Value is left unchanged.
                    default:
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Token - UnSerialize > " + ValueType);
                        break;
                }
                // New sons are added to the existing Sons list, which is not cleared first.
                if (_node.ChildNodes!=null && _node.ChildNodes.Count >0)
                {
                    foreach (XmlNode node in _node.ChildNodes)
                    {
                        // Each child element becomes a new son built by the factory, and
                        // _IsUserColumn is passed down so the "mine" mapping applies at every
                        // depth. The son's Father is this token.
                        IDAToken TmpSon = DAFactory.Instance.CreateFilterIDAToken(LOG_TYPE);
                        TmpSon.Father = this;
                        TmpSon.UnSerialize(node, _IsUserColumn);
                        Sons.Add(TmpSon);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
            }
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>tok</returns>
        public object Clone()
        {
            // Stays null and is returned as null if the factory or a copy step throws.
            IDAToken tok = null;
            try
            {
                // Sons are cloned recursively and point to the clone; Value and the clone's own
                // Father are shared with the source.
                tok = DAFactory.Instance.CreateFilterIDAToken(LOG_TYPE);
                tok.Type = Type;
                tok.Value = Value;
                tok.OriginalValue = OriginalValue;
                // The raw field is copied, so a token with no override still has none in the
                // clone.
                tok.OriginalValueFilter = m_OriginalValueFilter;
                tok.Father = Father;
                tok.Prefix = Prefix;
                tok.Suffix = Suffix;
                tok.IsRoot = IsRoot;
				tok.Param = Param;
                // Each son is cloned through ICloneable, which builds the whole subtree, and its
                // Father is set to the new clone so the copy does not point back into the source
                // tree.
                for(int i = 0; i < Sons.Count; i++)
                {
                    IDAToken SonClone = (IDAToken)((ICloneable)Sons[i]).Clone();
                    SonClone.Father = tok;
                    tok.Sons.Add(SonClone);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return tok;
        }
        /// <summary>
        /// Compare To
        /// </summary>
        /// <param name="_other">_other</param>
        /// <returns>-1 IDAToken_other Is not equal</returns>
        public int CompareTo(IDAToken _other)
        {
            // Only 0 (all compared fields equal) or -1 is returned, never a positive value, so
            // this gives equality and not an ordering.
            int RetValue = -1;
            try
            {
                if (_other.Type == Type)
                {
                    // Value is compared with == on object, which is reference equality, so two
                    // separately boxed equal ints differ while a clone, which shares Value, is
                    // equal.
                    if (_other.Value == Value)
                    {
                        // Compared through the getter, so an empty override and one equal to
                        // OriginalValue give the same text; OriginalValue itself is not compared.
                        if (_other.OriginalValueFilter == OriginalValueFilter)
                        {
                            // Father is compared by reference, so a deep clone whose father
                            // differs returns -1.
                            if (_other.Father == Father)
                            {
                                if (_other.Prefix == Prefix)
                                {
                                    if (_other.Suffix == Suffix)
                                    {
                                        if (_other.IsRoot == IsRoot)
										{
											// A null _other throws on its first access; that is
											// logged and -1 is returned.
											if (_other.Param == m_Param)
											{
												RetValue = 0;
											}
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return RetValue;
        }
    }
    #endregion
}
