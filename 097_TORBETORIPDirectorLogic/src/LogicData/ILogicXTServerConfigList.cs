/*
 * Declares a list of XT server configurations, exposed as a getter-only List of
 * ILogicXTServerConfigInfo whose items callers can still add or remove.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What XTServerConfigList offers through this interface.
    /// </summary>
    internal interface ILogicXTServerConfigList
    {
        List<ILogicXTServerConfigInfo> XTServerConfigInfoList { get; }
    }
}
