namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// DoNotDisplay is 0 and is what a default value gives.
    /// </summary>
    internal enum CtrlViewFileStructure : int
    {
        DoNotDisplay = 0,
        DisplayFullFileStructure = 1,
        DisplayRoot = 2,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        MobileUnitOnly = 3,
        ProgramsAndMobileUnit = 4,
        ProgramsOnly = 5,
    }
}
