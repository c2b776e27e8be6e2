namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Xml.Serialization;
	using System.Windows;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlXMLUnit: the public members plus the conversion to and from the logic object. Implemented by XMLUnit (016).
	/// </summary>
	internal interface ICtrlXMLUnitInternal : ICtrlXMLUnit, ICtrlDataBaseInternal<ICtrlXMLUnitInternal, ILogicXMLUnit>, IEquatable<ILogicXMLUnit>
	{
	}
}
