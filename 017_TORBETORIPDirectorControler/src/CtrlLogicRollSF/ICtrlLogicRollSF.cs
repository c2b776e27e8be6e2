/*
 * Contract for a roll view model that links to a roll group and drives a playlist. It reports
 * whether it is linked, exposes the group and its playlist logic, and checks whether it can
 * control AbRoll. It also handles menu opening and exposes sort, cue, next, pause, play and reset
 * commands.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRollSF
{
    internal interface ICtrlLogicRollSF : ICtrlLogicActionSF, IGfxViewModelSF, IGfxViewModelSL
    {
        bool IsLinkedToRollGroup { get; }
        ICtrlRollGroup RollGroup { get; }
        ICtrlLogicPlaylistSF CtrlLogicPlaylistSF { get; }

        #region Link
        void ExecuteLinkToRollGroupCommand(ICtrlRollGroup _rollGroup);
        bool CanExecuteLinkToRollGroupCommand(ICtrlRollGroup _rollGroup);
        #endregion

        #region Check
        bool CanIControlABRoll { get; }
        #endregion

        #region Menu Operations
        void MenuOpening();
        #endregion

        #region Helper
        /// <summary>
        /// Returns a bool and passes a playlist number back through the out parameter, which C#
        /// requires every implementation to assign before each return.
        /// </summary>
        bool IsPlaylistPlayingOnChannel(out int RollPaylistNum);
        #endregion

        #region Commands
        ICommand ChannelSortCommand { get; }
        ICommand CueCommand { get; }
        ICommand NextCommand { get; }
        ICommand PauseCommand { get; }
        ICommand PlayCommand { get; }
        ICommand ResetCommand { get; }
        #endregion
    }
}
