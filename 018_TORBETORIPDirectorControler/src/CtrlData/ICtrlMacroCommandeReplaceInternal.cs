namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlMacroCommandeReplace. No class implements it here.
	/// </summary>
	internal interface ICtrlMacroCommandeReplaceInternal : ICtrlMacroCommandeReplace
	{
	}
}
