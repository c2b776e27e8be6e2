using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What VtrStatus offers through this interface.
    /// </summary>
    internal interface ILogicInternalVtrStatus : ILogicVtrStatus
    {
        IDAVtrStatus To();
    }
}
