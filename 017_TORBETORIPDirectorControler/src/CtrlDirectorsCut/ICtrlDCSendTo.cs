/*
 * Defines the DirectorsCut send-to view as a logic-action view. It holds the selected directories
 * and targets as settable observable collections and offers OK and Cancel commands.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;


namespace TORBETOR.IPDirector.Controler.CtrlDirectorsCut
{
    /// <summary>
    /// The DirectorsCut SendTo interface
    /// </summary>
    internal interface ICtrlDCSendTo :
        ICtrlLogicActionView
    {
        #region Commands
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        #endregion // Commands
        /// <summary>
        /// Both selections are collections, so several directories and several targets can be
        /// chosen.
        /// </summary>
        ICtrlObservableCollection<ICtrlDirectory> SelectedDirectory { get; set; }
        ICtrlObservableCollection<ICtrlTarget> SelectedTarget { get; set; }
    }

   




}
