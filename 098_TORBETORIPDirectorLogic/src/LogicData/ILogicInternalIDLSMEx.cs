using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Définition d'un ILogicInternalIDLSMEx
    /// 
    /// </summary>
    internal interface ILogicInternalIDLSMEx : ILogicIDLSMEx
    {
        /// <summary>
        /// Return a DAObject from this
        /// </summary>
        /// <returns></returns>
        IDAIDLSMEx ToIDA();
    }
}
