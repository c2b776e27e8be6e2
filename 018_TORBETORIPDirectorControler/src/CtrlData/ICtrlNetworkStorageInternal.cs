namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlNetworkStorage: the public members plus the conversion to and from the logic object. Implemented by NetworkStorage (016).
	/// </summary>
	internal interface ICtrlNetworkStorageInternal : ICtrlNetworkStorage, ICtrlDataBaseInternal<ILogicNetworkStorage>, IEquatable<ILogicNetworkStorage>
	{
	}
}
