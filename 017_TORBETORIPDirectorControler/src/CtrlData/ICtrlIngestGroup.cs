/*
 * Public description of an ingest group: a date range, a start timecode, duration and frequency
 * integers, a type byte, a GUID string and one Boolean per weekday.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Inherits ICloneable, so Clone returns object and callers must cast the copy back to
    /// ICtrlIngestGroup.
    /// </summary>
    public interface ICtrlIngestGroup : ICloneable
    {
        DateTime DateFrom { get; set; }
        DateTime DateTo { get; set; }
        int Duration { get; set; }
        int Frequence { get; set; }
        Boolean Friday { get; set; }
        String GroupGuid { get; set; }
        Byte GroupType { get; set; }
        int ID { get; set; }
        Boolean Monday { get; set; }
        Boolean Saturday { get; set; }
        Boolean Sunday { get; set; }
        TimeCode TCIn { get; set; }
        Boolean Thursday { get; set; }
        Boolean Tuesday { get; set; }
        Boolean Wednesday { get; set; }

    }
}
