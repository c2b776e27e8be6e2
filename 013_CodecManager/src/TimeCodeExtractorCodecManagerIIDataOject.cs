/*
 * Holds the fields of IDATimeCodeExtractorCodecManagerDataOject as a mutable record with plain
 * get/set properties and no change flags. The parameterless constructor fills unset markers
 * through the setters. The other constructor copies its seven arguments into the backing fields
 * without any check.
 */
using RenlaNix;

namespace CodecManager
{
    public partial class TimeCodeExtractorCodecManagerIIDataOject : TORBETOR.IPDirector.DataAccess.DACodecManager.IDATimeCodeExtractorCodecManagerDataOject
    {
        #region Properties
        private int m_FileType;
        public int FileType
        {
            get { return m_FileType; }
            set { m_FileType = value; }
        }

        private byte m_AspectRatio;
        public byte AspectRatio
        {
            get { return m_AspectRatio; }
            set { m_AspectRatio = value; }
        }

        private byte m_videoFormat;
        public byte VideoFormat
        {
            get { return m_videoFormat; }
            set { m_videoFormat = value; }
        }

        private string m_Extension;
        public string Extension
        {
            get { return m_Extension; }
            set { m_Extension = value; }
        }

        private int m_FileTypeID;
        public int FileTypeID
        {
            get { return m_FileTypeID; }
            set { m_FileTypeID = value; }
        }

        private int m_VideoResolution;
        public int VideoResolution
        {
            get { return m_VideoResolution; }
            set { m_VideoResolution = value; }
        }

        private int m_DataTypeID;
        public int DataTypeID
        {
            get { return m_DataTypeID; }
            set { m_DataTypeID = value; }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Unset markers differ by field. FileType and DataTypeID use -1, the two byte fields use
        /// 255 (a byte cannot hold -1), and FileTypeID and VideoResolution start at 0.
        /// </summary>
        public TimeCodeExtractorCodecManagerIIDataOject()
        {
            FileType = -1;
            AspectRatio = 255;
            VideoFormat = 255;
            Extension = "";
            FileTypeID = 0;
            VideoResolution = 0;
            DataTypeID = -1;
        }

        /// <summary>
        /// _DataTypeID comes before _VideoResolution, the reverse of the property order, so
        /// positional callers must follow the parameter list. Extension is stored as passed,
        /// including null.
        /// </summary>
        public TimeCodeExtractorCodecManagerIIDataOject(int _FileType,
                                                byte _AspectRatio,
                                                byte _videoFormat,
                                                string _Extension,
                                                int _FileTypeID,
                                                int _DataTypeID,
                                                int _VideoResolution)
        {
            m_FileType = _FileType;
            m_AspectRatio = _AspectRatio;
            m_videoFormat = _videoFormat;
            m_Extension = _Extension;
            m_FileTypeID = _FileTypeID;
            m_VideoResolution = _VideoResolution;
            m_DataTypeID = _DataTypeID;
        }
        #endregion
    }
}
