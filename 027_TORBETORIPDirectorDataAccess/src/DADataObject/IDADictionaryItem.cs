/*
 * Describes a dictionary tree node with keyword data, its own and parent node IDs, a position, and
 * a Reset method.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADictionaryItem
    {
        void Reset();

        int DictID { get; set; }
        IDAKeywordData KeywordData { get; set; }
        int NodeID { get; set; }
        int ParentNodeID { get; set; }
        int Position { get; set; }
    }
}
