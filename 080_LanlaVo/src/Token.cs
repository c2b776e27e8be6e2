/*
 * Represents one node of a tree of tokens. Each token holds a type, a typed value, its source
 * text, optional filter text, prefix and suffix options, a column parameter, a father link and an
 * ordered list of sons. The removal methods take a matched value son out together with the son
 * just before it, or with the first remaining son when it had none. Serialize writes a token and
 * its sons to nested XML elements, and UnSerialize rebuilds the values from the ValueType name
 * strings; Clone makes a deep copy whose sons point to their new fathers. Constructors and most
 * methods catch exceptions, log them under m_LogType and return a default such as false or null.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
#region USINGS
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
// Drawing
using LorviDor;
using IpdDataObject;
#endregion

namespace LanlaVo
{
	/// <summary>
	/// Token est l'arbre qui commtient tout les objects de l'arbre compile
	/// </summary>
	public class Token : ICloneable, IComparable<Token>
	{
		#region Members
		private DetectFormatType m_Type;
		private object m_Value;
		private string m_OriginalValue;
		/// <summary>
		/// The category passed to every log call in this class.
		/// </summary>
		private int m_LogType = 121;

        /// <summary>
        /// OriginalValue recuperé pour filtrer, dans le cas ou il doit y avoir un changement de valeur en comparaison. Ex : Mon reportage
        /// </summary>
        private string m_OriginalValueFilter = string.Empty;
        /// <summary>
        /// Returns the filter text when it is not empty, else falls back to OriginalValue. For
        /// example, a filter "" with OriginalValue "Bob" gives "Bob". Only string.Empty triggers
        /// the fallback, so a null filter is returned as null.
        /// </summary>
        public string OriginalValueFilter
        {
            get
            {
                if (m_OriginalValueFilter != string.Empty)
                    return m_OriginalValueFilter;
                else
                    return m_OriginalValue;
            }
            set { m_OriginalValueFilter = value; }
        }

		private List<Token> m_Sons;
		/// <summary>
		/// Returns the live list, so callers that add or remove items change this tree directly;
		/// the list does not set Father on what is added.
		/// </summary>
		public List<Token> Sons
		{
			get { return m_Sons; }
		}
		private Token m_Father;
		private StringOption m_Prefix;
        private StringOption m_Suffix;
		private bool m_IsRoot;
        /// <summary>
        /// Stays -1 unless a constructor with _Param or the setter assigns it. Serialize does not
        /// write it, so a token rebuilt by UnSerialize keeps -1, while Clone copies it.
        /// </summary>
        private int m_Param = -1;

		#endregion

		#region Accessors

		public DetectFormatType Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}
		public object Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}
		public string OriginalValue
		{
			get { return m_OriginalValue; }
			set { m_OriginalValue = value; }
		}
		public Token Father
		{
			get { return m_Father; }
			set { m_Father = value; }
		}

		public StringOption Prefix
		{
            get { return m_Prefix; }
            set { m_Prefix = value; }
        }
        public StringOption Suffix
		{
            get { return m_Suffix; }
            set { m_Suffix = value; }
        }

		public bool IsRoot
		{
			get { return m_IsRoot; }
			set { m_IsRoot = value; }
		}

        /// <summary>
        /// Eventuel parametre pour une colonne
        /// </summary>
        public int Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

		#endregion

		#region Constructor
		/// <summary>
		/// Builds a root token: the chained constructor sets type None, empty text, no value and no
		/// father, then sets IsRoot to false, which is overwritten here. UnSerialize and Clone also
		/// start from this constructor, then overwrite IsRoot.
		/// </summary>
		public Token()
			: this(DetectFormatType.None, "", null, null)
		{
			m_IsRoot = true;
		}

		/// <summary>
		/// Starts with an empty son list; Prefix and Suffix stay at the enum defaults, and the
		/// filter text stays empty, so OriginalValueFilter returns OriginalValue.
		/// </summary>
		public Token(DetectFormatType _Type, string _OriginalValue, object _Value, Token _Father)
		{
			try
			{
				m_Type = _Type;
				Value = _Value;
				m_IsRoot = false;
				m_Father = _Father;
				m_OriginalValue = _OriginalValue;
				m_Sons = new List<Token>();
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

        /// <summary>
        /// Pour filtre Assigned && To Approve && Rejected
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_OriginalValue"></param>
        /// <param name="_Value"></param>
        /// <param name="_Father"></param>
        public Token(DetectFormatType _Type, string _OriginalValue, string _OriginalValueFilter, object _Value, Token _Father)
        {
            try
            {
                m_Type = _Type;
                Value = _Value;
                m_IsRoot = false;
                m_Father = _Father;
                m_OriginalValue = _OriginalValue;
                // When non-empty, this text is returned by OriginalValueFilter instead of
                // OriginalValue.
                m_OriginalValueFilter = _OriginalValueFilter;
                m_Sons = new List<Token>();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Constructeur avec parametre
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_OriginalValue"></param>
        /// <param name="_Value"></param>
        /// <param name="_Father"></param>
        /// <param name="_Param"></param>
        public Token(DetectFormatType _Type, string _OriginalValue, object _Value, Token _Father, int _Param)
		{
			try
			{
				m_Type = _Type;
				Value = _Value;
				m_IsRoot = false;
				m_Father = _Father;
				m_OriginalValue = _OriginalValue;
				m_Sons = new List<Token>();
                // Only these overloads set Param; the others leave it at -1.
                m_Param = _Param;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

        /// <summary>
        /// Constructeur avec parametre, pour filtre de colonne
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_OriginalValue"></param>
        /// <param name="_Value"></param>
        /// <param name="_Father"></param>
        /// <param name="_Param"></param>
        public Token(DetectFormatType _Type, string _OriginalValue, string _OriginalValueFilter, object _Value, Token _Father, int _Param)
        {
            try
            {
                m_Type = _Type;
                Value = _Value;
                m_IsRoot = false;
                m_Father = _Father;
                m_OriginalValue = _OriginalValue;
                m_OriginalValueFilter = _OriginalValueFilter;
                m_Sons = new List<Token>();
                m_Param = _Param;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
		#endregion

		#region Methods
		/// <summary>
		/// Ajoute un object a la liste des fils
		/// </summary>
		/// <param name="_Type"></param>
		/// <param name="_Value"></param>
		/// <returns></returns>
		public Token AddSon(DetectFormatType _Type, string _OriginalValue, object _Value)
		{
			Token token = null;
			try
			{
				// The new son gets this token as father and is appended at the end of the list. If
				// an exception is logged, the method returns null.
				token = new Token(_Type, _OriginalValue, _Value, this);
				m_Sons.Add(token);
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			return token;
		}

		/// <summary>
		/// ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Every operator token prints the enum name of its type, whatever operator it holds,
			// while other tokens print their source text.
			if (m_Type == DetectFormatType.Operator)
			{
				return m_Type.ToString();
			}
			return m_OriginalValue;
		}

		/// <summary>
		/// Vérifie si un token est présent dans les fils directs
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool ExistDirectSon(object value)
		{
			// Operator sons are skipped. A null value matches a son whose Value is null. Otherwise
			// a son matches only when its value has the same runtime type and that type is int or
			// string; for example, 5 matches 5 but not "5". Any other shared type logs an error
			// for that son and never matches.
			bool ret = false;
			try
			{
				if (m_Sons != null && m_Sons.Count > 0)
				{
					string ValueTypeString = null;
					if (value != null)
					{
						// Types are compared by their full name string, such as "System.Int32".
						ValueTypeString = value.GetType().ToString();
					}

					foreach (Token son in m_Sons)
					{
						if (son.m_Type != DetectFormatType.Operator)
						{
							if (value == null)
							{
								ret = (son.Value == null);
							}
							else if (son.Value != null &&
									 son.Value.GetType().ToString() == ValueTypeString)
							{
								switch (ValueTypeString)
								{
									case "System.Int32":
										ret = ((int) value == (int) son.Value);
										break;
									case "System.String":
										ret = (((string) value) == ((string) son.Value));
										break;

									default:
										Log.CLog.Log.AddError(m_LogType, "Method DirectSon > Type non programmé : " + ValueTypeString);
										break;
								}
							}
						}
						if (ret)
						{
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			return ret;
		}

        /// <summary>
        /// Vérifie d'un son existe dans les sons à partir de _OriginalValue
        /// </summary>
        /// <param name="_OriginalValue"></param>
        /// <returns></returns>
        public bool ExistDirectSonFromOriginalValue(string _OriginalValue)
        {
            // Compares the source text exactly, with case and culture ignored by == on strings,
            // skips operator sons and stops at the first match.
            bool ret = false;
            try
            {
                if (m_Sons != null && m_Sons.Count > 0)
                {

                    foreach (Token son in m_Sons)
                    {
                        if (son.m_Type != DetectFormatType.Operator)
                        {
                            if (son.OriginalValue == _OriginalValue)
                            {
                                ret = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// En rapport avec le ExistDirectSonFromOriginalValue ci dessus.
        /// </summary>
        /// <param name="_OriginalValue"></param>
        /// <returns></returns>
        public bool RemoveDirectSonFromOriginalValue(string _OriginalValue)
        {
            bool ret = false;
            try
            {
                if (m_Sons != null && m_Sons.Count > 0)
                {
                    // Only the first matching son is removed. For example, with sons [A, AND, B],
                    // removing "B" at index 2 deletes B and then AND, leaving [A]. Removing "A" at
                    // index 0 deletes A and then the son now first, leaving [B].
                    for (int i = 0; i < m_Sons.Count; i++)
                    {
                        if (m_Sons[i].m_Type != DetectFormatType.Operator)
                        {
                            if (m_Sons[i].OriginalValue == _OriginalValue)
                            {
                                // Removes the son matched by text, along with its preceding operator
                                // (or the first remaining item when it had no predecessor).
                                m_Sons.RemoveAt(i);
                                if (i > 0)
                                    m_Sons.RemoveAt(i - 1);
                                else if (m_Sons.Count > 0)
                                    m_Sons.RemoveAt(0);
                                ret = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

		/// <summary>
		/// Supprime un token parmis les fils directs
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool RemoveDirectSon(object value)
		{
			// Unlike the method above, this one removes every matching son, and returns true if at
			// least one was removed. The rules for a match are the same as in ExistDirectSon.
			bool ret = false;
			Token prededant = null;
			Token son = null;
			Token deletePrededant = null;
			bool removed = false;

			try
			{
				if (m_Sons != null && m_Sons.Count > 0)
				{
					string ValueTypeString = null;
					if (value != null)
					{
						ValueTypeString = value.GetType().ToString();
					}

                    // loop on sons
					for (int i = 0; i < m_Sons.Count; i++)
					{
						// Reset on each pass, so removal is triggered only by the current son;
						// removed keeps the overall result.
						ret = false;
						Token _son = m_Sons[i];
						if (_son.m_Type != DetectFormatType.Operator)
						{
							if (value == null)
							{
								if (_son.Value == null)
								{
									// The son seen just before the match becomes the one deleted
									// along with it; it is null for the first son.
									deletePrededant = prededant;
									prededant = _son;
									ret = true;
								}
							}
							else if (_son.Value != null &&
									 _son.Value.GetType().ToString() == ValueTypeString)
							{
								switch (ValueTypeString)
								{
									case "System.Int32":
										if ((int) value == (int) _son.Value)
										{
											deletePrededant = prededant;
											prededant = _son;
											ret = true;
										}
										break;
									case "System.String":
										if (((string) value) == ((string) _son.Value))
										{
											deletePrededant = prededant;
											prededant = _son;
											ret = true;
										}
										break;
									default:
										Log.CLog.Log.AddError(m_LogType, "Method DirectSon > Type non programmé : " + ValueTypeString);
										break;
								}
							}
						}
						// The predecessor is set even for operator sons, so the son removed with a
						// match is whichever one sits just before it. After a removal the index and
						// predecessor are moved back, so no son is skipped.
						prededant = _son;
						if (ret)
						{
							removed = true;
							son = prededant;
							m_Sons.Remove(son);
							if (deletePrededant != null)
							{
								m_Sons.Remove(deletePrededant);
							}
							else if (m_Sons.Count > 0)
							{
								// remove first item if no-prededant
								m_Sons.RemoveAt(0);
							}
							// Worked case: sons [A=1, OR, B=2, OR, C=1], value 1. At i=0, A is
							// removed and then the first son (OR), giving [B, OR, C]; i becomes
							// -1, so the next pass reads B at 0. At i=2, C and the OR before it
							// are removed, giving [B]; i becomes 0, the loop ends and true is
							// returned.
							i -= (deletePrededant != null) ? 2 : 1;
							prededant = (i >= 0) ? m_Sons[i] : null;
						}
					}
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			return removed;
		}

		/// <summary>
		/// Requires the same Type and OriginalValue, then compares Value using the other token's
		/// runtime type. If this token's Value has a different type, the cast throws and is logged,
		/// giving false; for example, 3 against "3". A null _token also ends in a logged exception
		/// and false. Two null values match through object.Equals. Sons, Father, Param and the
		/// prefix and suffix options are not compared.
		/// </summary>
		public bool IsEquals(Token _token)
		{
			bool ret = false;
			try
			{
				if (_token.Type == Type && _token.OriginalValue == OriginalValue)
				{
					if (_token.Value is string)
					{
						if ((string) _token.Value == (string) Value)
						{
							ret = true;
						}
					}
					else if (_token.Value is int)
					{
						if ((int) _token.Value == (int) Value)
						{
							ret = true;
						}
					}
					else if (_token.Value is TimeCode)
					{
						if ((TimeCode) _token.Value == (TimeCode) Value)
						{
							ret = true;
						}
					}
					else if (_token.Value is DateTime)
					{
						if ((DateTime) _token.Value == (DateTime) Value)
						{
							ret = true;
						}
					}
					else if (object.Equals(_token.Value, Value))
					{
						ret = true;
					}
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			return ret;
		}
		#endregion

		#region Serialization
		public XmlElement Serialize(XmlDocument _document)
		{
			string valueStr = "";
			string valueType = "";
			XmlElement token = null;
			try
			{
				// Builds a "Token" element. Type is written as its integer, ValueType as the full
				// type name of the value, and Value as text encoded by that type.
				token = _document.CreateElement("Token");

				token.SetAttribute("Type", ((int) m_Type).ToString());
				if (Value != null)
				{
					valueType = Value.GetType().ToString();
					token.SetAttribute("ValueType", valueType);

					// DateTime is written as its Ticks, TimeCode as its 64-bit packed form, and
					// the enums as integers. SendToStatus is written as
					// "TargetId#status#StorageID", for example "12#3#7". Strings, ints and other
					// types use ToString, and UnSerialize reads back only the types it lists.
					switch (valueType)
					{
						case "LanlaVo.AssetItemResume": // resume
							valueStr = ((AssetItemResume) Value).Serialize();
							break;
						case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode":
							valueStr = (((TimeCode) Value).SerializeUint64().ToString());
							break;
						case "System.DateTime":
							valueStr = (((DateTime) Value).Ticks.ToString());
							break;
						case "LanlaVo.SendToStatus":
							valueStr = (((SendToStatus) Value).TargetId + "#" + ((int) ((SendToStatus) Value).ESendToStatus) + "#" + ((SendToStatus) Value).StorageID);
							break;
						case "LanlaVo.TokenOperator":
							valueStr = ((int) ((TokenOperator) Value)).ToString();
                            break;
						case "LanlaVo.DateConstant":
							valueStr = ((int) ((DateConstant) Value)).ToString();
							break;
						default:
							valueStr = Value.ToString();
							break;
					}
				}
				else
				{
					// A null value writes the literal "null" in both attributes. A string value
					// "null" is still told apart, because its ValueType is "System.String".
					token.SetAttribute("ValueType", "null");
					valueStr = "null";
				}
				token.SetAttribute("Value", valueStr);
				token.SetAttribute("OriginalValue", m_OriginalValue);
				// Writes the raw field, not the property, so an empty filter stays empty rather
				// than taking OriginalValue.
				token.SetAttribute("OriginalValueFilter", m_OriginalValueFilter);
                token.SetAttribute("Prefix", ((int)m_Prefix).ToString());
                token.SetAttribute("Suffix", ((int)m_Suffix).ToString());
                token.SetAttribute("IsRoot", m_IsRoot.ToString());

				// Sons become child elements in list order, through a recursive call. Father is
				// not written, because UnSerialize rebuilds it from the nesting.
				foreach (Token son in m_Sons)
				{
					token.AppendChild(son.Serialize(_document));
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			return token;
		}

        /// <summary>
        /// Deserialise le token de mon projet courant.
        /// </summary>
        /// <param name="_node"></param>
        public void UnSerialize(XmlNode _node)
        {
            // Passes false, so the login substitution in the overload below does not happen.
            this.UnSerialize(_node, false);
        }

		public void UnSerialize(XmlNode _node, bool _IsUserColumn)
		{
			string value = "", valueType = "";
			try
			{
				// Attributes can come in any order, so Value and ValueType are held as strings
				// until all of them have been read. Unknown attributes are ignored. Enum.Parse
				// accepts the numeric strings that Serialize writes.
				foreach (XmlAttribute attr in _node.Attributes)
				{
					switch (attr.Name)
					{
						case "Type":
							m_Type = (DetectFormatType) Enum.Parse(typeof (DetectFormatType), attr.Value);
							break;
						case "ValueType":
							valueType = attr.Value;
							break;
						case "OriginalValue":
							m_OriginalValue = attr.Value;

                            // Dans le cas d'un filtre OnlyMe personnalisé, il ne faut pas sauver le nom de celui qui fait le filtre, mais FILTER_MINE
                            if (_IsUserColumn && m_OriginalValue == UserManager.CUserManager.UserManager.UserLogin)
                                m_OriginalValueFilter = JallaDex.JallaDex.RsxMgr.GetString("FILTER_MINE");
							break;
						case "Prefix":
                            m_Prefix = (StringOption)Enum.Parse(typeof(StringOption), attr.Value);
							break;
                        case "Suffix":
                            m_Suffix = (StringOption)Enum.Parse(typeof(StringOption), attr.Value);
							break;
						case "IsRoot":
							// Compares against bool.ToString, "True", which is what Serialize
							// writes; any other text gives false.
							m_IsRoot = (attr.Value == true.ToString());
							break;
						case "Value":
							value = attr.Value;
							break;
					}
				}
				// A missing ValueType leaves an empty string, which falls to the default case: it
				// is logged, and Value keeps what it already had (null for a token built by new
				// Token()).
				switch (valueType)
				{
					case "System.String":
						Value = value;
						break;
					case "System.DateTime":
						Value = new DateTime(Convert.ToInt64(value));
						break;
					case "System.Int32":
						Value = Convert.ToInt32(value);
						break;
					case "null":
						Value = null;
						break;
					case "TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode":
						TimeCode tc = new TimeCode();
						tc.UnSerializeUInt64(Convert.ToUInt64(value));
						Value = tc;
						break;
					case "LanlaVo.TokenOperator":
                        Value = (TokenOperator)(Convert.ToInt32(value));
						break;
					case "LanlaVo.DateConstant":
                        Value = (DateConstant)(Convert.ToInt32(value));
						break;
					case "LanlaVo.SendToStatus":
						// Two parts, such as "12#3", leave StorageID at its default; three parts,
						// such as "12#3#7", set it to 7.
						string[] values = value.Split('#');
						SendToStatus STS = new SendToStatus();
						STS.TargetId = Convert.ToInt32(values[0]);
						STS.ESendToStatus = (eSendToStatus) Convert.ToInt32(values[1]);
						if(values.Length == 3)
							STS.StorageID = Convert.ToInt32(values[2]);
						Value = STS;
						break;
					case "LanlaVo.AssetItemResume":
						// An empty resume is created first, then filled from the stored text.
						Value = new AssetItemResume(RenlaNix.CIPRemoteConstants.ResumeAssetItem.AllFields, AssetItemResumeStatus.None);
						((AssetItemResume) Value).UnSerialize(value);
						break;
					default:
						Log.CLog.Log.AddLog(m_LogType, "Token - UnSerialize > " + valueType);
						break;
				}

				// Rebuilt sons are appended after any sons the token already has, so calling this
				// on a token that has sons adds to them.
				if (_node.ChildNodes != null && _node.ChildNodes.Count > 0)
				{
					foreach (XmlNode node in _node.ChildNodes)
					{
						// Each child is built with the root constructor, then IsRoot is
						// overwritten from its own attribute. Father is set to this token.
						Token token = new Token();
						token.m_Father = this;
						token.UnSerialize(node, _IsUserColumn);
						m_Sons.Add(token);
					}
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			// Father is copied as is for the clone itself; cloned sons point to the clone.
			Token ret = new Token();
			try
			{
				ret.m_Type = m_Type;
				// Value is assigned, so reference-type values such as AssetItemResume are shared
				// with the source rather than duplicated.
				ret.Value = Value;
				ret.m_OriginalValue = m_OriginalValue;
                ret.m_OriginalValueFilter = m_OriginalValueFilter;
				ret.m_Father = m_Father;
				ret.m_Prefix = m_Prefix;
				ret.m_Suffix = m_Suffix;
				ret.m_IsRoot = m_IsRoot;
				ret.m_Param = m_Param;

				// Each son is cloned recursively, and each clone is re-linked to the new parent,
				// so the copied tree does not point back into the original.
				for (int i = 0; i < m_Sons.Count; i++)
				{
					Token sonClone = (Token) m_Sons[i].Clone();
					sonClone.m_Father = ret;
					ret.m_Sons.Add(sonClone);
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			return ret;
		}

		#endregion

		#region IComparable<Token> Members

		public int CompareTo(Token other)
		{
			// Returns 0 only when every listed field is equal, and -1 otherwise, never a positive
			// number. Value uses == on object, which compares references, so two separately boxed
			// ints 5 are not equal. Father is also compared by reference; sons and the filter text
			// are not compared. A null other throws, which is logged, and -1 is returned.
			int ret = -1;
			try
			{
				if (other.m_Type == m_Type &&
					other.Value == Value &&
					other.m_OriginalValue == m_OriginalValue &&
					other.m_Father == m_Father &&
					other.m_Prefix == m_Prefix &&
					other.m_Suffix == m_Suffix &&
					other.m_IsRoot == m_IsRoot &&
					other.m_Param == m_Param)
				{
					ret = 0;
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}

			return ret;
		}

		#endregion
	}
}
