using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What ToolBarItem offers through this interface.
    /// </summary>
    internal interface ILogicInternalToolBarItem : ILogicToolBarItem
    {
    }
}
