/*
 * Holds four strings for a video display setup (video format, audio input, audio record and a
 * display device moniker) as plain mutable properties with backing fields.
 */
namespace VideoPanel
{
    public class VideoDisplaySettings
    {
        private string m_VideoFormat;
        private string m_AudioInput;
        private string m_AudioRecord;
        private string m_VideoDisplayDeviceMoniker;

        public string VideoFormat
        {
            get { return m_VideoFormat; }
            set { m_VideoFormat = value; }
        }
        public string AudioInput
        {
            get { return m_AudioInput; }
            set { m_AudioInput = value; }
        }
        public string AudioRecord
        {
            get { return m_AudioRecord; }
            set { m_AudioRecord = value; }
        }
        public string VideoDisplayDeviceMoniker
        {
            get { return m_VideoDisplayDeviceMoniker; }
            set { m_VideoDisplayDeviceMoniker = value; }
        }

        /// <summary>
        /// Stores the four arguments exactly as given, without validation, so any null argument
        /// stays null in the matching property.
        /// </summary>
        public VideoDisplaySettings(string _videoFormat, string _AudioInput, string _AudioRecord, string _moniker)
        {
            m_VideoFormat = _videoFormat;
            m_AudioInput = _AudioInput;
            m_AudioRecord = _AudioRecord;
            m_VideoDisplayDeviceMoniker = _moniker;
        }
        /// <summary>
        /// Sets every field to an empty string, so no property of an instance built this way
        /// returns null until a setter assigns null.
        /// </summary>
        public VideoDisplaySettings()
        {
            m_VideoFormat = "";
            m_AudioInput = "";
            m_AudioRecord = "";
            m_VideoDisplayDeviceMoniker = "";
        }
    }
}
