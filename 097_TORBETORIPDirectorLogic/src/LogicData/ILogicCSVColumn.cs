using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A tree item with a settable header, comparable by equality with a plain string.
    /// </summary>
    internal interface ILogicCSVColumn : ILogicCSVTreeItem, ICloneable, IEquatable<string>
    {
        string Header { get; set; }
    }
}
