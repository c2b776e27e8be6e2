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
        UserField,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Metadata = 3,
        Bin = Predefined,
        CLIP = Predefined,
        DATABASE = Predefined,
        Database = Predefined,
        Default = Predefined,
        ENTITY = Predefined,
        Extend = Predefined,
        GENERICTABLE = Predefined,
        ID = Predefined,
        Request = Predefined,
        SPECIAL_LANCASTER = Predefined,
        STATIC = Predefined,
        USERFIELD = UserField,
        coUF = UserField,
        doIpdTable = Predefined,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DAEvent = 4,
        DALocator = 5,
        DAMedia = 6,
    }
}
