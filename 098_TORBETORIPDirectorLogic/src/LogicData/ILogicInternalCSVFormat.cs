using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicInternalCSVFormat
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicInternalCSVFormat : ILogicCSVFormat
    {
        /// <summary>
        /// 
        /// Using in CSV
        /// 
        /// </summary>
        string Delimiter { get; set; }
    }
}
