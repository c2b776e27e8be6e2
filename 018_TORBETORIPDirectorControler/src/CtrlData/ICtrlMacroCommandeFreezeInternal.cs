namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlMacroCommandeFreeze. No class implements it here.
	/// </summary>
	internal interface ICtrlMacroCommandeFreezeInternal : ICtrlMacroCommandeFreeze
	{
	}
}
