namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// State of a button
	/// </summary>
	internal enum ButtonState
	{
		/// <summary>
		/// Numeric values are fixed; a stored or compared integer depends on them.
		/// </summary>
		Disabled = 0,
		Enabled = 1,
		On = 2
	}
}
