namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Public face of the row list (DataRowList, 016); the collection members are on
	/// ICtrlDataRowListInternal.
	/// </summary>
	public interface ICtrlDataRowList
	{
	}
}
