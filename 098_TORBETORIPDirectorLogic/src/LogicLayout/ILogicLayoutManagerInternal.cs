/*
 * Declares the internal contract of the layout manager: on top of ILogicLayoutManager and
 * ILogicMngtActionBase it adds four Execute overloads, covering save, delete, import and export of
 * a layout. Each takes a check object and returns the matching execute object wrapped in
 * ReturnCodeGeneric.
 */
namespace TORBETOR.IPDirector.Logic.LogicLayout
{
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// Interface for internal actions on the layout manager
    /// </summary>
    internal interface ILogicLayoutManagerInternal : ILogicLayoutManager, ILogicMngtActionBase
    {
        #region Execute
            #region Logic
            /// <summary>
            /// The overload is chosen from the static type of the check argument, since all four
            /// share one name.
            /// </summary>
            ReturnCodeGeneric<ILogicSaveLayoutExecute> Execute(ILogicSaveLayoutCheck _checkParams);
            ReturnCodeGeneric<ILogicDeleteLayoutExecute> Execute(ILogicDeleteLayoutCheck _checkParams);
            ReturnCodeGeneric<ILogicImportLayoutExecute> Execute(ILogicImportLayoutCheck _checkParams);
            ReturnCodeGeneric<ILogicExportLayoutExecute> Execute(ILogicExportLayoutCheck _checkParams);
            #endregion
        #endregion
    }
}
