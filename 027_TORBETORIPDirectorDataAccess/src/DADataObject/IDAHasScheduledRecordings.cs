using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Online status plus two flags that report whether an asset exists within the minute or within
    /// the hour.
    /// </summary>
    internal interface IDAHasScheduledRecordings
        : IDASourceItemIdSourceId
    {
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        CIPRemoteConstants.OnlineStatus Status
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [asset in minute].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [asset in minute]; otherwise, <c>false</c>.
        /// </value>
        bool AssetInTheMinute
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [asset in hour].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [asset in hour]; otherwise, <c>false</c>.
        /// </value>
        bool AssetInTheHour
        {
            get;
            // Independent of AssetInTheMinute; nothing here makes one flag depend on the other.
            set;
        }
    }
}
