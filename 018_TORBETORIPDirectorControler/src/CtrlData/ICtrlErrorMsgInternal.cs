namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using ILogicErrorServer = TORBETOR.IPDirector.Logic.LogicErrorServer;
	using TORBETOR.IPDirector.Infrastructure;

	/// <summary>
	/// Internal face of ICtrlErrorMsg: the public members plus the conversion to and from the logic object. Implemented by ErrorMsg (016).
	/// </summary>
	internal interface ICtrlErrorMsgInternal : ICtrlErrorMsg, ICtrlDataBaseInternal<ICtrlErrorMsg, ILogicErrorServer.ILogicErrorMsg>, IEquatable<ILogicErrorServer.ILogicErrorMsg>
	{
	}
}
