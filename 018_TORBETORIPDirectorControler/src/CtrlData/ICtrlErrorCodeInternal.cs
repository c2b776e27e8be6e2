namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic.LogicErrorServer;

	/// <summary>
	/// Internal face of ICtrlErrorCode: the public members plus the conversion to and from the logic object. Implemented by ErrorCode (016).
	/// </summary>
	internal interface ICtrlErrorCodeInternal : ICtrlErrorCode, ICtrlDataBaseInternal<ICtrlErrorCode, ILogicErrorCode>
	{
	}
}
