/*
 * Extends ILogicInfoGPIOuts with a read-only array of GPI outputs and mapping to and from
 * IDAInfoGPIOuts.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What InfoGPIOuts offers through this interface.
    /// </summary>
    internal interface ILogicInfoGPIOutsInternal : ILogicInfoGPIOuts
    {
        /// <summary>
        /// The getter alone does not stop callers from replacing elements inside the returned
        /// array.
        /// </summary>
        ILogicInfoGPIOut[] InfoGPIOutList { get; }
        void From(IDAInfoGPIOuts _obj);
        IDAInfoGPIOuts To();
    }
}
