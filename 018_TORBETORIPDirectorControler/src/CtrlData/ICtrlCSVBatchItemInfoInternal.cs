namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlCSVBatchItemInfo: the public members plus the conversion to and from the logic object. Implemented by CSVBatchItemInfo (016).
	/// </summary>
	internal interface ICtrlCSVBatchItemInfoInternal : ICtrlCSVBatchItemInfo, ICtrlCSVTreeItemInternal, ICtrlDataBaseInternal<ILogicCSVColumn>, IEquatable<ILogicCSVColumn>, ICtrlCSVColumnInternal
	{
	}
}
