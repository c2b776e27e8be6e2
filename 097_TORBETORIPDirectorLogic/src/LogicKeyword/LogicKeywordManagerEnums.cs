/*
 * Actions passed to the three CanI overloads of the keyword manager, which check whether the
 * current user may act on grids, keywords or dictionaries.
 */
#region Using Directives


#endregion

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
	internal enum LogicKEYWORDGRIDAction
	{
		/// <summary>
		/// Each value is a distinct power of two, so each action takes one bit.
		/// </summary>
		CREATE_KEYWORDGRID = 1, MODIFY_KEYWORDGRID = 2, DELETE_KEYWORDGRID = 4, PUBLISH_KEYWORDGRID = 8, VIEW_KEYWORDGRID = 16, IMPORT_KEYWORDGRID = 32, EXPORT_KEYWORDGRID = 64
	}
	internal enum LogicKEYWORDAction
	{
		CREATE_KEYWORD = 1, MODIFY_KEYWORD = 2, DELETE_KEYWORD = 4, EXPORT_KEYWORD = 8
	}
	internal enum LogicDICTIONARYAction
	{
		CREATE_DICTIONARY = 1, MODIFY_DICTIONARY = 2, DELETE_DICTIONARY = 4, PUBLISH_DICTIONARY = 8, VIEW_DICTIONARY = 16, IMPORT_DICTIONARY = 32, EXPORT_DICTIONARY = 64
	}
}
