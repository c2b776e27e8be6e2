namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Public face of the CSV tree-item static (CSVTreeItemStatic, 016); its factories are on
	/// ICtrlCSVTreeItemInternalStatic.
	/// </summary>
	public interface ICtrlCSVTreeItemStatic
	{
	}
}
