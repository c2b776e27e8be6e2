/*
 * Lookup result in which Found tells whether LsmSerialNum holds an answer.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARcTLGetSerialNumFromNumUser
    {
        bool Found { get; set; }
        uint LsmSerialNum { get; set; }
    }
}
