namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Controler.CtrlData;
	using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
	using TORBETOR.IPDirector.Controler.CtrlTimeline;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;

	/// <summary>
	/// Internal face of ICtrlTimeStampedSettings: the public members plus the conversion to and from the logic object. Implemented by TimeStampedSettings (016).
	/// </summary>
	internal interface ICtrlTimeStampedSettingsInternal : ICtrlTimeStampedSettings, ICtrlDataBaseInternal<ICtrlTimeStampedSettingsInternal, ILogicTimeStampedSettings>
	{
	}
}
