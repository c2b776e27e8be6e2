/*
 * Keeps a VTR device's type and video mode on the controller side and converts them to and from
 * the logic-layer device. From stores a clone of the logic device and copies both values through
 * setters that raise PropertyChanged only on change. To writes them back into the kept device,
 * creating one through the logic factory when none exists, and returns that same object. Errors
 * are logged rather than thrown.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	#region VtrDevice

	/// <summary>
	/// ICtrlVtrDevice Controler implementation
	/// </summary>
	internal class VtrDevice : DataBase<Logic.LogicData.ILogicVtrDevice>,
													 ICtrlVtrDevicePrivate,
													 ICtrlVtrDeviceInternal
	{
		private CIPRemoteConstants.VtrDeviceType m_DeviceType;
		private CIPRemoteConstants.LSM_Video m_VtrVideoMode;

		#region Public properties

		/// <summary>
		/// Source Vtr Device
		/// </summary>
		public Logic.LogicData.ILogicVtrDevice SourceVtrDevice { get; private set; }

		/// <summary>
		/// DeviceType (VDR or VTR)
		/// </summary>
		public CIPRemoteConstants.VtrDeviceType DeviceType
		{
			get { return m_DeviceType; }
			set
			{
				if (m_DeviceType != value)
				{
					m_DeviceType = value;
					OnPropertyChanged("DeviceType");
				}
			}
		}

		/// <summary>
		/// Current VTR video mode.
		/// </summary>
		public CIPRemoteConstants.LSM_Video VtrVideoMode
		{
			get { return m_VtrVideoMode; }
			set
			{
				if (m_VtrVideoMode != value)
				{
					m_VtrVideoMode = value;
					OnPropertyChanged("VtrVideoMode");
				}
			}
		}	
		#endregion	


		#region Member functions

		public override void From(Logic.LogicData.ILogicVtrDevice _obj)
		{
			try
			{
				// Cloning first keeps the caller's object out of later To calls; a null argument
				// throws here and leaves everything unchanged.
				SourceVtrDevice = (Logic.LogicData.ILogicVtrDevice)_obj.Clone();
				DeviceType = SourceVtrDevice.DeviceType;
				VtrVideoMode = SourceVtrDevice.VtrVideoMode;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		public override Logic.LogicData.ILogicVtrDevice To()
		{
			try
			{
				// Created on first use, so To also works before any From; m_LogType is passed as
				// the factory's label.
				if (null == this.SourceVtrDevice)
				{
					this.SourceVtrDevice = Logic.LogicFactory.Instance.CreateILogicVtrDevice(m_LogType);
				}
				this.SourceVtrDevice.DeviceType = this.DeviceType;
				this.SourceVtrDevice.VtrVideoMode = this.VtrVideoMode;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			// Null only if creating the device failed.
			return SourceVtrDevice;
		}
		#endregion
	}
	#endregion

}
