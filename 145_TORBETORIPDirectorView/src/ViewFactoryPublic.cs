using System;
using System.Collections.Generic;
using DvControlPanel = TORBETOR.IPDirector.View.ViewControlPanel;
using DvaPopup = TORBETOR.IPDirector.View.ViewMessageBox;
using DvEdl = TORBETOR.IPDirector.View.ViewEdl;
using DvlT3 = TORBETOR.IPDirector.View.ViewTimelineEdit;
using DvlTL = TORBETOR.IPDirector.View.ViewIPEdit;
using DvClipManager = TORBETOR.IPDirector.View.ViewClipManager;
using Dvl = TORBETOR.IPDirector.View.ViewIPDirector;
using DvlKeywordDictionary = TORBETOR.IPDirector.View.ViewKeywordDictionary;
using DvlKeywordGrid = TORBETOR.IPDirector.View.ViewKeywordGrid;
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
using DvlPlaylist = TORBETOR.IPDirector.View.ViewPlaylist;
using DvlShuttlePro = TORBETOR.IPDirector.View.ViewShuttlePro;
#endif
using DvlUserManager = TORBETOR.IPDirector.View.ViewUserManager;
using DvlVideoPanel = TORBETOR.IPDirector.View.ViewVideoPanel;
using TORBETOR.IPDirector.Infrastructure;
using Dvm = TORBETOR.IPDirector.View.ViewMessageBox;
using DvControls = TORBETOR.IPDirector.View.ViewControls;
using Dcl = TORBETOR.IPDirector.Controler.CtrlData;
using DvVtrControler = TORBETOR.IPDirector.View.ViewVtrControler;
using DvCheckDB = TORBETOR.IPDirector.View.ViewCheckDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Dvcl = TORBETOR.IPDirector.View.ViewClientDB;
using DvTargetManager = TORBETOR.IPDirector.View.ViewTargetManager;
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
using DvLicenceManager = TORBETOR.IPDirector.View.ViewLicenceManagement;
#endif
using DvlIPBrowse = TORBETOR.IPDirector.View.ViewIPBrowse;
using DvlIPBrowseConfigurator = TORBETOR.IPDirector.View.ViewIPBrowseConfigurator;
using DvWaitingForm = TORBETOR.IPDirector.View.ViewWaitingForm;
using TORBETOR.IPDirector.Controler.CtrlShuttlePro;
using DvlChannelExplorer = TORBETOR.IPDirector.View.ViewChannelExplorer;
using Dvm_SmallSetup = TORBETOR.IPDirector.View.ViewSmallSetupConfigurator;
using DvlSoftwarePlayer = TORBETOR.IPDirector.View.ViewSoftwarePlayer;
using TORBETOR.IPDirector.View.ViewSoftwarePlayer;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using DvIngest = TORBETOR.IPDirector.View.IngestController;
using DvDBActiveX = TORBETOR.IPDirector.View.ViewDBActiveX;
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
using DvlRecorderPanel = TORBETOR.IPDirector.View.ViewRecorderPanel;
#endif
using Dcm = TORBETOR.IPDirector.View.ViewContextMenu;
using Dlm = TORBETOR.IPDirector.Controler.CtrlLogger;
using TORBETOR.IPDirector.View;
using TORBETOR.IPDirector.View.ViewIPDirector;
using TORBETOR.IPDirector.View.ViewIPBrowse;
using TORBETOR.IPDirector.View.ViewIPBrowseConfigurator;
using TORBETOR.IPDirector.View.ViewClipLogging;
using TORBETOR.IPDirector.View.ViewCheckDB;
using TORBETOR.IPDirector.View.ViewClientDB;
using TORBETOR.IPDirector.View.ViewControlPanel;
using TORBETOR.IPDirector.View.ViewEdl;
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
using Dvlog = TORBETOR.IPDirector.View.ViewLogger;
#endif
using TORBETOR.IPDirector.View.ViewUserManager;
using TORBETOR.IPDirector.View.ViewMessageBox;
using TORBETOR.IPDirector.View.ViewIPEdit;
using TORBETOR.IPDirector.View.ViewTimelineEdit;
using TORBETOR.IPDirector.View.ViewKeywordDictionary;
using TORBETOR.IPDirector.View.ViewKeywordGrid;
using TORBETOR.IPDirector.View.ViewABRollPlaylist;
using TORBETOR.IPDirector.View.ViewControls;
using Dvl_IPEdit = TORBETOR.IPDirector.View.ViewIPEdit;
using Dvl_TimelineEdit = TORBETOR.IPDirector.View.ViewTimelineEdit;
using Dvl_ClipManager = TORBETOR.IPDirector.View.ViewClipManager;
using Dvl_KeywordDictionary = TORBETOR.IPDirector.View.ViewKeywordDictionary;
using Dvl_KeywordGrid = TORBETOR.IPDirector.View.ViewKeywordGrid;
using Dvl_ABRollPlaylist = TORBETOR.IPDirector.View.ViewABRollPlaylist;
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
using Dvl_Playlist = TORBETOR.IPDirector.View.ViewPlaylist;
using Dvl_PlaylistPanel = TORBETOR.IPDirector.View.ViewPlaylistPanel;
using Dvl_Metadata = TORBETOR.IPDirector.View.ViewMetaData;
#endif
using Dvl_InputData = TORBETOR.IPDirector.View.ViewControls;
using Dvl_Splash = TORBETOR.IPDirector.View.ViewControls;
using Dvl_TargetManager = TORBETOR.IPDirector.View.ViewTargetManager;
using TORBETOR.IPDirector.View.ViewVtrControler;
using TORBETOR.IPDirector.View.ViewFilters;
using TORBETOR.IPDirector.View.ViewWaitingForm;
using TORBETOR.IPDirector.View.ViewVideoPanel;
using TORBETOR.IPDirector.View.ViewChannelExplorer;
using TORBETOR.IPDirector.View.IngestController;
using TORBETOR.IPDirector.View.ViewDBActiveX;
using static TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPDelegate;
using TORBETOR.IPDirector.View.ViewContextMenu;
using TORBETOR.IPDirector.View.ViewAvhConfig;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.View.ViewDirectorsCut;

namespace TORBETOR.IPDirector.View
{
    /// <summary>
    /// Singleton factory for the view layer. Each method asks the instance manager inherited from
    /// FactoryBase for an object of the requested view interface. It passes the creator name first,
    /// then any starting values in the order written.
    /// </summary>
    public class ViewFactoryPublic : FactoryBase
    {
        #region Members

        /// <summary>
        /// The only instance. The constructor is private, so every caller shares this object.
        /// </summary>
        public static ViewFactoryPublic Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// A static field initializer, so the instance exists before Instance is first read and
        /// never needs a null check.
        /// </summary>
        static ViewFactoryPublic m_Instance = new ViewFactoryPublic();

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so nothing outside this class can make a second factory. The base receives the
        /// view framework tag and the name "ViewFactory".
        /// </summary>
        ViewFactoryPublic()
            : base(FrameworkList.View, "ViewFactory")
        {
        }

        #endregion

        #region ViewIPDirector

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewIPDirector CreateViewIPDirector(string _creator)
        {

            // The same pattern runs through every method below. The interface type argument picks
            // what is built, and _creator tells the instance manager who asked for it.
            return m_InstanceManagement.CreateInstance<IViewIPDirector>(_creator);

        }
#endif

        #endregion
        
        #region ViewIPBrowse

        internal IViewIPBrowse CreateViewIPBrowse(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewIPBrowse>(_creator);

        }
     
        #endregion
        
        #region ViewIPBrowseFullscreenPlayer

        /// <summary>
        /// The player logic and the browse controller Guid are forwarded in this order. Swapping
        /// them changes which value lands in which position of the argument list.
        /// </summary>
        internal IViewFullscreenPlayer CreateViewIPBrowseFullscreenPlayer(string _creator, ICtrlLogicPlayerSF _ctrlLogicPlayerSF, Guid _ipBrowseCtrlGuid)
        {

            return m_InstanceManagement.CreateInstance<IViewFullscreenPlayer>(_creator, _ctrlLogicPlayerSF, _ipBrowseCtrlGuid);

        }

        #endregion

        #region ViewIPBrowseConfigurator

        internal IViewIPBrowseConfigurator CreateViewIPBrowseConfigurator(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewIPBrowseConfigurator>(_creator);

        }

        #endregion

        #region ViewClipLogging

        internal IViewClipLogging CreateViewClipLogging(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewClipLogging>(_creator);

        }

        #endregion
            
        #region ViewSettings

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// This sits under a ViewSettings region, but it builds the auto-name view without a
        /// window, not the settings view.
        /// </summary>
        internal IViewClipAutoNameNoWindow CreateViewIPBrowseIViewClipAutoNameNoWindow(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewClipAutoNameNoWindow>(_creator);

        }
#endif

        #endregion

        #region ViewClipLogging

        internal IViewPredefinedLogs CreateViewClipLoggingIViewPredefinedLogs(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewPredefinedLogs>(_creator);

        }

        #endregion

        #region ViewCheckDB

        /// <summary>
        /// Unqualified IViewMain resolves to the CheckDB interface. The small setup namespace is
        /// only reached through the Dvm_SmallSetup alias, so it does not compete here.
        /// </summary>
        internal IViewMain CreateViewCheckDBMain(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewMain>(_creator);

        }

        internal IViewSelection CreateViewCheckDBSelection(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSelection>(_creator);

        }

        #endregion

        #region ViewClientDB

        internal IViewClientDB CreateClientDBIViewClientDB(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewClientDB>(_creator);

        }

        /// <summary>
        /// This differs from the overload above only by the extra _autoWakeUp value. The
        /// one-argument overload passes no flag at all, rather than a default of false.
        /// </summary>
        internal IViewClientDB CreateClientDBIViewClientDB(string _creator, bool _autoWakeUp)
        {
            return m_InstanceManagement.CreateInstance<IViewClientDB>(_creator, _autoWakeUp);
        }

        internal IViewBinRules CreateClientDBIViewBinRules(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewBinRules>(_creator);

        }

        internal IViewDisplayBitmap CreateClientDBIViewDisplayBitmap(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewDisplayBitmap>(_creator);

        }

        internal IViewOrganizeCDBColumns CreateClientDBIViewOrganizeCDBColumns(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewOrganizeCDBColumns>(_creator);

        }

        internal IViewChangeCDBColumnsOrder CreateClientDBIViewChangeCDBColumnsOrder(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewChangeCDBColumnsOrder>(_creator);

        }

        internal IViewQuickTextSearchHelp CreateClientDBIViewQuickTextSearchHelp(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewQuickTextSearchHelp>(_creator);

        }

        #endregion

        #region ViewControlPanel

        internal IViewControlPanel CreateViewControlPanelIViewControlPanel(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewControlPanel>(_creator);

        }

        /// <summary>
        /// Qualified through the DvControlPanel alias because IViewClipName also exists in the
        /// ViewIPEdit namespace, which is imported wholesale.
        /// </summary>
        internal DvControlPanel.IViewClipName CreateViewControlPanelIViewClipName(string _creator, string _clipName)
        {

            return m_InstanceManagement.CreateInstance<DvControlPanel.IViewClipName>(_creator, _clipName);

        }

        #endregion

        #region ViewEdl

        /// <summary>
        /// _param and _callback default to null, so callers that omit them still pass two null
        /// slots. The instance manager always receives six values in this order.
        /// </summary>
        internal IViewNewEdit CreateViewEdlIViewNewEdit(string _creator, Dcl.ICtrlEdit _edit, NewEditWindowAction _action,
                                                        int _sourceEditId, object _param=null, 
                                                        DelegateDoWithObject _callback = null)
        {

            return m_InstanceManagement.CreateInstance<IViewNewEdit>(_creator, _edit, _action, _sourceEditId, _param, _callback);
        }

        /// <summary>
        /// The list of possible layouts is passed before the default layout. The list is handed on
        /// as the same reference, and no check here ties the default to an entry in that list.
        /// </summary>
        internal IViewAudioTrackConversion CreateViewEdlIViewAudioTrackConversion(string                               _creator,
                                                                                  List<CIPRemoteConstants.AudioLayout> _possibleAudioOutputTypes,
                                                                                  CIPRemoteConstants.AudioLayout       _defaultAudioType)
        {
            return m_InstanceManagement.CreateInstance<IViewAudioTrackConversion>(_creator, _possibleAudioOutputTypes, _defaultAudioType);
        }


        #endregion

        #region ViewLogger

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewLogger CreateViewLoggerIViewLogger(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLogger>(_creator);

        }

        internal IViewLogSheetOpen CreateViewLoggerIViewLogSheetOpen(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLogSheetOpen>(_creator);

        }

        internal IViewLogSheetWizard CreateViewLoggerIViewLogSheetWizard(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLogSheetWizard>(_creator);

        }

        internal IViewChooseRecorder CreateViewLoggerIViewChooseRecorder(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewChooseRecorder>(_creator);

        }

        internal IViewLogSheetCharacteristics CreateViewLoggerIViewLogSheetCharacteristics(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLogSheetCharacteristics>(_creator);

        }

        internal IViewLogSheetMetadatas CreateViewLoggerIViewLogSheetMetadatas(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLogSheetMetadatas>(_creator);

        }

        internal IViewRelevantRecorders CreateViewLoggerIViewRelevantRecorders(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewRelevantRecorders>(_creator);

        }

        internal IViewSelectParent CreateViewLoggerIViewSelectParent(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSelectParent>(_creator);

        }

        internal IViewLogSheetKeywords CreateViewLoggerIViewLogSheetKeywords(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLogSheetKeywords>(_creator);

        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Qualified through Dvlog because IViewProfileName also exists in the playlist and VTR
        /// controller namespaces.
        /// </summary>
        internal Dvlog.IViewProfileName CreateViewLoggerIViewProfileName(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvlog.IViewProfileName>(_creator);

        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewVideoFormat CreateViewLoggerIViewVideoFormat(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewVideoFormat>(_creator);

        }

        internal IViewDesactivateWarning CreateViewLoggerIViewDesactivateWarning(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewDesactivateWarning>(_creator);

        }

        internal IViewLogSheetCoverage CreateViewLoggerIViewLogSheetCoverage(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLogSheetCoverage>(_creator);

        }

        internal IViewCoverage CreateViewLoggerIViewCoverage(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewCoverage>(_creator);

        }

        internal IViewAssociation CreateViewLoggerIViewAssociation(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewAssociation>(_creator);

        }

        internal IViewEnterOffset CreateViewLoggerIViewEnterOffset(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewEnterOffset>(_creator);

        }

        /// <summary>
        /// The edit mode decides how the log editor opens. It is forwarded as the single value
        /// after the creator.
        /// </summary>
        internal IViewEditLog CreateViewLoggerIViewEditLog(string _creator, Dlm.EditLogMode _editMode)
        {
            return m_InstanceManagement.CreateInstance<IViewEditLog>(_creator, _editMode);

        }

        internal IViewAskForPMRemove CreateViewLoggerIViewAskForPMRemove(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewAskForPMRemove>(_creator);

        }
#endif
        #endregion

        #region ViewPrintManager

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewPrintParameters CreateViewPrintManagerIViewPrintParameters(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewPrintParameters>(_creator);

        }
#endif

        #endregion

        #region ViewUserManager

        internal IViewChangePassword CreateViewUserManagerIViewChangePassword(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewChangePassword>(_creator);

        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// The macro command replace controller is handed to the view as given. This factory keeps
        /// no reference to it.
        /// </summary>
        internal IViewMacroCommandeReplace CreateViewUserManagerIViewMacroCommandeReplace(string _creator, Dcl.ICtrlMacroCommandeReplace _mcReplace)
        {

            return m_InstanceManagement.CreateInstance<IViewMacroCommandeReplace>(_creator, _mcReplace);

        }
#endif

        internal IViewConfSettings CreateViewUserManagerIViewConfSettings(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewConfSettings>(_creator);

        }

        internal IViewConfShortcuts CreateViewUserManagerIViewConfShortcuts(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewConfShortcuts>(_creator);

        }


        internal IViewLogin CreateViewUserManagerIViewLogin(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLogin>(_creator);

        }

        internal IViewName CreateViewUserManagerIViewName(string _creator)
        {

            return  m_InstanceManagement.CreateInstance<IViewName>(_creator);

        }

        internal IViewProfile CreateViewUserManagerIViewProfile(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewProfile>(_creator);

        }

        internal IViewProperties CreateViewUserManagerIViewProperties(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewProperties>(_creator);

        }

        internal IViewPublish CreateViewUserManagerIViewPublish(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewPublish>(_creator);

        }

        internal IViewQuestionDeleteGroup CreateViewUserManagerIViewQuestionDeleteGroup(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewQuestionDeleteGroup>(_creator);

        }

        internal IViewSelectProfile CreateViewUserManagerIViewSelectProfile(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSelectProfile>(_creator);

        }

        internal IViewSwopMsgBox CreateViewUserManagerIViewSwopMsgBox(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSwopMsgBox>(_creator);

        }

        internal IViewUserInfo CreateViewUserManagerIViewUserInfo(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewUserInfo>(_creator);

        }

        #endregion

        #region ViewMessageBox

        internal IViewMessageBox CreateViewMessageBox(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewMessageBox>(_creator);

        }

        internal IViewFormTwoChoice CreateViewFormTwoChoice(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewFormTwoChoice>(_creator);

        }

        internal IViewFormFourChoice CreateViewFormFourChoice(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewFormFourChoice>(_creator);

        }

        #endregion

        #region ViewIPEdit

        internal IViewIPEdit CreateViewIPEdit(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewIPEdit>(_creator);

        }

        internal IViewAddBlank CreateViewIPEditIViewAddBlank(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewAddBlank>(_creator);

        }

        internal IViewAudioMatrix CreateViewIPEditIViewAudioMatrix(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewAudioMatrix>(_creator);

        }

        /// <summary>
        /// The IPEdit version of IViewClipName, which takes only the creator. The control panel
        /// version also carries a clip name.
        /// </summary>
        internal Dvl_IPEdit.IViewClipName CreateViewIPEditIViewClipName(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_IPEdit.IViewClipName>(_creator);

        }

        internal IViewCloseTimeline CreateViewIPEditIViewCloseTimeline(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewCloseTimeline>(_creator);

        }

        internal IViewConvertPlaylist CreateViewIPEditIViewConvertPlaylist(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewConvertPlaylist>(_creator);

        }

        /// <summary>
        /// There are two overloads. This one forwards _editMode. The one below forwards nothing
        /// beyond the creator, so the view gets a shorter argument list, not a false flag.
        /// </summary>
        internal IViewCreateTimeline CreateViewIPEditIViewCreateTimeline(string _creator, bool _editMode)
        {

            return m_InstanceManagement.CreateInstance<IViewCreateTimeline>(_creator, _editMode);

        }

        internal IViewCreateTimeline CreateViewIPEditIViewCreateTimeline(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewCreateTimeline>(_creator);

        }

        /// <summary>
        /// A _speed of 0 is the default and is always forwarded, so the view always receives a
        /// speed argument from this method.
        /// </summary>
        internal IViewCustomSpeed CreateViewIPEditIViewCustomSpeed(string _creator, short _speed = 0)
        {

            return m_InstanceManagement.CreateInstance<IViewCustomSpeed>(_creator, _speed);

        }

        /// <summary>
        /// Unqualified IViewGPI resolves to the IPEdit interface. ViewPlaylist is only reached
        /// through aliases, and its own IViewGPI is built by CreateViewPlaylistIViewGPI.
        /// </summary>
        internal IViewGPI CreateViewIPEditIViewGPI(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewGPI>(_creator);

        }

        internal IViewPopup CreateViewIPEditIViewPopup(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewPopup>(_creator);

        }

        internal IViewReplace CreateViewIPEditIViewReplace(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewReplace>(_creator);

        }

        /// <summary>
        /// IViewSelectXT exists in IPEdit, Playlist and ShuttlePro, so each factory method names
        /// its namespace.
        /// </summary>
        internal Dvl_IPEdit.IViewSelectXT CreateViewIPEditIViewSelectXT(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_IPEdit.IViewSelectXT>(_creator);

        }

        internal IViewSendToBin CreateViewIPEditIViewSendToBin(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSendToBin>(_creator);

        }

        internal IViewThreePointEdit CreateViewIPEditIViewThreePointEdit(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewThreePointEdit>(_creator);

        }

        internal IViewTransition CreateViewIPEditIViewTransition(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewTransition>(_creator);

        }

        internal IViewAppendTimeline CreateViewIPEditIViewAppendTimeline(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewAppendTimeline>(_creator);

        }

        internal IViewCopyMoveTimeline CreateViewIPEditIViewCopyMoveTimeline(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewCopyMoveTimeline>(_creator);

        }

        internal IViewMakeClipFromTL CreateViewIPEditIViewMakeClipFromTL(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewMakeClipFromTL>(_creator);

        }

        internal IViewFindBlank CreateViewIPEditIViewFindBlank(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewFindBlank>(_creator);

        }

        internal IViewGrowingClip CreateViewIPEditIViewGrowingClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewGrowingClip>(_creator);

        }

        internal IViewInOutCancel CreateViewIPEditIViewInOutCancel(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewInOutCancel>(_creator);

        }

        internal IViewSelectCamera CreateViewIPEditIViewSelectCamera(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSelectCamera>(_creator);

        }

        internal IViewSlipTC CreateViewIPEditIViewSlipTC(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSlipTC>(_creator);

        }

        internal IViewLocator CreateViewIPEditIViewLocator(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLocator>(_creator);

        }

        #endregion

        #region ViewTimelineEdit

        internal IViewTimelineEdit CreateViewTimelineEdit(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewTimelineEdit>(_creator);

        }

       
        #endregion

        #region ViewClipManager

        /// <summary>
        /// IViewDate and other names here also appear in ViewFilters, so the ClipManager types are
        /// always qualified.
        /// </summary>
        internal TORBETOR.IPDirector.View.ViewClipManager.IViewClipGrouping CreateViewClipManagerClipGrouping(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_ClipManager.IViewClipGrouping>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewClipManager.IViewCopyClip CreateViewClipManagerCopyClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_ClipManager.IViewCopyClip>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewClipManager.IViewDate CreateViewClipManagerDate(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_ClipManager.IViewDate>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewClipManager.IViewDeleteClip CreateViewClipManagerDeleteClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_ClipManager.IViewDeleteClip>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewClipManager.IViewEditClip CreateViewClipManagerEditClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_ClipManager.IViewEditClip>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewClipManager.IViewStatus CreateViewClipManagerStatus(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_ClipManager.IViewStatus>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewClipManager.IViewMakeClip CreateViewClipManagerMakeClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_ClipManager.IViewMakeClip>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewClipManager.IViewMoveClip CreateViewClipManagerMoveClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_ClipManager.IViewMoveClip>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewClipManager.IViewSelectAssetItems CreateViewClipManagerSelectAssetItems(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_ClipManager.IViewSelectAssetItems>(_creator);

        }

        #endregion

        #region ViewKeywordDictionary

        internal IViewKeywordDictionary CreateViewKeywordDictionaryIViewKeywordDictionary(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewKeywordDictionary>(_creator);

        }

        internal IViewChooseDBTree CreateViewKeywordDictionaryIViewChooseDBTree(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewChooseDBTree>(_creator);

        }

        /// <summary>
        /// _isCreate defaults to true. Pass false to open the same dialog for an existing
        /// dictionary. The value is always forwarded.
        /// </summary>
        internal IViewNewDictionary CreateViewKeywordDictionaryIViewNewDictionary(string _creator, bool _isCreate=true)
        {

            return m_InstanceManagement.CreateInstance<IViewNewDictionary>(_creator, _isCreate);

        }

        internal IViewRenameKeyword CreateViewKeywordDictionaryIViewRenameKeyword(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewRenameKeyword>(_creator);

        }

        #endregion

        #region ViewKeywordList

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewKeywordList CreateViewKeywordListIViewKeywordList(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewKeywordList>(_creator);

        }
#endif
        #endregion

        #region ViewKeywordGrid

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewKeywordGrid CreateViewKeywordGridIViewKeywordGrid(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewKeywordGrid>(_creator);

        }
#endif

        internal IViewAppendPage CreateViewKeywordGridIViewAppendPage(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewAppendPage>(_creator);

        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewRenamePage CreateViewKeywordGridIViewRenamePage(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewRenamePage>(_creator);

        }

        internal IViewRenameGrid CreateViewKeywordGridIViewRenameGrid(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewRenameGrid>(_creator);

        }
#endif

        internal IViewChooseDBGrid CreateViewKeywordGridIViewChooseDBGrid(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewChooseDBGrid>(_creator);

        }

        internal IViewCustomDisplay CreateViewKeywordGridIViewCustomDisplay(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewCustomDisplay>(_creator);

        }

        internal IViewInsertPage CreateViewKeywordGridIViewInsertPage(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewInsertPage>(_creator);

        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewKWColors CreateViewKeywordGridIViewKWColors(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewKWColors>(_creator);

        }

        internal IViewNewKWGrid CreateViewKeywordGridIViewNewKWGrid(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewNewKWGrid>(_creator);

        }
#endif

        #endregion
        
        #region ViewABRollPlaylist

        internal IViewABRollPlaylist CreateViewABRollPlaylist(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewABRollPlaylist>(_creator);

        }

        #endregion

        #region ViewPlaylist

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// This builds the same interface as CreateViewPlaylistIViewPostRollDuration further down,
        /// through the identical call.
        /// </summary>
        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewPostRollDuration CreateViewPostRollDuration(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewPostRollDuration>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewExportPlEditRecMessage CreateViewPlaylistIViewExportPlEditRecMessage(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewExportPlEditRecMessage>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylistPanel.IViewPlaylistPanel CreateViewPlaylistPanel(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_PlaylistPanel.IViewPlaylistPanel>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewAddLoop CreateViewPlaylistIViewAddLoop(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewAddLoop>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewChangeChannelAssociation CreateViewPlaylistIViewChangeChannelAssociation(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewChangeChannelAssociation>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewConfigEndCue CreateViewPlaylistIViewConfigEndCue(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewConfigEndCue>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewContinuousTcTrack CreateViewPlaylistIViewContinuousTcTrack(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewContinuousTcTrack>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewCopyMove CreateViewPlaylistIViewCopyMove(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewCopyMove>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewCopyMoveToXT CreateViewPlaylistIViewCopyMoveToXT(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewCopyMoveToXT>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewDeleteConfigAudio CreateViewPlaylistIViewDeleteConfigAudio(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewDeleteConfigAudio>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewDeletePlaylist CreateViewPlaylistIViewDeletePlaylist(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewDeletePlaylist>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewDeleteUnused CreateViewPlaylistIViewDeleteUnused(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewDeleteUnused>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewDeletePlaylistAndClips CreateViewPlaylistIViewDeletePlaylistAndClips(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewDeletePlaylistAndClips>(_creator);

        }


        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewEffectDuration CreateViewPlaylistIViewEffectDuration(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewEffectDuration>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewGPI CreateViewPlaylistIViewGPI(string _creator)
        {

            return  m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewGPI>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewGpiOutParameters CreateViewPlaylistIViewGpiOutParameters(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewGpiOutParameters>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewInsertBlackClip CreateViewPlaylistIViewInsertBlackClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewInsertBlackClip>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewInsertComment CreateViewPlaylistIViewInsertComment(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewInsertComment>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewInsertFreeze CreateViewPlaylistIViewInsertFreeze(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewInsertFreeze>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewInsertLinkedClip CreateViewPlaylistIViewInsertLinkedClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewInsertLinkedClip>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewInsertLive_Delay CreateViewPlaylistIViewInsertLive_Delay(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewInsertLive_Delay>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewInsertVirtualElem CreateViewPlaylistIViewInsertVirtualElem(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewInsertVirtualElem>(_creator);

        }


        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewLoadPL CreateViewPlaylistIViewLoadPL(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewLoadPL>(_creator);

        }

        /// <summary>
        /// The freeze settings are forwarded in the order duration, freeze mode, insert mode, link
        /// type. All four are passed as they stand, with no range check here.
        /// </summary>
        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewMacroCmdfreeze CreateViewPlaylistIViewMacroCmdfreeze(string _creator, uint _duration, CIPRemoteConstants.ElemFreezeMode _freezeType, CIPRemoteConstants.InsertMode _insertMode, CIPRemoteConstants.MacroCommandeLinkType _linkTo)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewMacroCmdfreeze>(_creator, _duration, _freezeType, _insertMode, _linkTo);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewMakeOnlineDialog CreateViewPlaylistIViewMakeOnlineDialog(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewMakeOnlineDialog>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewMakeOnlineFileRestore CreateViewPlaylistIViewMakeOnlineFileRestore(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewMakeOnlineFileRestore>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewMute CreateViewPlaylistIViewMute(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewMute>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewNbAudioOutput CreateViewPlaylistIViewNbAudioOutput(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewNbAudioOutput>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewNestedLoop CreateViewPlaylistIViewNestedLoop(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewNestedLoop>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewNewPlaylist CreateViewPlaylistIViewNewPlaylist(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewNewPlaylist>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewOrganizeColumns CreateViewPlaylistIViewOrganizeColumns(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewOrganizeColumns>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewPlaylistConcernedByRestore CreateViewPlaylistIViewPlaylistConcernedByRestore(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewPlaylistConcernedByRestore>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewPostRollDuration CreateViewPlaylistIViewPostRollDuration(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewPostRollDuration>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewProfileName CreateViewPlaylistIViewProfileName(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewProfileName>(_creator);

        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal DvlPlaylist.IViewReplaceLinkedClip CreateViewPlaylistIViewReplaceLinkedClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewReplaceLinkedClip>(_creator);

        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewRestoreClip CreateViewPlaylistIViewRestoreClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewRestoreClip>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewSaveConfigAudio CreateViewPlaylistIViewSaveConfigAudio(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewSaveConfigAudio>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewSelectXT CreateViewPlaylistIViewSelectXT(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewSelectXT>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewSetTCTrack CreateViewPlaylistIViewSetTCTrack(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewSetTCTrack>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewStartMode CreateViewPlaylistIViewStartMode(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewStartMode>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewSwapAudio CreateViewPlaylistIViewSwapAudio(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewSwapAudio>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewSwapAudioGrid CreateViewPlaylistIViewSwapAudioGrid(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewSwapAudioGrid>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewTag CreateViewPlaylistIViewTag(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewTag>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewTagList CreateViewPlaylistIViewTagList(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewTagList>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewPlaylist.IViewVA_Effect CreateViewPlaylistIViewVA_Effect(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Playlist.IViewVA_Effect>(_creator);
        }
#endif

    

        #endregion

        #region ViewRemote

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewLayoutForm CreateViewRemoteIViewLayoutForm(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLayoutForm>(_creator);

        }

        internal IViewRemoteBChannelConfig CreateViewRemoteIViewRemoteBChannelConfig(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewRemoteBChannelConfig>(_creator);

        }

        internal IViewRemoteBConfig CreateViewRemoteIViewRemoteBConfig(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewRemoteBConfig>(_creator);

        }

        internal IViewRemoteControlManager CreateViewRemoteIViewRemoteControlManager(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewRemoteControlManager>(_creator);

        }

        internal IViewRemotePChannelConfig CreateViewRemoteIViewRemotePChannelConfig(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewRemotePChannelConfig>(_creator);

        }

        internal IViewRemotePConfig CreateViewRemoteIViewRemotePConfig(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewRemotePConfig>(_creator);

        }
#endif

        #endregion

        #region ViewMetadata

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// The restricted values list is passed by reference. Later changes by the caller are
        /// visible to the view if it keeps the list.
        /// </summary>
        internal TORBETOR.IPDirector.View.ViewMetaData.IViewAddNewComboValue CreateViewMetadataIViewAddNewComboValue(string _creator, List<string> _restrictedValues)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewAddNewComboValue>(_creator, _restrictedValues);

        }

        internal TORBETOR.IPDirector.View.ViewMetaData.IViewConfirmImportProfile CreateViewMetadataIViewConfirmImportProfile(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewConfirmImportProfile>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewMetaData.IViewDeleteOption CreateViewMetadataIViewDeleteOption(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewDeleteOption>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewMetaData.IViewImportResult CreateViewMetadataIViewImportResult(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewImportResult>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewMetaData.IViewMetadataValues CreateViewMetadataIViewMetadataValues(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewMetadataValues>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewMetaData.IViewNewName CreateViewMetadataIViewNewName(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewNewName>(_creator);

        }

        /// <summary>
        /// _newProfile tells the view whether _profile is a fresh profile or an existing one being
        /// edited. Both are forwarded together.
        /// </summary>
        internal TORBETOR.IPDirector.View.ViewMetaData.IViewNewProfile CreateViewMetadataIViewNewProfile(string _creator, Dcl.ICtrlMetaDataProfile _profile, bool _newProfile)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewNewProfile>(_creator, _profile, _newProfile);

        }

        /// <summary>
        /// This follows the same pattern as the profile overload above, with a user field object
        /// and a new/existing flag.
        /// </summary>
        internal TORBETOR.IPDirector.View.ViewMetaData.IViewNewUF CreateViewMetadataIViewNewUF(string _creator, Dcl.ICtrlMetaDataProfileUFs _uf, bool _newUF)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewNewUF>(_creator, _uf, _newUF);

        }

        internal TORBETOR.IPDirector.View.ViewMetaData.IViewProfileManagement CreateViewMetadataIViewProfileManagement(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewProfileManagement>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewMetaData.IViewChooseColumns CreateViewMetadataIViewChooseColumns(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewChooseColumns>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewMetaData.IViewChooseProfile CreateViewMetadataIViewChooseProfile(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_Metadata.IViewChooseProfile>(_creator);

        }
#endif

        #endregion

        #region Filters

        internal TORBETOR.IPDirector.View.ViewFilters.IViewAssetItem CreateViewFiltersIViewAssetItem(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewAssetItem>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewFilters.IViewCombo CreateViewFiltersIViewCombo(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewCombo>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewFilters.IViewDate CreateViewFiltersIViewDate(string _creator)
        {

            // Unqualified IViewDate resolves to ViewFilters.IViewDate. ViewClipManager is only
            // aliased, so there is no ambiguity.
            return m_InstanceManagement.CreateInstance<IViewDate>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewFilters.IViewDuration CreateViewFiltersIViewDuration(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewDuration>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewFilters.IViewKeywords CreateViewFiltersIViewKeywords(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewKeywords>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewFilters.IViewNumber CreateViewFiltersIViewNumber(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewNumber>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewFilters.IViewSelectColumns CreateViewFiltersIViewSelectColumns(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSelectColumns>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewFilters.IViewSendTo CreateViewFiltersIViewSendTo(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSendTo>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewFilters.IViewTimeCode CreateViewFiltersIViewTimeCode(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewTimeCode>(_creator);

        }

        #endregion

        #region ViewControls

        internal Dvl_InputData.IViewInputData CreateViewControlsIViewInputData(string _creator)
        {

            // Dvl_InputData and Dvl_Splash both alias ViewControls, so the unqualified
            // IViewInputData here is the same type as the declared return.
            return m_InstanceManagement.CreateInstance<IViewInputData>(_creator);

        }

        internal IViewSplash CreateIViewSplash(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSplash>(_creator);
        }
        #endregion
     
        #region ViewTargetManager

        internal Dvl_TargetManager.IViewDirectory CreateViewTargetManagerIViewDirectory(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_TargetManager.IViewDirectory>(_creator);

        }

        internal Dvl_TargetManager.IViewNewTarget CreateViewTargetManagerIViewNewTarget(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_TargetManager.IViewNewTarget>(_creator);

        }

        internal Dvl_TargetManager.IViewRemoveTarget CreateViewTargetManagerIViewRemoveTarget(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_TargetManager.IViewRemoveTarget>(_creator);

        }

        internal Dvl_TargetManager.IViewTransferMonitoring CreateViewTargetManagerIViewTransferMonitoring(string _creator)
        {

            return m_InstanceManagement.CreateInstance<Dvl_TargetManager.IViewTransferMonitoring>(_creator);

        }

        #endregion

        #region ViewVtrControler

        internal IViewNewBatchList CreateViewVtrControlerIViewBatchList(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewNewBatchList>(_creator);

        }

        /// <summary>
        /// The current name and description prefill the dialog. The shorter overload passes
        /// neither.
        /// </summary>
        internal IViewNewBatchList CreateViewVtrControlerIViewBatchList(string _creator, string _currentName, string _currentDescription)
        {

            return m_InstanceManagement.CreateInstance<IViewNewBatchList>(_creator, _currentName, _currentDescription);

        }

        internal IViewCustomVtrSpeed CreateViewVtrControlerIViewCustomVtrSpeed(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewCustomVtrSpeed>(_creator);

        }

        internal IViewHelpImportCsv CreateViewVtrControlerIViewHelpImportCsv(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewHelpImportCsv>(_creator);

        }

        /// <summary>
        /// _delete selects the open-or-delete behaviour of the batch list dialog.
        /// </summary>
        internal IViewOpenBatchList CreateViewVtrControlerIViewOpenBatchList(string _creator, bool _delete)
        {

            return m_InstanceManagement.CreateInstance<IViewOpenBatchList>(_creator, _delete);

        }
                
        internal DvVtrControler.IViewProfileName CreateViewVtrControlerIViewProfileName(string _creator)
        {

            return m_InstanceManagement.CreateInstance<DvVtrControler.IViewProfileName>(_creator);

        }

        internal IViewVtrControler CreateViewVtrControlerIViewVtrControler(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewVtrControler>(_creator);

        }
        #endregion

        #region ViewLayout

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewNewToolBar CreateViewLayoutIViewNewToolBar(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewNewToolBar>(_creator);

        }

        internal IViewNewToolBarItem CreateViewLayoutIViewNewToolBarItem(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewNewToolBarItem>(_creator);

        }

        /// <summary>
        /// The layout usage value picks which set of layouts the dialog lists.
        /// </summary>
        internal IViewOpenDeleteLayout CreateViewLayoutIViewOpenDeleteLayout(string _creator, CIPRemoteConstants.FormLayoutUsage _formLayoutUsage)
        {

            return m_InstanceManagement.CreateInstance<IViewOpenDeleteLayout>(_creator, _formLayoutUsage);

        }

        internal IViewSaveLayout CreateViewLayoutIViewSaveLayout(string _creator, CIPRemoteConstants.FormSaveLayoutUsage _usage)
        {

            return m_InstanceManagement.CreateInstance<IViewSaveLayout>(_creator, _usage);

        }

        internal IViewLayoutStatusBar CreateIViewLayoutStatusBar(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLayoutStatusBar>(_creator);

        }
#endif
        #endregion

        #region ViewLicenceManagement

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal TORBETOR.IPDirector.View.ViewLicenceManagement.IViewDisplayStatus CreateViewLicenceManagementIViewDisplayStatus(string _creator)
        {

            return m_InstanceManagement.CreateInstance<DvLicenceManager.IViewDisplayStatus>(_creator);

        }
#endif

        #endregion

        #region ViewShuttlePro

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal TORBETOR.IPDirector.View.ViewShuttlePro.IViewLastClip CreateViewShuttleProIViewLastClip(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewLastClip>(_creator);

        }

        internal IViewSelect CreateViewShuttleProIViewSelect(string _creator, ShuttleProCtrlSelectMode _shuttleProCtrlSelectMode)
        {

            return m_InstanceManagement.CreateInstance<IViewSelect>(_creator, _shuttleProCtrlSelectMode);

        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal DvlShuttlePro.IViewSelectXT CreateViewShuttleProIViewSelectXT(string _creator)
        {

            return m_InstanceManagement.CreateInstance<DvlShuttlePro.IViewSelectXT>(_creator);

        }
#endif

        #endregion

        #region ViewWaitingForm

        internal IViewWaitingForm CreateViewWaitingFormIViewWaitingForm(string _creator)
        {

            // Qualified through DvWaitingForm, although the namespace is also imported. This keeps
            // the type explicit next to IViewReport.
            return m_InstanceManagement.CreateInstance<DvWaitingForm.IViewWaitingForm>(_creator);

        }

        internal IViewReport CreateViewWaitingFormIViewReport(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewReport>(_creator);

        }

        #endregion

        #region ViewIPDirector

        internal IViewAbout CreateViewIPDirectorIViewAbout(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewAbout>(_creator);

        }

        internal IViewChannelSelection CreateViewIPDirectorIViewChannelSelection(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewChannelSelection>(_creator);

        }

        internal IViewRecreateThumbnails CreateViewIPDirectorIViewRecreateThumbnails(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewRecreateThumbnails>(_creator);

        }

        #endregion

        #region ViewSettings

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewSettings CreateViewSettingsIViewSettings(string _creator)
        {

            return m_InstanceManagement.CreateInstance<IViewSettings>(_creator);

        }
#endif

         #endregion

        #region ViewVideoPanel

        internal TORBETOR.IPDirector.View.ViewVideoPanel.IViewAJAAudioSelect CreateViewVideoPanelIViewAJAAudioSelect(string _creator)
        {

            return m_InstanceManagement.CreateInstance<DvlVideoPanel.IViewAJAAudioSelect>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewVideoPanel.IViewAudioConfig CreateViewVideoPanelIViewAudioConfig(string _creator)
        {

            return m_InstanceManagement.CreateInstance<DvlVideoPanel.IViewAudioConfig>(_creator);

        }

        internal TORBETOR.IPDirector.View.ViewVideoPanel.IViewVideoPanel CreateViewVideoPanelIViewVideoPanel(string _creator)
        {

            return m_InstanceManagement.CreateInstance<DvlVideoPanel.IViewVideoPanel>(_creator);

        }
        
        #endregion

        #region ViewChannelExplorer
        internal IViewChannelExplorer CreateViewChannelExplorerIViewChannelExplorer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewChannelExplorer>(_creator);
        }

        internal IViewM_PlaylistAssociation CreateViewChannelExplorerIViewM_PlaylistAssociation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewM_PlaylistAssociation>(_creator);
        }
        
        internal IViewMulticamInformation CreateViewChannelExplorerIViewMulticamInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewMulticamInformation>(_creator);
        }

        internal IViewSetXTConfig CreateViewChannelExplorerIViewSetXTConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewSetXTConfig>(_creator);
        }

        internal IViewRecorderStatusBar CreateIViewRecorderStatusBar(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewRecorderStatusBar>(_creator);
        }

        internal IViewPlayerStatusBar CreateIViewPlayerStatusBar(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewPlayerStatusBar>(_creator);
        }

        internal IViewConfigureServer CreateViewChannelExplorerIViewConfigureServer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewConfigureServer>(_creator);
        }
        #endregion

        #region ViewSoftwarePlayer
        
        internal IViewSoftwarePlayer CreateViewSoftwarePlayer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewSoftwarePlayer>(_creator);
        }

        internal IViewSoftwarePlayer CreateViewSoftwarePlayer(string _creator, bool _showOsd)
        {
            // The flag is wrapped in an explicit object array here, while other methods pass
            // values directly. The instance manager must treat both forms as the same argument
            // list.
            return m_InstanceManagement.CreateInstance<IViewSoftwarePlayer>(_creator, new object[]{_showOsd});
        }

        internal IViewFullscreenSoftwarePlayer CreateIViewFullscreenSoftwarePlayer(string _creator,
                                                                                   ICtrlLogicPlayerSF _ctrlLogicPlayerSF,
                                                                                   Guid _fullscreenSoftwarePlayerSourceGuid)
        {
            // The player logic comes before the source Guid in the array. Keep this order in step
            // with CreateViewIPBrowseFullscreenPlayer, which passes the same pair.
            return m_InstanceManagement.CreateInstance<IViewFullscreenSoftwarePlayer>(_creator, new object[] { _ctrlLogicPlayerSF, _fullscreenSoftwarePlayerSourceGuid });
        }
        #endregion
        
        #region ViewSmallSetupConfigurator
        /// <summary>
        /// IViewMain here is the small setup interface, unlike the CheckDB IViewMain built by
        /// CreateViewCheckDBMain.
        /// </summary>
        internal Dvm_SmallSetup.IViewMain CreateViewSmallSetupConfiguratorMain(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewMain>(_creator);
        }
        internal Dvm_SmallSetup.IViewBraverenTargetSettings CreateViewSmallSetupConfiguratorIViewBraverenTargetSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewBraverenTargetSettings>(_creator);
        }
        internal Dvm_SmallSetup.IViewBraverenSATargetSettings CreateViewSmallSetupConfiguratorIViewBraverenSATargetSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewBraverenSATargetSettings>(_creator);
        }
        internal Dvm_SmallSetup.IViewBraverenTMTargetSettings CreateViewSmallSetupConfiguratorIViewBraverenTMTargetSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewBraverenTMTargetSettings>(_creator);
        }
        internal Dvm_SmallSetup.IViewCETargetSettings CreateViewSmallSetupConfiguratorIViewCETargetSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewCETargetSettings>(_creator);
        }
        internal Dvm_SmallSetup.IViewFCPTargetSettings CreateViewSmallSetupConfiguratorIViewFCPTargetSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewFCPTargetSettings>(_creator);
        }
        internal Dvm_SmallSetup.IViewFileTargetSettings CreateViewSmallSetupConfiguratorIViewFileTargetSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewFileTargetSettings>(_creator);
        }
        internal Dvm_SmallSetup.IViewNewUser CreateViewSmallSetupConfiguratorIViewNewUser(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewNewUser>(_creator);
        }
        internal Dvm_SmallSetup.IViewXTTargetSettings CreateViewSmallSetupConfiguratorIViewXTTargetSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewXTTargetSettings>(_creator);
        }

        internal Dvm_SmallSetup.IViewNearlineSettings CreateViewSmallSetupConfiguratorIViewNearlineSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewNearlineSettings>(_creator);
        }

        internal Dvm_SmallSetup.IViewSerialComVTRSettings CreateViewSmallSetupConfiguratorIViewSerialComVTRSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewSerialComVTRSettings>(_creator);
        }
        internal Dvm_SmallSetup.IViewSerialComXPlaySettings CreateViewSmallSetupConfiguratorIViewSerialComXPlaySettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewSerialComXPlaySettings>(_creator);
        }
        internal Dvm_SmallSetup.IViewIPDriveSettings CreateViewSmallSetupConfiguratorIViewIPDriveSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewIPDriveSettings>(_creator);
        }
        internal Dvm_SmallSetup.IViewApplyProgress CreateViewSmallSetupConfiguratorIViewApplyProgress(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewApplyProgress>(_creator);
        }
        internal Dvm_SmallSetup.IViewStandAloneChoice CreateViewSmallSetupConfiguratorIViewStandAloneChoice(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dvm_SmallSetup.IViewStandAloneChoice>(_creator);
        }
        #endregion
        #region ViewIngest

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewIngest CreateViewIngest(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewIngest>(_creator);
        }

        /// <summary>
        /// This overload adds the auto wake-up flag, in the same way as the ClientDB overload.
        /// </summary>
        internal IViewIngest CreateViewIngest(string _creator, bool _autoWakeUp)
        {
            return m_InstanceManagement.CreateInstance<IViewIngest>(_creator, _autoWakeUp);
        }

        internal IViewNewIngestOld CreateViewNewIngestOld(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewNewIngestOld>(_creator);
        }

        internal IViewMonitoring CreateIViewMonitoring(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewMonitoring>(_creator);
        }
#endif

        internal IViewAddCategory CreateIViewCategory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewAddCategory>(_creator);
        }

        internal IViewSetStreamTarget CreateIViewSetStreamTarget(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewSetStreamTarget>(_creator);
        }
        
        internal IViewNewIngest CreateViewIngestIViewNewIngest(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewNewIngest>(_creator);
        }

        internal IViewCopyMoveIngest CreateIViewCopyMoveIngest(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewCopyMoveIngest>(_creator);
        }

        internal IViewCopyNotificationIngest CreateIViewCopyNotificationIngest(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewCopyNotificationIngest>(_creator);
        }
        
        internal IViewIngestProperties CreateIViewIngestProperties(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewIngestProperties>(_creator);
        }
        
        #endregion
       
        #region ViewTest
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewTestMain CreateViewTestMain(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewTestMain>(_creator);
        }
#endif
        
        #endregion

        #region ViewDBActiveX
        internal IViewDBActiveX CreateViewDBActiveX(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewDBActiveX>(_creator);
        }
        #endregion

        #region ViewRecorderPanel
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal DvlRecorderPanel.IViewRecorderPanel CreateViewRecorderPanel(string _creator)
        {
            return m_InstanceManagement.CreateInstance<DvlRecorderPanel.IViewRecorderPanel>(_creator);
        }
#endif
        
        #endregion

        #region ViewContextMenu
        
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal Dcm.IViewPlaylistContextMenu CreateIViewPlaylistContextMenu(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewPlaylistContextMenu>(_creator);
        }

        internal Dcm.IViewLogAssociatedAsset CreateIViewLogAssociatedAsset(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewLogAssociatedAsset>(_creator);
        }
#endif

        internal Dcm.IViewSubMenuBackupNearline CreateIViewSubMenuBackupNearline(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewSubMenuBackupNearline>(_creator);
        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// The owner Guid identifies the view that opened the menu. It is forwarded as the only
        /// extra value.
        /// </summary>
        internal Dcm.IViewCDBLogContextMenu CreateIViewCDBLogContextMenu(string _creator, Guid _owner)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewCDBLogContextMenu>(_creator, _owner);
        }

        internal Dcm.IViewCDBTMContextMenu CreateIViewCDBTMContextMenu(string _creator, Guid _owner)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewCDBTMContextMenu>(_creator, _owner);
        }
#endif

        internal IViewSubMenuSendTo CreateIViewSubMenuSendTo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewSubMenuSendTo>(_creator);
        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal Dcm.IViewCDBClipContextMenu CreateIViewCDBClipContextMenu(string _creator, Guid _owner)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewCDBClipContextMenu>(_creator, _owner);
        }
        
        internal Dcm.IViewCDBHeaderContextMenu CreateIViewCDBHeaderContextMenu(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewCDBHeaderContextMenu>(_creator);
        }

        internal Dcm.IViewCDBIPBrowseHeaderContextMenu CreateIViewCDBIPBrowseHeaderContextMenu(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewCDBIPBrowseHeaderContextMenu>(_creator);
        }

        internal Dcm.IViewCDBMediaFileMenu CreateIViewCDBMediaFileMenu(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewCDBMediaFileMenu>(_creator);
        }

        internal Dcm.IViewCDBTimelineContextMenu CreateIViewCDBTimelineMenu(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewCDBTimelineContextMenu>(_creator);
        }

        /// <summary>
        /// The selected edit IDs and the current bin ID are forwarded in that order. An empty list
        /// is passed on unchanged.
        /// </summary>
        internal Dcm.IViewCDBEditContextMenu CreateIViewCDBEditMenu(string _creator, List<int> _selectedEditIDs, int _currentBinID)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewCDBEditContextMenu>(_creator, _selectedEditIDs, _currentBinID);
        }

        /// <summary>
        /// The argument order is the clip ID list, the element type, then the bin ID. This differs
        /// from the edit menu, which has no element type.
        /// </summary>
        internal Dcm.IViewCDBBinElemContextMenu CreateIViewCDBBinElemMenu(string _creator, List<int> _SelectedClipID, TORBETOR.IPDirector.Controler.CtrlFilter.CtrlElementType _elementType, int _CurrentBinID)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewCDBBinElemContextMenu>(_creator, _SelectedClipID, _elementType, _CurrentBinID);
        }

        internal Dcm.IViewSoftwarePlayerContextMenu CreateIViewSoftwarePlayerContextMenu(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewSoftwarePlayerContextMenu>(_creator);
        }

        internal Dcm.IViewIngestTrackContextMenu CreateIViewIngestTrackContextMenu(string _creator)
        {
            return m_InstanceManagement.CreateInstance<Dcm.IViewIngestTrackContextMenu>(_creator);
        }
#endif

        #endregion

        #region ViewAvhConfig

        internal IViewAvhConfig CreateViewAvhConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewAvhConfig>(_creator);
        }

        /// <summary>
        /// This forwards _avh. The single-argument overload passes no flag.
        /// </summary>
        internal IViewAvhConfig CreateViewAvhConfig(string _creator, bool _avh)
        {
            return m_InstanceManagement.CreateInstance<IViewAvhConfig>(_creator, _avh);
        }

        #endregion

        #region ViewDirectorsCut

        internal IViewDirectorsCut CreateViewDirectorsCut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewDirectorsCut>(_creator);
        }

        internal IViewDCConfiguration CreateViewDCConfiguration(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewDCConfiguration>(_creator);
        }

        internal IViewDCProductions CreateViewDCProductions(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewDCProductions>(_creator);
        }
        
        internal IViewDCEditProduction CreateViewDCEditProduction(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewDCEditProduction>(_creator);
        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal IViewDCAVConfig CreateViewDCAVConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewDCAVConfig>(_creator);
        }
#endif

        internal IViewDCExport CreateViewDCExport(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewDCExport>(_creator);
        }

        internal IViewDCSendTo CreateViewDCSendTo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IViewDCSendTo>(_creator);
        }


        #endregion

    }
}
