namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicBin;

	/// <summary>
	/// Internal face of ICtrlBin: the public members plus the conversion to and from the logic object. Implemented by Bin (016).
	/// </summary>
	internal interface ICtrlBinInternal : ICtrlBin, ICtrlDataBaseInternal<ICtrlBinInternal, ILogicBin>, IEquatable<ILogicBin>
	{
	}
}
