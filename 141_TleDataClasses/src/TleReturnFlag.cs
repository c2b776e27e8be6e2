using System;

namespace TleDataClasses
{
    /// <summary>
    /// None is 0xffff, which includes every other bit. Testing a result with HasFlag(None) only
    /// matches 0xffff, and None combined with anything stays None.
    /// </summary>
    [Flags]
    public enum TleReturnFlag
    {
        None			        = 0xffff,
        Success			        = 0x0001,
        Failed			        = 0x0002,
        BadIndex		        = 0x0004,
        NotInitialized	        = 0x0008,
        /// <summary>
        /// The left and right sizes are separate flags, so both can be reported in one result.
        /// </summary>
        InvalidSizeLeft	        = 0x0010,
        InvalidSizeRight        = 0x0020,
        InvalidOperation        = 0x0040,
        NoChange                = 0x0080,
        ReloadFromXT            = 0x0100,
    }
}
