namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// None is 0 and therefore the default of an uninitialised field.
    /// </summary>
    enum CtrlColumnOrigin
    {
        None = 0,
        Predefined,
        UserField
    }
}
