using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlTleReplaceGPI: the GPI members plus the conversion to and from the logic
	/// object. Implemented by TleReplaceGPI (016).
	/// </summary>
	internal interface ICtrlTleReplaceGPIInternal : ICtrlTleReplaceGPI, ICtrlTleGPIInternal, ICtrlDataBaseInternal<ILogicTleReplaceGPI>
	{
	}
}
