/*
 * Declares conversions from a filter column and a typed value into SQL text, with one method per
 * column kind, plus helpers for value protection and text search.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	interface IDAToken2SQL
	{
		void GenerateRequestFromColumn(IDAColumn _Column);

		/// <summary>
		/// Typed generators take both the current and previous operator; the time-code variant also
		/// takes the previous token and a flag for null values.
		/// </summary>
		string GenerateRequestFromNumberColumn(IDAColumn _Column, int _Value, DATokenOperator _CurrentOperator, DATokenOperator _PreviousOperator);

		string GenerateRequestFromDurationColumn(IDAColumn _Column, TimeCode _Value, DATokenOperator _CurrentOperator, DATokenOperator _PreviousOperator);

		string GenerateRequestFromDateColumn(IDAColumn _Column, object _Value, DATokenOperator _CurrentOperator, DATokenOperator _PreviousOperator);

		string GenerateRequestFromTimeCodeDateColumn(IDAColumn _Column, object _Value, DATokenOperator _CurrentOperator, DATokenOperator _PreviousOperator);

		string GenerateRequestFromTimeCodeColumn(IDAColumn _Column, TimeCode _Value, DATokenOperator _CurrentOperator, DATokenOperator _PreviousOperator, IDAToken _PreviousToken, bool _AllowNullValue);

		string GenerateRequestFromSendToColumn(IDAColumn _Column, IDASendToStatus _Value);

		string GenerateRequestFromAssetItemResumeColumn(IDAColumn _column, IDAAssetItemResume _value);

		/// <summary>
		/// Tests a raw string and returns a bool, unlike FilterProtectValue, which returns a
		/// rewritten string.
		/// </summary>
		bool ContainsMagicChaf(string _Value);

		string FilterProtectValue(string _Value);

		string FilterQuickTextSearchColumn(string _MainTableName, string _MainTablePKName, IDAColumn _Column, string _Condition);

		/// <summary>
		/// Unlike the other text helpers, returns a detail object and also takes a union list and a
		/// thesaurus flag.
		/// </summary>
		IDASQLTokenDetail FilterText(string _mainTableName, string _mainTablePKName, IDAColumn _column, string _value, List<string> _requestListUnion, IDAToken _elem, bool _useThesaurus);
	}
}
