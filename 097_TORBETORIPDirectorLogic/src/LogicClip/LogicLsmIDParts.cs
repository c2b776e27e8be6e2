/*
 * Flags enum of LsmID parts whose values can be combined; All is Clip, Camera and NumUser
 * together, 1 | 2 | 4 = 7.
 */
#pragma warning disable 1591
namespace TORBETOR.IPDirector.Logic.LogicClip
{
    [System.Flags]
    internal enum LogicLsmIDParts
    {
        None = 0,
        Clip = 1,
        Camera = 2,
        NumUser = 4,
        All = Clip | Camera | NumUser
    }
}
