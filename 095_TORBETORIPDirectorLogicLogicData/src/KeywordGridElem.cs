/*
 * Places one keyword in a keyword grid: it records the tab and the cell (X and Y byte coordinates)
 * it occupies, its colours, a hidden flag and a number, and converts to and from the data-access
 * IDAKeywordGridElem. Both constructors run Reset first so every wrapper exists, and the data
 * constructor then fills them from a data object. ToIDA builds the data object and Save hands it
 * to SaveIntoDB. Clone copies into a factory-made element with a cloned keyword, and equality
 * combines Num with keyword equality.
 */
using System;
using System.Drawing;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class KeywordGridElem : ILogicInternalKeywordGridElem
    {
        /// <summary>
        /// Publicly settable and replaced as a whole: Reset and the data constructor each assign a
        /// new keyword from a factory.
        /// </summary>
        ILogicKeyword m_Keyword;
        public ILogicKeyword Keyword
        {
            get { return m_Keyword; }
            set { m_Keyword = value; }
        }

        DataPrimitif<int> m_Num;
        public DataPrimitif<int> Num
        {
            get { return m_Num; }
            private set { m_Num = value; }
        }

        DataPrimitif<int> m_TabID;
        public DataPrimitif<int> TabID
        {
            get { return m_TabID; }
            private set { m_TabID = value; }
        }

        DataPrimitif<byte> m_X;
        public DataPrimitif<byte> X
        {
            get { return m_X; }
            private set { m_X = value; }
        }

        DataPrimitif<byte> m_Y;
        public DataPrimitif<byte> Y
        {
            get { return m_Y; }
            private set { m_Y = value; }
        }

        /// <summary>
        /// Colours live here as System.Drawing.Color but travel to and from the data layer as ARGB
        /// ints.
        /// </summary>
        Color m_BackColor;
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        Color m_ForeColor;
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; }
        }

        DataPrimitif<bool> m_Hide;
        public DataPrimitif<bool> Hide
        {
            get { return m_Hide; }
            private set { m_Hide = value; }
        }

        protected string m_LogType = "LogicKeywordGridItem";

        /// <summary>
        /// Any exception from Reset is logged under the "LogicList" category.
        /// </summary>
        public KeywordGridElem()
        {
            try
            {
                this.Reset();
            }
            catch (Exception ex)
            {
                IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException("LogicList", ex);
            }
        }

        /// <summary>
        /// Fields are filled in order; if one conversion throws, for example an explicit cast of a
        /// wrapper, the remaining fields keep their Reset defaults and the exception is logged. A
        /// null source throws on the first line, leaving the whole element at its defaults.
        /// </summary>
        public KeywordGridElem(IDAKeywordGridElem _kwdGridItem)
            : this()
        {
            try
            {
                this.Keyword = Logic.LogicFactoryInternal.Instance.CreateILogicKeyword("keywordGridItem.constructor",_kwdGridItem.Keyword);
                this.TabID.CopyFrom(_kwdGridItem.TabID);
                this.X.CopyFrom(_kwdGridItem.PositionX);
                this.Y.CopyFrom(_kwdGridItem.PositionY);
                // The stored ints are ARGB values; for example -65536 (0xFFFF0000) becomes opaque
                // red.
                this.BackColor = Color.FromArgb((int)_kwdGridItem.BackColor);
                this.ForeColor = Color.FromArgb((int)_kwdGridItem.ForeColor);
                this.Hide.Value = (bool)_kwdGridItem.Hide;
                this.Num.Value = (int)_kwdGridItem.Num;
            }
            catch (Exception ex)
            {
                IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException("LogicList", ex);
            }
        }

        /// <summary>
        /// Replaces every wrapper with a new instance instead of clearing it, so references
        /// obtained earlier from Num, X, Hide and the others stay detached with their old values.
        /// Both colours become ARGB 0, transparent black, and any exception is swallowed without
        /// logging.
        /// </summary>
        public void Reset()
        {
            try
            {
                this.Keyword = Logic.LogicFactory.Instance.CreateILogicKeyword("KwdGridItem.Reset");

                this.m_Num = new DataPrimitif<int>();

                this.m_TabID = new DataPrimitif<int>();

                this.X = new DataPrimitif<byte>();

                this.Y = new DataPrimitif<byte>();

                this.BackColor = Color.FromArgb(0);

                this.ForeColor = Color.FromArgb(0);

                this.Hide = new DataPrimitif<bool>();
            }
            catch
            {
            }
        }

        #region ILogicString Membres

        /// <summary>
        /// Returns the keyword text through its conversion to string, or an empty string if Keyword
        /// is null or the conversion throws.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return this.Keyword.Value;
            }
            catch
            {
                // don't log
            }
            return "";
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Orders by keyword text only, ignoring Num, tab and position; an object that is not a
        /// grid element gives -1, and with no catch here, a null Keyword throws to the caller.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is ILogicKeywordGridElem)
            {
                // comparaison sur le mot cle
                return this.Keyword.Value.CompareTo((obj as ILogicKeywordGridElem).Keyword.Value);
            }
            return -1;
        }

        #endregion

        #region ILogicRemote Members

        /// <summary>
        /// The result starts as NOT_OK with no value and is returned that way if ToIDA yields null
        /// (SaveIntoDB on null then throws) or if saving throws, after logging.
        /// </summary>
        public ReturnCodeGeneric<IDAKeywordGridElem> Save()
        {
            ReturnCodeGeneric<IDAKeywordGridElem> _RetVal = new ReturnCodeGeneric<IDAKeywordGridElem>(ReturnCode.NOT_OK, null);

            try
            {
                IDAKeywordGridElem o_KeywordGridItem = this.ToIDA();
               
                _RetVal.ReturnCode = o_KeywordGridItem.SaveIntoDB(false);

                // The data object is returned after the save so the caller can read whatever
                // SaveIntoDB set on it.
                _RetVal.ReturnValue = o_KeywordGridItem;
            }
            catch (Exception ex)
            {
                IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return _RetVal;
        }

        #endregion

        #region ILogicInternalRemote Members
        
        /// <summary>
        /// Returns null if the factory or any later step throws, and the exception is only
        /// logged.
        /// </summary>
        public IDAKeywordGridElem ToIDA()
        {
            IDAKeywordGridElem o_IDAKeywordGridItem = null;

            try
            {
                o_IDAKeywordGridItem = DAFactory.Instance.CreateIDAKeywordGridElem("LogicKeywordGridItem.Save");
                // Converting with ToArgb is the inverse of Color.FromArgb in the data constructor,
                // so alpha survives a round trip.
                o_IDAKeywordGridItem.BackColor.Value = BackColor.ToArgb();

                o_IDAKeywordGridItem.ForeColor.Value = ForeColor.ToArgb();
                o_IDAKeywordGridItem.PositionX.Value = X.Value;
                o_IDAKeywordGridItem.PositionY.Value = Y.Value;

                o_IDAKeywordGridItem.Hide.CopyFrom(Hide);

                // Only the keyword's text, type and ID are written into the nested data keyword;
                // the cast is needed to reach ID, and a keyword of another type makes the cast
                // null and the access throw, which sends the method to the catch.
                o_IDAKeywordGridItem.Keyword.Value.Value = this.Keyword.Value;
                o_IDAKeywordGridItem.Keyword.Type.Value = this.Keyword.Type.Value;
                o_IDAKeywordGridItem.Keyword.KWID.Value = (this.Keyword as ILogicInternalKeyword).ID.Value;

                o_IDAKeywordGridItem.Num.Value = this.Num.Value;
                o_IDAKeywordGridItem.TabID.Value = this.TabID.Value;
            }
            catch (Exception ex)
            {
                IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                o_IDAKeywordGridItem = null;
            }

            return o_IDAKeywordGridItem;
        }

        #endregion

        #region ILogicInternalKeywordGridItem Membres

        /// <summary>
        /// Returns null if the factory result is not an internal grid element; the keyword is
        /// cloned so the copy can be edited on its own, while the colours are value types and copy
        /// directly.
        /// </summary>
        public object Clone()
        {
            ILogicInternalKeywordGridElem o_KeywordGridItem = Logic.LogicFactory.Instance.CreateILogicKeywordGridElem("KeywordGridItem - Clone") as ILogicInternalKeywordGridElem;

            if (o_KeywordGridItem != null)
            {
                o_KeywordGridItem.BackColor = this.BackColor;
                o_KeywordGridItem.ForeColor = this.ForeColor;

                o_KeywordGridItem.Hide.CopyFrom(this.Hide);

                o_KeywordGridItem.Keyword = this.Keyword.Clone() as ILogicInternalKeyword;

                o_KeywordGridItem.TabID.CopyFrom(this.TabID);

                o_KeywordGridItem.X.CopyFrom(this.X);
                o_KeywordGridItem.Y.CopyFrom(this.Y);

                o_KeywordGridItem.Num.CopyFrom(this.Num);
            }
            return o_KeywordGridItem;
        }

        #endregion

        #region IEquatable<ILogicKeywordGridItem> Membres

        /// <summary>
        /// Distinct elements are equal when their Num values match and
        /// this.Keyword.Equals(_other.Keyword) holds, which for Keyword compares IDs. For example,
        /// Num 4 with keyword ID 12 equals another Num 4 with ID 12 whatever their tab, position or
        /// colours; a null Keyword on this side gives false, and exceptions are logged and give
        /// false.
        /// </summary>
        public bool Equals( ILogicKeywordGridElem _other )
        {
            try
            {
                if (_other == null)
                {       // Pas d'instance Object
                    return false;
                }
                else if (ReferenceEquals(this, _other))
                {      // Meme instance
                    return true;
                }
                else if (this.Num.Value == _other.Num.Value &&
                   (ReferenceEquals(this, _other) || (this.Keyword != null && this.Keyword.Equals(_other.Keyword))))
                {       // Memes données
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        #endregion
    }
}
