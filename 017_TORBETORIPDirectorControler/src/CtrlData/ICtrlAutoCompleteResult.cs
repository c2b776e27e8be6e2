/*
 * An autocomplete result, typed by CtrlResultType and carrying a text value. It is equatable, and
 * its ToString overload can optionally quote keywords.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlAutoCompleteResult : System.IEquatable<ICtrlAutoCompleteResult>
    {
        CtrlResultType Type { get; }
        string Value { get; }
        string ToString(bool _addQuotesOnKeywords);
    }
}
