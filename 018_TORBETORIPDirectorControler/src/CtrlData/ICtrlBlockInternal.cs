namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using logicData = TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlBlock: the public members plus the conversion to and from the logic object. Implemented by Block (016).
	/// </summary>
	internal interface ICtrlBlockInternal : ICtrlBlock, ICtrlDataBaseInternal<ICtrlBlockInternal, logicData.ILogicBlock>, IEquatable<logicData.ILogicBlock>
	{
	}
}
