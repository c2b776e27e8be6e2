/*
 * Defines a dialog controller for organising client database columns: add, remove, select or
 * unselect all, go back to defaults, then confirm or cancel. It has the same base and default
 * lists, plugin type and working-list methods as the column reordering dialog, and adds an element
 * type, a logsheet and a grid container type.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlClientDB
{
    //==================================================================================================
    internal interface ICtrlOrganizeCDBColumns
    : ICtrlLogicActionView
    {
        /// <summary>
        /// The payload is a bool rather than the columns, so listeners read the selection back
        /// themselves, for example through GetSelectedColumnList.
        /// </summary>
        event IPEvent<ICtrlOrganizeCDBColumns, bool>.IPEventEventHandler eSelectedColumnsChanged;
        CtrlGridContainerType GridContainerType { get; set; }

        #region Commands

        System.Windows.Input.ICommand AddCommand { get; }
        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand OKCommand { get; }
        System.Windows.Input.ICommand RemoveCommand { get; }
        System.Windows.Input.ICommand BackDefaultCommand { get; }
        System.Windows.Input.ICommand SelectAllCommand { get; }
        System.Windows.Input.ICommand UnselectAllCommand { get; }

        #endregion
        #region Properties

        List<ICtrlColumn> BaseColumns { get; set; }
        List<ICtrlColumn> DefaultColumns { get; set; }
        CtrlFilterType PluginType { get; set; }
        CtrlElementType ElementType { get; set; }

        ICtrlLogsheet Logsheet { get; set; }
        #endregion

        #region Methods

        ReturnCode GenerateWorkingList();
        ReturnCodeGeneric<List<ICtrlColumn>> GetSelectedColumnList();

        #endregion
    }
}
