/*
 * Exposes the play step values as a list of ints through a getter only.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData{
    internal interface ICtrlTlePlaySteps{
        List<int> Steps { get; }
    }
}
