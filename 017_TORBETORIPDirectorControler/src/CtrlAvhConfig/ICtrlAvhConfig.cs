/*
 * Declares the contract for an audio channel configuration view controller built on
 * ICtrlLogicActionView. It exposes commands to confirm, refresh, add, delete and assign left or
 * right channels, read-only channel and gain values, an Init step, and setters that tie it to
 * players by Guid.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlAvhConfig
{
    internal interface ICtrlAvhConfig
    : ICtrlLogicActionView
    {
        #region Commands

        System.Windows.Input.ICommand OKCommand { get; }
        System.Windows.Input.ICommand RefreshButtonCommand { get; }

        System.Windows.Input.ICommand AddCommand { get; }
        System.Windows.Input.ICommand DeleteCommand { get; }
        System.Windows.Input.ICommand AssignLeftChannelCommand { get; }
        System.Windows.Input.ICommand AssignRightChannelCommand { get; }

        #endregion
        #region Methods

        void Init();

        #endregion
        #region Properties

        int LeftChannel{ get;}
        int RightChannel { get;}
        int InputGain { get;}
        /// <summary>
        /// This is the only property here with a setter, so callers can change how many channels
        /// are shown while the other values stay read-only.
        /// </summary>
        int NbVisibleChannels { get;set;}

        #endregion

        void SetCtrlLogicPlayerSF(System.Guid _ctrlLogicPlayerSFGuid);
        void SetCtrlSoftwarePlayer(System.Guid _CtrlSoftwarePlayerGuid);
    }
}
