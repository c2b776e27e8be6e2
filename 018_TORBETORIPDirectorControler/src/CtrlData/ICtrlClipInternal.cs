namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Internal face of ICtrlClip: the public members plus the conversion to and from the logic object. Implemented by Clip (016).
	/// </summary>
	internal interface ICtrlClipInternal : ICtrlClip, ICtrlDataBaseInternal<ILogicClip>
	{
	}
}
