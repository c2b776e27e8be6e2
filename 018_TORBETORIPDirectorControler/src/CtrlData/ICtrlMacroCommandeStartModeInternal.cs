namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlMacroCommandeStartMode. No class implements it here.
	/// </summary>
	internal interface ICtrlMacroCommandeStartModeInternal : ICtrlMacroCommandeStartMode
	{
	}
}
