using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlSettingBase: the public members plus the conversion to and from the
	/// logic setting. Implemented by SettingBase (016).
	/// </summary>
	internal interface ICtrlSettingBaseInternal<T> : ICtrlSettingBase<T>, ICtrlDataBaseInternal<ICtrlSettingBaseInternal<T>, ILogicSettingBase>
	{
	}
}
