using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What User offers through this interface.
    /// </summary>
    internal interface ILogicUserInternal : ILogicUser
    {
    }
}
