/*
 * Defines a dialog controller for editing the bin rules held in BinRulesInfo. It has separate
 * clear commands for clip, playlist and timeline filters and for clip and playlist
 * post-processing, plus save and cancel. It derives from IGfxDialogUserControlController rather
 * than the logic-action view base.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlClientDB
{
    //==================================================================================================
    internal interface ICtrlBinRulesWindow
    : IGfxDialogUserControlController
    {
        #region Commands

        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand ClearClipFilterCommand { get; }
        System.Windows.Input.ICommand ClearClipPostProcessCommand { get; }
        System.Windows.Input.ICommand ClearPlaylistFilterCommand { get; }
        System.Windows.Input.ICommand ClearPlaylistPostProcessCommand { get; }
        System.Windows.Input.ICommand ClearTimelineFilterCommand { get; }
        System.Windows.Input.ICommand SaveCommand { get; }

        #endregion
        #region Properties

        ICtrlBinRulesInfo BinRulesInfo { get; set; }
        /// <summary>
        /// Only the three filters have matching boolean flags; the post-process clear commands have
        /// no flag property here.
        /// </summary>
        bool ClearClipFilter { get; set; }
        bool ClearPlaylistFilter { get; set; }
        bool ClearTimelineFilter { get; set; }

        #endregion
    }
}
