namespace TORBETOR.IPDirector.Controler.CtrlLogicConfigurationSL
{
	/// <summary>
	/// Internal face of the configuration static controller, as CtrlStaticInternal hands it out.
	/// </summary>
	interface ICtrlLogicConfigurationSLInternal : ICtrlLogicConfigurationSL
	{
	}
}
