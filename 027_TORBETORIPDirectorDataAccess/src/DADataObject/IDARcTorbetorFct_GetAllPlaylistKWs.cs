/*
 * One result row holding a byte type code and a string value.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARcTorbetorFct_GetAllPlaylistKWs
    {
        byte Type { get; set; }
        string Value { get; set; }
    }
}
