/*
 * Groups a ProtectIN int, a TodLimitIN timecode, a BorneIn int, a nullable BorneOut and an
 * unsigned LsmSerialNum, all settable. BorneOut alone may be null.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDABorneInOutLsmSerialNumOnline
    {
        int ProtectIN { get; set; }
        TimeCode TodLimitIN { get; set; }
        int BorneIn { get; set; }
        int? BorneOut { get; set; }
        uint LsmSerialNum { get; set; }
    }
}
