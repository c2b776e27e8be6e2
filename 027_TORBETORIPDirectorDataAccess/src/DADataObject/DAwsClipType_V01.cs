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
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        SubClip_OffSubMat_V01 = 9,
        SubClip_OnSubMat_V01 = 10,
        SubClip_V01 = 11,
        Subclip_V02 = 12,
        WsClipTypeAnc = 13,
        WsClipTypeError = 14,
        WsClipTypePids = 15,
        WsClipTypeVideoAndAudio = 16,
    }
}
