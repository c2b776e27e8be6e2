/*
 * Declares a begin and end broadcast pair, each keyed only by an Int32 user ID.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    using System;

    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal interface ILogicIpClientUserNotify
    {
        ReturnCode BroadCastBeginSendToFromUser(Int32 _UserID);

        ReturnCode BroadCastEndSendToFromUser(Int32 _UserID);    
    }
}
