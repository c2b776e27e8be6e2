using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What XMLUnitSerialNumber offers through this interface.
    /// </summary>
    internal interface ILogicInternalXMLUnitSerialNumber : ILogicXMLUnitSerialNumber
    {
    }
}
