namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicClip;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlMakeClipInfo: the public members plus the conversion to and from the logic object. Implemented by MakeClipInfo (016).
	/// </summary>
	internal interface ICtrlMakeClipInfoInternal : ICtrlMakeClipInfo, ICtrlDataBaseInternal<ILogicMakeClipInfo>
	{
	}
}
