using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A CSV column with wrapped BIField and PK integers. Listing ILogicCSVTreeItem, ICloneable and
    /// IEquatable&lt;string&gt; again, when ILogicCSVColumn already brings them in, has no effect
    /// in C#.
    /// </summary>
    internal interface ILogicCSVBatchItemInfo : ILogicCSVColumn, ILogicCSVTreeItem, ICloneable, IEquatable<string>
    {
        DataPrimitif<int> BIField { get; set; }
        DataPrimitif<int> PK { get; set; }
    }
}
