namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlNearLineAccessRightsEntry: the public members plus the conversion to and from the logic object. Implemented by NearLineAccessRightsEntry (016).
	/// </summary>
	internal interface ICtrlNearLineAccessRightsEntryInternal : ICtrlNearLineAccessRightsEntry, ICtrlDataBaseInternal<ICtrlNearLineAccessRightsEntryInternal, ILogicNearLineAccessRightsEntry>, IEquatable<ILogicNearLineAccessRightsEntry>
	{
	}
}
