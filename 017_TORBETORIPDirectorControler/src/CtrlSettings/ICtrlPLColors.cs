/*
 * Declares the playlist colour page: a foreground and a background colour for each of five element
 * states and for comments and groups, four playlist display flags, and one command for setting
 * colours.
 */
using System.Drawing;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlPLColors : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        /// <summary>
        /// Colours are System.Drawing.Color, not System.Windows.Media.Color, so WPF brushes need a
        /// conversion from these values.
        /// </summary>
        ICtrlSettingBase<Color> PlayOnAirEltForeground { get; set; }
        ICtrlSettingBase<Color> PlayOnAirEltBackground { get; set; }

        ICtrlSettingBase<Color> OnAirEltForeground { get; set; }
        ICtrlSettingBase<Color> OnAirEltBackground { get; set; }

        ICtrlSettingBase<Color> CuedEltForeground { get; set; }
        ICtrlSettingBase<Color> CuedEltBackground { get; set; }

        ICtrlSettingBase<Color> OnlineEltForeground { get; set; }
        ICtrlSettingBase<Color> OnlineEltBackground { get; set; }

        ICtrlSettingBase<Color> MissingEltForeground { get; set; }
        ICtrlSettingBase<Color> MissingEltBackground { get; set; }

        ICtrlSettingBase<Color> CommentForeground { get; set; }
        ICtrlSettingBase<Color> CommentBackground { get; set; }

        ICtrlSettingBase<Color> GroupForeground { get; set; }
        ICtrlSettingBase<Color> GroupBackground { get; set; }

        /// <summary>
        /// Four independent bool settings choosing what the playlist displays: total duration, end
        /// cue, as-run log and post-roll.
        /// </summary>
        ICtrlSettingBase<bool> PlayListDisplayTotDuration { get; set; }
        ICtrlSettingBase<bool> PlayListDisplayEndCue { get; set; }
        ICtrlSettingBase<bool> PlayListDisplayAsRunLog { get; set; }
        ICtrlSettingBase<bool> PlayListDisplayPostRoll { get; set; }

        /// <summary>
        /// A single command sits beside all fourteen colour settings; this contract gives no
        /// per-colour variant of it.
        /// </summary>
        ICommand SetColorCommand { get; }
    }
}
