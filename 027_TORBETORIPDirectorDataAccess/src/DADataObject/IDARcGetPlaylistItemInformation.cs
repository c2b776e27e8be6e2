/*
 * Carries a playlist item lookup result: a ReturnValue flag, a clip ID, two short positions and
 * the playlist's name, UMID and PlVarID.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARcGetPlaylistItemInformation
    {
        bool ReturnValue { get; set; }
        string ClipLouthID { get; set; }
        short IpdPos { get; set; }
        short ItPos { get; set; }
        string PlName { get; set; }
        string PlUMID { get; set; }
        string PlVarID { get; set; }
    }

}
