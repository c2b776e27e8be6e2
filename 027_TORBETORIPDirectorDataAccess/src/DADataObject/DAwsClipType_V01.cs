namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DAwsClipType_V01
    {
        /// <summary>
        /// Zero means the clip type is undefined. The explicit values keep the web-service contract
        /// fixed.
        /// </summary>
        Undefined = 0,
        Xt = 1,
        File = 2,
        Stream = 3,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        AUDIO = 4,
        AUDIO_VIDEO = 5,
        LOW_RES = 6,
        Normal = 8,
        VIDEO = 7,
    }
}
