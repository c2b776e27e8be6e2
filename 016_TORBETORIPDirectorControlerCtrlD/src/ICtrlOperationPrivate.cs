namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal interface to ICtrlOperation
	/// </summary>
	internal interface ICtrlOperationPrivate : ICtrlOperationInternal
	{
	} //ICtrlOperationPrivate
}
