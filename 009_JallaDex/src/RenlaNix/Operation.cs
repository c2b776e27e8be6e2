using System;

namespace RenlaNix
{
    /// <summary>
    /// A long operation shown in the shared waiting dialog (IWaitFormManager), which knows it by
    /// its Guid.
    /// </summary>
    [Serializable]
    public class Operation
    {
        public enum OperationType
        {
            Save,
            MakeClip,
            eOperationTypeDelete,
            LOOP,
            KEYWORD_TREE,
            IMPORT_METADATA_PROFILE,
            OPERATION_TYPE_CUSTOM_PROGRESSIVE
        }

        /// <summary>
        /// State of the operation; callers spell the end states in several ways, each spelling
        /// being the same value.
        /// </summary>
        public enum OperationStatus
        {
            Requested,
            Running,
            Done,
            FINISHED = Done,
            COMPLETED = Done,
            SUCCEEDED = Done,
            eTraitementReussi = Done,
            OPERATION_STATUS_SUCCESSFULLNESS = Done,
            Failed,
            FAIL = Failed,
            FAILED = Failed,
            RAN_INTO_ERROR = Failed,
            OPERATION_STATUS_FAILURE = Failed
        }

        private readonly Guid m_Guid = Guid.NewGuid();
        private readonly OperationType m_Type;
        private readonly string m_Description;

        public Operation(OperationType _type, string _description)
        {
            m_Type = _type;
            m_Description = _description;
            Status = OperationStatus.Requested;
        }

        public Guid Guid { get { return m_Guid; } }

        public OperationType Type { get { return m_Type; } }

        public string Description { get { return m_Description; } }

        public OperationStatus Status { get; set; }
    }

    /// <summary>
    /// Where code reaches the shared waiting dialog; set by the dialog's owner when it starts.
    /// </summary>
    public static class StaticWaitForm
    {
        public static IWaitFormManager Manager;
    }
}
