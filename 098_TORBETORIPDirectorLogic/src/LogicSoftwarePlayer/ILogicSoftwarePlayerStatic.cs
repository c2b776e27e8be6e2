/*
 * Declares a registry of internal players, with add and remove by instance and lookup by the Guid
 * each player exposes, plus a version setting and a path query.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicSoftwarePlayer
{
    internal interface ILogicSoftwarePlayerStatic
    {
        string VersionToUse { get;set; }

        void AddSoftwarePlayerInstance(ILogicSoftwarePlayerInternal _instance);
        void RemoveSoftwarePlayerInstance(ILogicSoftwarePlayerInternal _instance);
        ILogicSoftwarePlayerInternal GetSoftwarePlayerFromGuid(Guid _guid);
        ReturnCodeGeneric<string> GetSoftwarePlayerPath();
    };

}
