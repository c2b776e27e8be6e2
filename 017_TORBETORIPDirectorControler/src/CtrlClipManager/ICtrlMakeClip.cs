/*
 * Declares the make-clip dialog contract by combining dialog-controller, view-model and make-clip
 * exchange interfaces. It exposes the clip being made, its make-clip info, a source asset item and
 * a keyword panel. It adds an ID text field with a text-changed command, a style with a change
 * event, timeline flags, a location, and save and cancel commands.
 */
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlClipManager {
    /// <remarks>
    /// Logic actions are only used to open enhanced controls with some specific buttons (OK Cancel for example)
    /// </remarks>
    internal interface ICtrlMakeClip : IGfxDialogUserControlController, IGfxViewModelSF, ICtrlExchangeMakeClip {

        // DataContext

        ICtrlKeywordPanel CtrlKeywordPanel { get; }

        ICtrlClip Clip { get; set; }

        bool ProtectedStatusIPD { get; set; }

        string CurrentStyle { get; set; }

        ICtrlMakeClipInfo MakeClipInfo { get; set; }

        string IDLsmExText { get; set; }

        ICtrlAssetItem SourceAssetItem { get; set; }

        /// <summary>
        /// Getter-only, so only the implementation decides whether these send-to options are
        /// displayed.
        /// </summary>
        bool DisplaySendToNL { get; }

        bool DisplaySendToXT { get; }

        bool CanChangeCreateOnAllGanged { get; set; }

        Point Location { get; set; }

        bool FromTimeline { get; set; }

        bool ReplaceInTL { get; set; }

        // CommandBindings

        ICommand SaveCommand { get; }
        ICommand CancelCommand { get; }
        ICommand ChangeStyleCommand { get; }
        ICommand IDLsmExTextChangedCommand { get; }

        // InputBindings

        event IPEvent<ICtrlMakeClip, string>.IPEventEventHandler eCurrentStyleChanged;
    }
}
