using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicLicenceManagement
{
    /// <summary>
    /// Implementazione della gestione delle license Floating
    /// </summary>
    class FloatingLicence : ILogicFloatingLicence
    {
        /// <summary>
        /// Takes no arguments and sets no state.
        /// </summary>
        public FloatingLicence()
        { 
        
        }

    }
}
