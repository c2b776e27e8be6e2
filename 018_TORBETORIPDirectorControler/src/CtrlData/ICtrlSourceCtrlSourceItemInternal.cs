namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlSourceCtrlSourceItem. No class implements it here.
	/// </summary>
	internal interface ICtrlSourceCtrlSourceItemInternal : ICtrlSourceCtrlSourceItem
	{
	}
}
