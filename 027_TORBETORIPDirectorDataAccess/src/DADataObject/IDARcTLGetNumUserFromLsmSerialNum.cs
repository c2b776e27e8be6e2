/*
 * Lookup result in which Found tells whether NumUser holds an answer.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARcTLGetNumUserFromLsmSerialNum
    {
        bool Found { get; set; }
        byte NumUser { get; set; }
    }
}
