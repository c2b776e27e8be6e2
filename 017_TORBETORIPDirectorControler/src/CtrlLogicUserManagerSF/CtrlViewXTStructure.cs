namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// DoNotDisplay is 0 and is what a default value gives.
    /// </summary>
    internal enum CtrlViewXTStructure : int
    {
        DoNotDisplay = 0,
        DisplayXTNoPageBank = 1,
        DisplayXTWithPageBank = 2,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        MobileUnitOnly = 3,
        ProgramsAndMobileUnit = 4,
        ProgramsOnly = 5,
    }
}
