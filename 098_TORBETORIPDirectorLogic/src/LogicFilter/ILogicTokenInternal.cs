using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    /// <summary>
    /// What Token offers through this interface.
    /// </summary>
    internal interface ILogicTokenInternal : ILogicToken
    {
    }
}
