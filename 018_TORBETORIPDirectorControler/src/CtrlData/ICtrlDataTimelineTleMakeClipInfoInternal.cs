namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Controler.CtrlData;

	/// <summary>
	/// Internal face of ICtrlDataTimelineTleMakeClipInfo. Implemented by DataTimelineTleMakeClipInfo (016).
	/// </summary>
	internal interface ICtrlDataTimelineTleMakeClipInfoInternal : ICtrlDataTimelineTleMakeClipInfo
	{
	}
}
