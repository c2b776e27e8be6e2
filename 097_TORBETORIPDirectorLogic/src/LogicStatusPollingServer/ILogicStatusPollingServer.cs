/*
 * Declares a cloneable channel description and a generic event payload that reports a channel
 * together with the old and new value of a property.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingServer
{
    #region ILogic Event Channel

    interface ILogicEventChannel : ICloneable
    {
        uint				SerialNumber { get; set; }
        byte				ChannelNum { get; set; }
		CIPRemoteConstants.LsmChannelType ChannelType { get; set; }
        uint				RoutageMachineNum { get; set; }
		string				ChannelName { get; set; }
        byte				NumUser { get; set; }
    }
    #endregion

    #region ILogic Status Polling Channel Value Event Data T : struct

    /// <summary>
    /// T has no generic constraint; the synchro DB server interface uses it with uint and byte.
    /// </summary>
    interface ILogicStatusPollingChannelValueEventData<T>
    {
        ILogicEventChannel  EventChannel { get; }
        T                   NewValue { get; }
        T                   OldValue { get; }
    }
    #endregion
}
