/*
 * Holds one autocomplete entry, a type and a text value, on the controller side and converts it to
 * and from the logic-layer result. From stores a clone of a logic result and maps its type through
 * the shared AutoCompleteSLConversionInternalStatic converter, and To rebuilds a logic result
 * through the logic factory in the other direction. Comparisons with controller results use Type
 * and Value. Comparisons with logic results go through the stored SourceResult. Every conversion
 * logs exceptions instead of throwing them.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Wraps a logic autocomplete result. It keeps a clone of the logic result so that equality
    /// against logic objects can reuse it.
    /// </summary>
    internal class AutoCompleteResult 
        : DataBase<ICtrlAutoCompleteResultInternal, ILogicAutoCompleteResult>
        ,ICtrlAutoCompleteResultInternal
    {
        #region SourceResult

        /// <summary>
        /// The last logic result taken in by From (as its own Clone()) or built by To; it stays
        /// null until one of them succeeds.
        /// </summary>
        public ILogicAutoCompleteResult SourceResult
        {
            get; private set;
        }

        #endregion
        #region Type

        public CtrlResultType Type 
        {
            get; protected set;
        }

        #endregion
        #region Value

        public string Value
        {
            get; protected set;
        }

        #endregion
        #region Constructor

        /// <summary>
        /// SourceResult stays null here, so Equals(ILogicAutoCompleteResult) only works after From
        /// or To has run.
        /// </summary>
        public AutoCompleteResult(CtrlResultType _type, string _value)
        {
            Type = _type;
            Value = _value;
        }

        #endregion

        #region IEquatable<ICtrlAutoCompleteResult> Members

        /// <summary>
        /// Two results match when both Type and Value are equal. The cast to object makes the null
        /// check a plain reference test that no operator overload can change.
        /// </summary>
        public bool Equals(ICtrlAutoCompleteResult _other)
        {
            if ((object)_other == null)
            {
                return false;
            }
            return (Type == _other.Type) && (Value == _other.Value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ICtrlAutoCompleteResult);
        }

        /// <summary>
        /// Built from the same two fields that Equals compares, so equal results share a hash. With
        /// Value null only the Type hash is used, so two KeyWord results with null Value both hash
        /// to KeyWord's hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (Value != null)
            {
                return Type.GetHashCode() ^ Value.GetHashCode();
            }
            else
            {
                return Type.GetHashCode();
            }
        }
        #endregion
        #region IEquatable<ILogicAutoCompleteResult> Members

        /// <summary>
        /// Without a SourceResult no logic result counts as equal, even one whose type and value
        /// match.
        /// </summary>
        public bool Equals(ILogicAutoCompleteResult _other)
        {
            if(SourceResult != null)
            {
                return SourceResult.Equals(_other);
            }
            return false;
        }
        #endregion

        #region DataBaseInterface

        #region OVERRIDE

        /// <summary>
        /// A null argument makes tempObj null, and the throw that follows is only logged, leaving
        /// Type and Value as they were.
        /// </summary>
        public override void SetInternal(ICtrlAutoCompleteResultInternal _obj)
        {
            try
            {
                ICtrlAutoCompleteResultInternal tempObj = _obj as ICtrlAutoCompleteResultInternal;

                Type = tempObj.Type;
                Value = tempObj.Value;
            }
            catch(Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// SourceResult is assigned first, so the type and value are read from the stored clone
        /// rather than from the passed object. If the conversion throws after that, SourceResult is
        /// already replaced while Type and Value may keep their old values.
        /// </summary>
        public override void From(ILogicAutoCompleteResult _obj)
        {
            try
            {
                SourceResult = (ILogicAutoCompleteResult)_obj.Clone();

                Type = CtrlStaticInternal.Instance.AutoCompleteSLConversionInternalStatic.ConvertLogicResultType(SourceResult.Type);
                Value = SourceResult.Value;
            }
            catch(Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// The logic result is rebuilt from the current Type and Value, as the logic side has no
        /// setters, and kept as SourceResult.
        /// </summary>
        public override ILogicAutoCompleteResult To()
        {
            try
            {
                SourceResult = Logic.LogicFactory.Instance.CreateILogicResult(m_LogType, CtrlStaticInternal.Instance.AutoCompleteSLConversionInternalStatic.ConvertLogicResultType(Type), Value);
            }
            catch(Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            // If the factory call threw, the earlier SourceResult, possibly null, is returned.
            return SourceResult;
        }
        /// <summary>
        /// Only KeyWord and KeyWordData results are wrapped, and only when asked. A KeyWord whose
        /// Value is abc comes back as abc inside double quotes, while any other type comes back as
        /// abc unchanged.
        /// </summary>
        public string ToString(bool _addQuotesOnKeywords)
        {
            try
            {
                string tempStr = ToString();
                if(_addQuotesOnKeywords)
                {
                    if((Type == CtrlResultType.KeyWord) || (Type == CtrlResultType.KeyWordData))
                    {
                        return String.Format("\"{0}\"", tempStr);
                    }
                }

                return tempStr;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                return base.ToString();
            }
        }

        /// <summary>
        /// The text of a result is its Value alone, so a null Value gives null here.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return Value;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                return base.ToString();
            }
        }

        #endregion
        #endregion
    }
}
