namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Controler.CtrlLogicAction;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

	/// <summary>
	/// Internal face of ICtrlChoiceValue: the public members plus the conversion to and from the logic object. Implemented by ChoiceValue (016).
	/// </summary>
	internal interface ICtrlChoiceValueInternal : ICtrlChoiceValue, ICtrlDataBaseInternal<ILogicChoiceValue>, IEquatable<ILogicChoiceValue>
	{
	}
}
