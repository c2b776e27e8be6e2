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
        None
    }
}
