namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicUserManager;
	using TORBETOR.IPDirector.Infrastructure;

	/// <summary>
	/// Internal face of ICtrlDurationSetting: the public members plus the conversion to and from the logic object. Implemented by DurationSetting (016).
	/// </summary>
	internal interface ICtrlDurationSettingInternal : ICtrlDurationSetting, ICtrlDataBaseInternal<ICtrlDurationSettingInternal, ILogicDurationSetting>
	{
	}
}
