/*
 * Defines the audio track conversion controller as a logic-action view. It has a settable list of
 * possible audio layouts, the selected layout, and OK and Cancel commands.
 */
using System.Collections.Generic;

using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlEdl
{
    /// <summary>
    /// Defines the interface of the controler for CtrlAudioTrackConversion
    /// </summary>
    internal interface ICtrlAudioTrackConversion :
        ICtrlLogicActionView
    {
        #region Properties

        List<CIPRemoteConstants.AudioLayout> PossibleAudioLayout
        {
            get;
            set;
        }

        /// <summary>
        /// Has the same type as the list items, but nothing here forces it to be one of the entries
        /// in PossibleAudioLayout.
        /// </summary>
        CIPRemoteConstants.AudioLayout SelectedAudioLayout
        {
            get;
            set;
        }
        #endregion Properties

        #region Commands

        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }

        #endregion Commands
    }
}
