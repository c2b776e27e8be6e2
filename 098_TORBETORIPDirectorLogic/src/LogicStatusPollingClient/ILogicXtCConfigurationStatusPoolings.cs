/*
 * Holds per-machine registration records in a list; CleanMachineTable receives the whole
 * Guid-keyed table of such sets.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    interface ILogicXtCConfigurationStatusPoolings
    {
        List<ILogicXtConfigurationStatusPooling> aMachine { get; }
        int AddMachine(uint _IdMachine);
        void CleanMachineTable(Dictionary<Guid, ILogicXtCConfigurationStatusPoolings> _Configuration);
    }
}
