/*
 * Declares a registry of software player elements keyed by Guid: add with a Guid, remove by
 * element, look up by Guid, list as a Guid-to-string map or Guid list, and report count changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSoftwarePlayer
{
    interface ICtrlSoftwarePlayerStatic
    {
        event IPEvent<ICtrlSoftwarePlayerStatic, int>.IPEventEventHandler eNumberOfInstanceChanged;

        int InstancesCount { get;}
        void AddSoftwarePlayerInstance(Guid _instanceGuid, FrameworkElement _instance);
        void RemoveSoftwarePlayerInstance(FrameworkElement _instance);
        FrameworkElement GetSoftwarePlayerFromGuid(Guid _guid);
        Dictionary<Guid, string> GetSoftwarePlayerList();
        List<Guid> GetSoftwarePlayerGuidList();
    }
}
