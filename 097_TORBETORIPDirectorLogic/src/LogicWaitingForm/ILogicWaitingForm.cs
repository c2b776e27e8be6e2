/*
 * Contract for a list of operations keyed by Guid. Callers add or remove operations, mark them
 * running with optional progress, set their status with optional errors, and read counts and the
 * percent completed. Four events report additions, status changes, the running operation and newly
 * added errors.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicWaitingForm
{
    internal interface ILogicWaitingForm
    {
        void AddError(Guid _guid, List<XMLReturnCode> _errors);
        void AddError(Guid _guid, XMLReturnCode _error);
        void AddOperation(List<ILogicOperation> _operations);
        void RemoveOperation(List<Guid> _operationsGuid);
        void RemoveOperation(List<ILogicOperation> _operations);
        void ClearOperations();
        void SetOperationRunning(Guid _guid);
        /// <summary>
        /// This overload also passes a progress value of type byte, the same type as
        /// ILogicOperation.ProgressPct.
        /// </summary>
        void SetOperationRunning(Guid _guid, byte _progressPct);
        void SetOperationStatus(Guid _guid, LogicOperationStatus _status);
        void SetOperationStatus(Guid _guid, LogicOperationStatus _status, List<XMLReturnCode> _errors);

        int NotRunOperationCount { get; }
        int AlreadyRunOperationCount { get; }
        int TotalOperationCount { get; }
        int PercentCompleted { get; }
        List<ILogicOperation> Operations { get; }

        event IPEvent<ILogicWaitingForm, List<ILogicOperation>>.IPEventEventHandler eOperationAdded;
        event IPEvent<ILogicWaitingForm, List<ILogicOperation>>.IPEventEventHandler eOperationStatusChanged;
        event IPEvent<ILogicWaitingForm, ILogicOperation>.IPEventEventHandler eRunningOperationChanged;
        event IPEvent<ILogicWaitingForm, KeyValuePair<Guid, List<XMLReturnCode>>>.IPEventEventHandler eErrorsAdded;
    }
}
