namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using System.Windows;
	using System.Windows.Controls;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlDataLocatorsLocator: the public members plus the conversion to and from the logic object. Implemented by DataLocatorsLocator (016).
	/// </summary>
	internal interface ICtrlDataLocatorsLocatorInternal : ICtrlDataLocatorsLocator, ICtrlDataBaseInternal<ILogicDataLocatorsLocator>
	{
	}
}
