/*
 * Declares the contract for a WPF view model that edits an ICtrlIDLSMEx value through masked text.
 * A caller can push a value in with SetIDLSMEx, read the current text, and fire
 * MaskedTextValidatedCommand. The implementation reports back through two events, one carrying an
 * ICtrlIDLSMEx and one carrying a string.
 */
namespace TORBETOR.IPDirector.Controler.CtrlControls
{
    using TORBETOR.IPDirector.Controler.CtrlData;
    using TORBETOR.IPDirector.Controler.CtrlLogicAction;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System.Windows.Input;
    internal interface ICtrlWPFIDLsmEx : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        ICommand MaskedTextValidatedCommand { get; }

        /// <summary>
        /// The event type is parameterised by this interface and by ICtrlIDLSMEx.
        /// </summary>
        event IPEvent<ICtrlWPFIDLsmEx, ICtrlIDLSMEx>.IPEventEventHandler eIDLsmExValidated;

        event IPEvent<ICtrlWPFIDLsmEx, string>.IPEventEventHandler eIDLsmExTextChanged;

        void SetIDLSMEx(ICtrlIDLSMEx _NewIDLSMEx);

        /// <summary>
        /// The flag tells the implementation whether the call comes from a lost-focus case, which
        /// matters together with RestoreContentOnLostFocus.
        /// </summary>
        void RestoreLastIDLSMEx(bool _onLostFocus);

        string IDLsmExText { get; }

        bool RestoreContentOnLostFocus { get; set; }

        bool AcceptEmptyLsmIDPart { get; set; }
    }
}
