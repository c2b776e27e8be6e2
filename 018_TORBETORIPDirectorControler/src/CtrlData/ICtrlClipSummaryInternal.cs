namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicPlayer;
	using System;

	/// <summary>
	/// Internal face of ICtrlClipSummary: the public members plus the conversion to and from the logic object. Implemented by ClipSummary (016).
	/// </summary>
	internal interface ICtrlClipSummaryInternal : ICtrlClipSummary, ICtrlDataBaseInternal<ILogicClipSummary>, IEquatable<ILogicClipSummary>
	{
	}
}
