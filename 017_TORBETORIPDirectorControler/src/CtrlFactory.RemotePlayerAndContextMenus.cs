namespace TORBETOR.IPDirector.Controler
{
    using System;
    using System.Drawing;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Controler;
    using TORBETOR.IPDirector.Controler.ControlerManagement;

    using TORBETOR.IPDirector.Controler.CtrlPlaylist;
    using TORBETOR.IPDirector.Controler.CtrlUserManager;
    using TORBETOR.IPDirector.Controler.CtrlData;
    using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
    using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
    using TORBETOR.IPDirector.Controler.CtrlContextMenu;
    using TORBETOR.IPDirector.Controler.CtrlRemote;
    using System.Windows;

    internal sealed partial class CtrlFactory : FactoryBase
    {
        #region UserManager

        /// <summary>
        /// Instanciation du controleur de la fenûˆtre de sûˋlection de profile utilisateur
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlSelectProfile
        CreateUserManagerICtrlSelectProfile(String _creator, Guid _ParentWindowGuid)
        {
            // Every factory here follows the same pattern: m_InstanceManagement builds the
            // controller from the arguments, and the result is passed through
            // ControlerManagement.AddInstance, whose return value is what the caller receives. The
            // arguments are forwarded in the order shown, so their number and order must match a
            // constructor of the type behind ICtrlSelectProfile.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSelectProfile>(m_InstanceManagement.CreateInstance<ICtrlSelectProfile>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Builds and registers the controller for the delete-group question window, tied to the
        /// parent window given by _ParentWindowGuid.
        /// </summary>
        internal ICtrlQuestionDeleteGroup
        CreateUserManagerICtrlQuestionDeleteGroup(String _creator, Guid _ParentWindowGuid)
        {
            // Goes through AddInstance like the other window controllers, so it is handled the
            // same way as every registered controller created here.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlQuestionDeleteGroup>(m_InstanceManagement.CreateInstance<ICtrlQuestionDeleteGroup>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation de l'interface CtrlSwopMsgBox
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlSwopMsgBox
        CreateUserManagerICtrlSwopMsgBox(String _creator, Guid _ParentWindowGuid)
        {
            // The creator name and parent window Guid are forwarded unchanged. Any extra
            // constructor argument would need a new overload here.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSwopMsgBox>(m_InstanceManagement.CreateInstance<ICtrlSwopMsgBox>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur de la fenetre de selection de source
        /// </summary>
        /// <param name="_creator">createur</param>
        /// <param name="_ParentWindowGuid">fenetre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlSourceSelection
        CreateICtrlSourceSelection(String _creator, Guid _ParentWindowGuid)
        {
            // This sits in the UserManager region, but its method name has no UserManager prefix.
            // Callers must use the name exactly as it stands.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSourceSelection>(m_InstanceManagement.CreateInstance<ICtrlSourceSelection>(_creator, _ParentWindowGuid));
        }

        #endregion
        #region Remote
        /// <summary>
        /// Instanciation du controleur de la fenetre de controle remote
        /// </summary>
        /// <param name="_creator">createur</param>
        /// <param name="_ParentWindowGuid">fenetre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlRemoteControlManager
            CreateRemoteICtrlRemoteControlManager(String _creator, Guid _ParentWindowGuid)
        {
            // Remote controllers are registered in the same way as the user manager controllers
            // above.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRemoteControlManager>(m_InstanceManagement.CreateInstance<ICtrlRemoteControlManager>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Builds and registers the controller for the remote layout form.
        /// </summary>
        internal CtrlRemote.ICtrlLayoutForm
            CreateRemoteICtrlLayoutForm(String _creator, Guid _ParentWindowGuid)
        {
            // Only _creator and _ParentWindowGuid are forwarded, so the layout form's constructor
            // must take exactly those two.
            return ControlerManagement.ControlerManagement.AddInstance<CtrlRemote.ICtrlLayoutForm>(m_InstanceManagement.CreateInstance<CtrlRemote.ICtrlLayoutForm>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur remote remote B 
        /// </summary>
        /// <param name="_creator">createur</param>
        /// <param name="_ParentWindowGuid">fenetre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlRemoteBConfig
            CreateRemoteICtrlRemoteBConfig(String _creator, Guid _ParentWindowGuid)
        {
            // This is the remote B configuration without a channel. For a single channel, use
            // CreateRemoteICtrlRemoteBChannelConfig, which also takes an index.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRemoteBConfig>(m_InstanceManagement.CreateInstance<ICtrlRemoteBConfig>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur remote remote B channel
        /// </summary>
        /// <param name="_creator">createur</param>
        /// <param name="_ParentWindowGuid">fenetre parent</param>
        /// <param name="_Index">index</param>
        /// <returns>Instance</returns>
        internal ICtrlRemoteBChannelConfig
            CreateRemoteICtrlRemoteBChannelConfig(String _creator, Guid _ParentWindowGuid, Int32 _Index)
        {
            // _Index is forwarded after the parent Guid, so the constructor must take (creator,
            // Guid, Int32) in that order. The range of the index is not checked here.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRemoteBChannelConfig>(m_InstanceManagement.CreateInstance<ICtrlRemoteBChannelConfig>(_creator, _ParentWindowGuid, _Index));
        }
        /// <summary>
        /// Instanciation du controleur remote remote P 
        /// </summary>
        /// <param name="_creator">createur</param>
        /// <param name="_ParentWindowGuid">fenetre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlRemotePConfig
            CreateRemoteICtrlRemotePConfig(String _creator, Guid _ParentWindowGuid)
        {
            // This is the P counterpart of CreateRemoteICtrlRemoteBConfig and follows the same
            // two-argument rule.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRemotePConfig>(m_InstanceManagement.CreateInstance<ICtrlRemotePConfig>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur remote remote P channel
        /// </summary>
        /// <param name="_creator">createur</param>
        /// <param name="_ParentWindowGuid">fenetre parent</param>
        /// <param name="_index">index</param>
        /// <returns>Instance</returns>
        internal ICtrlRemotePChannelConfig
            CreateRemoteICtrlRemotePChannelConfig(String _creator, Guid _ParentWindowGuid, Int32 _index)
        {
            // As with the B channel, _index goes last and is not validated before it is passed on.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRemotePChannelConfig>(m_InstanceManagement.CreateInstance<ICtrlRemotePChannelConfig>(_creator, _ParentWindowGuid, _index));
        }
        #endregion Remote

        #region LogicRecorderSF
        /// <summary>
        /// Instanciation du controleur logic record
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlLogicRecorderSF
            CreateControlerLogicRecorderSF(String _creator, Guid _ParentWindowGuid)
        {
            // Builds the recorder logic controller and registers it through AddInstance.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicRecorderSF>(m_InstanceManagement.CreateInstance<ICtrlLogicRecorderSF>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation de l'objet de data pour la fonction de link
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_unlinked">action de link ou unlink</param>
        /// <param name="_MachineID">NumûˋroIP d'origine</param>
        /// <param name="_RoutageMachineNum">Numero IP de la machine routage</param>
        /// <param name="_ChannelNum">Numero d'actualitûˋ</param>
        /// <returns>Instance</returns>
        internal ICtrlLinkChangedEventData
            CreateControlerLogicLinkChangedEventData(String _creator, Boolean _unlinked, UInt32 _MachineID, UInt32 _RoutageMachineNum, Byte _ChannelNum)
        {
            // This data object is returned without AddInstance, so it is never registered as a
            // controller. Callers only get the instance back. The arguments reach the constructor
            // in the order (creator, unlinked flag, machine ID, routing machine number, channel).
            // Swapping the two UInt32 values would still compile but would swap their meanings.
            return m_InstanceManagement.CreateInstance<ICtrlLinkChangedEventData>(_creator, _unlinked, _MachineID, _RoutageMachineNum, _ChannelNum);
        }

        #endregion
        #region LogicPlayerSF
        /// <summary>
        /// Instanciation du controleur logic player
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlLogicPlayerSF
            CreateControlerLogicPlayerSF(String _creator, Guid _ParentWindowGuid)
        {
            // The player logic controller has five overloads. Each forwards its own argument list,
            // so every argument shape needs a matching constructor.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicPlayerSF>(m_InstanceManagement.CreateInstance<ICtrlLogicPlayerSF>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// In this overload the Boolean comes before the parent Guid. Keep that order because the
        /// call resolves by position and type.
        /// </summary>
        internal ICtrlLogicPlayerSF
            CreateControlerLogicPlayerSF(String _creator, Boolean _acceptToReceiveSPView, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicPlayerSF>(m_InstanceManagement.CreateInstance<ICtrlLogicPlayerSF>(_creator, _acceptToReceiveSPView, _ParentWindowGuid));
        }

        /// <summary>
        /// Two Booleans come before the Guid, receive view first and then main SP. If a caller
        /// swaps them, the code still compiles because both are Boolean.
        /// </summary>
        internal ICtrlLogicPlayerSF
            CreateControlerLogicPlayerSF(String _creator, Boolean _acceptToReceiveSPView, Boolean _acceptToBeMainSP, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicPlayerSF>(m_InstanceManagement.CreateInstance<ICtrlLogicPlayerSF>(_creator, _acceptToReceiveSPView, _acceptToBeMainSP, _ParentWindowGuid));
        }

        /// <summary>
        /// Here the Guid sits between the two Booleans, with the metadata flag after it. That
        /// position is what sets this overload apart from the one with two Booleans before the
        /// Guid.
        /// </summary>
        internal ICtrlLogicPlayerSF
            CreateControlerLogicPlayerSF(String _creator, Boolean _acceptToReceiveSPView, Guid _ParentWindowGuid, Boolean _needToLoadMetadata)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicPlayerSF>(m_InstanceManagement.CreateInstance<ICtrlLogicPlayerSF>(_creator, _acceptToReceiveSPView, _ParentWindowGuid, _needToLoadMetadata));
        }

        /// <summary>
        /// This is the longest form: two Booleans, then the Guid, then the metadata flag. Each of
        /// these overloads registers its result through AddInstance.
        /// </summary>
        internal ICtrlLogicPlayerSF
            CreateControlerLogicPlayerSF(String _creator, Boolean _acceptToReceiveSPView, Boolean _acceptToBeMainSP, Guid _ParentWindowGuid, Boolean _needToLoadMetadata)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicPlayerSF>(m_InstanceManagement.CreateInstance<ICtrlLogicPlayerSF>(_creator, _acceptToReceiveSPView, _acceptToBeMainSP, _ParentWindowGuid, _needToLoadMetadata));
        }
        #endregion

        #region CtrlData

        /// <summary>
        /// Instanciation du controleur player node
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <returns>Instance</returns>
        internal ICtrlPlayerNode
            CreateICtrlPlayerNode(String _creator)
        {
            // This player node is created without AddInstance, so it stays unregistered. It also
            // takes no parent window Guid.
            return m_InstanceManagement.CreateInstance<ICtrlPlayerNode>(_creator);
        }

        /// <summary>
        /// Instanciation du controleur de donn 
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <returns>Instance</returns>
        internal ICtrlClipboardData CreateICtrlClipboardData(String _creator)
        {
            // Clipboard data objects are plain instances. They are not registered and are not tied
            // to any window.
            return m_InstanceManagement.CreateInstance<ICtrlClipboardData>(_creator);
        }

        /// <summary>
        /// Builds clipboard data that is already filled in, with content, data type and action.
        /// These arguments are forwarded to the constructor in this order.
        /// </summary>
        internal ICtrlClipboardData CreateICtrlClipboardData(String _creator, String _ClipboardContent, CtrlClipboardDataEnum _DataType, CtrlClipBoardActionType _action)
        {
            // Not registered. The instance is returned as built.
            return m_InstanceManagement.CreateInstance<ICtrlClipboardData>(_creator, _ClipboardContent, _DataType, _action);
        }

        /// <summary>
        /// Instanciation du controleur de la fenetre de selection de couler
        /// </summary>
        /// <param name="_creator">createur</param>
        /// <returns>Instance</returns>
        internal ICtrlColorDlg
            CreateICtrlColorDlg(String _creator)
        {
            // The colour dialog controllers are created without a parent window Guid and without
            // AddInstance.
            return m_InstanceManagement.CreateInstance<ICtrlColorDlg>(_creator);
        }

        /// <summary>
        /// Opens the dialog with a starting colour and a custom colour array. The array is passed
        /// on exactly as given, with no length or null check made here.
        /// </summary>
        internal ICtrlColorDlg
            CreateICtrlColorDlg(String _creator, System.Windows.Media.Color _color, Int32[] _customColor)
        {
            // _color is a WPF System.Windows.Media.Color, not System.Drawing.Color, even though
            // System.Drawing is imported. A caller must convert any Drawing colour before calling.
            return m_InstanceManagement.CreateInstance<ICtrlColorDlg>(_creator, _color, _customColor);
        }

        #endregion

        #region Context Menu

        /// <summary>
        /// Instanciation du controleur Player selection
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlPlayerSelection CreateICtrlPlayerSelection(String _creator, Guid _ParentWindowGuid)
        {
            // Context menu and selection controllers are registered through AddInstance, except
            // the few noted below.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPlayerSelection>(m_InstanceManagement.CreateInstance<ICtrlPlayerSelection>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur AB Roll selection
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlABRollSelection CreateICtrlABRollSelection(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the AB roll selection controller for the given parent window.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlABRollSelection>(m_InstanceManagement.CreateInstance<ICtrlABRollSelection>(_creator, _ParentWindowGuid));
        }
        /// <summary>
        /// Instanciation du controleur Remote B LSM selection
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlRemoteBLsmInfoSelection CreateICtrlRemoteBLsmInfoSelection(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the remote B LSM selection. It forwards the same two arguments
            // as the other selection controllers.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRemoteBLsmInfoSelection>(m_InstanceManagement.CreateInstance<ICtrlRemoteBLsmInfoSelection>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Remote P LSM selection
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlRemotePLsmInfoSelection CreateICtrlRemotePLsmInfoSelection(String _creator, Guid _ParentWindowGuid)
        {
            // This is the P counterpart of the remote B LSM selection.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRemotePLsmInfoSelection>(m_InstanceManagement.CreateInstance<ICtrlRemotePLsmInfoSelection>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Remote P Action
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlRemotePAction CreateICtrlRemotePAction(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the remote P action controller.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRemotePAction>(m_InstanceManagement.CreateInstance<ICtrlRemotePAction>(_creator, _ParentWindowGuid));
        }
        /// <summary>
        /// Instanciation du controleur Train selection
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlTrainSelection CreateICtrlTrainSelection(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the train selection controller.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlTrainSelection>(m_InstanceManagement.CreateInstance<ICtrlTrainSelection>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Unlike the train selection next to it, this linked clip selection is not passed through
        /// AddInstance. It is returned unregistered.
        /// </summary>
        internal ICtrlIPEditLinkedClipSelection CreateICtrlIPEditLinkedClipSelection(String _creator, Guid _ParentWindowGuid)
        {
            // Only creation happens here, with no registration step.
            return m_InstanceManagement.CreateInstance<ICtrlIPEditLinkedClipSelection>(_creator, _ParentWindowGuid);
        }

        /// <summary>
        /// Instanciation du controleur Train selection
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlIPEditTrainSelection CreateICtrlIPEditTrainSelection(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the IP edit train selection controller.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPEditTrainSelection>(m_InstanceManagement.CreateInstance<ICtrlIPEditTrainSelection>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Double Player selection
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlDoublePlayerSelection CreateICtrlDoublePlayerSelection(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the double player selection controller.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDoublePlayerSelection>(m_InstanceManagement.CreateInstance<ICtrlDoublePlayerSelection>(_creator, _ParentWindowGuid));
        }


        /// <summary>
        /// Instanciation du controleur eXodus text list context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_parentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlXTListContextMenu CreateICtrlXTListContextMenu(String _creator, Guid _parentWindowGuid)
        {
            // The parameter is spelled _parentWindowGuid here, but it plays the same role as
            // _ParentWindowGuid elsewhere.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlXTListContextMenu>(m_InstanceManagement.CreateInstance<ICtrlXTListContextMenu>(_creator, _parentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur context menu de la lane de la timeline
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlTimelineContextMenu CreateICtrlTimelineContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the controller for the timeline lane context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlTimelineContextMenu>(m_InstanceManagement.CreateInstance<ICtrlTimelineContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The speed context menu is created without AddInstance, so it is not registered, unlike
        /// most of the menus in this region.
        /// </summary>
        internal ICtrlSpeedContextMenu CreateICtrlSpeedContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // The parent Guid is still forwarded to the constructor, even though the instance is
            // not registered.
            return m_InstanceManagement.CreateInstance<ICtrlSpeedContextMenu>(_creator, _ParentWindowGuid);
        }

        /// <summary>
        /// Instanciation du controleur Playlist context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <returns>Instance</returns>
        internal ICtrlPlaylistContextMenu CreateICtrlPlaylistContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // This takes a parent Guid like the others, and the result is registered.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPlaylistContextMenu>(m_InstanceManagement.CreateInstance<ICtrlPlaylistContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Playlist CDBtree context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlCDBTreePlaylistContextMenu CreateICtrlCDBTreePlaylistContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the CDB tree playlist context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBTreePlaylistContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBTreePlaylistContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Playlist elem context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <returns>Instance</returns>
        internal ICtrlPlaylistElemContextMenu CreateICtrlPlaylistElemContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the playlist element context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPlaylistElemContextMenu>(m_InstanceManagement.CreateInstance<ICtrlPlaylistElemContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur VTR selection
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlVtrSelection CreateICtrlVtrSelection(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the VTR selection controller.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlVtrSelection>(m_InstanceManagement.CreateInstance<ICtrlVtrSelection>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Bin context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlBinContextMenu CreateICtrlBinContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the bin context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlBinContextMenu>(m_InstanceManagement.CreateInstance<ICtrlBinContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Data Center take context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlDCTakeContextMenu CreateICtrlDCTakeContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the Data Center take context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDCTakeContextMenu>(m_InstanceManagement.CreateInstance<ICtrlDCTakeContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Data Center take multicam group context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlDCTMContextMenu CreateICtrlDCTMContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the multicam group variant of the take menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDCTMContextMenu>(m_InstanceManagement.CreateInstance<ICtrlDCTMContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Data Center production context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlDCProductionContextMenu CreateICtrlDCProductionContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the Data Center production context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDCProductionContextMenu>(m_InstanceManagement.CreateInstance<ICtrlDCProductionContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Data Center production directory context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlDCProductionDirectoryContextMenu CreateICtrlDCProductionDirectoryContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the production directory context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDCProductionDirectoryContextMenu>(m_InstanceManagement.CreateInstance<ICtrlDCProductionDirectoryContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Clip Logging Bin context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlClipLoggingBinContextMenu CreateICtrlClipLoggingBinContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the clip logging bin context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlClipLoggingBinContextMenu>(m_InstanceManagement.CreateInstance<ICtrlClipLoggingBinContextMenu>(_creator, _ParentWindowGuid));
        }
        /// <summary>
        /// Instanciation du controleur Save Filter context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlCDBSaveFilterContextMenu CreateICtrlCDBSaveFilterContextMenu(string _creator, Guid _ParentWindowGuid)
        {
            // This uses the lowercase string alias. It is the same type as String.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCDBSaveFilterContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCDBSaveFilterContextMenu>(_creator, _ParentWindowGuid));
        }
        /// <summary>
        /// Instanciation du controleur Edit context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlEditContextMenu CreateICtrlEditContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the edit context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlEditContextMenu>(m_InstanceManagement.CreateInstance<ICtrlEditContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Software Player context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlSoftwarePlayerContextMenu CreateICtrlSoftwarePlayerContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the software player context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSoftwarePlayerContextMenu>(m_InstanceManagement.CreateInstance<ICtrlSoftwarePlayerContextMenu>(_creator, _ParentWindowGuid));
        }
        /// <summary>
        /// Instanciation du controleur LSB combo context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlLSBComboContextMenu CreateICtrlLSBComboContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // The LSB combo, shortcut and list menus are each a separate controller type, and each
            // is registered on its own.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLSBComboContextMenu>(m_InstanceManagement.CreateInstance<ICtrlLSBComboContextMenu>(_creator, _ParentWindowGuid));
        }
        /// <summary>
        /// Instanciation du controleur LSB shortcut context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlLSBShortcutContextMenu CreateICtrlLSBShortcutContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the LSB shortcut context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLSBShortcutContextMenu>(m_InstanceManagement.CreateInstance<ICtrlLSBShortcutContextMenu>(_creator, _ParentWindowGuid));
        }
        /// <summary>
        /// Instanciation du controleur LSB list context menu
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        /// <returns>Instance</returns>
        internal ICtrlLSBListContextMenu CreateICtrlLSBListContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the LSB list context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLSBListContextMenu>(m_InstanceManagement.CreateInstance<ICtrlLSBListContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Instanciation du controleur Log Associated Asset
        /// </summary>
        /// <param name="_creator">Nom du crûˋateur</param>
        /// <param name="_ParentWindowGuid">Lien avec la fenûˆtre parent</param>
        internal ICtrlLogAssociatedAsset CreateICtrlLogAssociatedAsset(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the log associated asset controller.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogAssociatedAsset>(m_InstanceManagement.CreateInstance<ICtrlLogAssociatedAsset>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Builds and registers the recorder selection, which mirrors CreateICtrlPlayerSelection.
        /// </summary>
        internal ICtrlRecorderSelection CreateICtrlRecorderSelection(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlRecorderSelection>(m_InstanceManagement.CreateInstance<ICtrlRecorderSelection>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Builds and registers the backup nearline submenu controller.
        /// </summary>
        internal ICtrlSubMenuBackupNearline CreateICtrlSubMenuBackupNearline(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSubMenuBackupNearline>(m_InstanceManagement.CreateInstance<ICtrlSubMenuBackupNearline>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Builds and registers the CE VTR context menu.
        /// </summary>
        internal ICtrlCEVTRContextMenu CreateICtrlCEVTRContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCEVTRContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCEVTRContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The method name has no CE in it, but it creates and returns ICtrlCEPlayerContextMenu.
        /// Callers must expect that interface type.
        /// </summary>
        internal ICtrlCEPlayerContextMenu CreateICtrlPlayerContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // The instance is registered under the type ICtrlCEPlayerContextMenu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCEPlayerContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCEPlayerContextMenu>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Like the player menu above, this returns and registers the CE tree menu type
        /// ICtrlCETreeContextMenu.
        /// </summary>
        internal ICtrlCETreeContextMenu CreateICtrlTreeContextMenu(String _creator, Guid _ParentWindowGuid)
        {
            // Builds and registers the CE tree context menu.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCETreeContextMenu>(m_InstanceManagement.CreateInstance<ICtrlCETreeContextMenu>(_creator, _ParentWindowGuid));
        }
        #endregion contextMenu
    }
}
