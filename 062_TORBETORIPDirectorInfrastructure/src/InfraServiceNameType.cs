#region using

#endregion // using

namespace TORBETOR.IPDirector.Infrastructure
{
    // we define enum here because they are use by these classes
    namespace InfraZeroConfigProtocol
    {
        /// <summary>
        /// Declared here with the protocol classes; Unknown = 0 is the default for unmatched names.
        /// </summary>
        internal enum InfraServiceNameType
        {
            Unknown = 0,          // Default value
            None = Unknown,

            IPWSService,
            IPWSServiceTest,
            IPXTAJobs,
            IPXTAccess,
            IPXFile,
            IPXsquare
        }
    }
}
