using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A bin with a wrapped description, date and BinType enum. Because it extends ILogicSendTo, a
    /// bin is one kind of value that ILogicBatchItemSendTo.GetSendItem can return.
    /// </summary>
    internal interface ILogicBin : ICloneable, IEquatable<ILogicBin>, ILogicSendTo
    {
        DataPrimitif<string> Description { get; set; }
        DataPrimitif<DateTime> Date { get; set; }
        DataEnum<CIPRemoteConstants.BinType, byte> Type { get; set; }
    }
}
