/*
 * Links a media item ID to the LSM serial number and Mode of its source item. The constructor
 * fixes all three values, and only get-only properties expose them.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class MediaItemIdSourceItemModeSourceItemLsmSerialNum : IDAMediaItemIdSourceItemModeSourceItemLsmSerialNum
    {
        private int m_mediaItemId;

        public int MediaItemId
        {
            get { return m_mediaItemId; }
        }

        private uint m_sourceItemLsmSerialNum;

        public uint SourceItemLsmSerialNum
        {
            get { return m_sourceItemLsmSerialNum; }
        }

        private CIPRemoteConstants.Mode m_sourceItemMode;

        public CIPRemoteConstants.Mode SourceItemMode
        {
            get { return m_sourceItemMode; }
        }

        /// <summary>
        /// The constructor takes the ID, then the serial number, then the mode, while the class
        /// name lists the mode before the serial number. Each parameter has a different type, so
        /// passing them in the wrong order fails to compile.
        /// </summary>
        public MediaItemIdSourceItemModeSourceItemLsmSerialNum(int _mediaItemId, uint _sourceItemLsmSerialNum, CIPRemoteConstants.Mode _sourceItemMode)
        {
            this.m_mediaItemId = _mediaItemId;
            this.m_sourceItemLsmSerialNum = _sourceItemLsmSerialNum;
            this.m_sourceItemMode = _sourceItemMode;
        }
    }
}
