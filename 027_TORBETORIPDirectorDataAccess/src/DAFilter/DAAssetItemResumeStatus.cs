using System;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Flags enum. With and WithNo are separate bits, so both can be set together, giving 3.
    /// </summary>
    [Flags]
    internal enum DAAssetItemResumeStatus : uint
    {
        None = 0x00000000,
        With = 0x00000001,
        WithNo = 0x00000002,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        DA_ASSET_ITEM_RESUME_IS = With,
        DA_ASSET_ITEM_RESUME_NOT_TEST = None,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DAAssetItemResumeStatusDELETED = 3,
        DAAssetItemResumeStatusNONE = None,
    }
}
