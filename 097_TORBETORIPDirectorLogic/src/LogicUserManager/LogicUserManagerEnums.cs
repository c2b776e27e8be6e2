#region Using Directives


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal enum LogicTransitionEffectPosition { Before, Center, After,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        BOTTOM = 3,
        NORMAL = 4,
        TOP = 5,
    };

    internal enum LogicTransitionEffectType { Cut, Mix, WipeLR, WipeRL, WipeUD, WipeDU, AUTOMATIC,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        CUT = 7,
        DISSOLVE = 8,
        MIX = 9,
        PUSH = 10,
        SLIDE = 11,
        WIPE = 12,
    };

    internal enum LogicViewFileStructure { DoNotDisplay, DisplayFullFileStructure, DisplayRoot, XSEND_2_XT,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        MobileUnitOnly = 4,
        ProgramsAndMobileUnit = 5,
        ProgramsOnly = 6,
    };

    internal enum LogicViewXTStructure { DoNotDisplay, DisplayXTNoPageBank, DisplayXTWithPageBank, VS,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        MobileUnitOnly = 4,
        ProgramsAndMobileUnit = 5,
        ProgramsOnly = 6,
    };

    /// <summary>
    /// RESTORE is a single bit (0x01), so rights combine as flags in a byte; test it with a mask,
    /// not equality.
    /// </summary>
    internal enum LogicXTOperationRights : byte { RESTORE = 0x01 };
}
