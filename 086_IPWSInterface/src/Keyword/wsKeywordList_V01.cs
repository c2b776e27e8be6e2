/*
 * Groups up to five keywords in fixed, separately named slots as a data contract. Each slot is a
 * plain read/write property with no checks.
 */
using System;
using System.Runtime.Serialization;

namespace IPWSInterface.Keyword
{
    [Serializable]
    [DataContract ]
    public class wsKeywordList_V01 : IPWSInterface.wsObject
    {
        /// <summary>
        /// Each slot is filled with a default keyword when the list is created with new, so its
        /// getter does not return null unless null is assigned. DataContractSerializer does not run
        /// field initializers, so a deserialized list holds only what the message carried.
        /// </summary>
        private wsKeyword_V01 m_KWID1 = new wsKeyword_V01();
        private wsKeyword_V01 m_KWID2 = new wsKeyword_V01();
        private wsKeyword_V01 m_KWID3 = new wsKeyword_V01();
        private wsKeyword_V01 m_KWID4 = new wsKeyword_V01();
        private wsKeyword_V01 m_KWID5 = new wsKeyword_V01();

        [DataMember]
        public wsKeyword_V01 KWID1
        {
            get { return this.m_KWID1; }
            set { this.m_KWID1 = value; }
        }

        [DataMember]
        public wsKeyword_V01 KWID2
        {
            get { return this.m_KWID2; }
            set { this.m_KWID2 = value; }
        }

        [DataMember]
        public wsKeyword_V01 KWID3
        {
            get { return this.m_KWID3; }
            set { this.m_KWID3 = value; }
        }

        [DataMember]
        public wsKeyword_V01 KWID4
        {
            get { return this.m_KWID4; }
            set { this.m_KWID4 = value; }
        }

        [DataMember]
        public wsKeyword_V01 KWID5
        {
            get { return this.m_KWID5; }
            set { this.m_KWID5 = value; }
        }
    }
}
