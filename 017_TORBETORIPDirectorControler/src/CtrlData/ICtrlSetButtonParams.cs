/*
 * Three settable Boolean parameters: EnabledOrChecked, PlayOrPause and Value.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSetButtonParams
    {
        Boolean EnabledOrChecked    { get; set; }

        Boolean PlayOrPause         { get; set; }

        Boolean Value               { get; set; }
    }
}
