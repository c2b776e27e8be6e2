namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Windows;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicPlayer;

	/// <summary>
	/// Internal face of ICtrlClipIPInfos: the public members plus the conversion to and from the logic object. Implemented by ClipIPInfos (016).
	/// </summary>
	internal interface ICtrlClipIPInfosInternal : ICtrlClipIPInfos, ICtrlDataBaseInternal<ILogicClipIPInfos>
	{
	}
}
