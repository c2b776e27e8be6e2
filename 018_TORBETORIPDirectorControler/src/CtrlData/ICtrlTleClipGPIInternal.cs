namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlTleClipGPI: the public members plus the conversion to and from the logic object. Implemented by TleClipGPI (016).
	/// </summary>
	internal interface ICtrlTleClipGPIInternal : ICtrlTleClipGPI, ICtrlTleGPIInternal, ICtrlDataBaseInternal<ILogicTleClipGPI>
	{
	}
}
