/*
 * One port entry of a remote client: user number, machine name, Port and Type strings, a
 * RemoteConfig and VtrConfig, and a parentRemoteClient reference back to an ICtrlRemoteClient. It
 * extends IComparable<ICtrlRemoteClientPort>, so List<T>.Sort() called without a comparer orders
 * ports by the implementer's CompareTo.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlRemoteClientPort : IComparable<ICtrlRemoteClientPort>
    {
        Int32                            NumUser        { get; set; }
        String                           MachineName    { get; set; }
        String                           Port           { get; set; }
        String                           Type           { get; set; }
        ICtrlRemoteConfig                RemoteConfig   { get; set; }
        ICtrlVtrEntryConfig              VtrConfig      { get; set; }
        ICtrlRemoteClient                parentRemoteClient  { get; set; }
        Boolean                          UpdateOtherPorts { get; set; }
        /// <summary>
        /// PortTypeValues and ApplicationTypeValues are get-only, so callers can change the lists'
        /// contents but cannot replace the lists themselves.
        /// </summary>
        List<String>                     PortTypeValues { get; }
        List<String>                     ApplicationTypeValues { get; }
    }
}
