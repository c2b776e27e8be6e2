namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Marks an item kept in a converted collection: T is the control-side type, U the logic type.
	/// ICtrlMetaDataLogsheetMetaProfileInternal is its only user.
	/// </summary>
	internal interface ICtrlDataBaseItemColectionInternal<T, U>
	{
	}
}
