/*
 * Pairs a keyword's text with its type as a data contract. Value starts empty, and Type starts at
 * the enum's zero value.
 */
using System;
using System.Runtime.Serialization;

namespace IPWSInterface.Keyword
{
    [Serializable]
    [DataContract ]
    public class wsKeyword_V01 : IPWSInterface.wsObject
    {
        private string m_Value = String.Empty;
        private wsKeywordType_V01 m_Type;

        [DataMember]
        public string Value
        {
            get { return this.m_Value; }
            set { this.m_Value = value; }
        }

        [DataMember]
        public wsKeywordType_V01 Type
        {
            get { return this.m_Type; }
            set { this.m_Type = value; }
        }

        /// <summary>
        /// Sets nothing of its own; the field initializers above provide the defaults.
        /// </summary>
        public wsKeyword_V01()
            : base()
        { 
        }
    }
}
