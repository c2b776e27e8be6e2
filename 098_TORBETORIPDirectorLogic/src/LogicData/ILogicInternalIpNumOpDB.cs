using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Définition d'un ILogicInternalIpNumOpDB
    /// 
    /// </summary>
    internal interface ILogicInternalIpNumOpDB : ILogicIpNumOpDB
    {
        /// <summary>
        /// Return a DAObject from this
        /// </summary>
        /// <returns></returns>
        IDAIpNumOpDB ToIDA();

    }
}
