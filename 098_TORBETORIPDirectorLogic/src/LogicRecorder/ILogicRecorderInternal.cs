/*
 * Declares the internal recorder contract, joining ILogicRecorder, IDisposable and
 * ILogicMngtActionBase. It adds one Execute overload per recorder action, each taking a
 * Check-typed parameter and returning ReturnCodeGeneric over the matching Execute type. Because
 * IDisposable is part of the contract, whoever holds an implementation must call Dispose.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicRecorder
{
    internal interface ILogicRecorderInternal : ILogicRecorder, IDisposable, ILogicMngtActionBase
    {                
        ReturnCodeGeneric<ILogicLinkToRecExecute> Execute(ILogicLinkToRecCheck _checkParams);
        ReturnCodeGeneric<ILogicUnlinkExecute> Execute(ILogicUnlinkCheck _checkParams);
        ReturnCodeGeneric<ILogicMarkInExecute> Execute(ILogicMarkInCheck _checkParams);
        ReturnCodeGeneric<ILogicMarkOutExecute> Execute(ILogicMarkOutCheck _checkParams);
        ReturnCodeGeneric<ILogicSetInExecute> Execute(ILogicSetInCheck _checkParams);
        ReturnCodeGeneric<ILogicSetOutExecute> Execute(ILogicSetOutCheck _checkParams);
        ReturnCodeGeneric<ILogicClearInExecute> Execute(ILogicClearInCheck _checkParams);
        ReturnCodeGeneric<ILogicClearOutExecute> Execute(ILogicClearOutCheck _checkParams);
        ReturnCodeGeneric<ILogicStartRecExecute> Execute(ILogicStartRecCheck _checkParams);
        ReturnCodeGeneric<ILogicStopRecExecute> Execute(ILogicStopRecCheck _checkParams);
        ReturnCodeGeneric<ILogicLockPanelExecute> Execute(ILogicLockPanelCheck _checkParams);        
    };

}
