using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What ClipStatusProvider offers through this interface.
    /// </summary>
    internal interface ILogicClipStatusProvider
    {
    }
}
