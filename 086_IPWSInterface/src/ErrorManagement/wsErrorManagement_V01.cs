/*
 * Carries one error report, made of its type, a text description and a date, as a data contract.
 * Date starts at DateTime.MinValue and ErrorType at its enum's zero value until they are set.
 */
using System;
using System.Runtime.Serialization;

namespace IPWSInterface.ErrorManagement
{
    [DataContract ]
    public class wsErrorManagement_V01 : wsObject
    {
        private wsErrorType_V01 m_ErrorType;
        private string m_Description = String.Empty;
        private DateTime m_Date = DateTime.MinValue;

        [DataMember]
        public wsErrorType_V01 ErrorType
        {
            get { return this.m_ErrorType; }
            set { this.m_ErrorType = value; }
        }

        [DataMember]
        public string Description
        {
            get { return this.m_Description; }
            set { this.m_Description = value; }
        }

        [DataMember]
        public DateTime Date
        {
            get { return this.m_Date; }
            set { this.m_Date = value; }
        }
    }
}
