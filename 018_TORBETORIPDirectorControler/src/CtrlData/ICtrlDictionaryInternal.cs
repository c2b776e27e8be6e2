namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using logicdata = TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlDictionary: the public members plus the conversion to and from the logic object. Implemented by Dictionary (016).
	/// </summary>
	internal interface ICtrlDictionaryInternal : ICtrlDictionary, ICtrlDataBaseInternal<ICtrlDictionaryInternal, logicdata.ILogicKeywordTree>, IEquatable<logicdata.ILogicKeywordTree>
	{
	}
}
