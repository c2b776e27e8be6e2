using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLayout;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Controler.CtrlLogicLayoutSL
{
    /// <summary>
    /// Command Controler Layout Smart Logic
    /// </summary>
    internal interface ICtrlLogicLayoutSL : ICtrlLogicActionSL, IGfxViewModelSL
    {
        #region Properties

        /// <summary>
        /// Liste des ViewModel associés aux différentes fenêtres du layout 
        /// </summary>
        /// <value>Liste des ViewModel associés aux différentes fenêtres du layout</value>
        ObservableCollection<IGfxWPFModuleController> Forms { get; }
        /// <summary>
        /// Liste des ViewModel minimisés
        /// </summary>
        /// <value>
        /// Liste des ViewModel minimisés
        /// </value>
        ObservableCollection<IGfxWPFModuleController> MinimizedForms { get; }
        /// <summary>
        /// Players currently selected in the layout; settable, so a holder of the old collection
        /// reference will not see a replacement.
        /// </summary>
        ObservableCollection<ICtrlChannelInfo> SelectedPlayers { get; set; }
        ObservableCollection<ICtrlChannelInfo> SelectedRecorders { get; set; }
        /// <summary>
        /// Logic objects for the selected players and recorders, kept apart from the channel info
        /// lists above; RefreshLogicPlayerSL and RefreshLogicRecorderSL are the members that bring
        /// them up to date.
        /// </summary>
        ObservableCollection<ICtrlLogicPlayerSF> SelectedLogicPlayers { get; set; }
        ObservableCollection<ICtrlLogicRecorderSF> SelectedLogicRecorders { get; set; }
        /// <summary>
        /// Identifier of the toolbar currently selected in the layout.
        /// </summary>
        int SelectedToolbarId { get; set; }
        bool IsPlayerStatusBarVisible { get; set; }
        bool IsRecorderStatusBarVisible { get; set; }
        /// <summary>
        /// Separate from the player and recorder flags, which each govern their own status bar.
        /// </summary>
        bool StayLayoutStatusBarVisible { get; set; }
        void RefreshLogicPlayerSL();
        void RefreshLogicRecorderSL();
        /// <summary>
        /// When false, message boxes are not expected to be shown to the user.
        /// </summary>
        bool MessageBoxsEnabled { get; set; }
        /// <summary>
        /// Gets the current layout.
        /// </summary>
        /// <value>
        /// The current layout.
        /// </value>
        ICtrlLayout CurrentLayout { get; }

        #endregion Properties

        #region Methodes

        /// <summary>
        /// Saves the current layout without an explicit user request.
        /// </summary>
        void LayoutAutoSave();

        void ConnectUser();

        /// <summary>
        /// The flag tells whether the disconnection comes from the application closing rather than
        /// from a user action.
        /// </summary>
        void DisconnectUser(bool _CloseByICloseApp);

        /// <summary>
        /// Exports the layouts.
        /// </summary>
        /// <param name="Layouts">The layouts.</param>
        void ExportLayouts(ICtrlObservableCollection<ICtrlLayout> Layouts);

        /// <summary>
        /// Returns the edited save settings wrapped in a return code, so the caller checks the code
        /// before using the result.
        /// </summary>
        ReturnCodeGeneric<ICtrlSaveLayout> EditLayoutProperties(object _obj);

        void CloseAll();

        /// <summary>
        /// The order of the given list becomes the new window order; the outcome is reported as a
        /// return code.
        /// </summary>
        ReturnCode ReorderWindowList(List<IGfxWPFModuleController> _ctrls);

        /// <summary>
        /// The parameter is untyped, so the implementation decides which window it designates.
        /// </summary>
        void ActivateWindow(object _param);
        void ExecutePlayerLink();
        void ExecuteRecorderLink();
        /// <summary>
        /// Availability check for CloseLayout; query it before closing.
        /// </summary>
        bool CanCloseLayout();

        /// <summary>
        /// Closes the current layout.
        /// </summary>
        void CloseLayout();

        /// <summary>
        /// Click on a minimized window.
        /// </summary>
        /// <param name="_sender">The sender.</param>
        void ClickOnMinimizedForm(IGfxWPFModuleController _sender);

        /// <summary>
        /// Deletes the specified layout.
        /// </summary>
        /// <param name="_windowOwner">The window owner.</param>
        void DeleteLayout(Guid _windowOwner);

        /// <summary>
        /// Exports the corresponding layout.
        /// </summary>
        /// <param name="_windowOwner">The window owner.</param>
        void ExportLayout(Guid _windowOwner);

        /// <summary>
        /// Imports the specified window owner.
        /// </summary>
        /// <param name="_windowOwner">The window owner.</param>
        void ImportLayout(Guid _windowOwner);

        /// <summary>
        /// Creates new layout.
        /// </summary>
        /// <param name="_windowOwner">The window owner.</param>
        void NewLayout(Guid _windowOwner);

        /// <summary>
        /// Opens the specified window owner.
        /// </summary>
        /// <param name="_windowOwner">The window owner.</param>
        void OpenLayout(Guid _windowOwner);

        /// <summary>
        /// Opens a known layout.
        /// </summary>
        /// <param name="_id">The identifier.</param>
        void OpenKnownLayout(int _id);

        /// <summary>
        /// Opens the specified layout properties.
        /// </summary>
        /// <param name="_windowOwner">The window owner.</param>
        /// <param name="_obj"></param>
        void OpenLayoutProperties(Guid _windowOwner, object _obj);

        /// <summary>
        /// Availability check for OpenLayoutProperties.
        /// </summary>
        bool CanOpenLayoutProperties();

        /// <summary>
        /// Publishes the specified layout.
        /// </summary>
        /// <param name="_windowOwner">The window owner.</param>
        void PublishLayout(Guid _windowOwner);

        /// <summary>
        /// Availability check for PublishLayout.
        /// </summary>
        bool CanPublishLayout();

        /// <summary>
        /// Saves the specified layout as ...
        /// </summary>
        /// <param name="_windowOwner">The window owner.</param>
        void SaveLayoutAs(Guid _windowOwner);

        /// <summary>
        /// Saves the specified layout.
        /// </summary>
        /// <param name="_windowOwner">The window owner.</param>
        void SaveLayout(Guid _windowOwner);

        /// <summary>
        /// Resets layout to default from back-end
        /// </summary>
        /// <param name="_windowOwner">The window owner.</param>
        void ResetLayout(Guid _windowOwner);

        #endregion Methodes

        #region Events

        /// <summary>
        /// Raised with the layout whose toolbar items were updated.
        /// </summary>
        event IPEvent<ICtrlLogicLayoutSL, ICtrlLayout>.IPEventEventHandler eToolBarItemUpdated;

        #endregion Events
    }
}
