namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;

	/// <summary>
	/// Internal face of ICtrlRollGroup: the public members plus the conversion to and from the logic object. Implemented by RollGroup (016).
	/// </summary>
	internal interface ICtrlRollGroupInternal : ICtrlRollGroup, ICtrlDataBaseInternal<ILogicRollGroup>, IEquatable<ILogicRollGroup>
	{
	}
}
