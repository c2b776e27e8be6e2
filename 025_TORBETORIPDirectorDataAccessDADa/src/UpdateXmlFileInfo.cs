using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Tracks retries for an XML file update on one media item.
    /// </summary>
    internal class UpdateXmlFileInfo : IDAUpdateXmlFileInfo
    {
        /// <summary>
        /// Create an  IDAUpdateXmlFileInfo object.
        /// </summary>
        public UpdateXmlFileInfo()
        {
            MediaItemID = -1;
            // With no retries left and LastTry at DateTime.MinValue, a new object starts with no
            // attempts remaining and no recorded try.
            RetryLeft = 0;
            LastTry   = DateTime.MinValue;
        }

        /// <summary>
        /// Get or set the mediaItemId.
        /// </summary>
        public int MediaItemID
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the number retry left.
        /// </summary>
        public int RetryLeft
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the last Try.
        /// </summary>
        public DateTime LastTry
        {
            get;
            set;
        }
    }
}
