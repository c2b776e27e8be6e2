namespace LanlaVo
{
	/// <summary>
	/// None is zero, so an unassigned ColumnOrigin field reads as None.
	/// </summary>
	public enum ColumnOrigin
	{
		None,
		Predefined,
		UserField,
		ASSET, CLIP, MARKER, PLAYLIST_ITEM, UserRequest, Normal = Predefined,
		// the grids' names of a predefined column (054: the asset, playlist, timeline and log data classes decode these by name)
		STATIC = Predefined, CIP = Predefined, SQL = Predefined, COLORIGIN_KEYWORD = Predefined
	}
}
