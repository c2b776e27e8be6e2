namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlXTNode. No class implements it here.
	/// </summary>
	internal interface ICtrlXTNodeInternal : ICtrlXTNode
	{
	}
}
