namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// None is 0 and therefore the default of an uninitialised field.
    /// </summary>
    enum CtrlColumnOrigin
    {
        None = 0,
        Predefined,
        UserField,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        FROM_USER_FIELD = 3,
        FROM_DATABASE = 4,
        FROM_ANY_SOURCE = 5,
        XMessageCustom = 6,
        XMessage = 7,
        DBASE = 8,
        APPL = 9,
        PLUGIN = 10,
    }
}
