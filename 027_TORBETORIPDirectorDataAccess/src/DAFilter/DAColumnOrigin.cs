#region "Using..."
using TORBETOR.IPDirector.DataAccess.DADataObject;
#endregion


namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Says where a column's definition comes from, so UserField columns can be told apart from
    /// predefined ones.
    /// </summary>
    enum DAColumnOrigin
    {
        None,
        Predefined,
        UserField
    }
}
