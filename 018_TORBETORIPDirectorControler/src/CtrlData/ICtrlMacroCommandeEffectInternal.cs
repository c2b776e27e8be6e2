namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlMacroCommandeEffect. No class implements it here.
	/// </summary>
	internal interface ICtrlMacroCommandeEffectInternal : ICtrlMacroCommandeEffect
	{
	}
}
