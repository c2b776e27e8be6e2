using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Conversion de type logique ou CLIP2EL
    /// 
    /// </summary>
    internal interface ILogicPlaylistEnumConversionStatic
    {
        /// <summary>
        /// 
        /// Conversion LogicUserManager.LogicPlayListStartMode => CIPRemoteConstants.ElemPlsStartMode
        /// 
        /// </summary>
        /// <param name="_datype">La valeur source</param>
        /// <returns>La nouvelle valeur obtenue</returns>
        CIPRemoteConstants.ElemPlsStartMode ConvertToElemPlsStartMode(LogicPlayListStartMode _datype);

        /// <summary>
        /// 
        /// Conversion CIPRemoteConstants.ElemPlsStartMode=> LogicUserManager.LogicPlayListStartMode
        /// 
        /// </summary>
        /// <param name="_datype">La valeur source</param>
        /// <returns>La nouvelle valeur obtenue</returns>
        LogicPlayListStartMode ConvertToLogicPlaylistStartMode(CIPRemoteConstants.ElemPlsStartMode _datype);

        /// <summary>
        /// 
        /// Conversion CIPRemoteConstants.ElemPlsStillMode => LogicUserManager.LogicPlayListDefTransport
        /// 
        /// </summary>
        /// <param name="_datype">La valeur source</param>
        /// <returns>La nouvelle valeur obtenue</returns>
        LogicPlayListDefTransport ConvertToLogicPlaylistStillMode(CIPRemoteConstants.ElemPlsStillMode _datype);

        /// <summary>
        /// 
        /// Conversion LogicUserManager.LogicPlayListDefTransport => CIPRemoteConstants.ElemPlsStillMode
        /// 
        /// </summary>
        /// <param name="_datype">La valeur source</param>
        /// <returns>La nouvelle valeur obtenue</returns>
        CIPRemoteConstants.ElemPlsStillMode ConvertToElemPlsStillMode(LogicPlayListDefTransport _datype);
    }
}
