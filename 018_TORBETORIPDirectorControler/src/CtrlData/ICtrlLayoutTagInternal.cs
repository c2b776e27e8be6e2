namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using LogicData = TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlLayoutTag: the public members plus the conversion to and from the logic object. Implemented by LayoutTag (016).
	/// </summary>
	internal interface ICtrlLayoutTagInternal : ICtrlLayoutTag, ICtrlDataBaseInternal<ICtrlLayoutTagInternal, LogicData.ILogicLayoutTag>, IEquatable<LogicData.ILogicLayoutTag>
	{
	}
}
