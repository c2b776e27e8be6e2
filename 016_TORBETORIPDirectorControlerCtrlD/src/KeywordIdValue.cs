/*
 * Wraps a logic keyword id/value pair and keeps a reference to the object it was built from. From
 * records that object and copies its ID and Value, To writes any edits back into it and returns
 * it, and equality is decided by that object.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicData;
    using System;

    //=======================================================================================================
    //
    //=======================================================================================================
    internal class KeywordIdValue : ICtrlKeywordIdValueInternal
    {
        #region private members

            /// <summary>
            /// Category passed to the log for every exception caught in this class.
            /// </summary>
            protected string m_LogType = "KeywordIdValue";

        #endregion

        #region Publics Properties

            /// <summary>Gets or sets the identifier.</summary>
            /// <value>The identifier.</value>
            public int ID { get; set; }

            /// <summary>Gets or sets the value.</summary>
            /// <value>The value.</value>
            public string Value { get; set; }

            /// <summary>Gets or sets the keyword.</summary>
            /// <value>The keyword.</value>
            public ILogicKeywordIdValue SourceKeyword { get; private set; }

        #endregion

        #region Constructor
            public KeywordIdValue()
            {
            }
        #endregion

        #region ICtrlDataBaseInternal<ILogicKeywordIdValue> Members

            public void From(ILogicKeywordIdValue _obj)
            {
                try
                {
                    // A null source is ignored, so ID, Value and SourceKeyword keep whatever they
                    // held before.
                    if (_obj != null)
                    {
                        // The reference is kept, not cloned, so a later To modifies the caller's
                        // own object.
                        SourceKeyword = _obj;
                        ID = SourceKeyword.ID;
                        Value = SourceKeyword.Value;
                    }
                }
                catch (Exception ex)
                {
                   InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            public ILogicKeywordIdValue To()
            {
                try
                {
                    // Before any non-null From, nothing is written and null is returned, so ID and
                    // Value set by hand are not carried anywhere.
                    if (SourceKeyword != null)
                    {
                        SourceKeyword.ID = ID;
                        SourceKeyword.Value = Value;
                    }
                }
                catch (Exception ex)
                {
                   InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return SourceKeyword;
            }
        #endregion

        #region IEquatable<ILogicKeywordIdValue> Members

            public bool Equals(ILogicKeywordIdValue other)
            {
                // This returns false when From has never received a non-null source.
                return SourceKeyword != null && SourceKeyword.Equals(other);
            }

        #endregion
    }
}
