/*
 * Received command exposing the version as a string and as a System.Version.
 */
using System;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicRemoteVersion : ILogicReceivedCommandData
    {
        string GetVersion { get; }
        Version GetVersionWithOutDate { get; }
    }
}
