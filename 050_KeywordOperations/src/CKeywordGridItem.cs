/*
 * Places one keyword on a grid tab, holding the keyword, the tab ID, X and Y positions, two
 * colors, a hidden flag and a visible label. CompareTo orders items by the keyword's Num and then
 * by its PK, so sorting a tab's item list puts items with equal Num in PK order. The constructor
 * runs Reset, which gives each new item an empty keyword.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace KeywordOperations
{
    public class CKeywordGridItem : System.IComparable
    {
        #region Members
        CKeywordData m_KeywordData;
        int m_TabID;
        short m_X;
        short m_Y;
        Color m_BackColor;
        Color m_ForeColor;
        bool m_Hide;
        /// <summary>
        /// Reset does not touch this field, so it stays null on a new item until it is set.
        /// </summary>
        string m_VisibleLabel;
        #endregion

        #region Accessors
        public CKeywordData KeywordData
        {
            get { return m_KeywordData; }
            set { m_KeywordData = value; }
        }

        public int TabID
        {
            get { return m_TabID; }
            set { m_TabID = value; }
        }

        public short X
        {
            get { return m_X; }
            set { m_X = value; }
        }

        public short Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; }
        }

        public bool Hide
        {
            get { return m_Hide; }
            set { m_Hide = value; }
        }

        public string VisibleLabel
        {
            get { return m_VisibleLabel; }
            set { m_VisibleLabel = value; }
        }

        #endregion

        public CKeywordGridItem()
        {
            try
            {
                Reset();
            }
            catch { }
        }

        public void Reset()
        {
            try
            {
                KeywordData = new CKeywordData();
                m_TabID = 0;
                X = 0;
                Y = 0;
                // Color.FromArgb(0) packs all four channels as zero, giving transparent black,
                // which is not equal to Color.Empty.
                BackColor = Color.FromArgb(0);
                ForeColor = Color.FromArgb(0);
                Hide = false;
            }
            catch { }
        }

        public override string ToString()
        {
            try
            {
                // Throws inside the try if KeywordData is null, and the catch then returns an
                // empty string.
                return KeywordData.Value;
            }
            catch { }
            return "";
        }

        #region IComparable Members

        /// <summary>
        /// Compares Num first and uses PK only on a tie. For example, Num 2 with PK 9 and Num 2
        /// with PK 4 sort PK 4 first, while Num 1 sorts before Num 2 whatever the PKs. Any other
        /// argument type, including null, raises ApplicationException, so a list that mixes types
        /// cannot be sorted. A null KeywordData on either side raises NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is CKeywordGridItem)
            {
                if (this.KeywordData.Num == ((CKeywordGridItem)obj).KeywordData.Num)
                    return this.KeywordData.PK.CompareTo(((CKeywordGridItem)obj).KeywordData.PK);
                else
                    return this.KeywordData.Num.CompareTo(((CKeywordGridItem)obj).KeywordData.Num);
            }
            else throw (new System.ApplicationException("The method or operation is not implemented."));
        }
        #endregion
    }
}
