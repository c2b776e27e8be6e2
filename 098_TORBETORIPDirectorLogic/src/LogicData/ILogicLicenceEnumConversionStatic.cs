using TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement;
using TORBETOR.IPDirector.Logic.LogicLicenceManagement;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicLicenceEnumConversionStatic
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicLicenceEnumConversionStatic
    {
        /// <summary>
        /// 
        /// Conversion d'un LogicLicenceCodeModule en InfraLicenceCodeModule
        /// 
        /// </summary>
        /// <param name="_value">LogicLicenceCodeModule</param>
        /// <returns>InfraLicenceCodeModule</returns>
        InfraLicenceCodeModule ConvertLogicLicenceCodeModule(LogicLicenceCodeModule _value);

        /// <summary>
        /// 
        /// Conversion d'un InfraLicenceCodeModule en LogicLicenceCodeModule
        /// 
        /// </summary>
        /// <param name="_value">InfraLicenceCodeModule</param>
        /// <returns>LogicLicenceCodeModule</returns>
        LogicLicenceCodeModule ConvertLogicLicenceCodeModule(InfraLicenceCodeModule _value);

        /// <summary>
        /// 
        /// Conversion d'un InfraLicenceKeyType en LogicLicenceKeyType
        /// 
        /// </summary>
        /// <param name="_value">InfraLicenceKeyType</param>
        /// <returns>LogicLicenceKeyType</returns>
        LogicLicenceKeyType ConvertLogicLicenceKeyType(InfraLicenceKeyType _value);

        /// <summary>
        /// 
        /// Conversion d'un LogicLicenceKeyType en InfraLicenceKeyType
        /// 
        /// </summary>
        /// <param name="_value">LogicLicenceKeyType</param>
        /// <returns>InfraLicenceKeyType</returns>
        InfraLicenceKeyType ConvertLogicLicenceKeyType(LogicLicenceKeyType _value);

        /// <summary>
        /// 
        /// Conversion d'un InfraLicenceStatus en LogicLicenceStatus
        /// 
        /// </summary>
        /// <param name="_value">InfraLicenceStatus</param>
        /// <returns>LogicLicenceStatus</returns>
        LogicLicenceStatus ConvertLogicLicenceStatus(InfraLicenceStatus _value);

        /// <summary>
        /// 
        /// Conversion d'un LogicLicenceStatus en InfraLicenceStatus
        /// 
        /// </summary>
        /// <param name="_value">LogicLicenceStatus</param>
        /// <returns>InfraLicenceStatus</returns>
        InfraLicenceStatus ConvertLogicLicenceStatus(LogicLicenceStatus _value);
    }
}
