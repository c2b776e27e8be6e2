/*
 * Extends ILogicInfoGPIIns with a read-only array of GPI inputs and mapping to and from
 * IDAInfoGPIIns.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What InfoGPIIns offers through this interface.
    /// </summary>
    internal interface ILogicInfoGPIInsInternal : ILogicInfoGPIIns
    {
        /// <summary>
        /// The array has only a getter, but as with any array its elements can still be replaced in
        /// place.
        /// </summary>
        ILogicInfoGPIIn[] InfoGPIInList { get; }
        void From(IDAInfoGPIIns _obj);
        IDAInfoGPIIns To();
    }
}
