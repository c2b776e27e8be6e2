/*
 * Declares a VTR device data object that exposes only its device type and video mode, both as
 * DataEnum properties with byte as the second type argument.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAVtrDevice : IDADataObjectBase<IDAVtrDevice>
    {
        #region -   Properties  -

        DataEnum<CIPRemoteConstants.VtrDeviceType, byte> DeviceType { get; }
        DataEnum<CIPRemoteConstants.LSM_Video, byte> VtrVideoMode { get; }
        #endregion
    }
}
