namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// None is the last member, not 0, so a default-initialised value is AspectRatio.
    /// </summary>
    enum DAFilterCodecManagerIIDataEnum
    {
        AspectRatio,
        IpdVideoFormat,
        VideoFormat,
        VideoBitRate,
        VideoCodec,
        VideoWrapper,
        VideoFrequency,
        VideoMode,
        AudioType,
        ContentType,
        None,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        FileWrapper = 11,
        LsmVideoFormat = 12,
        VideoCompressionType = 13,
    }
}
