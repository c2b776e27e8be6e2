using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicDirectorsCut
{
    /// <summary>
    /// 
    /// Représente la partie interne d'un LogicDirectorsCut
    /// 
    /// </summary>
    internal interface ILogicDirectorsCutInternal : ILogicDirectorsCut, ILogicMngtActionBase
    {
        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicCreateNewSettingsExecute> ILogicCreateNewSettingsCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicCreateNewSettingsExecute> Execute(ILogicCreateNewSettingsCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicRenameSettingsExecute> ILogicRenameSettingsCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicRenameSettingsExecute> Execute(ILogicRenameSettingsCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicDeleteSettingsExecute> ILogicDeleteSettingsCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicDeleteSettingsExecute> Execute(ILogicDeleteSettingsCheck _checkParams);


        /// <summary>
        /// Execute ReturnCodeGeneric<ILogicSaveSettingsExecute> ILogicSaveSettingsCheck
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicSaveSettingsExecute> Execute(ILogicSaveSettingsCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicCreateProductionExecute> ILogicCreateProductionCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicCreateProductionExecute> Execute(ILogicCreateProductionCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicUpdateProductionExecute> ILogicUpdateProductionCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicUpdateProductionExecute> Execute(ILogicUpdateProductionCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicDeleteProductionExecute> ILogicDeleteProductionCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicDeleteProductionExecute> Execute(ILogicDeleteProductionCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicMoveProductionExecute> ILogicMoveProductionCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicMoveProductionExecute> Execute(ILogicMoveProductionCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicExportProductionEDLExecute> ILogicExportProductionEDLCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicExportProductionEDLExecute> Execute(ILogicExportProductionEDLCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicUpdateTakeExecute> ILogicUpdateTakeCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicUpdateTakeExecute> Execute(ILogicUpdateTakeCheck _checkParams);

        /// <summary>
        /// 
        /// Execute ReturnCodeGeneric<ILogicDeleteTakeExecute> ILogicDeleteTakeCheck
        /// 
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        ReturnCodeGeneric<ILogicDeleteTakeExecute> Execute(ILogicDeleteTakeCheck _checkParams);
    }

}
