namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlLogAssociatedClip: the public members plus the conversion to and from the logic object. Implemented by LogAssociatedClip (016).
	/// </summary>
	internal interface ICtrlLogAssociatedClipInternal : ICtrlLogAssociatedClip, ICtrlDataBaseInternal<ICtrlLogAssociatedClipInternal, ILogicLogAssetName>, IEquatable<ILogicLogAssetName>
	{
	}
}
