namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlCSVColumnPosibilities: the public members plus the conversion to and from the logic object. Implemented by CSVColumnPosibilities (016).
	/// </summary>
	internal interface ICtrlCSVColumnPosibilitiesInternal : ICtrlCSVColumnPosibilities, ICtrlDataBaseInternal<ILogicCSVColumnPosibilities>
	{
	}
}
