namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlCSVColumn: a CSV column (playlist, logsheet or batch item, 016) converted
	/// to and from its logic column and compared with it.
	/// </summary>
	internal interface ICtrlCSVColumnInternal : ICtrlCSVColumn, ICtrlDataBaseInternal<ILogicCSVColumn>, IEquatable<ILogicCSVColumn>
	{
	}
}
