/*
 * Detects which kind of value a filter string holds, limited to an allowed DADetectFormatType, and
 * parses text into an IDAToken under allowed operators. Mode selects the language setting. Quick
 * text search input has its own verify and sanitize methods.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDADetectFormat
    {
        DADetectFormatMode Mode { get; set; }
        DADetectFormatType GetFormat(string _Data, DADetectFormatType _AllowedType);
        /// <summary>
        /// The detected format comes back through the out parameter, next to the converted value.
        /// </summary>
        object GetFormatedValue(string _Data, DADetectFormatType _AllowedType, out DADetectFormatType _Format);
        bool VerifQuickTextSearchSyntaxe(string _Data);
        string SanitizeQuickTextSearchSyntaxe(string _Data);
        IDAToken Parse(
                        string _Data,
                        DADetectFormatType _AllowedType,
                        DATokenOperator _AllowedOperators,
                        bool _IsAllowedStringOperator);
    }
}
