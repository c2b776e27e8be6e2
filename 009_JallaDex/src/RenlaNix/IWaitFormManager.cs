/*
 * Tracks operations by Guid for a waiting form: they are added as a list, then updated by Guid
 * with status, progress or XMLReturnCode errors, and removed by object or Guid, while the form
 * itself is shown, closed, frozen and set topmost separately.
 */
using System;
using System.Collections.Generic;

namespace RenlaNix
{
    public interface IWaitFormManager
    {
        void AddOperation(List<Operation> _operations);

        void SetOperationStatus(Guid _guid, Operation.OperationStatus _status);
        void SetOperationStatus(Guid _guid, Operation.OperationStatus _status, List<XMLReturnCode> _errors);

        void AddError(Guid _guid, XMLReturnCode _error);
        void AddError(Guid _guid, List<XMLReturnCode> _errors);

        void SetOperationRunning(Guid _guid);
        void SetOperationRunning(Guid _guid, byte _progressPct);

        void RemoveOperation(List<Operation> _operations);
        void RemoveOperation(List<Guid> _operationsGuid);

        void ShowWaitingForm();
        void CloseWaitingForm();
        void FreezeWaittingForm();
        void UnFreezeWaittingForm();
        void SetTopMost(bool _status);
    }
}
