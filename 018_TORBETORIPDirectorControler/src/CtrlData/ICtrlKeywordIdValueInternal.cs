namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;

	/// <summary>
	/// Internal face of ICtrlKeywordIdValue: the public members plus the conversion to and from the logic object. Implemented by KeywordIdValue (016).
	/// </summary>
	internal interface ICtrlKeywordIdValueInternal : ICtrlKeywordIdValue, ICtrlDataBaseInternal<ILogicKeywordIdValue>, IEquatable<ILogicKeywordIdValue>
	{
	}
}
