/*
 * Declares the internal action for setting a machine's TTL GPI by binding its params, check and
 * execute types to the generic action base, with a factory for its params.
 */
using System;

//namespaces Infrastructure
using CommonInfra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using txtType = System.String;
using uintType = System.UInt32;

//namespaces Logic
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSetTTLGpiAction : ILogicActionBase<ILogicSetTTLGpiParams, ILogicSetTTLGpiCheck, ILogicSetTTLGpiExecute, IEmpty, ILogicUserManagerPrivate>
    {
        /// <summary>
        /// Builds the params from a machine id and TTL GPI value, returned inside a generic return
        /// code.
        /// </summary>
        ReturnCodeGeneric<ILogicSetTTLGpiParams> CreateParams(uint _machineID, LogicGpiTTL _gpiTTL);
    }
}
