namespace LorviDor
{
    /// <summary>
    /// Video standard bits of a video-format byte, as the time code editors test them: the low
    /// three bits hold PAL (1), NTSC (2) or NTSC drop frame (4), the values of TimeCodeEdit.Constants.
    /// </summary>
    [System.Flags]
    public enum EnumVideoFormat : byte
    {
        PAL = 1,
        NTSC = 2,
        Drop30 = 4
    }

    /// <summary>The same standards under the names of the LSM video setting; TimeCodeMask keeps the standard bits.</summary>
    public enum LSMVideo : byte
    {
        Pal = 1,
        NTSCNoDropFrame = 2,
        NTSCDropFrame = 4,
        TimeCodeMask = 7
    }
}
