/*
 * Builds controller objects for context menus, sub-menus, IP browse panels, clip logging, AVH
 * configuration and director's cut views, and gives access to the registry that tracks them. Most
 * Create methods ask m_InstanceManagement.CreateInstance<T> for an object of the requested
 * interface, passing the creator string, the parent window Guid and any extra arguments in a fixed
 * order. They then hand that object to ControlerManagement.ControlerManagement.AddInstance<T> and
 * return whatever AddInstance gives back. GetInstance, GetAllInstances and
 * GetRegisteredControllerCount read that shared registry through static calls.
 * CreateICtrlAdvancedDataGrid, CreateICtrlIdName, CreateICtrlGuidName and the generic
 * CreateInstance skip AddInstance, so this class does not add their objects to the registry.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.Controler.CtrlContextMenu;
using TORBETOR.IPDirector.Controler.CtrlDataGridControl;
using TORBETOR.IPDirector.Controler.CtrlLogicThirdPartyMetadataSL;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlLogicErrorServerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicVideoPanelSF;
using TORBETOR.IPDirector.Controler.CtrlAvhConfig;
using TORBETOR.IPDirector.Controler.CtrlClipLogging;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlDirectorsCut;
using TORBETOR.IPDirector.Controler.CtrlIPBrowse;
using TORBETOR.IPDirector.Controler.CtrlLogicWaitingFormSF;
using TORBETOR.IPDirector.Controler.CtrlControls;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Controler.CtrlLogicDirectorsCutSF;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler
{
    internal sealed partial class CtrlFactory : FactoryBase
    {
        /// <summary>
        /// Creates the record context menu controller and registers it. The inner CreateInstance
        /// call is evaluated before AddInstance, so if creation throws, nothing is registered. The
        /// reference the caller receives is the one AddInstance returns, not the raw created
        /// object.
        /// </summary>
        internal ICtrlCERecContextMenu CreateICtrlRecContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCERecContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCERecContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The send-to, copy by GigE and restore-to-XT sub-menus follow the same
        /// create-then-register pattern as the context menus. _creator and _ParentWindowGuid are
        /// forwarded unchanged and in that order.
        /// </summary>
        internal ICtrlSubMenuSendTo CreateICtrlSubMenuSendTo(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSubMenuSendTo>(m_InstanceManagement.CreateInstance<ICtrlSubMenuSendTo>(_creator, _ParentWindowGuid));
        }

        internal ICtrlSubMenuCopyByGigE CreateICtrlSubMenuCopyByGigE(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSubMenuCopyByGigE>(m_InstanceManagement.CreateInstance<ICtrlSubMenuCopyByGigE>(_creator, _ParentWindowGuid));
        }

        internal ICtrlSubMenuRestoreToXT CreateICTrlSubMenuRestoreToXT(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSubMenuRestoreToXT>(m_InstanceManagement.CreateInstance<ICtrlSubMenuRestoreToXT>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The header, logsheet, log, TM and clip menus below differ only in the interface type
        /// passed as T. That type decides what instance management builds and under which type the
        /// registry stores it, so copying one of these methods needs both generic arguments changed
        /// together.
        /// </summary>
        internal ICtrlCDBHeaderContextMenu CreateICtrlCBDHeaderContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBHeaderContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBHeaderContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCDBIPBrowseHeaderContextMenu CreateICtrlCDBIPBrowseHeaderContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBIPBrowseHeaderContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBIPBrowseHeaderContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCDBLogsheetContextMenu CreateICtrlCDBLogsheetContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBLogsheetContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBLogsheetContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCDBLogContextMenu CreateICtrlCDBLogContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBLogContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBLogContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCDBTMContextMenu CreateICtrlCDBTMContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBTMContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBTMContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCDBClipContextMenu CreateICtrlCDBClipContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBClipContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBClipContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlControlPanelContextMenu CreateICtrlControlPanelContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlControlPanelContextMenu>(m_InstanceManagement.CreateInstance<ICtrlControlPanelContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlBatchListContextMenu CreateICtrlBatchListContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlBatchListContextMenu>(m_InstanceManagement.CreateInstance<ICtrlBatchListContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlMetadataProfileContextMenu CreateICtrlMetadataProfileContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlMetadataProfileContextMenu>(m_InstanceManagement.CreateInstance<ICtrlMetadataProfileContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlMetadataLogsheetProfileContextMenu CreateICtrlMetadataLogsheetProfileContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlMetadataLogsheetProfileContextMenu>(m_InstanceManagement.CreateInstance<ICtrlMetadataLogsheetProfileContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The media file and near-line menus use the same two-argument pattern. No argument is
        /// validated here, so an empty Guid or null creator reaches instance management as given.
        /// </summary>
        internal ICtrlCDBMediaFileMenu CreateICtrlCDBMediaFileMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBMediaFileMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBMediaFileMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCDBNearLineMenu CreateICtrlCDBNearLineMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBNearLineMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBNearLineMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlAutoSendContextMenu CreateICtrlAutoSendContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlAutoSendContextMenu>(m_InstanceManagement.CreateInstance<ICtrlAutoSendContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Unlike its neighbours, this method takes no parent window Guid and forwards only
        /// _creator. The registered third-party metadata controller is therefore not given a window
        /// Guid by this call.
        /// </summary>
        internal ICtrlLogicThirdPartyMetadataSL CreateICtrlLogicThirdPartyMetadataSL(string _creator)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicThirdPartyMetadataSL>(m_InstanceManagement.CreateInstance<ICtrlLogicThirdPartyMetadataSL>(_creator));
        }

        internal ICtrlCDBTimelineContextMenu CreateICtrlCDBTimelineContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBTimelineContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBTimelineContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// After the Guid come the selected edit ids list and the current bin id, in that order.
        /// The list reference is forwarded as is, with no null or empty check in this method.
        /// </summary>
        internal ICtrlCDBEditContextMenu CreateICtrlCDBEditContextMenu(string _creator, Guid _ParentWindowGuid, List<Int32> _selectedEditIds, Int32 _currentBinId)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBEditContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBEditContextMenu>(_creator, _ParentWindowGuid, _selectedEditIds, _currentBinId));
        }

        internal ICtrlEndCueContextMenu CreateICtrlEndCueContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlEndCueContextMenu>(m_InstanceManagement.CreateInstance<ICtrlEndCueContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlPostRollContextMenu CreateICtrlPostRollContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPostRollContextMenu>(m_InstanceManagement.CreateInstance<ICtrlPostRollContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Five arguments are forwarded: creator, parent Guid, selected clip ids, element type and
        /// current bin id. Because the argument list differs from call to call, the order written
        /// here must match what the created bin element menu expects.
        /// </summary>
        internal ICtrlCDBBinElemContextMenu CreateICtrlCDBBinElemContextMenu(string _creator, Guid _ParentWindowGuid, List<Int32> _SelectedClipID, CtrlElementType _elementType, Int32 _CurrentBinID)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBBinElemContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBBinElemContextMenu>(_creator, _ParentWindowGuid, _SelectedClipID,_elementType, _CurrentBinID));
        }

        /// <summary>
        /// The ganged, ingest track and the two IDLsmEx controllers below use the plain creator
        /// plus parent Guid form and are all registered.
        /// </summary>
        internal ICtrlGangedContextMenu CreateICtrlGangedContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlGangedContextMenu>(m_InstanceManagement.CreateInstance<ICtrlGangedContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlIngestTrackContextMenu CreateICtrlIngestTrackContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIngestTrackContextMenu>(m_InstanceManagement.CreateInstance<ICtrlIngestTrackContextMenu>(_creator, _ParentWindowGuid));
        }

        internal ICtrlWPFIDLsmEx CreateICtrlWPFIDLsmEx(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlWPFIDLsmEx>(m_InstanceManagement.CreateInstance<ICtrlWPFIDLsmEx>(_creator,_ParentWindowGuid));
        }

        internal ICtrlWPFIDLsmExWONumUser CreateICtrlWPFIDLsmExWONumUser(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlWPFIDLsmExWONumUser>(m_InstanceManagement.CreateInstance<ICtrlWPFIDLsmExWONumUser>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The error server and video panel logic controllers are built and registered the same way
        /// as the menus, tied to the given parent window Guid.
        /// </summary>
        internal ICtrlLogicErrorServerSF CreateICtrlLogicErrorServerSF(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicErrorServerSF>(m_InstanceManagement.CreateInstance<ICtrlLogicErrorServerSF>(_creator, _ParentWindowGuid));
        }

        internal ICtrlLogicVideoPanelSF CreateICtrlLogicVideoPanelSF(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicVideoPanelSF>(m_InstanceManagement.CreateInstance<ICtrlLogicVideoPanelSF>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The AVH configuration controller and the AVH templates menu after it are separate
        /// registered instances. Creating one does not create the other.
        /// </summary>
        internal ICtrlAvhConfig CreateICtrlAvhConfig(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlAvhConfig>(m_InstanceManagement.CreateInstance<ICtrlAvhConfig>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCMAvhTemplates CreateICtrlCMAvhTemplates(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCMAvhTemplates>(m_InstanceManagement.CreateInstance<ICtrlCMAvhTemplates>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Passes any class type and argument array straight to instance management without
        /// registering the result. With no extra arguments, C# supplies _params as an empty array
        /// rather than null. Objects made through this path are not added to the registry here.
        /// </summary>
        internal T CreateInstance<T>(string _creator, params object[] _params) where T : class
        {
           return m_InstanceManagement.CreateInstance<T>(_creator, _params);
        }

        /// <summary>
        /// Looks up a registered controller by its instance Guid. T is limited to classes
        /// implementing IGfxViewModelSL, so only such controllers can be fetched through this
        /// method.
        /// </summary>
        internal T GetInstance<T>(Guid _InstanceGuid) where T : class, IGfxViewModelSL
        {
            return ControlerManagement.ControlerManagement.GetInstance<T>(_InstanceGuid);
        }

        /// <summary>
        /// Returns a list of the registry's entries of type T, with the same IGfxViewModelSL
        /// constraint as GetInstance. The list comes directly from ControlerManagement without
        /// further filtering here.
        /// </summary>
        internal List<T> GetAllInstances<T>() where T : class,IGfxViewModelSL
        {
            return ControlerManagement.ControlerManagement.GetAllInstances<T>();
        }
        /// <summary>
        /// Reads the size of the shared registry that AddInstance fills. The unregistered creators
        /// in this class do not add to this count through their calls.
        /// </summary>
        internal int GetRegisteredControllerCount()
        {
            return ControlerManagement.ControlerManagement.GetRegisteredCount();
        }

        /// <summary>
        /// The advanced data grid controller is returned straight from instance management with no
        /// AddInstance call. It is therefore not added to the registry by this method and does not
        /// change GetRegisteredControllerCount.
        /// </summary>
        internal ICtrlAdvancedDataGrid CreateICtrlAdvancedDataGrid(string _creator, Guid _ParentWindowGuid)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAdvancedDataGrid>(_creator, _ParentWindowGuid);
        }

        /// <summary>
        /// Creates the top-level clip logging controller. The clip panel and log panel creators
        /// below take extra controller references instead of building them.
        /// </summary>
        internal ICtrlClipLogging CreateICtrlClipLogging(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlClipLogging>(m_InstanceManagement.CreateInstance<ICtrlClipLogging>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The clip panel receives an existing player logic controller as a third argument. This
        /// method neither creates nor registers _playerSF, makes no null check on it, and only
        /// forwards the reference along with the creator and parent Guid.
        /// </summary>
        internal ICtrlClipLoggingClipPanel CreateICtrlClipLoggingClipPanel(string _creator, Guid _ParentWindowGuid, ICtrlLogicPlayerSF _playerSF)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlClipLoggingClipPanel>(m_InstanceManagement.CreateInstance<ICtrlClipLoggingClipPanel>(_creator, _ParentWindowGuid, _playerSF));
        }

        /// <summary>
        /// Same shape as the clip panel, but the forwarded dependency is a filter logic controller.
        /// Callers must create that controller before calling this method.
        /// </summary>
        internal ICtrlClipLoggingLogPanel CreateICtrlClipLoggingLogPanel(string _creator, Guid _ParentWindowGuid, ICtrlLogicFilterSF _logFilterSF)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlClipLoggingLogPanel>(m_InstanceManagement.CreateInstance<ICtrlClipLoggingLogPanel>(_creator, _ParentWindowGuid, _logFilterSF));
        }

        internal ICtrlPredefinedLogs CreateICtrlPredefinedLogs(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPredefinedLogs>(m_InstanceManagement.CreateInstance<ICtrlPredefinedLogs>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Starting here, the IP browse main, tree, player and bin content controllers are each
        /// created and registered separately. Each call therefore yields its own registry entry
        /// tied to the parent window Guid it was given.
        /// </summary>
        internal ICtrlIPBrowse CreateICtrlIPBrowse(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPBrowse>(m_InstanceManagement.CreateInstance<ICtrlIPBrowse>(_creator, _ParentWindowGuid));
        }

        internal ICtrlIPBrowseTreePanel CreateICtrlIPBrowseTreePanel(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPBrowseTreePanel>(m_InstanceManagement.CreateInstance<ICtrlIPBrowseTreePanel>(_creator, _ParentWindowGuid));
        }

        internal ICtrlIPBrowsePlayerPanel CreateICtrlIPBrowsePlayerPanel(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPBrowsePlayerPanel>(m_InstanceManagement.CreateInstance<ICtrlIPBrowsePlayerPanel>(_creator, _ParentWindowGuid));
        }

        internal ICtrlIPBrowseBinPanelContent CreateCtrlIPBrowseBinPanelContent(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPBrowseBinPanelContent>(m_InstanceManagement.CreateInstance<ICtrlIPBrowseBinPanelContent>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Returns an ICtrlFullscreenPlayer and forwards two Guids: the parent window Guid, then
        /// _ipBrowseCtrlGuid. Both have type Guid, so swapping them at the call site would compile
        /// yet hand the wrong values to the player.
        /// </summary>
        internal ICtrlFullscreenPlayer CreateCtrlIPBrowseFullscreenPlayer(string _creator, Guid _ParentWindowGuid, Guid _ipBrowseCtrlGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlFullscreenPlayer>(m_InstanceManagement.CreateInstance<ICtrlFullscreenPlayer>(_creator, _ParentWindowGuid, _ipBrowseCtrlGuid));
        }

        /// <summary>
        /// The configurator is registered like the other IP browse controllers and takes only the
        /// creator and parent Guid.
        /// </summary>
        internal ICtrlIPBrowseConfigurator CreateICtrlIPBrowseConfigurator(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPBrowseConfigurator>(m_InstanceManagement.CreateInstance<ICtrlIPBrowseConfigurator>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Builds an id-name object without registering it. The name is forwarded before the id, so
        /// instance management receives them in the order name, id.
        /// </summary>
        internal ICtrlIdName CreateICtrlIdName(string _creator, String _name, int _id)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIdName>(_creator, _name, _id);
        }

        /// <summary>
        /// Same as CreateICtrlIdName but pairs the name with a Guid, again without registration and
        /// with the name forwarded first.
        /// </summary>
        internal ICtrlGuidName CreateICtrlGuidName(string _creator, String _name, Guid _guid)
        {
            return m_InstanceManagement.CreateInstance<ICtrlGuidName>(_creator, _name, _guid);
        }

        /// <summary>
        /// The waiting form logic controller is registered against the parent window Guid like the
        /// other window-bound controllers, although its method name uses a different prefix.
        /// </summary>
        internal ICtrlLogicWaitingFormSF CreateControlerLogicWaitingFormSF(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicWaitingFormSF>(m_InstanceManagement.CreateInstance<ICtrlLogicWaitingFormSF>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The director's cut controllers from here to the end each take only the creator and
        /// parent window Guid and are each passed through AddInstance.
        /// </summary>
        internal ICtrlDirectorsCut CreateICtrlDirectorsCut(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDirectorsCut>(m_InstanceManagement.CreateInstance<ICtrlDirectorsCut>(_creator, _ParentWindowGuid));
        }

        internal ICtrlDCConfiguration CreateICtrlDCConfiguration(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDCConfiguration>(m_InstanceManagement.CreateInstance<ICtrlDCConfiguration>(_creator, _ParentWindowGuid));
        }

        internal ICtrlDCSendTo CreateICtrlDCSendTo(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDCSendTo>(m_InstanceManagement.CreateInstance<ICtrlDCSendTo>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Productions and edit production are created by separate calls, so obtaining both needs
        /// two calls with whatever parent Guid each should belong to.
        /// </summary>
        internal ICtrlDCProductions CreateICtrlDCProductions(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDCProductions>(m_InstanceManagement.CreateInstance<ICtrlDCProductions>(_creator, _ParentWindowGuid));
        }

        internal ICtrlDCEditProduction CreateICtrlDCEditProduction(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDCEditProduction>(m_InstanceManagement.CreateInstance<ICtrlDCEditProduction>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The director's cut logic controller is created and registered on its own. Nothing in
        /// this method connects it to the director's cut view controllers created above.
        /// </summary>
        internal ICtrlLogicDirectorsCutSF CreateICtrlLogicDirectorsCutSF(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicDirectorsCutSF>(m_InstanceManagement.CreateInstance<ICtrlLogicDirectorsCutSF>(_creator, _ParentWindowGuid));
        }
    }
}
