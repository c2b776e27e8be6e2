/*
 * Pairs a read-only integer ID with a name that callers may change.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlIdName
    {
        int ID { get; }
        string Name { get; set; }
    }
}
