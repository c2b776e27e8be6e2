using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicVTRControllerSF
{
    /// <summary>
    /// Enum used to define primary time code type
    /// </summary>
    public enum VtrPrimaryTC : int
    {
        /// <summary>
        /// USER is 0, so a default value means user time code.
        /// </summary>
        USER,
        LTC
    }
}
