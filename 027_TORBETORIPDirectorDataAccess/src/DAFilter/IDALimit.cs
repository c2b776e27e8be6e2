/*
 * Passed as the limit to the search methods; holds From and To integers.
 */
#region "Using..."
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDALimit
    {
        int From { get; set; }
        int To { get; set; }
    }
}
