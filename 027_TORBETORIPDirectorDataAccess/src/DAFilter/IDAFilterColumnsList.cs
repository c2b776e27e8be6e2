/*
 * Links web-service column names to IPD columns for clip, edit and log searches, and exposes the
 * regular expressions for dates, integers and timecodes. The methods ending in _TE take a list of
 * log column names instead of one name. GetStaticList returns filter columns keyed by string for a
 * given column-type string.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAFilterColumnsList
    {
        Regex RegexDate { get; }
        Regex RegexInteger { get; }
        Regex RegexTimeCode { get; }
        Func<string, bool> LogMetadataFilter { get; }
        string GetIPDColumnForWSClipColumn(string _ClipColumn,List<IDAColumn> _ListColumn);
        string GetIPDColumnForWSEditColumn(string _ClipColumn, List<IDAColumn> _ListColumn);
        List<IDAColumn> GetIPDColumnForWSLogColumn_TE(List<string> _clipColumn);
        DAElementType GetStaticGridType(string _ColumnType);
        Dictionary<string, IDAFilterColumn> GetStaticList(string _ColumnType);
        DAFilterColumnTypeEnum GetTypeForWSClipColumn(string _ClipColumn);
        DAFilterColumnTypeEnum GetTypeForWSEditColumn(string _ClipColumn);
        DAFilterColumnTypeEnum GetTypeForWSLogColumn_TE(List<string> _clipColumn);
        /// <summary>
        /// Read-only, so callers cannot add log column definitions through this property.
        /// </summary>
        ReadOnlyCollection<IDALogColumndefinition> LogColumnDefs { get; }
        List<string> GetInvalidLogColumns_TE(List<string> _clipColumn);
    }
}
