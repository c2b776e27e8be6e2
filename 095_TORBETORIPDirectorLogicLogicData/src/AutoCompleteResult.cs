using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Suggestion for search completion. Results are ordered by type and then by value, and are
    /// equal when both match.
    /// </summary>
    internal class AutoCompleteResult :  ILogicAutoCompleteResult, ICloneable, IComparable<ILogicAutoCompleteResult>, IEquatable<ILogicAutoCompleteResult>
    {
        /// <summary>
        /// Log type for this class
        /// </summary>
        protected static readonly string m_LogType = "LogicData";
 
        #region Public member

        /// <summary>
        /// Gets or sets type of match
        /// </summary>
        public LogicResultType Type { get; protected set; }
        /// <summary>
        /// Gets or sets matching value
        /// </summary>
        public string Value { get; protected set; }

        #endregion Public member

        #region Constructors

        /// <summary>
        /// constructor with param
        /// </summary>
        /// <param name="_type"> type of matching</param>
        /// <param name="_value">matching value</param>
        public AutoCompleteResult(LogicResultType _type, string _value)
        {
            Type = _type;
            Value = _value;
        }

        #endregion Constructors

        #region ICloneable Members

        /// <summary>
        /// Create a clone of the current object
        /// </summary>
        /// <returns>A clone of the current object</returns>
        public object Clone()
        {
            try
            {
                // The values are immutable in practice, so making a new result with the same type
                // and value is enough.
                return LogicFactory.Instance.CreateILogicResult(m_LogType, Type, Value);
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; }
            return null;       
        }

        #endregion ICloneable Members

        #region IEquatable<AutoCompleteResult> Members

        /// <summary>
        /// Two object are consider as equal if they have same type and same value
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as ILogicAutoCompleteResult);
        }

        /// <summary>
        /// Two object are consider as equal if they have same type and same value
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ILogicAutoCompleteResult other)
        {
            // A null Value counts as equal to a null other.Value through the safe conversion; this
            // assumes IPD_SafeToString maps null to a string.
            return (other != null && Type == other.Type && Value.IPD_SafeToString().Equals(other.Value.IPD_SafeToString()));
        }

        /// <summary>
        /// Generate an Hash value from own data
        /// </summary>
        /// <returns>return the has value</returns>
        public override int GetHashCode()
        {
            // Equal results give the same value and type, so they hash the same, as Equals needs.
            return (Value.IPD_SafeToString().GetHashCode()) + ((int)Type);
        }

        #endregion IEquatable<AutoCompleteResult> Members

        #region IComparable<AutoCompleteResult> Members


        /// <summary>
        /// Compare type first, then value
        /// </summary>
        /// <param name="other"></param>
        /// <returns>return the comparison result</returns>
        public int CompareTo(ILogicAutoCompleteResult other)
        {
            int _return;
            try
            {
                if (other == null)
                {
                    // A null is ordered after every result; any error is logged and also returns
                    // -1.
                    _return = -1;
                }
                else
                {
                    _return = Type.CompareTo(other.Type);
                    if (_return == 0)
                    {
                        _return = Value.IPD_SafeToString().CompareTo(other.Value.IPD_SafeToString());
                    }
                }
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; _return=-1;}
            return _return;
        }

        #endregion IComparable<AutoCompleteResult> Members
    }
}
