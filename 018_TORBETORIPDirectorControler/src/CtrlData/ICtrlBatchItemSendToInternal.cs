namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Diagnostics.Contracts;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlBatchItemSendTo: the public members plus the conversion to and from the logic object. Implemented by BatchItemSendTo (016).
	/// </summary>
	internal interface ICtrlBatchItemSendToInternal : ICtrlBatchItemSendTo, ICtrlDataBaseInternal<ICtrlBatchItemSendToInternal, ILogicBatchItemSendTo>, IEquatable<ILogicBatchItemSendTo>
	{
	}
}
