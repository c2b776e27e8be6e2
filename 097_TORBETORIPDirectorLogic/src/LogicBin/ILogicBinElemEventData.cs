using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// Data of ILogicBinManager.eBinElemAdded: the bin and the element put in it.
    /// </summary>
    internal interface ILogicBinElemAddedEventData
    {
        int BinID { get; }
        int ElemID { get; }
        CIPRemoteConstants.BinElemType ElemType { get; }
    }

    /// <summary>
    /// Data of ILogicBinManager.eBinElemRemoved: the bin and the element taken out of it.
    /// </summary>
    internal interface ILogicBinElemRemovedEventData
    {
        int BinID { get; }
        int ElemID { get; }
        CIPRemoteConstants.BinElemType ElemType { get; }
    }
}
