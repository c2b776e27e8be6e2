/*
 * A predefined column that turns an integer value into its text through GetText.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDACodecManagerIIDataColumn:IDAPredefinedColumn
    {
        string GetText(int _Value);
    }
}
