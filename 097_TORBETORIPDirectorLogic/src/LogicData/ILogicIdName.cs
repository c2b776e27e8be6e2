/*
 * Read-only pairing of an int ID with a string Name.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicIdName
    {
        int ID { get; }

        string Name { get; }
    }
}
