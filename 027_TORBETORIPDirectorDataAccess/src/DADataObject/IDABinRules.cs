/*
 * Describes the rules attached to a bin. Asset, playlist and timeline each have a post-process
 * string, a quick timecode search, a quick text search, an SQL string and a settable filter
 * request. IsFilter and IsPostProcess are byte-backed enums of one shared filter type.
 * ValidityFrom and ValidityTo bound the rule by date.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinRules : IDADataObjectBase<IDABinRules>
   {
      DataPrimitif<string> AssetPostProcess { get; }
      DataObject<TimeCode> AssetQuickTCSearch { get; }
      DataPrimitif<string> AssetQuickTextSearch { get; }
      DataPrimitif<string> AssetSQL { get; }
      DataPrimitif<int> BinID { get; }
      DataEnum<DAeBinRulesFilter, byte> IsFilter { get; }
      DataEnum<DAeBinRulesFilter, byte> IsPostProcess { get; }
      DataPrimitif<bool> KeywordRecursive { get; }
      DataPrimitif<string> PlaylistPostProcess { get; }
      DataObject<TimeCode> PlaylistQuickTCSearch { get; }
      DataPrimitif<string> PlaylistQuickTextSearch { get; }
      DataPrimitif<string> PlaylistSQL { get; }
      DataPrimitif<string> TimelinePostProcess { get; }
      DataObject<TimeCode> TimelineQuickTCSearch { get; }
      DataPrimitif<string> TimelineQuickTextSearch { get; }
      DataPrimitif<string> TimelineSQL { get; }
      DataPrimitif<DateTime> ValidityFrom { get; }
      DataPrimitif<DateTime> ValidityTo { get; }
      /// <summary>
      /// Unlike the wrapped fields, the three filter requests are plain settable properties typed
      /// from the DAFilter namespace.
      /// </summary>
      IDAFilterRequest AssetSQLRequest { get; set; }
      IDAFilterRequest PlaylistSQLRequest { get; set; }
      IDAFilterRequest TimelineSQLRequest { get; set; }
   }
}
