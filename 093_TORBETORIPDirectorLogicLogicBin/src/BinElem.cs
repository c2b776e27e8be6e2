using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// A bin element known only by its kind and ID (LogicFactoryInternal.CreateILogicBinElem).
    /// </summary>
    internal class BinElem : ILogicBinElem
    {
        public BinElem(CIPRemoteConstants.BinElemType _binElemType, int _id)
        {
            BinElemType = _binElemType;
            ID = new DataPrimitif<int>(_id);
        }

        public CIPRemoteConstants.BinElemType BinElemType { get; private set; }
        public DataPrimitif<int> ID { get; private set; }
    }
}
