/*
 * Defines the fields a multi-clip edit can change and the view contract for the clip edit dialog.
 * The dialog works on either one Clip or a list of EditClips, with a read-only flag for multi-edit
 * mode. It adds a keyword panel, per-field edited flags, a style name with a change event, a
 * screen location, and save, cancel and style commands.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlClipManager {
    /// <summary>
    /// Byte-backed with explicit values 0 to 6, so each member keeps its number if the members are
    /// reordered; the next free value is 7.
    /// </summary>
    internal enum MultiEditComponents : byte {
        TapeID = 0,
        Keyword = 1,
        Owner = 2,
        Metadata = 3,
        InterestLevel = 4,
        ClipType = 5,
        Protect = 6,
    }

    /// <remarks>
    /// Logic actions are only used to open enhanced controls with some specific buttons (OK Cancel for example)
    /// </remarks>
    internal interface ICtrlEditClip : ICtrlLogicActionView {

        // DataContext

        ICtrlKeywordPanel CtrlKeywordPanel { get; }

        ICtrlClip Clip { get; set; }
        List<ICtrlClip> EditClips { get; set; }

        bool MultiEditMode { get; }

        bool ProtectedStatusIPD { get; set; }

        string CurrentStyle { get; set; }

        bool TapeIDIsEdited { get; }

        bool OwnerIsEdited { get; }

        bool InterestLevelIsEdited { get; }

        bool FillAndKeyIsEdited { get; }

        bool ProtectIsEdited { get; }

        Point Location { get; set; }

        // CommandBindings

        ICommand SaveCommand { get; }
        ICommand CancelCommand { get; }
        ICommand ChangeStyleCommand { get; }

        // InputBindings

        event IPEvent<ICtrlEditClip, string>.IPEventEventHandler eCurrentStyleChanged;
    }
}
