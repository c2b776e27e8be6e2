/*
 * Creates controller objects for the application's windows and registers them with a shared
 * registry. Almost every Create method follows one path: m_InstanceManagement.CreateInstance
 * builds an instance of the requested interface from a creator name and a parent window Guid.
 * ControlerManagement.AddInstance then registers it, and its return value goes back to the caller.
 * Objects leave the registry through Destroy, which passes the object and an origin to
 * ControlerManagement.DisposeInstance, while the inherited Destroy(object) is blocked. The
 * filter-node, headers-info and type-and-id methods skip AddInstance, so their objects are built
 * but not registered by this class.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlIPDirector;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlCheckDB;
using TORBETOR.IPDirector.Controler.CtrlDBActiveX;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.Controler.CtrlControlPanel;
using TORBETOR.IPDirector.Controler.CtrlIPEdit;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineEditSF;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
using TORBETOR.IPDirector.Controler.CtrlMessageBox;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler
{
    /// <summary>
    /// Class of the controler factory
    /// </summary>
    internal sealed partial class CtrlFactory : FactoryBase
    {
        /// <summary>
        /// instance accessor
        /// </summary>
        public static CtrlFactory Instance
        {
            // The getter creates nothing itself and returns whatever m_Instance holds, so that
            // field must be set before the first caller reaches Instance.
            get {
                return m_Instance;
            }
        }

        /// <summary>
        /// The constructor has no access modifier, so it is private and only code inside
        /// CtrlFactory can create a factory. It hands the base class the FactoryControler entry of
        /// FrameworkList plus a matching name string.
        /// </summary>
        CtrlFactory()
            : base(FrameworkList.FactoryControler, "FactoryControler")
        {
        }

        /// <summary>
        /// Destroy obsolet
        /// </summary>
        /// <param name="_reference"></param>
        [Obsolete("Use the Destroy(IGfxWPFModuleController _object, ControlerManagementItemOrigin _origin) function !!!", true)]
        public override void Destroy(object _reference)
        {
            // Obsolete with error set to true turns any direct call into a compile error. A call
            // made through a FactoryBase reference still compiles and dispatches to this override,
            // so the throw stops that route at run time and points the caller to the typed
            // overload.
            throw new Exception("Use the Destroy(IGfxWPFModuleController _object, ControlerManagementItemOrigin _origin) function !!!");
        }

        /// <summary>
        /// destroyer
        /// </summary>
        /// <param name="_object"></param>
        /// <param name="_origin"></param>
        public void Destroy(IGfxViewModelSL _object, ControlerManagementItemOrigin _origin)
        {
            // This is the counterpart of the Create methods below. The object and its origin go to
            // DisposeInstance as given, so how the origin changes disposal is decided there and
            // not here.
            ControlerManagement.ControlerManagement.DisposeInstance(_object, _origin);
        }

        internal ICtrlCheckDB CreateCtrlCheckDB(string _creator, Guid _ParentWindowGuid)
        {
            // C# evaluates the inner CreateInstance call before AddInstance runs, so registration
            // only happens once construction has succeeded. If CreateInstance throws, nothing is
            // added to ControlerManagement and the exception reaches the caller.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCheckDB>(m_InstanceManagement.CreateInstance<ICtrlCheckDB>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCheckDBSelection CreateCtrlCheckDBSelection(string _creator, Guid _ParentWindowGuid)
        {
            // Same create-then-register order as CreateCtrlCheckDB, but typed to the selection
            // interface, so the registry sees it as its own ICtrlCheckDBSelection entry.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCheckDBSelection>(m_InstanceManagement.CreateInstance<ICtrlCheckDBSelection>(_creator, _ParentWindowGuid));
        }
        
        /// <summary>
        /// _creator and _ParentWindowGuid are forwarded unchanged to CreateInstance, so the Guid
        /// the caller supplies is the only link between the new controller and its parent window.
        /// </summary>
        internal ICtrlDBActiveX CreateCtrlDBActiveX(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlDBActiveX>(m_InstanceManagement.CreateInstance<ICtrlDBActiveX>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The caller receives the value returned by AddInstance rather than the raw CreateInstance
        /// result, so whatever AddInstance returns is what the IPDirector window works with.
        /// </summary>
        internal ICtrlIPDirector CreateControllerIPDirector(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPDirector>(m_InstanceManagement.CreateInstance<ICtrlIPDirector>(_creator, _ParentWindowGuid));
        }

        internal ICtrlControlPanel CreateControlPanelICtrlControlPanel(string _creator, Guid _ParentWindowGuid)
        {
            // The generic argument is the interface type for both calls, which keeps the created
            // type and the registered type the same; changing one without the other would break
            // that pairing.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlControlPanel>(m_InstanceManagement.CreateInstance<ICtrlControlPanel>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Both the CtrlControlPanel and CtrlIPEdit namespaces are imported and each declares an
        /// ICtrlClipName, so the namespace qualifier picks the panel one. This is the only Create
        /// method in the class that forwards a third value, _clipName, to CreateInstance.
        /// </summary>
        internal CtrlControlPanel.ICtrlClipName CreateControlPanelICtrlClipName(string _creator, Guid _ParentWindowGuid, string _clipName)
        {
            return ControlerManagement.ControlerManagement.AddInstance<CtrlControlPanel.ICtrlClipName>(m_InstanceManagement.CreateInstance<CtrlControlPanel.ICtrlClipName>(_creator, _ParentWindowGuid, _clipName));
        }

        internal ICtrlIPEdit CreateControllerIPEdit(string _creator, Guid _ParentWindowGuid)
        {
            // Same two-argument pattern as the other IPEdit creators. The IPEdit dialogs below are
            // separate factory entries, so each one is created and registered on its own.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPEdit>(m_InstanceManagement.CreateInstance<ICtrlIPEdit>(_creator, _ParentWindowGuid));
        }

        internal ICtrlLogicTimelineSF CreateControllerLogicTimelineSF(string _creator, Guid _ParentWindowGuid)
        {
            // Timeline logic controller, created and registered like the others. The edit variant
            // below is a separate interface and gets its own registry entry.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicTimelineSF>(m_InstanceManagement.CreateInstance<ICtrlLogicTimelineSF>(_creator, _ParentWindowGuid));
        }

        internal ICtrlLogicTimelineEditSF CreateControllerLogicTimelineEditSF(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicTimelineEditSF>(m_InstanceManagement.CreateInstance<ICtrlLogicTimelineEditSF>(_creator, _ParentWindowGuid));
        }
        
        /// <summary>
        /// The IPEdit dialog creators from here down differ only in the interface type passed to
        /// CreateInstance and AddInstance.
        /// </summary>
        internal ICtrlAddBlank CreateIPEditICtrlAddBlank(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlAddBlank>(m_InstanceManagement.CreateInstance<ICtrlAddBlank>(_creator, _ParentWindowGuid));
        }

        internal ICtrlAudioMatrix CreateIPEditICtrlAudioMatrix(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlAudioMatrix>(m_InstanceManagement.CreateInstance<ICtrlAudioMatrix>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// This uses the CtrlIPEdit ICtrlClipName, not the control panel one, and passes no clip
        /// name, unlike CreateControlPanelICtrlClipName.
        /// </summary>
        internal CtrlIPEdit.ICtrlClipName CreateIPEditICtrlClipName(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<CtrlIPEdit.ICtrlClipName>(m_InstanceManagement.CreateInstance<CtrlIPEdit.ICtrlClipName>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCloseTimeline CreateIPEditICtrlCloseTimeline(string _creator, Guid _ParentWindowGuid)
        {
            // Closing a timeline dialog still means creating and registering a controller here.
            // The controller leaves the registry only when Destroy is later called with it.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCloseTimeline>(m_InstanceManagement.CreateInstance<ICtrlCloseTimeline>(_creator, _ParentWindowGuid));
        }

        internal ICtrlConvertPlaylist CreateIPEditICtrlConvertPlaylist(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlConvertPlaylist>(m_InstanceManagement.CreateInstance<ICtrlConvertPlaylist>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCreateTimeline CreateIPEditICtrlCreateTimeline(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCreateTimeline>(m_InstanceManagement.CreateInstance<ICtrlCreateTimeline>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCustomSpeed CreateIPEditICtrlCustomSpeed(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCustomSpeed>(m_InstanceManagement.CreateInstance<ICtrlCustomSpeed>(_creator, _ParentWindowGuid));
        }

        internal ICtrlGPI CreateIPEditICtrlGPI(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlGPI>(m_InstanceManagement.CreateInstance<ICtrlGPI>(_creator, _ParentWindowGuid));
        }

        internal ICtrlPopup CreateIPEditICtrlPopup(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlPopup>(m_InstanceManagement.CreateInstance<ICtrlPopup>(_creator, _ParentWindowGuid));
        }

        internal ICtrlReplace CreateIPEditICtrlReplace(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlReplace>(m_InstanceManagement.CreateInstance<ICtrlReplace>(_creator, _ParentWindowGuid));
        }

        internal ICtrlSelectXT CreateIPEditICtrlSelectXT(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSelectXT>(m_InstanceManagement.CreateInstance<ICtrlSelectXT>(_creator, _ParentWindowGuid));
        }

        internal ICtrlSendToBin CreateIPEditICtrlSendToBin(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSendToBin>(m_InstanceManagement.CreateInstance<ICtrlSendToBin>(_creator, _ParentWindowGuid));
        }

        internal ICtrlThreePointEdit CreateIPEditICtrlThreePointEdit(string _creator, Guid _ParentWindowGuid)
        {
            // Every controller registered through these methods stays tracked by
            // ControlerManagement until it is passed to Destroy.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlThreePointEdit>(m_InstanceManagement.CreateInstance<ICtrlThreePointEdit>(_creator, _ParentWindowGuid));
        }

        internal ICtrlTransition CreateIPEditICtrlTransition(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlTransition>(m_InstanceManagement.CreateInstance<ICtrlTransition>(_creator, _ParentWindowGuid));
        }

        internal ICtrlAppendTimeline CreateIPEditICtrlAppendTimeline(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlAppendTimeline>(m_InstanceManagement.CreateInstance<ICtrlAppendTimeline>(_creator, _ParentWindowGuid));
        }

        internal ICtrlCopyMoveTimeline CreateIPEditICtrlCopyMoveTimeline(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCopyMoveTimeline>(m_InstanceManagement.CreateInstance<ICtrlCopyMoveTimeline>(_creator, _ParentWindowGuid));
        }

        internal ICtrlMakeClipFromTL CreateIPEditICtrlMakeClipFromTL(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlMakeClipFromTL>(m_InstanceManagement.CreateInstance<ICtrlMakeClipFromTL>(_creator, _ParentWindowGuid));
        }

        internal ICtrlFindBlank CreateIPEditICtrlFindBlank(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlFindBlank>(m_InstanceManagement.CreateInstance<ICtrlFindBlank>(_creator, _ParentWindowGuid));
        }

        internal ICtrlGrowingClip CreateIPEditICtrlGrowingClip(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlGrowingClip>(m_InstanceManagement.CreateInstance<ICtrlGrowingClip>(_creator, _ParentWindowGuid));
        }

        internal ICtrlInOutCancel CreateIPEditICtrlInOutCancel(string _creator, Guid _ParentWindowGuid)
        {
            // Like the other creators, nothing is checked or cached here, so each call makes a new
            // instance and registers it again.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlInOutCancel>(m_InstanceManagement.CreateInstance<ICtrlInOutCancel>(_creator, _ParentWindowGuid));
        }

        internal ICtrlSelectCamera CreateIPEditICtrlSelectCamera(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSelectCamera>(m_InstanceManagement.CreateInstance<ICtrlSelectCamera>(_creator, _ParentWindowGuid));
        }

        internal ICtrlSlipTC CreateIPEditICtrlSlipTC(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSlipTC>(m_InstanceManagement.CreateInstance<ICtrlSlipTC>(_creator, _ParentWindowGuid));
        }

        internal ICtrlLocator CreateIPEditICtrlLocator(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLocator>(m_InstanceManagement.CreateInstance<ICtrlLocator>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// The setup configurator and the target, user, serial and drive settings creators below
        /// use the same two-argument create-and-register pattern.
        /// </summary>
        internal ICtrlSmallSetupConfigurator CreateCtrlSmallSetupConfigurator(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSmallSetupConfigurator>(m_InstanceManagement.CreateInstance<ICtrlSmallSetupConfigurator>(_creator, _ParentWindowGuid));
        }
        internal ICtrlBraverenTargetSettings CreateICtrlBraverenTargetSettings(string _creator, Guid _ParentWindowGuid)
        {
            // Each target-settings creator below registers under its own interface type, so the
            // registry can tell the target kinds apart.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlBraverenTargetSettings>(m_InstanceManagement.CreateInstance<ICtrlBraverenTargetSettings>(_creator, _ParentWindowGuid));
        }
        internal ICtrlFCPTargetSettings CreateICtrlFCPTargetSettings(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlFCPTargetSettings>(m_InstanceManagement.CreateInstance<ICtrlFCPTargetSettings>(_creator, _ParentWindowGuid));
        }
        internal ICtrlFileTargetSettings CreateICtrlFileTargetSettings(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlFileTargetSettings>(m_InstanceManagement.CreateInstance<ICtrlFileTargetSettings>(_creator, _ParentWindowGuid));
        }
        internal ICtrlCETargetSettings CreateICtrlCETargetSettings(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlCETargetSettings>(m_InstanceManagement.CreateInstance<ICtrlCETargetSettings>(_creator, _ParentWindowGuid));
        }
        internal ICtrlXTTargetSettings CreateICtrlXTTargetSettings(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlXTTargetSettings>(m_InstanceManagement.CreateInstance<ICtrlXTTargetSettings>(_creator, _ParentWindowGuid));
        }
        /// <summary>
        /// The new-user controller goes through the same pipeline, with _ParentWindowGuid tying it
        /// to the window that opened it.
        /// </summary>
        internal ICtrlNewUser CreateICtrlNewUser(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlNewUser>(m_InstanceManagement.CreateInstance<ICtrlNewUser>(_creator, _ParentWindowGuid));
        }
        internal ICtrlNearlineSettings CreateICtrlNearlineSettings(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlNearlineSettings>(m_InstanceManagement.CreateInstance<ICtrlNearlineSettings>(_creator, _ParentWindowGuid));
        }
        internal ICtrlSerialComXPlaySettings CreateICtrlSerialComXPlaySettings(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSerialComXPlaySettings>(m_InstanceManagement.CreateInstance<ICtrlSerialComXPlaySettings>(_creator, _ParentWindowGuid));
        }
        internal ICtrlSerialComVTRSettings CreateICtrlSerialComVTRSettings(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlSerialComVTRSettings>(m_InstanceManagement.CreateInstance<ICtrlSerialComVTRSettings>(_creator, _ParentWindowGuid));
        }
        internal ICtrlIPDriveSettings CreateICtrlIPDriveSettings(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlIPDriveSettings>(m_InstanceManagement.CreateInstance<ICtrlIPDriveSettings>(_creator, _ParentWindowGuid));
        }
        /// <summary>
        /// The progress controller is registered like the dialogs, so it must also go through
        /// Destroy when no longer needed.
        /// </summary>
        internal ICtrlApplyProgress CreateICtrlApplyProgress(string _creator, Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlApplyProgress>(m_InstanceManagement.CreateInstance<ICtrlApplyProgress>(_creator, _ParentWindowGuid));
        }
        internal ICtrlStandAloneChoice CreateICtrlStandAloneChoice(string _creator, Guid _ParentWindowGuid)
        {
            // This is the last of the settings-window creators that share the pattern.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlStandAloneChoice>(m_InstanceManagement.CreateInstance<ICtrlStandAloneChoice>(_creator, _ParentWindowGuid));
        }



    /// <summary>
    /// These message box creators are indented differently from the rest, but they still sit inside
    /// CtrlFactory and use the same create-then-register path.
    /// </summary>
    internal ICtrlMessageBox CreateCtrlMessageBox(string _creator, Guid _ParentWindowGuid)
    {
        return ControlerManagement.ControlerManagement.AddInstance<ICtrlMessageBox>(m_InstanceManagement.CreateInstance<ICtrlMessageBox>(_creator, _ParentWindowGuid));
    }

    internal ICtrlFormTwoChoice CreateCtrlFormTwoChoice(string _creator, Guid _ParentWindowGuid)
    {
        // The two-choice form gets its own interface type, so it is registered separately from the
        // four-choice form and the plain message box.
        return ControlerManagement.ControlerManagement.AddInstance<ICtrlFormTwoChoice>(m_InstanceManagement.CreateInstance<ICtrlFormTwoChoice>(_creator, _ParentWindowGuid));
    }

    internal ICtrlFormFourChoice CreateCtrlFormFourChoice(string _creator, Guid _ParentWindowGuid)
    {
        // Same as the two-choice form but typed to ICtrlFormFourChoice.
        return ControlerManagement.ControlerManagement.AddInstance<ICtrlFormFourChoice>(m_InstanceManagement.CreateInstance<ICtrlFormFourChoice>(_creator, _ParentWindowGuid));
    }

        #region Filter

        internal ICtrlLogicFilterSF CreateICtrlLogicFilterSF(string _creator, Guid _ParentWindowGuid) 
        {
            // The filter logic controller is the only method in this region that registers through
            // AddInstance. The node and header objects below are created without registration.
            return ControlerManagement.ControlerManagement.AddInstance<ICtrlLogicFilterSF>(m_InstanceManagement.CreateInstance<ICtrlLogicFilterSF>(_creator, _ParentWindowGuid));
        }

        internal ICtrlFilterNode CreateICtrlFilterNode(string _creator, CIPRemoteConstants.ClientDBTreeNodeType _nodeType, CtrlLogicFilterSF.CtrlFilterDataType _dataType, object _data, bool _ShowOnlyMine = false, bool _CurrentOnly = false, TimeCodeGlobalInfo _limitIn = null, TimeCodeGlobalInfo _limitOut = null) 
        {
            // This returns the CreateInstance result directly, with no AddInstance call. The
            // optional flags default to false and both time limits default to null, and all eight
            // values are forwarded in this order.
            return m_InstanceManagement.CreateInstance<ICtrlFilterNode>(_creator, _nodeType, _dataType, _data, _ShowOnlyMine, _CurrentOnly, _limitIn, _limitOut);
        }

        internal ICtrlFilterNode CreateICtrlFilterNode(string _creator, CIPRemoteConstants.ClientDBTreeNodeType _nodeType) 
        {
            // A call with only a creator and a node type binds to this overload and not the longer
            // one. C# prefers a candidate whose optional parameters are not omitted, so the flags
            // and limits are not passed.
            return m_InstanceManagement.CreateInstance<ICtrlFilterNode>(_creator, _nodeType);
        }

        internal ICtrlFilterNode CreateICtrlFilterNode(string _creator, CtrlLogicFilterSF.CtrlFilterDataType _dataType, object _data) 
        {
            // This forwards a data type and data object without any node type, a different
            // argument list from the other two overloads. Which overload is called decides what
            // the new node receives.
            return m_InstanceManagement.CreateInstance<ICtrlFilterNode>(_creator, _dataType, _data);
        }

        internal ICtrlHeadersInfo CreateICtrlHeadersInfo(string _creator) 
        {
            // Only the creator name is passed, with no parent window Guid, and the result is not
            // registered.
            return m_InstanceManagement.CreateInstance<ICtrlHeadersInfo>(_creator);
        }
        #endregion

        internal ICtrlTypeAndID CreateITypeAndID(string _creator, CtrlElementType _type, int _id, ICtrlTypeAndID _parent) 
        {
            // _type, _id and _parent are forwarded unchanged and the result is returned
            // unregistered. Passing an existing ICtrlTypeAndID as _parent lets these objects refer
            // to one of their own kind.
            return m_InstanceManagement.CreateInstance<ICtrlTypeAndID>(_creator, _type, _id, _parent);
        }
    }
}
