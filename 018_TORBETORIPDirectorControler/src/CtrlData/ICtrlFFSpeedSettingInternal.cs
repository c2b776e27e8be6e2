namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicUserManager;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlFFSpeedSetting: the public members plus the conversion to and from the logic object. Implemented by FFSpeedSetting (016).
	/// </summary>
	internal interface ICtrlFFSpeedSettingInternal : ICtrlFFSpeedSetting, ICtrlDataBaseInternal<ICtrlFFSpeedSettingInternal, ILogicFFSpeedSetting>
	{
	}
}
