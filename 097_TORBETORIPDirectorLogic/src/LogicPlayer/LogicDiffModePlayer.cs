using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Difference Mode
    /// </summary>
    internal enum LogicDiffModePlayer : int
    {
        /// <summary>
        /// The values are explicit because this enum is backed by int; changing any value changes
        /// what each code means.
        /// </summary>
        NONE     =0,
        CLIP_DIFF=1,
        CLIP_EDIT=2,
        PLST_DIFF=3,
        PLST_EDIT=4,
        TL_DIFF  =5,
        TL_EDIT  =6,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PIECONTRO = 7,
        PIECONTROMIXEDRESOLUTION = 8,
        PIEMIXEDMASTERFRAMERATE = 9,
        PIEMIXEDRESOLUTION = 10,
        TIMEBASEDIFFERENT = 11,
        UNKNOWN = 12,
    }
}
