namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlKeyword: the public members plus the conversion to and from the logic object. Implemented by Keyword (016).
	/// </summary>
	internal interface ICtrlKeywordInternal : ICtrlKeyword, ICtrlDataBaseInternal<ICtrlKeywordInternal, ILogicKeyword>, IEquatable<ILogicKeyword>
	{
	}
}
