using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlTleEffectGPI: the GPI members plus the conversion to and from the logic
	/// object. Implemented by TleEffectGPI (016).
	/// </summary>
	internal interface ICtrlTleEffectGPIInternal : ICtrlTleEffectGPI, ICtrlTleGPIInternal, ICtrlDataBaseInternal<ILogicTleEffectGPI>
	{
	}
}
