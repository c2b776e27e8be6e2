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
		ASSET, CIP, CLIP, COLORIGIN_KEYWORD, MARKER, PLAYLIST_ITEM, SQL, STATIC, UserRequest, Normal = Predefined
	}
}
