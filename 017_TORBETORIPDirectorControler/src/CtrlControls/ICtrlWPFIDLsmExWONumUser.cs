/*
 * Declares the same members as ICtrlWPFIDLsmEx, but with events typed to this interface. Neither
 * interface inherits the other. A class that implements both must therefore declare each event set
 * separately, and a handler written for one event type cannot be attached to the other.
 */
namespace TORBETOR.IPDirector.Controler.CtrlControls
{
    using TORBETOR.IPDirector.Controler.CtrlData;
    using TORBETOR.IPDirector.Controler.CtrlLogicAction;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System.Windows.Input;
    internal interface ICtrlWPFIDLsmExWONumUser : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICommand MaskedTextValidatedCommand { get; }

        /// <summary>
        /// The sender type argument is this interface, so handlers for ICtrlWPFIDLsmEx events do
        /// not fit here.
        /// </summary>
        event IPEvent<ICtrlWPFIDLsmExWONumUser, ICtrlIDLSMEx>.IPEventEventHandler eIDLsmExValidated;

        event IPEvent<ICtrlWPFIDLsmExWONumUser, string>.IPEventEventHandler eIDLsmExTextChanged;

        void SetIDLSMEx(ICtrlIDLSMEx _NewIDLSMEx);

        void RestoreLastIDLSMEx(bool _onLostFocus);

        string IDLsmExText { get; }

        bool RestoreContentOnLostFocus { get; set; }

        bool AcceptEmptyLsmIDPart { get; set; }
    }
}
