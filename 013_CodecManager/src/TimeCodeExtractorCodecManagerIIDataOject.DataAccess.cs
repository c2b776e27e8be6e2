using DA = TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace CodecManager
{
    /// <summary>
    /// The DataAccess's interface also carries the number of audio tracks, which the conversion of this library
    /// (CodecManagerII.GetFromTimeCodeExtractor) does not read.
    /// </summary>
    public partial class TimeCodeExtractorCodecManagerIIDataOject
    {
        private int m_NbrAudio;
        int DA.IDATimeCodeExtractorCodecManagerDataOject.NbrAudio { get { return m_NbrAudio; } set { m_NbrAudio = value; } }
    }
}
