using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Provide TC limits
    /// </summary>
    internal class TimeCodeLimits : IDATimeCodeLimits
    {

        /// <summary>
        /// Get or set the TimeCodePrimary of start point
        /// </summary>
        public TimeCode TimeCodePrimaryIn
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the TimeCodePrimary of end point
        /// </summary>
        public TimeCode TimeCodePrimaryOut
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the TimeCodeTod of start point
        /// </summary>
        public TimeCode TimeCodeTodIn
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the TimeCodeTod of end point
        /// </summary>
        public TimeCode TimeCodeTodOut
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the TimeCodeUser of start point
        /// </summary>
        public TimeCode TimeCodeUserIn
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the TimeCodeUser of end point
        /// </summary>
        public TimeCode TimeCodeUserOut
        {
            get;
            set;
        }
    }
}
