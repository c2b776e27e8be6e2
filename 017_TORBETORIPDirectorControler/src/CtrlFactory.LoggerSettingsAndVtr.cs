/*
 * Builds the UI controllers for logging, logic logging, IPDirector, layout, settings, VTR and
 * client database windows, each through a one-line method that hands the creator name and an
 * argument array to m_InstanceManagement.CreateInstance. Most methods then pass the new instance
 * to ControlerManagement.AddInstance, so it is registered before the caller receives it. In those
 * methods the inner creation call finishes before registration starts. CreateICtrlSettingBase and
 * CreateICtrlNewBatchList skip registration and return the created instance directly. The argument
 * array usually holds only the parent window Guid.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.Controler.CtrlLogger;
using TORBETOR.IPDirector.Controler.CtrlClientDB;
using TORBETOR.IPDirector.Controler.CtrlIPDirector;
using TORBETOR.IPDirector.Controler.CtrlVtrControler;
using TORBETOR.IPDirector.Controler.CtrlSettings;
using TORBETOR.IPDirector.Controler.CtrlLayout;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicLoggingSF;
using TORBETOR.IPDirector.Controler.CtrlLogicVTRControllerSF;

namespace TORBETOR.IPDirector.Controler
{
    /// <summary>
    /// this class defines all controlers for the UI.
    /// Controlers are wrapper around view classes that manages the entire life cycle of an instance.
    /// </summary>
    internal sealed partial class CtrlFactory : FactoryBase
    {
        #region Logger
        /// <summary>
        ///  Create a LogControler and register it in widow management
        /// </summary>
        internal ICtrlLogSheetOpen CreateLoggerLogSheetOpen(string _creator, Guid _ParentWindowGuid)
        {
            // ControlerManagement is doubled because, inside this namespace, the bare name
            // resolves to the namespace and not to the class, so the first part picks the
            // namespace and the second the type. CreateInstance runs first, and if it throws,
            // AddInstance is never reached and nothing is registered. The caller gets whatever
            // AddInstance returns, typed as ICtrlLogSheetOpen. The Guid is boxed into an object
            // array of length 1.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogSheetOpen>(m_InstanceManagement.CreateInstance<ICtrlLogSheetOpen>(_creator, new object[] { _ParentWindowGuid }));
        }

        /// <summary>
        /// Same create-then-register path as the log sheet opener. The same interface is named in
        /// both generic calls, so the created object can go into AddInstance and come back to the
        /// caller without a cast.
        /// </summary>
        internal ICtrlLogSheetWizard CreateLoggerLogSheetWizard(string _creator, Guid _ParentWindowGuid)
        {
            // _creator is passed through unchanged as the first argument of CreateInstance. This
            // method does not check it, so an empty or null string reaches CreateInstance as
            // given.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogSheetWizard>(m_InstanceManagement.CreateInstance<ICtrlLogSheetWizard>(_creator, new object[] { _ParentWindowGuid }));
        }

        /// <summary>
        /// ICtrlProfileName exists in both the CtrlLogger and CtrlVtrControler namespaces imported
        /// above, so the name is qualified here to pick the logger one. The VTR variant is built by
        /// CreateICtrlProfileName in the VTR region.
        /// </summary>
        internal CtrlLogger.ICtrlProfileName CreateLoggerProfileName(string _creator, Guid _ParentWindowGuid)
        {
            // The qualification has to appear in both type arguments as well as in the return
            // type. If the short name were used, the compiler could not tell the two imported
            // interfaces apart.
            return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlProfileName>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlProfileName>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlVideoFormat CreateLoggerVideoFormat(string _creator, Guid _ParentWindowGuid)
        {
            // The single-element array follows the same layout as every other parent-window
            // creator: index 0 is the parent window Guid. A controller type that needs more inputs
            // must have its own array built, as the macro replace configuration creator does.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlVideoFormat>(m_InstanceManagement.CreateInstance<ICtrlVideoFormat>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlDesactivateWarning CreateLoggerDesactivateWarning(string _creator, Guid _ParentWindowGuid)
        {
            // The Guid is a value type, so Guid.Empty can be passed without error; this method
            // neither checks nor rejects it before boxing it into the array.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDesactivateWarning>(m_InstanceManagement.CreateInstance<ICtrlDesactivateWarning>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlRelevantRecorders CreateLoggerRelevantRecorders(string _creator, Guid _ParentWindowGuid)
        {
            // Built and registered exactly like the other logger controllers; only the requested
            // interface differs.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRelevantRecorders>(m_InstanceManagement.CreateInstance<ICtrlRelevantRecorders>(_creator, new object[] { _ParentWindowGuid }));
        }

        //Logging with select parent control panel
        internal ICtrlSelectParent CreateLoggerSelectParent(string _creator, Guid _ParentWindowGuid)
        {
            // Selecting a parent goes through the standard path, so the controller is registered
            // before the logging code that asked for it can use it.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSelectParent>(m_InstanceManagement.CreateInstance<ICtrlSelectParent>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlAssociation CreateLoggerLoggingAssociation(string _creator, Guid _ParentWindowGuid)
        {
            // Association controller for logging; creation and registration happen in the same
            // order as in the other creators.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlAssociation>(m_InstanceManagement.CreateInstance<ICtrlAssociation>( _creator, new object[] { _ParentWindowGuid }));
        }

        #endregion

        #region Logic Logging SF
        /// <summary>
        /// Create and register Ctrl Logic Logging Service Facade Controller
        /// </summary>
        internal ICtrlLogicLoggingSF CreateLogicLoggingSF(string _creator, Guid _ParentWindowGuid)
        {
            // The logic logging facade takes the same single-Guid argument array as the windowed
            // controllers and is registered the same way, so nothing in this method sets it apart
            // from a view controller.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicLoggingSF>(m_InstanceManagement.CreateInstance<ICtrlLogicLoggingSF>( _creator, new object[] { _ParentWindowGuid }));
        }
        #endregion

        #region IPDirector
        internal ICtrlChannelSelection CreateIPDirectorICtrlChannelSelection(string _creator, Guid _ParentWindowGuid)
        {
            // Each IPDirector creator keeps the CreateIPDirector prefix in its name but passes the
            // plain interface, here ICtrlChannelSelection, as the type argument. The type argument
            // alone chooses what CreateInstance builds.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlChannelSelection>(m_InstanceManagement.CreateInstance<ICtrlChannelSelection>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlAbout CreateIPDirectorICtrlAbout(string _creator, Guid _ParentWindowGuid)
        {
            // The about controller is created and registered with only the parent window Guid as
            // input.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlAbout>(m_InstanceManagement.CreateInstance<ICtrlAbout>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlRecreateThumbnails CreateIPDirectorICtrlRecreateThumbnails(string _creator, Guid _ParentWindowGuid)
        {
            // Thumbnail recreation is exposed only as a registered controller; any work it does
            // happens in the created instance, not in this factory.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRecreateThumbnails>(m_InstanceManagement.CreateInstance<ICtrlRecreateThumbnails>( _creator, new object[] { _ParentWindowGuid }));
        }
        #endregion

        #region Layout
        /// <summary>
        /// Create and register Layout Control Controler
        /// </summary>
        internal ICtrlNewToolBar CreateLayoutICtrlNewToolBar(string _creator, Guid _ParentWindowGuid)
        {
            // The layout creators reuse the shared pattern; toolbar, toolbar item, open/delete,
            // save and status bar controllers differ only in the interface requested.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlNewToolBar>(m_InstanceManagement.CreateInstance<ICtrlNewToolBar>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlNewToolBarItem CreateLayoutICtrlNewToolBarItem(string _creator, Guid _ParentWindowGuid)
        {
            // A toolbar item controller gets the same parent window Guid as its toolbar, and no
            // reference to a toolbar controller is passed through this array.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlNewToolBarItem>(m_InstanceManagement.CreateInstance<ICtrlNewToolBarItem>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlOpenDeleteLayout CreateLayoutICtrlOpenDeleteLayout(string _creator, Guid _ParentWindowGuid)
        {
            // Opening and deleting layouts share one controller interface, so one call covers
            // both.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlOpenDeleteLayout>(m_InstanceManagement.CreateInstance<ICtrlOpenDeleteLayout>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlSaveLayout CreateLayoutICtrlSaveLayout(string _creator, Guid _ParentWindowGuid)
        {
            // Created and registered with the same single-Guid array as the other layout
            // controllers.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSaveLayout>(m_InstanceManagement.CreateInstance<ICtrlSaveLayout>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlLayoutStatusBar CreateLayoutICtrlLayoutStatusBar(string _creator, Guid _ParentWindowGuid)
        {
            // The status bar controller gets the same parent window Guid input as the windowed
            // layout controllers.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLayoutStatusBar>(m_InstanceManagement.CreateInstance<ICtrlLayoutStatusBar>( _creator, new object[] { _ParentWindowGuid }));
        }
        #endregion

        #region Settings Controler
        /// <summary>
        /// Create and register Setting controler
        /// </summary>
        internal ICtrlSettings CreateICtrlSettings(string _creator, Guid _ParentWindowGuid)
        {
            // Top-level settings controller. The settings pages below are each created through
            // their own method, not through this one.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSettings>(m_InstanceManagement.CreateInstance<ICtrlSettings>( _creator, new object[] { _ParentWindowGuid }));
        }

        /// <summary>
        /// Create and register Setting controler for MacroCommand. This one also needs the macro controler parameter besides the parent window.
        /// </summary>
        internal ICtrlMacroCommandeReplaceConfig CreateICtrlMacroCommandeReplaceConfig(string _creator, Guid _ParentWindowGuid,ICtrlMacroCommandeReplace _mcReplace)
        {
            // This array has two elements in a fixed order: the parent window Guid at index 0 and
            // the macro replace controller at index 1. _mcReplace is not checked, so a null
            // reference reaches CreateInstance in the second slot.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlMacroCommandeReplaceConfig>(m_InstanceManagement.CreateInstance<ICtrlMacroCommandeReplaceConfig>( _creator, new object[] { _ParentWindowGuid, _mcReplace }));
        }

        /// <summary>
        /// Generic over the setting's value type T. The array carries the setting identifier and
        /// the value, and it has no parent window Guid.
        /// </summary>
        internal ICtrlSettingBase<T> CreateICtrlSettingBase<T>(string _creator, CtrlLogicUserManagerSF.CtrlSettings _settingID, object value)
        {
            // No AddInstance call, so this controller is not registered and its lifetime rests
            // with the caller. The value is typed object, so nothing at compile time ties it to T;
            // for example, CreateICtrlSettingBase<bool>(creator, id, true) boxes true into index 1
            // with the identifier at index 0.
            return m_InstanceManagement.CreateInstance<ICtrlSettingBase<T>>(_creator, new object[] { _settingID, value });
        }

        internal ICtrlAutonameClip CreateICtrlAutonameClip(string _creator, Guid _ParentWindowGuid)
        {
            // The autoname clip and autoname file pages each get their own interface and method,
            // but both are created and registered identically.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlAutonameClip>(m_InstanceManagement.CreateInstance<ICtrlAutonameClip>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlGeneral CreateICtrlGeneral(string _creator, Guid _ParentWindowGuid)
        {
            // General settings page, created with the standard single-Guid array and registered
            // before it is returned.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlGeneral>(m_InstanceManagement.CreateInstance<ICtrlGeneral>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlAutonameFile CreateICtrlAutonameFile(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlAutonameFile>(m_InstanceManagement.CreateInstance<ICtrlAutonameFile>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlClipGeneral CreateICtrlClipGeneral(string _creator, Guid _ParentWindowGuid)
        {
            // The clip pages (general and take) follow the shared pattern, so adding another clip
            // page means one more method of this same shape.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlClipGeneral>(m_InstanceManagement.CreateInstance<ICtrlClipGeneral>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlClipTake CreateICtrlClipTake(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlClipTake>(m_InstanceManagement.CreateInstance<ICtrlClipTake>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlPLGeneral CreateICtrlPLGeneral(string _creator, Guid _ParentWindowGuid)
        {
            // The playlist pages (general, colors, default transition, swap audio, macro commands,
            // auxiliary track, OSD) each map one method to one interface.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPLGeneral>(m_InstanceManagement.CreateInstance<ICtrlPLGeneral>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlPLColors CreateICtrlPLColors(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPLColors>(m_InstanceManagement.CreateInstance<ICtrlPLColors>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlPLDefaultTransition CreateICtrlPLDefaultTransition(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPLDefaultTransition>(m_InstanceManagement.CreateInstance<ICtrlPLDefaultTransition>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlControlPanel CreateICtrlControlPanel(string _creator, Guid _ParentWindowGuid)
        {
            // Control panel settings page, created and registered like the others.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlControlPanel>(m_InstanceManagement.CreateInstance<ICtrlControlPanel>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlIngestSchedulerGeneral CreateICtrlIngestSchedulerGeneral(string _creator, Guid _ParentWindowGuid)
        {
            // The three ingest scheduler pages (general, capacity, advanced) are separate
            // controllers, each registered on its own.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIngestSchedulerGeneral>(m_InstanceManagement.CreateInstance<ICtrlIngestSchedulerGeneral>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlIngestSchedulerCapacity CreateICtrlIngestSchedulerCapacity(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIngestSchedulerCapacity>(m_InstanceManagement.CreateInstance<ICtrlIngestSchedulerCapacity>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlIngestSchedulerAdvanced CreateICtrlIngestSchedulerAdvanced(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIngestSchedulerAdvanced>(m_InstanceManagement.CreateInstance<ICtrlIngestSchedulerAdvanced>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlPLSwapAudio CreateICtrlPLSwapAudio(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPLSwapAudio>(m_InstanceManagement.CreateInstance<ICtrlPLSwapAudio>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlIPEditGeneral CreateICtrlIPEditGeneral(string _creator, Guid _ParentWindowGuid)
        {
            // The IPEdit pages (general, edit to air, macro commands, replace) follow the same
            // one-method-per-interface layout as the playlist pages.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPEditGeneral>(m_InstanceManagement.CreateInstance<ICtrlIPEditGeneral>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlIPEditEditToAir CreateICtrlIPEditEditToAir(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPEditEditToAir>(m_InstanceManagement.CreateInstance<ICtrlIPEditEditToAir>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlPLMacroCommands CreateICtrlPLMacroCommands(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPLMacroCommands>(m_InstanceManagement.CreateInstance<ICtrlPLMacroCommands>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlIPEditMacroCommands CreateICtrlIPEditMacroCommands(string _creator, Guid _ParentWindowGuid)
        {
            // The IPEdit macro commands page is separate from the playlist macro commands page
            // above; the two differ only in the interface requested.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPEditMacroCommands>(m_InstanceManagement.CreateInstance<ICtrlIPEditMacroCommands>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlIPLogger CreateICtrlIPLogger(string _creator, Guid _ParentWindowGuid)
        {
            // Logger settings page, created in the same way as the other settings pages.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPLogger>(m_InstanceManagement.CreateInstance<ICtrlIPLogger>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlImageCapture CreateICtrlImageCapture(string _creator, Guid _ParentWindowGuid)
        {
            // Image capture page, created and registered with the parent window Guid only.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlImageCapture>(m_InstanceManagement.CreateInstance<ICtrlImageCapture>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlPLAuxiliaryTrack CreateICtrlPLAuxiliaryTrack(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPLAuxiliaryTrack>(m_InstanceManagement.CreateInstance<ICtrlPLAuxiliaryTrack>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlIPEditReplace CreateICtrlIPEditReplace(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPEditReplace>(m_InstanceManagement.CreateInstance<ICtrlIPEditReplace>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlPLOSD CreateICtrlPLOSD(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPLOSD>(m_InstanceManagement.CreateInstance<ICtrlPLOSD>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlInputGPI CreateICtrlInputGPI(string _creator, Guid _ParentWindowGuid)
        {
            // The GPI input and GPI output pages are two distinct controllers with identical
            // creation code.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlInputGPI>(m_InstanceManagement.CreateInstance<ICtrlInputGPI>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlOutputGPI CreateICtrlOutputGPI(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlOutputGPI>(m_InstanceManagement.CreateInstance<ICtrlOutputGPI>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlTimeStamped CreateICtrlTimeStamped(string _creator, Guid _ParentWindowGuid)
        {
            // Last settings page in this region; time-stamped settings follow the standard path.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlTimeStamped>(m_InstanceManagement.CreateInstance<ICtrlTimeStamped>(_creator, new object[] { _ParentWindowGuid }));
        }

        #endregion Settings Controler

        #region VTR Controler
        internal ICtrlCustomVtrSpeed CreateICtrlCustomVtrSpeed(string _creator, Guid _ParentWindowGuid)
        {
            // The VTR creators share the logger's pattern, with the one exception of the batch
            // list creator below.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCustomVtrSpeed>(m_InstanceManagement.CreateInstance<ICtrlCustomVtrSpeed>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlNewBatchList CreateICtrlNewBatchList(string _creator, Guid _ParentWindowGuid)
        {
            // Returned straight from CreateInstance without AddInstance, so the new batch list
            // controller is not registered even though it still receives the parent window Guid.
            // Wrapping it in AddInstance would change how it is tracked.
            return m_InstanceManagement.CreateInstance<ICtrlNewBatchList>(_creator, new object[] { _ParentWindowGuid });
        }

        internal ICtrlVtrControler CreateICtrlVtrControler(string _creator, Guid _ParentWindowGuid)
        {
            // The VTR controller window is created and registered before the caller receives it.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlVtrControler>(m_InstanceManagement.CreateInstance<ICtrlVtrControler>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlLogicVTRControllerSF CreateControlerLogicVTRControllerSF(string _creator, Guid _ParentWindowGuid)
        {
            // The VTR logic facade is handled like the logging facade: same array, same
            // registration.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicVTRControllerSF>(m_InstanceManagement.CreateInstance<ICtrlLogicVTRControllerSF>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlHelpImportCsv CreateICtrlHelpImportCsv(string _creator, Guid _ParentWindowGuid)
        {
            // The CSV import help controller uses the standard single-Guid array.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlHelpImportCsv>(m_InstanceManagement.CreateInstance<ICtrlHelpImportCsv>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlOpenBatchList CreateICtrlOpenBatchList(string _creator, Guid _ParentWindowGuid)
        {
            // Unlike new batch lists, opened batch lists go through AddInstance and are
            // registered.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlOpenBatchList>(m_InstanceManagement.CreateInstance<ICtrlOpenBatchList>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal CtrlVtrControler.ICtrlProfileName CreateICtrlProfileName(string _creator, Guid _ParentWindowGuid)
        {
            // VTR variant of ICtrlProfileName, qualified with CtrlVtrControler to keep it apart
            // from the logger interface built by CreateLoggerProfileName.
            return ControlerManagement.ControlerManagement.AddInstance<CtrlVtrControler.ICtrlProfileName>(m_InstanceManagement.CreateInstance<CtrlVtrControler.ICtrlProfileName>(_creator, new object[] { _ParentWindowGuid }));
        }
        #endregion VTR Controler

        #region ClientDB Controler
        internal ICtrlClientDB CreateClientDBICtrlClientDB(string _creator, Guid _ParentWindowGuid)
        {
            // Client database controllers use the CreateClientDB prefix in their method names
            // while the type arguments name the interfaces directly.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlClientDB>(m_InstanceManagement.CreateInstance<ICtrlClientDB>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlQuickTextSearchHelp CreateClientDBICtrlQuickTextSearchHelp(string _creator, Guid _ParentWindowGuid)
        {
            // The quick text search help controller is created and registered with only the parent
            // window Guid.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlQuickTextSearchHelp>(m_InstanceManagement.CreateInstance<ICtrlQuickTextSearchHelp>(_creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlOrganizeCDBColumns CreateClientDBICtrlOrganizeCDBColumns(string _creator, Guid _ParentWindowGuid)
        {
            // Organizing columns and changing their order are two separate controllers, each with
            // its own method.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlOrganizeCDBColumns>(m_InstanceManagement.CreateInstance<ICtrlOrganizeCDBColumns>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlChangeCDBColumnsOrder CreateClientDBICtrlChangeCDBColumnsOrder(string _creator, Guid _ParentWindowGuid)
        {
            // Built and registered exactly like the column organizing controller above.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlChangeCDBColumnsOrder>(m_InstanceManagement.CreateInstance<ICtrlChangeCDBColumnsOrder>( _creator, new object[] { _ParentWindowGuid }));
        }

        internal ICtrlBinRulesWindow CreateClientDBICtrlBinRules(string _creator, Guid _ParentWindowGuid)
        {
            // The method name ends in BinRules while the interface is ICtrlBinRulesWindow. Callers
            // use the method name, but the type argument decides what gets built and registered.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlBinRulesWindow>(m_InstanceManagement.CreateInstance<ICtrlBinRulesWindow>( _creator, new object[] { _ParentWindowGuid }));
        }
        #endregion
    }
}
