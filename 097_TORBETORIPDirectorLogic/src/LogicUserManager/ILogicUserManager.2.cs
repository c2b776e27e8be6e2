#region Using Directives


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal enum LogicTransitionEffectPosition { Before, Center, After };

    internal enum LogicTransitionEffectType { Cut, Mix, WipeLR, WipeRL, WipeUD, WipeDU, AUTOMATIC };

    internal enum LogicViewFileStructure { DoNotDisplay, DisplayFullFileStructure, DisplayRoot, XSEND_2_XT };

    internal enum LogicViewXTStructure { DoNotDisplay, DisplayXTNoPageBank, DisplayXTWithPageBank, VS };

    /// <summary>
    /// RESTORE is a single bit (0x01), so rights combine as flags in a byte; test it with a mask,
    /// not equality.
    /// </summary>
    internal enum LogicXTOperationRights : byte { RESTORE = 0x01 };
}
