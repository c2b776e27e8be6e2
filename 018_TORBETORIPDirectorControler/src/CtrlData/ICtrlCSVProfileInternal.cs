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
	/// Internal face of ICtrlCSVProfile: the public members plus the conversion to and from the logic object. Implemented by CSVProfile (016).
	/// </summary>
	internal interface ICtrlCSVProfileInternal : ICtrlCSVProfile, ICtrlDataBaseInternal<ICtrlCSVProfileInternal, ILogicCSVProfile>, IEquatable<ILogicCSVProfile>
	{
	}
}
