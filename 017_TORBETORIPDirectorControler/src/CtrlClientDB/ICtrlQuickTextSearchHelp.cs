/*
 * Defines a help dialog for quick text search that adds only an OK command to the logic-action
 * view base.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;


namespace TORBETOR.IPDirector.Controler.CtrlClientDB
{
    //==================================================================================================
    internal interface ICtrlQuickTextSearchHelp
    : ICtrlLogicActionView
    {
        #region Commands

        System.Windows.Input.ICommand OKCommand { get; }

        #endregion

    }
}
