using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;


namespace TORBETOR.IPDirector.Logic.LogicData
{
	/// <summary>
	/// IPDirector class to represent a VTR device with its video mode
	/// </summary>
    internal class VtrDevice : ILogicInternalVtrDevice
	{
        protected string m_LogType = "VTRController";

		/// <summary>
		/// constructor
		/// </summary>
		public VtrDevice()
		{
			// Defaults apply until From or the setters replace them.
			DeviceType = CIPRemoteConstants.VtrDeviceType.XMLDEVICE_VTR1;
			VtrVideoMode = CIPRemoteConstants.LSM_Video.STD_TYPE_AUTO;
		}

		/// <summary>
		/// type of the VTR device
		/// </summary>
		public CIPRemoteConstants.VtrDeviceType DeviceType { get; set; }

		/// <summary>
		/// video mode of the VTR device
		/// </summary>
		public CIPRemoteConstants.LSM_Video VtrVideoMode { get; set; }

		/// <summary>
		/// ICloneable.Clone
		/// </summary>
		public object Clone()
		{
			// Stays null if the factory call fails, so callers can receive null.
			ILogicInternalVtrDevice copy = null;

			try
			{
                copy = (ILogicInternalVtrDevice)Logic.LogicFactory.Instance.CreateILogicVtrDevice(m_LogType);
				copy.DeviceType = DeviceType;
				copy.VtrVideoMode = VtrVideoMode;
			}
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

			return copy;
		}

		/// <summary>
		/// create the DAData from the DADataObject.IDAVtrDevice
		/// </summary>
		public void From(IDAVtrDevice _obj)
		{
			try
			{
                if (_obj != null)
                {
                    // Reads Value directly, so a storage object with no DeviceType or VtrVideoMode
                    // throws; the exception is only logged, and DeviceType may already have
                    // changed while VtrVideoMode keeps its old value.
                    DeviceType = _obj.DeviceType.Value;
                    VtrVideoMode = _obj.VtrVideoMode.Value;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
		}

		/// <summary>
		/// create the DADataObject.IDAVtrDevice from the DAData
		/// </summary>
		public IDAVtrDevice To()
		{
			// Returns null when the factory fails, or a partly filled object when a later
			// assignment fails.
			IDAVtrDevice daObj = null;

			try
			{
                daObj = DAFactory.Instance.CreateIDAVtrDevice(m_LogType);
				daObj.DeviceType.Value = DeviceType;
				daObj.VtrVideoMode.Value = VtrVideoMode;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

			return daObj;
		}
	}
}
