/*
 * Describes one operation as a data contract: its identifiers, status, error details, progress,
 * timing and what kind of job or transfer it is. All members are plain read/write properties with
 * no checks. The job and transfer kinds use the service-side enums, which ErrCorrespondence
 * converts to and from the CIPRemoteConstants values.
 */
using System;
using System.Runtime.Serialization;

namespace IPWSInterface.ErrorManagement
{
    [DataContract]
    public class wsOperationManagement_V01 : IPWSInterface.wsObject
    {
        /// <summary>
        /// The operation's ID is a string, while the element it acts on and any element it produces
        /// are identified by Guids.
        /// </summary>
        private string m_ID = string.Empty;
        private Guid m_ElementID = Guid.Empty;
        /// <summary>
        /// Status, error type and transfer type have no initializer, so a new instance holds each
        /// enum's zero value.
        /// </summary>
        private wsOperationStatus_V01 m_OperationStatus;
        private wsErrorType_V01 m_ErrorType;
        private string m_Description = String.Empty;
        private DateTime m_Date = DateTime.MinValue;
        /// <summary>
        /// Starts at 0. Nothing here limits the range of values that can be assigned.
        /// </summary>
        private int m_OperationProgress;
        private wsTransfertType_V01 m_TransfertType;
        /// <summary>
        /// Starts explicitly at Undefined, which is also the value ErrCorrespondence returns for
        /// remote job types it cannot match.
        /// </summary>
        private wsXFileJobType_V01 m_XFileJobType = wsXFileJobType_V01.Undefined;
        private DateTime m_DataCreationDate = DateTime.MinValue;
        private string m_ProgressingDevice = String.Empty;
        private Guid m_NewElementID = Guid.Empty;
        /// <summary>
        /// Starts at Int32.MinValue rather than 0, so a duration of zero stays distinct from one
        /// that was never assigned.
        /// </summary>
        private int m_OperationDuration = Int32.MinValue;

        [DataMember]
        public string ID
        {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }

        [DataMember]
        public Guid ElementID
        {
            get { return this.m_ElementID; }
            set { this.m_ElementID = value; }
        }

        [DataMember]
        public wsOperationStatus_V01 OperationStatus
        {
            get { return this.m_OperationStatus; }
            set { this.m_OperationStatus = value; }
        }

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

        [DataMember]
        public int OperationProgress
        {
            get { return this.m_OperationProgress; }
            set { this.m_OperationProgress = value; }
        }

        [DataMember]
        public wsTransfertType_V01 TransfertType
        {
            get { return this.m_TransfertType; }
            set { this.m_TransfertType = value; }
        }

        [DataMember]
        public wsXFileJobType_V01 XFileJobType
        {
            get { return this.m_XFileJobType; }
            set { this.m_XFileJobType = value; }
        }

        [DataMember]
        public DateTime DataCreationDate
        {
            get { return this.m_DataCreationDate; }
            set { this.m_DataCreationDate = value; }
        }

        [DataMember]
        public string ProgressingDevice
        {
            get { return this.m_ProgressingDevice; }
            set { this.m_ProgressingDevice = value; }
        }

        [DataMember]
        public Guid NewElementID
        {
            get { return this.m_NewElementID; }
            set { this.m_NewElementID = value; }
        }

        [DataMember]
        public int OperationDuration
        {
            get { return this.m_OperationDuration; }
            set { this.m_OperationDuration = value; }
        }
    }
}
