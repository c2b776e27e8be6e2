/*
 * Internal contract for a read-only reference to a column collection, an IsLastLevel flag and a
 * refresh-request event with its raising method.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlColumnDefinitions : ICtrlLogicActionBase
    {
        /// <summary>
        /// The handler type is parameterised by this interface and by the column collection type.
        /// </summary>
        event IPEvent<ICtrlColumnDefinitions, ICtrlObservableCollection<ICtrlColumn>>.IPEventEventHandler eRefreshAskedEvent;
        bool IsLastLevel { get; set; }

        ICtrlObservableCollection<ICtrlColumn> Columns { get; }
        ReturnCode RaiseRefreshAskedEvent();
    }
}
