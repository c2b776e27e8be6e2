/*
 * Pairs a weekday with an On flag, both settable.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlDay
    {
        DayOfWeek DayName { get; set; }
        bool On { get; set; }
    }
}
