/*
 * A display device known only by its name, which can be cloned.
 */
namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicVideoDisplayInformation
    {
        ILogicVideoDisplayInformation Clone();
        string Name { get; set; }
        string ToString();
    }
}
