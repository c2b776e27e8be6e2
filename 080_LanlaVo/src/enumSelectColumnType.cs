/*
 * Names the kinds of column selection, from quick text search to grid.
 */
namespace LanlaVo
{
	// Token: 0x0200052E RID: 1326
	public enum enumSelectColumnType
	{
		QuickTextSearch,
		DataGrid,
		ColumnForQTS, ColumnGrid, Quicktimeline
	}
}
