namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlLogsheetRelevantMedia: the public members plus the conversion to and from the logic object. Implemented by LogsheetRelevantMedia (016).
	/// </summary>
	internal interface ICtrlLogsheetRelevantMediaInternal : ICtrlLogsheetRelevantMedia, ICtrlDataBaseInternal<ICtrlLogsheetRelevantMediaInternal, ILogicLogsheetRelevantMedia>, IEquatable<ILogicLogsheetRelevantMedia>
	{
	}
}
