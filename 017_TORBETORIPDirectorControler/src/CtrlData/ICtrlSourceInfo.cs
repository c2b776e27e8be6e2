/*
 * Pairs a settable SourceName with a settable XTName.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlSourceInfo
    {
        String SourceName { get; set; }

        String XTName { get; set; }
    }
}
