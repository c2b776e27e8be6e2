/*
 * Holds one keyword record: an integer key, its text value, a type byte, a tab number, an ordinal
 * and a pair of colours, all exposed through plain properties. Instances are built either empty,
 * via Reset, or with value, key and optionally type set directly, which leaves the other fields at
 * their defaults. IsSelected tests the value against a list of strings. CompareTo orders records
 * by key alone, so sorting a list of them sorts by key.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using System.Drawing;
using System.Data.Entity;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Подготовка данных. 
    /// </summary>
    internal class KeywordData : IDAKeywordData, IComparable
    {
        private int m_PK;
        private string m_Value;
        private byte m_Type;
         private byte m_TabNum;        
        private int m_Num;

        /// <summary>
        /// Reset assigns these same two colours, so a reset object matches a freshly constructed
        /// one.
        /// </summary>
        private Color m_BackColorDDLeave = Color.DimGray;

        private Color m_ForeColorDDLeave = Color.White;

        /// <summary>
        /// These static fields are shared by every instance; the properties below carry Obsolete
        /// with the error flag set, so any code that reads or writes them fails to compile.
        /// </summary>
        private static byte m_ParticipantID = 255;
        private static byte m_NormalID = 0;
       
        

        [Obsolete("Dangerous static value, fix this before use !!!", true)]
        public static byte ParticipantID
        {
            get { return m_ParticipantID; }
            set { m_ParticipantID = value; }
        }

        [Obsolete("Dangerous static value, fix this before use !!!", true)]
        public static byte NormalID
        {
            get { return m_NormalID; }
            set { m_NormalID = value; }
        }


        /// <summary>
        /// Конструктор . Обнуляет все поля класса
        /// </summary>
        public KeywordData()
        {
            try
            {
                Reset();
            }
            catch { }
        }

        /// <summary>
        /// Конструктор. Задаёт значение и первичный ключ
        /// </summary>
        public KeywordData(string _value, int _PK)
        {
            // TabNum and Num are left at zero here, and the colours keep their initializer values.
            try
            {
                m_Value = _value;
                m_Type = 0;
                m_PK = _PK;
            }
            catch { }
        }

        /// <summary>
        /// Конструктор. Задаёт значение, первичный ключ и тип
        /// </summary>
        public KeywordData(string _value, int _PK, byte _type)
        {
            try
            {
                m_Value = _value;
                m_Type = _type;
                m_PK = _PK;
            }
            catch { }
        }



        /// <summary>
        /// Обнуление всех полей класса
        /// </summary>
        public void Reset()
        {
            try
            {
                // TabNum is reset through its field and the rest through their properties, which
                // only store the value, so the effect is the same.
                PK = 0;
                Value = string.Empty;
                Type = 0;
                m_TabNum = 0;
                Num = 0;
                BackColorDDLeave = Color.DimGray;
                ForeColorDDLeave = Color.White;
            }
            catch { }
        }

        /// <summary>
        /// Переопределение метода ToString 
        /// </summary>
        /// <returns>
        /// строку Value
        /// </returns>
        public override string ToString()
        {
            try
            {
                return Value;
            }
            catch { }
            return string.Empty;
        }

        public bool IsSelected(object[] _aString)
        {
            try
            {
                // An empty value or an empty array gives false; a null value or a null array
                // throws inside the try and also ends in false.
                if (m_Value.Length > 0 && _aString.Length > 0)
                {
                    // Each element is cast to string; a non-string or null element throws, and the
                    // catch returns false even if a later element would have matched.
                    foreach (String str in _aString)
                    {
                        // Only trailing spaces of the candidate are removed, and the comparison is
                        // ordinal and case-sensitive, so Value "abc" matches "abc  " but not "
                        // abc" or "ABC".
                        String strCurr = str.TrimEnd(' ');
                        if (m_Value == (strCurr))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public int CompareTo(object obj)
        {
            // Any argument that is not a KeywordData, null included, returns -1, which places this
            // instance before it. For keys 3 and 7 the result is negative.
            if (obj is KeywordData)
            {
                return this.PK.CompareTo(((KeywordData)obj).PK);
            }
            else return -1;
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
            get { return m_Type;}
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

        public System.Drawing.Color BackColorDDLeave
        {
            get { return m_BackColorDDLeave; }
            set { m_BackColorDDLeave = value; }
        }

        public System.Drawing.Color ForeColorDDLeave
        {
            get { return m_ForeColorDDLeave;}
            set { m_ForeColorDDLeave = value;}
        }

        public bool IsParticipant
        {
            get { throw new NotImplementedException(); }
        }


    }
}
