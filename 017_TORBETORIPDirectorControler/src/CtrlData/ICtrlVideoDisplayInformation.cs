using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// L'interface ICtrlVideoDisplayInformation
    /// </summary>
    internal interface ICtrlVideoDisplayInformation
    {
        /// <summary>
        /// Attribut du VideoDisplayInformation Name
        /// </summary>
        string Name 
        {
            // The name shown for this video display.
            get;
            set;
        }
    }
}
