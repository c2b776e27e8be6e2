namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlLogsheetAssetInfo: the public members plus the conversion to and from the logic
	/// object. LogsheetAssetInfo (016) implements it through ICtrlLogsheetAssetInfoPrivate.
	/// </summary>
	internal interface ICtrlLogsheetAssetInfoInternal : ICtrlLogsheetAssetInfo, ICtrlDataBaseInternal<ICtrlLogsheetAssetInfo, ILogicLogsheetAssetInfo>, IEquatable<ILogicLogsheetAssetInfo>
	{
	}
}
