using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What ToolBar offers through this interface.
    /// </summary>
    internal interface ILogicInternalToolBar : ILogicToolBar
    {
    }
}
