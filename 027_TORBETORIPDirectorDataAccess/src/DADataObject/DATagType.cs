/*
 * Tag kinds as single-bit byte values that can be combined with OR; ALL sets all eight bits.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DATagType : byte
    {
        NONE = 0x00,
        SWAP = 0x01,
        GPI = 0x02,
        AUDIO_LEVEL_OUT = 0x04,
        AUDIO_LEVEL_IN = 0x08,
        EFFECT_GPI = 0x10,
        LOCATOR = 0x20,
        ALL = 0xFF
    }
}
