using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicEdlInternal
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicEdlInternal : ILogicEdl, ILogicMngtActionBase
    {
        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicCreateEditExecute> ILogicCreateEditCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicCreateEditExecute> Execute(ILogicCreateEditCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicDeleteEditExecute> ILogicDeleteEditCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicDeleteEditExecute> Execute(ILogicDeleteEditCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicUpdateEditExecute> ILogicUpdateEditCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicUpdateEditExecute> Execute(ILogicUpdateEditCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicExportEditExecute> ILogicExportEditCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicExportEditExecute> Execute(ILogicExportEditCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicImportEditExecute> ILogicImportEditCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicImportEditExecute> Execute(ILogicImportEditCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicConvertPlaylistToEditExecute> ILogicConvertPlaylistToEditCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicConvertPlaylistToEditExecute> Execute(ILogicConvertPlaylistToEditCheck _checkParams);
    }
}
