/*
 * Declares a VTR device by its device type and video mode, both CIPRemoteConstants enums, with
 * Clone and a From/To pair that takes and returns an IDAVtrDevice.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What VtrDevice offers through this interface.
    /// </summary>
    internal interface ILogicVtrDevice
    {
        CIPRemoteConstants.VtrDeviceType DeviceType { get; set; }
        CIPRemoteConstants.LSM_Video VtrVideoMode { get; set; }
        object Clone();
        void From(IDAVtrDevice _obj);
        IDAVtrDevice To();
    }
}
