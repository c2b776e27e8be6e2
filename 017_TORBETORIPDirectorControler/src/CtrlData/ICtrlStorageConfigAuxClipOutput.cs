/*
 * Pairs an ICtrlStorage with a CtrlConfigAuxClipOutput and a ConfigAvailable flag; the flag does
 * not stop Config from being set.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlStorageConfigAuxClipOutput
    {
        ICtrlStorage Storage { get; set; }

        CtrlConfigAuxClipOutput Config { get; set; }

        Boolean ConfigAvailable { get; set; }
    }
}
