/*
 * Defines a dialog controller for reordering client database columns for a filter plugin type,
 * using caller-supplied base and default column lists. GenerateWorkingList reports its outcome
 * through a ReturnCode, and GetSelectedColumnList returns the chosen columns wrapped in a generic
 * return code.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlClientDB
{
    //==================================================================================================
    internal interface ICtrlChangeCDBColumnsOrder
    : ICtrlLogicActionView
    {
        #region Commands

        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand OKCommand { get; }

        #endregion
        #region Properties

        List<ICtrlColumn> BaseColumns { get; set; }
        List<ICtrlColumn> DefaultColumns { get; set; }
        CtrlFilterType PluginType { get; set; }

        #endregion

        #region Methods

        ReturnCode GenerateWorkingList();
        ReturnCodeGeneric<List<ICtrlColumn>> GetSelectedColumnList();

        #endregion
    }
}
