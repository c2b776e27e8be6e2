namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;
	using System.Collections.Generic;
	using System.Drawing;

	/// <summary>
	/// Internal face of ICtrlDataTimelineElem. Implemented by DataTimelineElem (016).
	/// </summary>
	internal interface ICtrlDataTimelineElemInternal : ICtrlDataTimelineElem, ICtrlDataBaseInternal<ILogicDataTimelineElem>
	{
	}
}
