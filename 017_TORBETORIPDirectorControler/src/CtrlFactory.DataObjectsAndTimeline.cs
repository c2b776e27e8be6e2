using System;
using System.Windows.Media.Imaging;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using System.Drawing;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler
{
	/// <summary>
	/// Factory CTRL class
	/// </summary>
	internal sealed partial class CtrlFactory: FactoryBase
	{ 
        /// <summary>
        /// Create a Macro command GPI Object
        /// </summary>
        /// <param name="_Index">Index in Whole Macro</param>
        /// <param name="_Type">Type of Macro</param>
        /// <returns>ICtrlMacroCommandeGPI object</returns>
        internal CtrlData.ICtrlMacroCommandeGPI CreateICtrlMacroCommandeGPI(string _creator, int _Index, CtrlData.CtrlPlaylistMacroType _Type)
        {
            // Every builder in this factory forwards to m_InstanceManagement.CreateInstance with
            // the creator name first and the remaining arguments in the same order as its own
            // parameters. The index and macro type pass through unchanged, so an index out of
            // range for the whole macro reaches the created object as it is.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlMacroCommandeGPI>(_creator, _Index, _Type);
        }

        /// <summary>
        /// Create a Macro command replace Object
        /// </summary>
        /// <param name="_Index">Index in Whole Macro</param>
        /// <param name="_Type">Type of Macro</param>
        /// <returns>ICtrlMacroCommandeReplace object</returns>
        internal CtrlData.ICtrlMacroCommandeReplace CreateICtrlMacroCommandeReplace(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            // The replace command is built from the same index and macro type pair as the GPI
            // command. The interface type argument alone decides which kind of command comes back.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlMacroCommandeReplace>(_creator, _Index, _Type);
        }

        /// <summary>
        /// Create a Macro command start mode Object
        /// </summary>
        /// <param name="_Index">Index in Whole Macro</param>
        /// <param name="_Type">Type of Macro</param>
        /// <returns>ICtrlMacroCommandeStartMode object</returns>
        internal CtrlData.ICtrlMacroCommandeStartMode CreateICtrlMacroCommandeStartMode(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            // The argument list matches the other macro command builders, so reordering the index
            // and the type would send a different argument list to CreateInstance.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlMacroCommandeStartMode>(_creator, _Index, _Type);
        }

        /// <summary>
        /// Create a Macro command Tag Object
        /// </summary>
        /// <param name="_Index">Index in Whole Macro</param>
        /// <param name="_Type">Type of Macro</param>
        /// <returns>ICtrlMacroCommandeTag object</returns>
        internal CtrlData.ICtrlMacroCommandeTag CreateICtrlMacroCommandeTag(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            // The tag command follows the same index, then type order as the other macro commands.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlMacroCommandeTag>(_creator, _Index, _Type);
        }

        /// <summary>
        /// Create a Macro command Timeline Create/Remove Object
        /// </summary>
        /// <param name="_Index">Index in Whole Macro</param>
        /// <param name="_Type">Type of Macro</param>
        /// <returns>ICtrlMacroCommandeTimelineEffect object</returns>
        internal CtrlData.ICtrlMacroCommandeTimelineEffect CreateICtrlMacroCommandeTimelineEffect(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            // This builder serves both the create and the remove timeline effect command. The
            // macro type passed in tells them apart, because this method takes no other argument.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlMacroCommandeTimelineEffect>(_creator, _Index, _Type);
        }

		#region User, Layout, Menus

        /// <summary>
        /// Create a User object
        /// </summary>
        /// <returns>ICtrlUser object</returns>
        internal CtrlData.ICtrlUser CreateICtrlUser(string _creator)
        {
            // This builder passes only the creator name, so the user comes back without any
            // settings and the caller fills it in afterwards.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlUser>(_creator);
        }

        /// <summary>
        /// Create a User layout parameter object
        /// </summary>
        /// <returns>ICtrlUserLayoutParameter object</returns>
        internal CtrlData.ICtrlUserLayoutParameter CreateICtrlUserLayoutParameter(string _creator)
        {
            // Only the creator name is passed. Any layout values have to be set on the returned
            // object.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlUserLayoutParameter>(_creator);
        }

        /// <summary>
        /// Create a Layout Object
        /// </summary>
        /// <returns>ICtrlLayout object</returns>
        internal CtrlData.ICtrlLayout CreateICtrlLayout(string _creator)
        {
            // Only the creator name is forwarded here, so the layout comes back with no content of
            // its own.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLayout>(_creator);
        }

        /// <summary>
        /// Create a Layout Form Object
        /// </summary>
        /// <returns>ICtrlLayoutForm object</returns>
        internal CtrlData.ICtrlLayoutForm CreateICtrlLayoutForm(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLayoutForm>(_creator);
        }

        /// <summary>
        /// Create a Layout Tag Object
        /// </summary>
        /// <returns>ICtrlLayoutTag object</returns>
        internal CtrlData.ICtrlLayoutTag CreateICtrlLayoutTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLayoutTag>(_creator);
        }

		/// <summary>
		/// Create a toolbar object
		/// </summary>
		/// <returns>a ctrltoolbar object</returns>
		internal CtrlData.ICtrlToolBar CreateICtrlToolBar(string _creator)
		{
            // This builder passes only the creator name. Toolbar items are built with their own
            // builders and are not attached here.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlToolBar>(_creator);
		}

		/// <summary>
		/// Create a toolbar item object
		/// </summary>
		/// <returns>a ctrltoolbaritem object</returns>
		internal CtrlData.ICtrlToolBarItem CreateICtrlToolBarItem(string _creator)
		{
			// This overload passes only the creator name, so the item's ids, name, description and
			// icon stay unset until the caller assigns them.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlToolBarItem>(_creator);
		}

		/// <summary>
		/// Create a toolbar item object
		/// </summary>
		/// <returns>a ctrltoolbaritem object</returns>
		internal CtrlData.ICtrlToolBarItem CreateICtrlToolBarItem(string _creator, int _id, int _toolbarId, int _layoutId, string _name, string _description, BitmapSource _icon)
		{
			// The id, toolbar id, layout id, name, description and icon are forwarded in this
			// exact order. Swapping the three int ids would still compile, because they share a
			// type, but the values would reach different parameters. The icon can be any WPF
			// BitmapSource and is passed on as the same reference.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlToolBarItem>(_creator, _id, _toolbarId, _layoutId, _name, _description, _icon);
		}
		#endregion

		#region Send To, Filter

        /// <summary>
        /// Create a Send To status row Object
        /// </summary>
        /// <returns>ICtrlSendToStatusRow object</returns>
        internal CtrlData.ICtrlSendToStatusRow CreateICtrlSendToStatusRow(string _creator)
        {
            // A single status row is created with only the creator name. Its values are set by the
            // caller.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSendToStatusRow>(_creator);
        }

        /// <summary>
        /// Create a Send To status Object
        /// </summary>
        /// <returns>ICtrlSendToStatus object</returns>
        internal CtrlData.ICtrlSendToStatus CreateICtrlSendToStatus(string _creator)
        {
			// This is the overload without arguments. It is distinct from the two overloads below,
			// which supply target and status values when the object is created.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSendToStatus>(_creator);
        }

        /// <summary>
        /// Create a Send To status Object
        /// </summary>
		/// <param name="_targetId">target id</param>
		/// <param name="_eSendToStatus">status</param>
        /// <returns>ICtrlSendToStatus object</returns>
		internal CtrlData.ICtrlSendToStatus CreateICtrlSendToStatus(string _creator, int _targetId, CtrlSendToStatus _eSendToStatus)
        {
            // The target id comes before the status. CreateInstance receives three arguments here,
            // counting the creator, which is fewer than the five-argument overload below.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSendToStatus>(_creator, _targetId, _eSendToStatus);
        }

        /// <summary>
        /// Create a Send To status Object
        /// </summary>
		/// <param name="_targetId">target id</param>
		/// <param name="_eSendToStatus">status</param>
        /// <param name="_storageId">storage id</param>
		/// <param name="_gigabitId">gigabit id</param>
        /// <returns>ICtrlSendToStatus object</returns>
		internal CtrlData.ICtrlSendToStatus CreateICtrlSendToStatus(string _creator, int _targetId, CtrlSendToStatus _eSendToStatus, int _storageId, int _gigabitId)
        {
			// The storage id and gigabit id are both int and are forwarded after the status,
			// storage first. Exchanging them would compile but would swap their meaning.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSendToStatus>(_creator, _targetId, _eSendToStatus, _storageId, _gigabitId);
        }

        /// <summary>
        /// Create an asset item resume Object
        /// </summary>
        /// <returns>ICtrlAssetItemResume object</returns>
        internal CtrlData.ICtrlAssetItemResume CreateICtrlAssetItemResume(string _creator)
        {
			// This is the overload without arguments. The resume type and status must then be set
			// on the returned object.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlAssetItemResume>(_creator);
        }

        /// <summary>
        /// Create an asset item resume Object
        /// </summary>
        /// <returns>ICtrlAssetItemResume object</returns>
        internal CtrlData.ICtrlAssetItemResume CreateICtrlAssetItemResume(string _creator, CIPRemoteConstants.ResumeAssetItem _type, CtrlAssetItemResumeStatus _status)
        {
			// The resume type comes from CIPRemoteConstants and is passed before the status, in
			// that order.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlAssetItemResume>(_creator, _type, _status);
        }
		#endregion

		#region Target

        /// <summary>
        /// Create a Target Object
        /// </summary>
        /// <returns>ICtrlTarget object</returns>
        internal CtrlData.ICtrlTarget CreateICtrlTarget(string _creator)
        {
			// Only the creator name is passed. The target carries no initial values from this
			// factory.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTarget>(_creator);
        }
        #endregion

		#region Utils (Dico, ErrorCode, ...)
        /// <summary>
        /// Create a Dico item Object
        /// </summary>
        internal CtrlData.ICtrlDictionaryItem CreateCtrlDictionaryItem(string _creator)
        {
            // A dictionary item is built alone here. Adding it to a dictionary is up to the
            // caller.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDictionaryItem>(_creator);   
        }

        /// <summary>
        /// Create a Dico Object
        /// </summary>
        internal CtrlData.ICtrlDictionary CreateCtrlDictionary(string _creator)
        {
            // The dictionary comes back with nothing but its creator tag from this builder.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDictionary>(_creator);
        }


		/// <summary>
		/// ICtrlErrorCode Builder
		/// </summary>
		/// <returns>ICtrlErrorCode</returns>
		internal CtrlData.ICtrlErrorCode CreateICtrlErrorCode(string _creator)
        {
			// The error code object is created with the creator name only.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlErrorCode>(_creator);
        }

		/// <summary>
		/// ICtrlErrorMsg Builder
		/// </summary>
		/// <returns>ICtrlErrorMsg</returns>
		internal CtrlData.ICtrlErrorMsg CreateICtrlErrorMsg(string _creator)
        {
			// The error message object is created with the creator name only. Linking it to an
			// error code is left to the caller.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlErrorMsg>(_creator);
        }
		#endregion

		#region Bins

        /// <summary>
		/// ICtrlBin object builder
		/// </summary>
		internal CtrlData.ICtrlBin CreateICtrlBin(string _creator)
		{
            // The bin is built with the creator name only. Rules are created by the separate
            // builders below.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlBin>(_creator);
		}

        /// <summary>
		/// ICtrlBinRules object builder
		/// </summary>
		internal CtrlData.ICtrlBinRules CreateICtrlBinRules(string _creator)
		{
            // Only the creator name is passed. Attaching the rules to a bin is up to the caller.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlBinRules>(_creator);
		}

        /// <summary>
        /// ICtrlBinRulesInfo object builder
        /// </summary>
        internal CtrlData.ICtrlBinRulesInfo CreateICtrlBinRulesInfo(string _creator)
        {
            // This builder forwards only the creator name.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlBinRulesInfo>(_creator);
        }

        /// <summary>
		/// ICtrlTargetHistoryJob object builder
		/// </summary>
		internal CtrlData.ICtrlTargetHistoryJob CreateICtrlTargetHistoryJob(string _creator)
		{
            // The target history job is built with the creator name only, although it sits in the
            // bins region.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTargetHistoryJob>(_creator);
		}

		#endregion

        #region Logsheet

        /// <summary>
        /// ICtrlLogsheet object builder
        /// </summary>
        internal CtrlData.ICtrlLogsheet CreateICtrlLogsheet(string _creator)
		{
            // The logsheet is created with the creator name only. Logs and related media are built
            // separately.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLogsheet>(_creator);
		}

        /// <summary>
        /// ICtrlLogsheetRelevantMedia object builder
        /// </summary>
        internal CtrlData.ICtrlLogsheetRelevantMedia CreateICtrlLogsheetRelevantMedia(string _creator)
		{
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLogsheetRelevantMedia>(_creator);
		}

        /// <summary>
        /// ICtrlLog object builder
        /// </summary>
        internal CtrlData.ICtrlLog CreateICtrlLog(string _creator)
		{
            // A single log entry is built here with the creator name only.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLog>(_creator);
		}

        /// <summary>
        /// ICtrlLogsheetAssetInfo object builder
        /// </summary>
        internal CtrlData.ICtrlLogsheetAssetInfo CreateICtrlLogsheetAssetInfo(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlLogsheetAssetInfo>(_creator);
        }

        #endregion

        #region InputDispatcher

        /// <summary>
        /// ICtrlRemoteArgsKey Builder
        /// </summary>
        /// <returns>ICtrlRemoteArgsKey</returns>
        internal CtrlData.ICtrlRemoteArgsKey CreateICtrlRemoteArgsKey(string _creator, DeviceType _deviceType, DeviceKey _deviceKey)
        {
            // The device type comes before the key. Both are forwarded to CreateInstance as given.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlRemoteArgsKey>(_creator, _deviceType, _deviceKey);
        }

        /// <summary>
        /// ICtrlRemoteArgsFKey Builder
        /// </summary>
        /// <returns>ICtrlRemoteArgsFKey</returns>
        internal CtrlData.ICtrlRemoteArgsFKey CreateICtrlRemoteArgsFKey(string _creator, DeviceType _deviceType, DeviceFKey _deviceKey, bool _shift)
        {
            // This overload carries the shift state but no timeline flag, so CreateInstance
            // receives one argument fewer than in the next overload.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlRemoteArgsFKey>(_creator, _deviceType, _deviceKey, _shift);
        }

        /// <summary>
        /// ICtrlRemoteArgsFKey Builder
        /// </summary>
        /// <returns>ICtrlRemoteArgsFKey</returns>
        internal CtrlData.ICtrlRemoteArgsFKey CreateICtrlRemoteArgsFKey(string _creator, DeviceType _deviceType, DeviceFKey _deviceKey, bool _shift, bool _fromTimeline)
        {
            // The extra boolean marks a key that comes from the timeline. Because two bools now
            // follow the key, their order, shift first and then the timeline flag, has to be kept.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlRemoteArgsFKey>(_creator, _deviceType, _deviceKey, _shift, _fromTimeline);
        }
        
        /// <summary>
		/// ICtrlRemoteArgsWheel Builder
		/// </summary>
		/// <returns>ICtrlRemoteArgsWheel</returns>
		internal CtrlData.ICtrlRemoteArgsWheel CreateICtrlRemoteArgsWheel(string _creator, DeviceType _deviceType, DeviceWheelType _deviceWheelType, bool _shift, byte _pos, byte _turn)
		{
            // Position and turn are both byte and are forwarded with position first. A byte limits
            // each value to 0 through 255.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlRemoteArgsWheel>(_creator, _deviceType, _deviceWheelType, _shift, _pos, _turn);
		}

		/// <summary>
		/// ICtrlRemoteArgsWheel Builder
		/// </summary>
		/// <returns>ICtrlRemoteArgsWheel</returns>
		internal CtrlData.ICtrlRemoteArgsWheel CreateICtrlRemoteArgsWheel(string _creator, DeviceType _deviceType, short _speedN, ushort _speedD)
		{
            // This overload builds the wheel from a speed given as a numerator and a denominator
            // instead of a position and a turn. The numerator is a signed short and the
            // denominator an unsigned short. For example, 3 and 2 give a ratio of 1.5. A
            // denominator of zero is forwarded unchecked.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlRemoteArgsWheel>(_creator, _deviceType, _speedN, _speedD);
		}
        
        #endregion

        #region XMLUnit

        /// <summary>
        /// ICtrlXMLUnit object builder
        /// </summary>
        internal CtrlData.ICtrlXMLUnit CreateICtrlXMLUnit(string _creator)
        {
            // Only the creator name is forwarded to CreateInstance.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlXMLUnit>(_creator);
        }
        #endregion

        #region Batch

        /// <summary>
        /// ICtrlBatchItem object builder
        /// </summary>
        internal CtrlData.ICtrlBatchItem CreateICtrlBatchItem(string _creator)
        {
			// A batch item is built with the creator name only.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlBatchItem>(_creator);
        }

        /// <summary>
        /// ICtrlBatchList object builder
        /// </summary>
        internal CtrlData.ICtrlBatchList CreateICtrlBatchList(string _creator)
        {
            // The list is created with the creator name only. Items are added by the caller.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlBatchList>(_creator);
        }

        /// <summary>
        /// Batch item group builder (ICtrlUser object)
        /// </summary>
		internal CtrlData.ICtrlUser CreateICtrlBatchItemGroup(string _creator)
        {
            // The interface type argument is ICtrlUser, so callers receive the same kind of object
            // that CreateICtrlUser returns.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlUser>(_creator);
        }

        /// <summary>
        /// ICtrlBatchItemSendTo object builder
        /// </summary>
		internal CtrlData.ICtrlBatchItemSendTo CreateICtrlBatchItemSendTo(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlBatchItemSendTo>(_creator);
        }

        /// <summary>
        /// ICtrlCSVBatchItemInfo object builder
        /// </summary>
        internal CtrlData.ICtrlCSVBatchItemInfo CreateICtrlCSVBatchItemInfo(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlCSVBatchItemInfo>(_creator);
        }
        #endregion

        #region VTR
		/// <summary>
		/// ICtrlVTRControllerInfos object builder
		/// </summary>
		internal CtrlData.ICtrlVTRControllerInfos CreateICtrlVTRControllerInfos(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlVTRControllerInfos>(_creator);
        }

		/// <summary>
		/// ICtrlVTRInfo object builder
		/// </summary>
        internal CtrlData.ICtrlVtrInfo CreateICtrlVTRInfo(string _creator)
		{ 
			// The method name uses VTR, but the interface it returns is spelled ICtrlVtrInfo.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlVtrInfo>(_creator);
		}

		/// <summary>
		/// ICtrlVTRStatus object builder
		/// </summary>
		internal CtrlData.ICtrlVtrStatus CreateICtrlVtrStatus(string _creator)
		{
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlVtrStatus>(_creator);
		}

		/// <summary>
		/// ICtrlVTRDevice object builder
		/// </summary>
		internal CtrlData.ICtrlVtrDevice CreateICtrlVtrDevice(string _creator)
		{
			// Only the creator name is passed on.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlVtrDevice>(_creator);
		}

		/// <summary>
		/// ICtrlCEVTRItem object builder
		/// </summary>
		internal CtrlData.ICtrlCEVTRItem CreateICtrlCEVTRItem(string _creator, CtrlData.ICtrlVTRItem _obj)
		{
			// The VTR item given by the caller is forwarded as it is, so a null item reaches
			// CreateInstance unchanged.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlCEVTRItem>(_creator, _obj);
		}

		/// <summary>
		/// ICtrlVTRItem object builder
		/// </summary>
		internal CtrlData.ICtrlVTRItem CreateICtrlVTRItem(string _creator)
		{
			// The plain VTR item is built with the creator name only.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlVTRItem>(_creator);
		}
		#endregion

        #region TimelineEdit

        /// <summary>
        /// ICtrlDataSource object builder
        /// </summary>
		internal CtrlData.ICtrlDataSource CreateICtrlDataSource(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDataSource>(_creator);
        }

        /// <summary>
        /// ICtrlDataTimelineConvertPlaylist object builder
        /// </summary>
		internal CtrlData.ICtrlDataTimelineConvertPlaylist CreateICtrlDataTimelineConvertPlaylist(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDataTimelineConvertPlaylist>(_creator);
        }

        /// <summary>
        /// ICtrlDataTimelineTleMakeClipInfo object builder
        /// </summary>
		internal CtrlData.ICtrlDataTimelineTleMakeClipInfo CreateICtrlDataTimelineTleMakeClipInfo(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDataTimelineTleMakeClipInfo>(_creator);
        }

        /// <summary>
        /// ICtrlDataTimelineInfoGPIOuts object builder
        /// </summary>
		internal CtrlData.ICtrlDataTimelineInfoGPIOuts CreateICtrlDataTimelineInfoGPIOuts(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDataTimelineInfoGPIOuts>(_creator);
        }

        /// <summary>
        /// ICtrlSetScrollBarAtTCParams object builder
        /// </summary>
		internal CtrlData.ICtrlSetScrollBarAtTCParams CreateICtrlSetScrollBarAtTCParams(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSetScrollBarAtTCParams>(_creator);
        }

        /// <summary>
        /// ICtrlShowNumPadBoxParams object builder
        /// </summary>
		internal CtrlData.ICtrlShowNumPadBoxParams CreateICtrlShowNumPadBoxParams(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlShowNumPadBoxParams>(_creator);
        }

        /// <summary>
        /// ICtrlDataTimelineSourceItem object builder
        /// </summary>
		internal CtrlData.ICtrlDataTimelineSourceItem CreateICtrlDataTimelineSourceItem(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDataTimelineSourceItem>(_creator);
        }

        /// <summary>
        /// ICtrlDoubleChannelInfo object builder
        /// </summary>
		internal CtrlData.ICtrlDoubleChannelInfo CreateControlerDoubleChannelInfo(string _creator)
        {
            // This method is named CreateControlerDoubleChannelInfo rather than following the
            // CreateICtrl pattern used elsewhere, so callers have to search for it by that name.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDoubleChannelInfo>(_creator);
        }

        /// <summary>
        /// ICtrlDataAudioMatrix object builder
        /// </summary>
        internal CtrlData.ICtrlDataAudioMatrix CreateICtrlDataAudioMatrix(string _creator)
        {
            // Only the creator name is passed on.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDataAudioMatrix>(_creator);
        }

        /// <summary>
        /// ICtrlDataTimelineElem object builder
        /// </summary>
		internal CtrlData.ICtrlDataTimelineElem CreateTimelineEditICtrlDataTimelineElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDataTimelineElem>(_creator);
        }

        /// <summary>
        /// ICtrlDataTimelineTag object builder
        /// </summary>
		internal CtrlData.ICtrlDataTimelineTag CreateTimelineEditICtrlDataTimelineTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDataTimelineTag>(_creator);
        }

        /// <summary>
        /// ICtrlDataTimelineSettingsLocator object builder
        /// </summary>
		internal CtrlData.ICtrlDataTimelineSettingsLocator CreateTimelineEditICtrlDataTimelineSettingsLocator(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDataTimelineSettingsLocator>(_creator);
        }

        /// <summary>
        /// ICtrlDataTimelineTrack object builder
        /// </summary>
		internal CtrlData.ICtrlDataTimelineTrack CreateTimelineEditICtrlDataTimelineTrack(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlDataTimelineTrack>(_creator);
        }

        /// <summary>
        /// ICtrlSetButtonParams object builder
        /// </summary>
		internal CtrlData.ICtrlSetButtonParams CreateICtrlSetButtonParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSetButtonParams>(_creator);
        }

        /// <summary>
        /// ICtrlE2ASetCommitColorParams object builder
        /// </summary>
		internal CtrlData.ICtrlE2ASetCommitColorParams CreateICtrlE2ASetCommitColorParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlE2ASetCommitColorParams>(_creator);
        }

        /// <summary>
        /// ICtrlSetChecksumDiffsParams object builder
        /// </summary>
		internal CtrlData.ICtrlSetChecksumDiffsParams CreateICtrlSetChecksumDiffsParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSetChecksumDiffsParams>(_creator);
        }

        /// <summary>
        /// ICtrlTleBlock object builder
        /// </summary>
        internal CtrlData.ICtrlTleBlock CreateICtrlTleBlock(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleBlock>(_creator);
        }

        /// <summary>
        /// ICtrlSetNowlineParams object builder
        /// </summary>
		internal CtrlData.ICtrlSetNowlineParams CreateICtrlSetNowlineParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlSetNowlineParams>(_creator);
        }

        /// <summary>
        /// ICtrlTleConfig object builder
        /// </summary>
		internal CtrlData.ICtrlTleConfig CreateICtrlTleConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleConfig>(_creator);
        }

        /// <summary>
		/// ICtrlTleModeManager object builder
        /// </summary>
		internal CtrlData.ICtrlTleModeManager CreateICtrlTleModeManager(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleModeManager>(_creator);
        }

        /// <summary>
        /// ICtrlTleTimeline object builder
        /// </summary>
        internal CtrlData.ICtrlTleTimeline CreateTimelineEditICtrlTleTimeline(string _creator, byte _format)
        {
            // The format byte is the only value forwarded besides the creator, so it is limited to
            // 0 through 255.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleTimeline>(_creator, _format);
        }

        /// <summary>
        /// ICtrlTleActionObject object builder on a ICtrlTleBlock
        /// </summary>
        internal CtrlData.ICtrlTleActionObject CreateTimelineEditICtrlTleActionObject(string _creator, CtrlData.ICtrlTleBlock _block)
        {
            // This overload acts on a single block. Which one of the four overloads a call picks
            // is decided at compile time by the argument types.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleActionObject>(_creator, _block);
        }

        /// <summary>
        /// ICtrlTleActionObject object builder on two ICtrlTleBlock
        /// </summary>
        internal CtrlData.ICtrlTleActionObject CreateTimelineEditICtrlTleActionObject(string _creator, CtrlData.ICtrlTleBlock _block, CtrlData.ICtrlTleBlock _block2)
        {
            // The two blocks are forwarded in the order given, and the order matters to the action
            // object.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleActionObject>(_creator, _block, _block2);
        }

        /// <summary>
        /// ICtrlTleActionObject object builder on a Point
        /// </summary>
        internal CtrlData.ICtrlTleActionObject CreateTimelineEditICtrlTleActionObject(string _creator, System.Drawing.Point _p)
        {
            // The point is a System.Drawing.Point, which is a value type, so a copy of it is
            // passed.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleActionObject>(_creator, _p);
        }

        /// <summary>
        /// ICtrlTleActionObject object builder on a ICtrlDataTimelineTag
        /// </summary>
        internal CtrlData.ICtrlTleActionObject CreateTimelineEditICtrlTleActionObject(string _creator, CtrlData.ICtrlDataTimelineTag _tag)
        {
            // This overload acts on a timeline tag instead of a block.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleActionObject>(_creator, _tag);
        }

        /// <summary>
        /// ICtrlTleTrack object builder
        /// </summary>
		internal CtrlData.ICtrlTleTrack CreateTimelineEditICtrlTleTrack(string _creator, int _num, CtrlData.ICtrlTleTimeline _t)
        {
            // The track number comes before the timeline it belongs to.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleTrack>(_creator, _num, _t);
        }

        /// <summary>
        /// ICtrlTleTagSelection object builder
        /// </summary>
        internal CtrlData.ICtrlTleTagSelection CreateTimelineEditICtrlTleTagSelection(string _creator, CtrlData.ICtrlDataTimelineTag _tag, CtrlData.ICtrlTleBlock _block)
        {
            // The tag comes before the block.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleTagSelection>(_creator, _tag, _block);
        }

        /// <summary>
        /// ICtrlTleBlockList object builder
        /// </summary>
		internal CtrlData.ICtrlTleBlockList CreateICtrlTleBlockList(string _creator)
        {
            // This overload builds a list without an owner.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleBlockList>(_creator);
        }
        /// <summary>
        /// This overload builds a block list bound to an owner node. The owner is forwarded as the
        /// second argument, so a null owner reaches CreateInstance as it is.
        /// </summary>
        internal CtrlData.ICtrlTleBlockList CreateICtrlTleBlockList(string _creator, CtrlData.ICtrlTleNode _owner)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleBlockList>(_creator, _owner);
        }

        /// <summary>
        /// ICtrlTleEffect object builder
        /// </summary>
		internal CtrlData.ICtrlTleEffect CreateITleEffect(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleEffect>(_creator);
        }

        /// <summary>
        /// ICtrlTleEffect object builder
        /// </summary>
        internal CtrlData.ICtrlTleEffect CreateITleEffect(string _creator, byte _type, CtrlEffectPosition _pos, TimeCode _dur)
        {
            // The effect type is a byte, followed by its position and its duration as a TimeCode.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleEffect>(_creator, _type, _pos, _dur);
        }

        /// <summary>
        /// ICtrlTleEffectGPI object builder
        /// </summary>
        internal CtrlData.ICtrlTleEffectGPI CreateITleEffectGPI(string _creator, int _num, CtrlGPIType _gpiType, int _pulseDuration)
        {
            // The GPI number comes first, then the GPI type, then the pulse duration as an int.
            // Its unit is not fixed here.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleEffectGPI>(_creator, _num, _gpiType, _pulseDuration);
        }

        /// <summary>
        /// ICtrlTleTransition object builder
        /// </summary>
		internal CtrlData.ICtrlTleTransition CreateTimelineEditICtrlTleTransition(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleTransition>(_creator);
        }


        /// <summary>
        /// ICtrlTleTransition object builder
        /// </summary>
        internal CtrlData.ICtrlTleTransition CreateTimelineEditICtrlTleTransition(string _creator, CtrlData.ICtrlTleBlock _bLeft, Int32 _indexLeft, CtrlData.ICtrlTleBlock _bRight, Int32 _indexRight, CtrlData.ICtrlTleBlock _bSlide, Int32 _indexSlide)
        {
            // The left, right and slide blocks each come with their own index, in that order. This
            // six-argument form is told apart from the mode-based overloads only by the count and
            // types of its arguments.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleTransition>(_creator, _bLeft, _indexLeft, _bRight, _indexRight, _bSlide, _indexSlide);
        }

        /// <summary>
        /// ICtrlTleTransition object builder
        /// </summary>
		internal CtrlData.ICtrlTleTransition CreateTimelineEditICtrlTleTransition(string _creator, CtrlData.ICtrlTleBlock _bLeft, Int32 _indexLeft, CtrlData.ICtrlTleBlock _bRight, Int32 _indexRight, CtrlTleTransitionMode _mode)
        {
            // Both blocks with their indexes come before the transition mode.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleTransition>(_creator, _bLeft, _indexLeft, _bRight, _indexRight, _mode);
        }

        /// <summary>
        /// ICtrlTleTransition object builder
        /// </summary>
		internal CtrlData.ICtrlTleTransition CreateTimelineEditICtrlTleTransition(string _creator, CtrlData.ICtrlTleBlock _bSlipSlide, Int32 _index, CtrlTleTransitionMode _mode)
        {
            // A single slip or slide block and its index are paired with a mode.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleTransition>(_creator, _bSlipSlide, _index, _mode);
        }

        /// <summary>
        /// ICtrlTlePlaySteps object builder
        /// </summary>
		internal CtrlData.ICtrlTlePlaySteps CreateTimelineEditICtrlTlePlaySteps(string _creator, params Object[] o)
        {
            // The caller's array is forwarded as a whole after the creator, so the order and
            // number of its items decide how the play steps are built.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTlePlaySteps>(_creator, o);
        }

        /// <summary>
        /// ICtrlTleZoom object builder
        /// </summary>
		internal CtrlData.ICtrlTleZoom CreateTimelineEditICtrlTleZoom(string _creator, CtrlData.ICtrlTleGraphics _graph)
        {
            // The zoom is built on an existing graphics object, which is forwarded as is.
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleZoom>(_creator, _graph);
        }

        /// <summary>
        /// ICtrlTleGraphics object builder
        /// </summary>
		internal CtrlData.ICtrlTleGraphics CreateTimelineEditICtrlTleGraphics(string _creator)
        {
            return m_InstanceManagement.CreateInstance<CtrlData.ICtrlTleGraphics>(_creator);
        }

    	#endregion
	}
}
