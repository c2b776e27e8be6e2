namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal face of ICtrlKeywordGrid. No class implements it here.
	/// </summary>
	internal interface ICtrlKeywordGridInternal : ICtrlKeywordGrid
	{
	}
}
