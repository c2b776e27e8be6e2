namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlDataTimelineSourceItem. No class implements it here.
	/// </summary>
	internal interface ICtrlDataTimelineSourceItemInternal : ICtrlDataTimelineSourceItem
	{
	}
}
