namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using logicUserManager = TORBETOR.IPDirector.Logic.LogicUserManager;

	/// <summary>
	/// Internal face of ICtrlTimeSetting: the public members plus the conversion to and from the logic object. Implemented by TimeSetting (016).
	/// </summary>
	internal interface ICtrlTimeSettingInternal : ICtrlTimeSetting, ICtrlDataBaseInternal<ICtrlTimeSettingInternal, logicUserManager.ILogicTimeSetting>
	{
	}
}
