namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlCategory: the public members plus the conversion to and from the logic object. Implemented by Category (016).
	/// </summary>
	internal interface ICtrlCategoryInternal : ICtrlCategory, ICtrlDataBaseInternal<ICtrlCategoryInternal, ILogicCategory>, IEquatable<ILogicCategory>
	{
	}
}
