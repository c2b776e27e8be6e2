/*
 * Holds a settable SQL request string for a filter.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAFilterRequest
    {
        string RequestSQL { get; set; }
    }
}
