/*
 * Byte bit flags for element kinds that combine with OR. For example, Asset | Timeline is 5.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;

    [Flags]
    internal enum CtrlBinRulesFilter : byte
    {
        None = 0,
        Asset = 1,
        Playlist = 2,
        Timeline = 4
    }
}
