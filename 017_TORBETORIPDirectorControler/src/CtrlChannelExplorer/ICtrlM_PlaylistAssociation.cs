/*
 * Defines a playlist association dialog controller that holds a list of data players, with OK and
 * cancel commands, an Init step and GetStartIndex for a starting position.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlChannelExplorer
{
    internal interface ICtrlM_PlaylistAssociation
    : ICtrlLogicActionView
    {
        #region Properties

        /// <summary>
        /// The setter replaces the whole list, and callers can also change its contents in place.
        /// </summary>
        List<ICtrlDataPlayer> Players { get;set;}

        #endregion

        #region Commands

        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand OKCommand { get; }

        #endregion
        #region Methods

        void Init();

        int GetStartIndex();

        #endregion
    }
}
