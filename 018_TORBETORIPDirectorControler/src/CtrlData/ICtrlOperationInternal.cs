namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicWaitingForm;

	/// <summary>
	/// Internal face of ICtrlOperation: the public members plus the conversion to and from the logic object. Implemented by Operation (016).
	/// </summary>
	internal interface ICtrlOperationInternal : ICtrlOperation, ICtrlDataBaseInternal<ICtrlOperationInternal, ILogicOperation>, IEquatable<ILogicOperation>
	{
	}
}
