using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// An element that a bin holds (asset, edit, timeline, playlist...): its kind and its ID.
    /// </summary>
    internal interface ILogicBinElem
    {
        CIPRemoteConstants.BinElemType BinElemType { get; }
        DataPrimitif<int> ID { get; }
    }
}
