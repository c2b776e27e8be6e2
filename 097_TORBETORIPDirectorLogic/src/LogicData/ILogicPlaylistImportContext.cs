/*
 * Carries the playlist, bin, LSM serial and page integers used together as an import context.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicPlaylistImportContext
    {
        int PlaylistID { get; set; }
        int BinID { get; set; }
        int LsmSN { get; set; }
        int LsmPage { get; set; }
    }
}
