namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlDCGatewayInput: the public members plus the conversion to and from the logic object. Implemented by DCGatewayInput (016).
	/// </summary>
	internal interface ICtrlDCGatewayInputInternal : ICtrlDCGatewayInput, ICtrlDataBaseInternal<ILogicDCGatewayInput>, System.ICloneable
	{
	}
}
