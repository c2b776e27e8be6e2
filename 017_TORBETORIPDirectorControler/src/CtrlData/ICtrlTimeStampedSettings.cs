/*
 * Maps each CtrlTimeStampCommandSettingsType to one UInt32, since dictionary keys are unique; the
 * setter replaces the whole dictionary.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlTimeStampedSettings
    {
        Dictionary<CtrlTimeStampCommandSettingsType, UInt32> Settings { get; set; }
    }
}
