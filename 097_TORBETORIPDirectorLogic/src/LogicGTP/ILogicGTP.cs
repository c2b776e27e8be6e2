/*
 * Disposable contract for a gateway connection that raises events for status changes and
 * still-alive timecodes, holds the current production id, and returns the cuts for an out timecode
 * inside a return code.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicGTP
{
    internal interface ILogicGTP : IDisposable
    {

        event IPEvent<ILogicGTP, LogicDCGatewayStatus>.IPEventEventHandler eGatewayStatusChanged;
        
        event IPEvent<ILogicGTP, TimeCode>.IPEventEventHandler eGatewayStillAlive;
        
        int CurrentProductionId { get; set; }

        ReturnCodeGeneric<List<Cut>> GetCuts(TimeCode _tcOut);
    }
}
