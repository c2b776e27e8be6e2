/*
 * Macro command action kinds, numbered 0 to 7 in declaration order, and the two macro types, whose
 * values are 10 and 20.
 */
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DAMacroCommandeActionType
    {
         IpdTag,
         IpdEffect,
         IpdStartMode,
         IpdDefaultTransition,
         IpdReplace,
         IpdTimelineEffect,
         IpdTimelineGPI,
         IpdFreeze
    }

    internal enum DAMacroType
    {
        Playlist = 10,
        Timeline = 20
    }
}
