#region "Using..."
using System;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Flags set; Wildcart | Equals = 0x03 requests both options together.
    /// </summary>
    [Flags]
    enum DAStringOption : uint
    {
        None = 0x00,
        Wildcart = 0x01,
        Equals = 0x02
    }
}
