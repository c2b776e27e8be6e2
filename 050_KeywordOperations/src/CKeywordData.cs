/*
 * Describes one keyword: its key PK, its text Value, a Type byte, a tab number, a Num value, and
 * two colors used when its icon leaves the dictionary area. Type separates participants from
 * normal keywords by comparison with the static ParticipantID. That value is shared by every
 * instance and can be changed at run time, which changes IsParticipant for all keywords at once.
 * The IsSelected overloads test whether the keyword's text appears in an array of strings or in a
 * list of dictionary items, and CompareTo orders keywords by PK.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Drawing;
using UserManager;

namespace KeywordOperations
{
    public class CKeywordData : System.IComparable
    {
        #region Members
        private int m_PK;
        private string m_Value;
        private byte m_Type;
        private byte m_TabNum;
        private int m_Num;
        /// <summary>
        /// Static, so one value is shared by all instances. IsParticipant compares against it, and
        /// its default 0xFF equals KeywordType.PERSON.
        /// </summary>
        private static byte m_ParticipantID = 0xFF;
        /// <summary>
        /// Static counterpart for normal keywords; its default 0x00 equals KeywordType.CATEGORY.
        /// </summary>
        private static byte m_NormalID      = 0x00;

        /// <summary>
        /// The two keyword kinds this class knows, as stored in KeyWord.Type: a person is a
        /// participant, a category a normal keyword (the default ParticipantID and NormalID).
        /// </summary>
        public enum KeywordType : byte { CATEGORY = 0x00, PERSON = 0xFF }
        #endregion

        #region Accessors
        public static byte ParticipantID
        {
            get { return m_ParticipantID; }
            set { m_ParticipantID = value; }
        }
        public static byte NormalID
        {
            get { return m_NormalID; }
            set { m_NormalID = value; }
        }

        public int PK
        {
            get { return m_PK; }
            set { m_PK = value; }
        }

        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public byte Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public byte TabNum
        {
            get { return m_TabNum; }
            set { m_TabNum = value; }
        }

        public int Num
        {
            get { return m_Num; }
            set { m_Num = value; }
        }

        Color m_BackColorDDLeave = Color.DimGray;
        /// <summary>
        /// Couleur de fond - lorsque l'icône quitte l'espace du dictionnaire
        /// </summary>
        public Color BackColorDDLeave
        {
            get { return m_BackColorDDLeave; }
            set { m_BackColorDDLeave = value; }
        }

        Color m_ForeColorDDLeave = Color.White;
        /// <summary>
        /// Couleur de la police - lorsque l'icône quitte l'espace du dictionnaire
        /// </summary>
        public Color ForeColorDDLeave
        {
            get { return m_ForeColorDDLeave; }
            set { m_ForeColorDDLeave = value; }
        }

        /// <summary>
        /// Evaluated on each read, so the result follows any later change to the static
        /// ParticipantID. With the defaults, Type 0xFF gives true and 0x00 gives false.
        /// </summary>
        public bool IsParticipant
        {
            get { return m_Type == (CKeywordData.ParticipantID); }
        }
        #endregion

        public CKeywordData()
        {
            try
            {
                Reset();
            }
            catch { }
        }

        /// <summary>
        /// Sets only Value, PK and a Type of 0, and does not call Reset. TabNum and Num therefore
        /// keep their field default of 0, and the two colors keep their initializer values, DimGray
        /// and White.
        /// </summary>
        public CKeywordData(string _value, int _PK)
        {
            try
            {
                this.m_Value = _value;
                this.m_Type = 0;
                this.m_PK = _PK;
            }
            catch { }
        }

        /// <summary>
        /// Same as the two-argument constructor but with an explicit type byte. For example,
        /// passing 0xFF creates a participant under the default ParticipantID.
        /// </summary>
        public CKeywordData(string _value, int _PK, byte _type)
        {
            try
            {
                this.m_Value = _value;
                this.m_Type = _type;
                this.m_PK = _PK;
            }
            catch { }
        }

        #region Methods
        /// <summary>
        /// Value becomes an empty string rather than null, so the Length checks in both IsSelected
        /// overloads do not throw on a reset keyword. The two colors return to their initializer
        /// values.
        /// </summary>
        public void Reset()
        {
            try
            {
                PK = 0;
                Value = "";
                Type = 0;
                m_TabNum = 0;
                Num = 0;
                m_BackColorDDLeave = Color.DimGray;
                m_ForeColorDDLeave = Color.White;
            }
            catch { }
        }
        #endregion

        public override string ToString()
        {
            try
            {
                return Value;
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Check if the keyword is in the array string
        /// </summary>
        /// <param name="_aString"></param>
        /// <returns></returns>
        public bool IsSelected(object[] _aString)
        {
            // Returns true on the first element that, after trimming trailing spaces only, equals
            // Value exactly, case included. For example, Value "Sport" matches "Sport  " but not "
            // Sport". An empty Value or an empty array gives false. A null array, a null element
            // or a non-string element throws inside the try, which also yields false.
            try
            {
                if (this.m_Value.Length > 0 && _aString.Length > 0)
                {
                    foreach (string _str in _aString)
                    {
                        string trimmedValue = _str.TrimEnd(' ');
                        if (m_Value == trimmedValue)
                        {
                            return true;
                        }
                    }
                }
                else
                    return false;
            }
            catch { return false; }
            // Reached when the array is non-empty but no element matched.
            return false;
        }

        /// <summary>
        /// Check if the keyword is in the array list
        /// </summary>
        /// <param name="_list"></param>
        /// <returns></returns>
        public bool IsSelected(ArrayList _list)
        {
            // Compares Value with each item's KeywordData.Value exactly, with no trimming, unlike
            // the array overload. Every element must be a CDictionaryItem; otherwise the cast
            // throws and the method returns false. A null list or an item whose KeywordData is
            // null also returns false.
            try
            {
                if (_list.Count == 0)
                    return false;
                if (this.m_Value.Length == 0)
                    return false;
                foreach (CDictionaryItem item in _list)
                {
                    string keywordValue = item.KeywordData.Value;
                    if (m_Value == keywordValue)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch { return false; }
        }

        #region IComparable Members

        /// <summary>
        /// Orders by PK ascending, so PK 3 sorts before PK 7. Any argument that is not a
        /// CKeywordData, including null, returns -1, which places this instance first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is CKeywordData)
            {
                return this.PK.CompareTo(((CKeywordData)obj).PK);
            }
            return -1;
        }

        #endregion
    }
}
