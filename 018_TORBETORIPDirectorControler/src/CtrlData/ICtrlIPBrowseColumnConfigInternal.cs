namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlIPBrowseColumnConfig: the public members plus the conversion to and from the logic object. Implemented by IPBrowseColumnConfig (016).
	/// </summary>
	internal interface ICtrlIPBrowseColumnConfigInternal : ICtrlIPBrowseColumnConfig, ICtrlDataBaseInternal<ICtrlIPBrowseColumnConfigInternal, ILogicIPBrowseColumnConfig>
	{
	}
}
