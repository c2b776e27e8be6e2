using System.Collections.Generic;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlClipLogging {
    /// <remarks>
    /// Logic actions are only used to open enhanced controls with some specific buttons (OK Cancel for example)
    /// </remarks>
    internal interface ICtrlPredefinedLogs : IGfxViewModelView {

        // DataContext

        IDictionary<string, ICtrlLog> PredefinedLogsDictionary { get; }

        /// <summary>
        /// The log currently picked from the predefined logs dictionary, which is keyed by string.
        /// </summary>
        ICtrlLog SelectedLog { get; set; }

        // CommandBindings

        ICommand OKCommand { get; }
        /// <summary>
        /// Cancel closes the dialog without applying the selected predefined log.
        /// </summary>
        ICommand CancelCommand { get; }
        ICommand AddKeywordCommand { get; }
        ICommand RemoveKeywordCommand { get; }

        // InputBindings

    }
}
