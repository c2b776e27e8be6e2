namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlVtrDevice: the public members plus the conversion to and from the logic object. Implemented by VtrDevice (016).
	/// </summary>
	internal interface ICtrlVtrDeviceInternal : ICtrlVtrDevice, ICtrlDataBaseInternal<Logic.LogicData.ILogicVtrDevice>
	{
	}
}
