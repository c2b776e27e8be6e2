namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Logic.LogicPlayer;
	using TORBETOR.IPDirector.Infrastructure;
	using System;

	/// <summary>
	/// Internal face of ICtrlSourceInfo: the public members plus the conversion to and from the logic object. Implemented by SourceInfo (016).
	/// </summary>
	internal interface ICtrlSourceInfoInternal : ICtrlSourceInfo, ICtrlDataBaseInternal<ILogicSourceInfo>
	{
	}
}
