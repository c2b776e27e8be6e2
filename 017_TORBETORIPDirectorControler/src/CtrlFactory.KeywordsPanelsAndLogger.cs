/*
 * Builds the director's controller objects: panels, dialogs, keyword tools, logger views, remote
 * handlers and data holders. Each method passes its caller's arguments, creator string first, to
 * the generic CreateInstance of the m_InstanceManagement member, typed by the interface the caller
 * asks for. Most methods then give the new object to the static ControlerManagement.AddInstance
 * and return what that call returns, so those controllers all pass through one shared registry.
 * Data objects, the start-with converter, the grid layout, the remote and shuttle handlers and one
 * keyword grid variant skip that step and come straight from CreateInstance. No method here keeps
 * state of its own, and nothing in this part sets an order between calls.
 */
namespace TORBETOR.IPDirector.Controler
{
	#region Namespace

	using TORBETOR.IPDirector.Controler.CtrlABRollPlaylist;
	using TORBETOR.IPDirector.Controler.CtrlAutoComplete;
	using TORBETOR.IPDirector.Controler.CtrlChannelExplorer;
    using TORBETOR.IPDirector.Controler.CtrlControlPanel;
	using TORBETOR.IPDirector.Controler.CtrlControls;
	using TORBETOR.IPDirector.Controler.CtrlData;
	using TORBETOR.IPDirector.Controler.CtrlEdl;
	using TORBETOR.IPDirector.Controler.CtrlIPEdit;
    using TORBETOR.IPDirector.Controler.CtrlKeywordDictionary;
    using TORBETOR.IPDirector.Controler.CtrlKeywordGrid;
	using TORBETOR.IPDirector.Controler.CtrlKeywordList;
    using TORBETOR.IPDirector.Controler.CtrlLogger;
	using TORBETOR.IPDirector.Controler.CtrlLogicKeywordDictionarySF;
	using TORBETOR.IPDirector.Controler.CtrlLogicKeywordListSF;
	using TORBETOR.IPDirector.Controler.CtrlLogicKeywordSL;
	using TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF;
	using TORBETOR.IPDirector.Controler.CtrlPlaylistPanel;
	using TORBETOR.IPDirector.Controler.CtrlTimelineEdit;
	using TORBETOR.IPDirector.Controler.CtrlVideoPanel;
	using TORBETOR.IPDirector.Controler.CtrlRecorderPanel;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using IPDirector.Controler.ControlerManagement;
	using System;
	using System.IO.Ports;

	#endregion

	/// <summary>
	/// Factory of all controler of the DIRECTOR
	/// </summary>
	internal sealed partial class CtrlFactory : FactoryBase
	{
		#region CtrlSearchFilter
		/// <summary>
		/// Create a ICtrlSearchFilter
		/// </summary>
		internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSearchFilter CreateICtrlSearchFilter(string _creator)
		{
			// Only the creator string is forwarded, so the filter is built without a parent
			// window. It is returned directly, without passing through
			// ControlerManagement.AddInstance.
			return m_InstanceManagement.CreateInstance<TORBETOR.IPDirector.Controler.CtrlData.ICtrlSearchFilter>(_creator);
		}
		#endregion

		#region CtrlControlPanel
		/// <summary>
		/// Create a ICtrlControlPanel
		/// </summary>
		internal CtrlControlPanel.ICtrlControlPanel CreateControlerControlPanel(string _creator, Guid _ParentWindowGuid)
		{
			// The inner CreateInstance runs first, and its result becomes the argument of
			// AddInstance. The caller gets AddInstance's return value, not the raw instance, so
			// whatever AddInstance returns is what every registered controller in this part hands
			// back.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlControlPanel.ICtrlControlPanel>(m_InstanceManagement.CreateInstance<CtrlControlPanel.ICtrlControlPanel>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlAutoComplete
		/// <summary>
		/// Create a ICtrlAutoComplete
		/// </summary>
		internal CtrlAutoComplete.ICtrlAutoComplete CreateControlerAutoComplete(string _creator, Guid _ParentWindowGuid)
		{
			// This uses the same create-then-register shape as the control panel. The creator and
			// the parent window Guid are forwarded in that order, and both generic calls name the
			// same interface, so AddInstance receives and returns that type.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlAutoComplete.ICtrlAutoComplete>(m_InstanceManagement.CreateInstance<CtrlAutoComplete.ICtrlAutoComplete>(_creator, _ParentWindowGuid));
		}
		#endregion
		
		#region CtrlLogicKeywordSL
		/// <summary>
		/// Create a ICtrlLogicKeywordSL
		/// </summary>
		internal TORBETOR.IPDirector.Controler.CtrlLogicKeywordSL.ICtrlFindFirstStartWithKeywordConverter CreateICtrlFindFirstStartWithKeywordConverter(string _creator)
		{
			// Converters take no parent window and are not passed to AddInstance. Each call
			// returns a new CreateInstance result to its caller.
			return m_InstanceManagement.CreateInstance<TORBETOR.IPDirector.Controler.CtrlLogicKeywordSL.ICtrlFindFirstStartWithKeywordConverter>(_creator);
		}
		#endregion

		#region CtrlKeywordList
		/// <summary>
		/// Create a ICtrlKeywordList
		/// </summary>
		internal CtrlKeywordList.ICtrlKeywordList CreateKeywordListICtrlKeywordList(string _creator, Guid _ParentWindowGuid)
		{
			// Keyword list controllers are registered like the panels, with the creator and parent
			// window Guid forwarded in that order.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordList.ICtrlKeywordList>(m_InstanceManagement.CreateInstance<CtrlKeywordList.ICtrlKeywordList>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlKeywordGrid

		/// <summary>
		/// Create a ICtrlKeywordGrid
		/// </summary>
		internal CtrlKeywordGrid.ICtrlKeywordGrid CreateKeywordGridICtrlKeywordGrid(string _creator, Guid _ParentWindowGuid)
		{
			// This builds the same ICtrlKeywordGrid interface, from the same creator and parent
			// window arguments, as CreateCtrlKeywordGrid further down. The only difference is that
			// this method routes the instance through ControlerManagement.AddInstance. Choose
			// between the two by whether the grid should go through that call.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordGrid.ICtrlKeywordGrid>(m_InstanceManagement.CreateInstance<CtrlKeywordGrid.ICtrlKeywordGrid>(_creator, _ParentWindowGuid));
		}

        /// <summary>
        /// Create a ICtrlRenamePage
        /// </summary>
        internal CtrlKeywordGrid.ICtrlRenamePage CreateKeywordGridICtrlRenamePage(string _creator, Guid _ParentWindowGuid)
        {
            // The rename page and the rename grid just below follow the same pattern: forward the
            // creator and parent Guid, then return AddInstance's result.
            return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordGrid.ICtrlRenamePage>(m_InstanceManagement.CreateInstance<CtrlKeywordGrid.ICtrlRenamePage>(_creator, _ParentWindowGuid));
        }

        /// <summary>
        /// Create a ICtrlRenameGrid
        /// </summary>
        internal CtrlKeywordGrid.ICtrlRenameGrid CreateKeywordGridICtrlRenameGrid(string _creator, Guid _ParentWindowGuid)
        {
            // This is the registered rename grid controller; its arguments match the rename page
            // above.
            return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordGrid.ICtrlRenameGrid>(m_InstanceManagement.CreateInstance<CtrlKeywordGrid.ICtrlRenameGrid>(_creator, _ParentWindowGuid));
        }

		#endregion

		#region CtrlKeywordDictionary
		/// <summary>
		/// Create a ICtrlKeywordDictionary
		/// </summary>
		internal CtrlKeywordDictionary.ICtrlKeywordDictionary CreateKeywordDictionaryICtrlKeywordDictionary(string _creator, Guid _ParentWindowGuid)
		{
			// The parent window Guid is the second value given to CreateInstance, as in most
			// registered controllers here. CreateLoggerEditLog near the end is the exception.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordDictionary.ICtrlKeywordDictionary>(m_InstanceManagement.CreateInstance<CtrlKeywordDictionary.ICtrlKeywordDictionary>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlLogicKeywordDictionarySF
		/// <summary>
		/// Create a ICtrlLogicKeywordDictionarySF
		/// </summary>
		internal CtrlLogicKeywordDictionarySF.ICtrlLogicKeywordDictionarySF CreateLogicKeywordDictionarySF(string _creator, Guid _ParentWindowGuid)
		{
			// Although this is a logic interface rather than a panel, it is still passed to
			// AddInstance. CreateLogicKeywordListSF does the same for the list logic.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogicKeywordDictionarySF.ICtrlLogicKeywordDictionarySF>(m_InstanceManagement.CreateInstance<CtrlLogicKeywordDictionarySF.ICtrlLogicKeywordDictionarySF>(_creator, _ParentWindowGuid));
		}
		#endregion


		#region CtrlKeywordDictionary
		/// <summary>
		/// Create a ICtrlChooseDBTree
		/// </summary>
		internal CtrlKeywordDictionary.ICtrlChooseDBTree CreateKeywordDictionaryICtrlChooseDBTree(string _creator, Guid _ParentWindowGuid)
		{
			// This second CtrlKeywordDictionary region carries on the dictionary dialogs. Regions
			// only group code for reading and do not change how it compiles.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordDictionary.ICtrlChooseDBTree>(m_InstanceManagement.CreateInstance<CtrlKeywordDictionary.ICtrlChooseDBTree>(_creator, _ParentWindowGuid));
		}

		/// <summary>
		/// Create a ICtrlNewDictionary
		/// </summary>
		internal CtrlKeywordDictionary.ICtrlNewDictionary CreateControlerKeywordDictionaryICtrlNewDictionary(string _creator, Guid _ParentWindowGuid, bool _isCreate = true)
		{
			// _isCreate defaults to true, so callers that leave it out still forward three values,
			// with true as the third. For example, a call with ("x", g) sends ("x", g, true) to
			// CreateInstance, and passing false puts false in that same position.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordDictionary.ICtrlNewDictionary>(m_InstanceManagement.CreateInstance<CtrlKeywordDictionary.ICtrlNewDictionary>(_creator, _ParentWindowGuid, _isCreate));
		}

		/// <summary>
		/// Create a ICtrlRenameKeyword
		/// </summary>
		internal CtrlKeywordDictionary.ICtrlRenameKeyword CreateKeywordDictionaryICtrlRenameKeyword(string _creator, Guid _ParentWindowGuid)
		{
			// The rename keyword dialog is registered and takes only the creator and parent window
			// Guid.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordDictionary.ICtrlRenameKeyword>(m_InstanceManagement.CreateInstance<CtrlKeywordDictionary.ICtrlRenameKeyword>(_creator, _ParentWindowGuid));
		}

		#endregion
		
		#region CtrlKeywordGrid
		/// <summary>
		/// Create a ICtrlAppendPage
		/// </summary>
		internal CtrlKeywordGrid.ICtrlAppendPage CreateKeywordGridICtrlAppendPage(string _creator, Guid _ParentWindowGuid)
		{
			// The append page opens a run of keyword grid dialogs, including the chooser, custom
			// display, insert page, colours and new grid. All of them use the same
			// create-then-AddInstance form with two forwarded arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordGrid.ICtrlAppendPage>(m_InstanceManagement.CreateInstance<CtrlKeywordGrid.ICtrlAppendPage>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlChooseDBGrid
		/// </summary>
		internal CtrlKeywordGrid.ICtrlChooseDBGrid CreateKeywordGridICtrlChooseDBGrid(string _creator, Guid _ParentWindowGuid)
		{
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordGrid.ICtrlChooseDBGrid>(m_InstanceManagement.CreateInstance<CtrlKeywordGrid.ICtrlChooseDBGrid>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlCustomDisplay
		/// </summary>
		internal CtrlKeywordGrid.ICtrlCustomDisplay CreateKeywordGridICtrlCustomDisplay(string _creator, Guid _ParentWindowGuid)
		{
			// Custom display is one more registered grid dialog with the same arguments as its
			// neighbours.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordGrid.ICtrlCustomDisplay>(m_InstanceManagement.CreateInstance<CtrlKeywordGrid.ICtrlCustomDisplay>(_creator, _ParentWindowGuid));
		}

		/// <summary>
		/// Create a ICtrlInsertPage
		/// </summary>
		internal CtrlKeywordGrid.ICtrlInsertPage CreateKeywordGridICtrlInsertPage(string _creator, Guid _ParentWindowGuid)
		{
			// The insert page is registered the same way as the append page above. Both take only
			// the creator and parent Guid, so nothing in these calls tells the two apart except
			// the interface type.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordGrid.ICtrlInsertPage>(m_InstanceManagement.CreateInstance<CtrlKeywordGrid.ICtrlInsertPage>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlKWColors
		/// </summary>
		internal CtrlKeywordGrid.ICtrlKWColors CreateKeywordGridICtrlKWColors(string _creator, Guid _ParentWindowGuid)
		{
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordGrid.ICtrlKWColors>(m_InstanceManagement.CreateInstance<CtrlKeywordGrid.ICtrlKWColors>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlNewKWGrid
		/// </summary>
		internal CtrlKeywordGrid.ICtrlNewKWGrid CreateKeywordGridICtrlNewKWGrid(string _creator, Guid _ParentWindowGuid)
		{
			// The new grid dialog is registered. It takes no size arguments; the row and column
			// counts belong to the layout created by CreateICtrlKeywordGridLayout.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlKeywordGrid.ICtrlNewKWGrid>(m_InstanceManagement.CreateInstance<CtrlKeywordGrid.ICtrlNewKWGrid>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlLogicKeywordListSF
		/// <summary>
		/// Create a ICtrlLogicKeywordListSF
		/// </summary>
		internal CtrlLogicKeywordListSF.ICtrlLogicKeywordListSF CreateLogicKeywordListSF(string _creator, Guid _ParentWindowGuid)
		{
			// This keyword list logic goes through AddInstance, like the dictionary logic above.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogicKeywordListSF.ICtrlLogicKeywordListSF>(m_InstanceManagement.CreateInstance<CtrlLogicKeywordListSF.ICtrlLogicKeywordListSF>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlKeywordGrid
		/// <summary>
		/// Create a CtrlKeywordGrid
		/// </summary>
		internal CtrlKeywordGrid.ICtrlKeywordGrid CreateCtrlKeywordGrid(string _creator, Guid _ParentWindowGuid)
		{
			// This returns the CreateInstance result directly, with no AddInstance step, even
			// though the interface and arguments match CreateKeywordGridICtrlKeywordGrid above.
			return m_InstanceManagement.CreateInstance<CtrlKeywordGrid.ICtrlKeywordGrid>(_creator, _ParentWindowGuid);
		}
		/// <summary>
		/// Create a CtrlKeywordGridLayout
		/// </summary>
		internal ICtrlKeywordGridLayout CreateICtrlKeywordGridLayout(string _creator, string _name, byte _rows, byte _columns)
		{
			// A layout is built from a name plus row and column counts. The byte type limits each
			// count to 0 through 255, so a caller holding an int must cast it; an unchecked cast
			// of 300 arrives as 44. The layout is not registered.
			return m_InstanceManagement.CreateInstance<ICtrlKeywordGridLayout>(_creator, _name, _rows, _columns);
		}
		#endregion
		
		#region CtrlLogger
		/// <summary>
		/// Create a ICtrlLogger
		/// </summary>
        internal CtrlLogger.ICtrlLogger CreateControlerLogger(string _creator, Guid _ParentWindowGuid)
		{
            // The logger controller is registered, and the logger dialogs at the end of the class
            // follow the same two-argument pattern.
            return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlLogger>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlLogger>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlPlaylistPanel
		/// <summary>
		/// Create a ICtrlPlaylistPanel
		/// </summary>
		internal CtrlPlaylistPanel.ICtrlPlaylistPanel CreateICtrlPlaylistPanel(string _creator, Guid _ParentWindowGuid)
		{
			// The playlist panel is registered with the creator and parent window Guid.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlPlaylistPanel.ICtrlPlaylistPanel>(m_InstanceManagement.CreateInstance<CtrlPlaylistPanel.ICtrlPlaylistPanel>(_creator, _ParentWindowGuid));
		}
		#endregion
		

		#region CtrlRecorderPanel
		/// <summary>
		/// Create a ICtrlRecorderPanel
		/// </summary>
		internal CtrlRecorderPanel.ICtrlRecorderPanel CreateControlerRecorderPanel(string _creator, Guid _ParentWindowGuid)
		{
			// The recorder panel is registered the same way as the playlist panel.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlRecorderPanel.ICtrlRecorderPanel>(m_InstanceManagement.CreateInstance<CtrlRecorderPanel.ICtrlRecorderPanel>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlIPEdit
		/// <summary>
		/// Create a ICtrlIPEdit
		/// </summary>
		internal CtrlIPEdit.ICtrlIPEdit CreateControlerIPEdit(string _creator, Guid _ParentWindowGuid)
		{
			// The IP edit controller is registered with the usual two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlIPEdit.ICtrlIPEdit>(m_InstanceManagement.CreateInstance<CtrlIPEdit.ICtrlIPEdit>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlVideoPanel
		/// <summary>
		/// Create a ICtrlVideoPanel
		/// </summary>
		internal CtrlVideoPanel.ICtrlVideoPanel CreateControlerVideoPanel(string _creator, Guid _ParentWindowGuid)
		{
			// The video panel is registered with the usual two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlVideoPanel.ICtrlVideoPanel>(m_InstanceManagement.CreateInstance<CtrlVideoPanel.ICtrlVideoPanel>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlABRollPlaylist
		/// <summary>
		/// Create a ICtrlABRollPlaylist
		/// </summary>
		internal CtrlABRollPlaylist.ICtrlABRollPlaylist CreateControlerABRollPlaylist(string _creator, Guid _ParentWindowGuid)
		{
			// The A/B roll playlist is registered the same way as the simple playlist panel.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlABRollPlaylist.ICtrlABRollPlaylist>(m_InstanceManagement.CreateInstance<CtrlABRollPlaylist.ICtrlABRollPlaylist>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlTimelineEdit
		/// <summary>
		/// Create a ICtrlTimelineEdit
		/// </summary>
		internal CtrlTimelineEdit.ICtrlTimelineEdit CreateControlerTimelineEdit(string _creator, Guid _ParentWindowGuid)
		{
			// The timeline editor is registered with the usual two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlTimelineEdit.ICtrlTimelineEdit>(m_InstanceManagement.CreateInstance<CtrlTimelineEdit.ICtrlTimelineEdit>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlLogicRemoteSF
		/// <summary>
		/// Create a ICtrlShuttleProHandler
		/// </summary>
		internal CtrlLogicRemoteSF.ICtrlShuttleProHandler CreateICtrlShuttleProHandler(string _creator, Guid _ParentWindowGuid)
		{
			// The shuttle handler receives the parent window Guid but, unlike the panels, is
			// returned straight from CreateInstance without AddInstance.
			return m_InstanceManagement.CreateInstance<CtrlLogicRemoteSF.ICtrlShuttleProHandler>(_creator, _ParentWindowGuid);
		}
		/// <summary>
		/// Create a ICtrlRemoteBHandler
		/// </summary>
		internal CtrlLogicRemoteSF.ICtrlRemoteBHandler CreateICtrlRemoteBHandler(string _creator, string _Port, uint _BaudRate, uint _DataBits, Parity _Parity, StopBits _StopBits , Guid _ParentWindowGuid)
		{
			// This is the serial overload. The port, baud rate, data bits and the System.IO.Ports
			// Parity and StopBits values are forwarded in that order, with the parent Guid last.
			// Overload resolution picks it when the second argument is a string, as in ("c",
			// "COM1", 9600, 8, Parity.None, StopBits.One, g).
			return m_InstanceManagement.CreateInstance<CtrlLogicRemoteSF.ICtrlRemoteBHandler>(_creator, _Port, _BaudRate, _DataBits, _Parity, _StopBits, _ParentWindowGuid);
		}
		/// <summary>
		/// Create a ICtrlRemoteBHandler
		/// </summary>
		internal CtrlLogicRemoteSF.ICtrlRemoteBHandler CreateICtrlRemoteBHandler(string _creator, UInt16 _VendorID, UInt16 _ProductID, UInt32 _InstanceNb, Guid _ParentWindowGuid)
		{
			// This is the numeric overload: two UInt16 identifiers and a UInt32 instance number,
			// then the Guid. It has five parameters against the serial overload's seven, so the
			// two cannot be confused. CreateInstance receives five values here instead of seven.
			return m_InstanceManagement.CreateInstance<CtrlLogicRemoteSF.ICtrlRemoteBHandler>(_creator, _VendorID, _ProductID, _InstanceNb, _ParentWindowGuid);
		}
		/// <summary>
		/// Create a ICtrlRemotePHandler
		/// </summary>
		internal CtrlLogicRemoteSF.ICtrlRemotePHandler CreateICtrlRemotePHandler(string _creator, string _Port, uint _BaudRate, uint _DataBits, Parity _Parity, StopBits _StopBits , Guid _ParentWindowGuid)
		{
			// This has the same serial argument layout as the matching CreateICtrlRemoteBHandler,
			// but builds ICtrlRemotePHandler. It is not registered either.
			return m_InstanceManagement.CreateInstance<CtrlLogicRemoteSF.ICtrlRemotePHandler>(_creator, _Port, _BaudRate, _DataBits, _Parity, _StopBits, _ParentWindowGuid);
		}
		/// <summary>
		/// Create a ICtrlRemotePHandler
		/// </summary>
		internal CtrlLogicRemoteSF.ICtrlRemotePHandler CreateICtrlRemotePHandler(string _creator, UInt16 _VendorID, UInt16 _ProductID, UInt32 _InstanceNb, Guid _ParentWindowGuid)
		{
			// This numeric overload mirrors the B handler version. Overload resolution picks it
			// when two UInt16 values and a UInt32 follow the creator.
			return m_InstanceManagement.CreateInstance<CtrlLogicRemoteSF.ICtrlRemotePHandler>(_creator, _VendorID, _ProductID, _InstanceNb, _ParentWindowGuid);
		}
		/// <summary>
		/// Create a ICtrlRemoteBSendToList
		/// </summary>
		internal CtrlData.ICtrlRemoteBSendToList CreateICtrlRemoteBSendToList(string _creator)
		{
			// The send-to list comes from the CtrlData namespace. Only the creator is forwarded,
			// and there is no registration step.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlRemoteBSendToList>(_creator);
		}
		#endregion

		#region CtrlControls
		/// <summary>
		/// Create a CtrlInputData
		/// </summary>
		internal CtrlControls.ICtrlInputData CreateControlsInputData(string _creator, Guid _ParentWindowGuid)
		{
			// The input data controller is registered, even though its namespace holds general
			// controls.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlControls.ICtrlInputData>(m_InstanceManagement.CreateInstance<CtrlControls.ICtrlInputData>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlSplash
		/// </summary>
		internal CtrlControls.ICtrlSplash CreateICtrlSplash(string _creator, Guid _ParentWindowGuid)
		{
			// The splash controller is registered like the other window controllers.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlControls.ICtrlSplash>(m_InstanceManagement.CreateInstance<CtrlControls.ICtrlSplash>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlData
		/// <summary>
		/// Create a ICtrlEventChannel
		/// </summary>
		internal CtrlData.ICtrlEventChannel CreateICtrlEventChannel(string _creator)
		{
			// The event channel is a data object built from the creator alone and returned
			// unregistered.
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlEventChannel>(_creator);
		}

		/// <summary>
		/// This creates the server configuration list from the creator alone and returns the
		/// CreateInstance result without AddInstance.
		/// </summary>
		internal CtrlData.ICtrlXTServerConfigList CreateICtrlXTServerConfigList(string _creator)
		{
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlXTServerConfigList>(_creator);
		}

		/// <summary>
		/// The info object is created separately from CreateICtrlXTServerConfigList. No list is
		/// passed to CreateInstance here, so nothing in this call ties the two together.
		/// </summary>
		internal CtrlData.ICtrlXTServerConfigInfo CreateICtrlXTServerConfigInfo(string _creator)
		{
			return m_InstanceManagement.CreateInstance<CtrlData.ICtrlXTServerConfigInfo>(_creator);
		}
		#endregion

		#region CtrlChannelExplorer
		/// <summary>
		/// Create a ICtrlChannelExplorer
		/// </summary>
		internal CtrlChannelExplorer.ICtrlChannelExplorer CreateControlerChannelExplorer(string _creator, Guid _ParentWindowGuid)
		{
			// The channel explorer and the dialogs that follow in this region are registered. Each
			// forwards the creator and parent window Guid.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlChannelExplorer.ICtrlChannelExplorer>(m_InstanceManagement.CreateInstance<CtrlChannelExplorer.ICtrlChannelExplorer>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlM_PlaylistAssociation
		/// </summary>
		internal CtrlChannelExplorer.ICtrlM_PlaylistAssociation CreateChannelExplorerICtrlM_PlaylistAssociation(string _creator, Guid _ParentWindowGuid)
		{
			// The playlist association dialog is registered with the usual two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlChannelExplorer.ICtrlM_PlaylistAssociation>(m_InstanceManagement.CreateInstance<CtrlChannelExplorer.ICtrlM_PlaylistAssociation>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a CtrlMulticamInformation
		/// </summary>
		internal CtrlChannelExplorer.ICtrlMulticamInformation CreateChannelExplorerICtrlMulticamInformation(string _creator, Guid _ParentWindowGuid)
		{
			// The multicam information dialog is registered with the usual two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlChannelExplorer.ICtrlMulticamInformation>(m_InstanceManagement.CreateInstance<CtrlChannelExplorer.ICtrlMulticamInformation>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a CtrlSetXTConfig
		/// </summary>
		internal CtrlChannelExplorer.ICtrlSetXTConfig CreateChannelExplorerICtrlSetXTConfig(string _creator, Guid _ParentWindowGuid)
		{
			// The server setting dialog is registered. Its configuration objects come from the
			// unregistered CtrlData factories above.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlChannelExplorer.ICtrlSetXTConfig>(m_InstanceManagement.CreateInstance<CtrlChannelExplorer.ICtrlSetXTConfig>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlRecorderStatusBar
		/// </summary>
		internal CtrlChannelExplorer.ICtrlRecorderStatusBar CreateICtrlRecorderStatusBar(string _creator, Guid _ParentWindowGuid)
		{
			// The recorder and player status bars are both registered and take identical
			// arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlChannelExplorer.ICtrlRecorderStatusBar>(m_InstanceManagement.CreateInstance<CtrlChannelExplorer.ICtrlRecorderStatusBar>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlPlayerStatusBar
		/// </summary>
		internal CtrlChannelExplorer.ICtrlPlayerStatusBar CreateICtrlPlayerStatusBar(string _creator, Guid _ParentWindowGuid)
		{
			return ControlerManagement.ControlerManagement.AddInstance<CtrlChannelExplorer.ICtrlPlayerStatusBar>(m_InstanceManagement.CreateInstance<CtrlChannelExplorer.ICtrlPlayerStatusBar>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlConfigureServer
		/// </summary>
		internal CtrlChannelExplorer.ICtrlConfigureServer CreateChannelExplorerICtrlConfigureServer(string _creator, Guid _ParentWindowGuid)
		{
			// The configure server dialog is registered with the usual two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlChannelExplorer.ICtrlConfigureServer>(m_InstanceManagement.CreateInstance<CtrlChannelExplorer.ICtrlConfigureServer>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region CtrlEdl
		/// <summary>
		/// Create a ICtrlNewEdit
		/// </summary>
		internal CtrlEdl.ICtrlNewEdit CreateEditNewEdit(string _creator, Guid _ParentWindowGuid, CtrlData.ICtrlEdit _edit, NewEditWindowAction _action, int _sourceEditId, object _param = null, Infrastructure.InfraLibrary.IPDelegate.DelegateDoWithObject _callback = null)
		{
			// Seven values are forwarded in order: creator, parent Guid, edit, window action,
			// source edit id, optional parameter and callback. The last two default to null, so a
			// call giving only five arguments still sends nulls in positions six and seven, and
			// the count stays seven.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlEdl.ICtrlNewEdit>(m_InstanceManagement.CreateInstance<CtrlEdl.ICtrlNewEdit>(_creator, _ParentWindowGuid, _edit, _action, _sourceEditId, _param, _callback));
		}

		/// <summary>
		/// Create a ICtrlAudioTrackConversion
		/// </summary>
		internal CtrlEdl.ICtrlAudioTrackConversion CreateEditAudioTrackConversion(string _creator, Guid _ParentWindowGuid)
		{
			// The audio track conversion dialog is registered and takes only the creator and
			// parent Guid.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlEdl.ICtrlAudioTrackConversion>(m_InstanceManagement.CreateInstance<CtrlEdl.ICtrlAudioTrackConversion>(_creator, _ParentWindowGuid));
		}
		#endregion

		#region Logger
		/// <summary>
		/// Create a ICtrlAskForPMRemove
		/// </summary>
		internal CtrlLogger.ICtrlAskForPMRemove CreateLoggerAskForPMRemove(string _creator, Guid _ParentWindowGuid)
		{
			// The logger dialogs from here to the end of the class are all registered through
			// AddInstance.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlAskForPMRemove>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlAskForPMRemove>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlChooseRecorder.
		/// </summary>
		internal CtrlLogger.ICtrlChooseRecorder CreateLoggerChooseRecorder(string _creator, Guid _ParentWindowGuid)
		{
			// The recorder chooser is registered with the usual two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlChooseRecorder>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlChooseRecorder>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlEditLog.
		/// </summary>
		internal CtrlLogger.ICtrlEditLog CreateLoggerEditLog(string _creator, CtrlLogger.EditLogMode _editMode, Guid _ParentWindowGuid)
		{
			// The edit mode sits between the creator and the parent Guid, unlike the other logger
			// dialogs, so CreateInstance receives (creator, mode, Guid). Reordering the parameters
			// here would change what it receives.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlEditLog>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlEditLog>(_creator, _editMode, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlEnterOffset.
		/// </summary>
		internal CtrlLogger.ICtrlEnterOffset CreateLoggerEnterOffset(string _creator, Guid _ParentWindowGuid)
		{
			// The offset entry dialog is registered with the usual two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlEnterOffset>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlEnterOffset>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlLogSheetCharacteristics.
		/// </summary>
		internal CtrlLogger.ICtrlLogSheetCharacteristics CreateLoggerLogSheetCharacteristics(string _creator, Guid _ParentWindowGuid)
		{
			// The log sheet characteristics dialog is registered. The coverage, keyword and
			// metadata dialogs below take the same arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlLogSheetCharacteristics>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlLogSheetCharacteristics>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlCoverage.
		/// </summary>
		internal CtrlLogger.ICtrlCoverage CreateLoggerCoverage(string _creator, Guid _ParentWindowGuid)
		{
			// The coverage dialog is registered with the usual two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlCoverage>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlCoverage>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlLogsheetCoverage.
		/// </summary>
		internal CtrlLogger.ICtrlLogsheetCoverage CreateLoggerLogsheetCoverage(string _creator, Guid _ParentWindowGuid)
		{
			// The log sheet coverage dialog is a separate interface from ICtrlCoverage above, even
			// though both take the same two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlLogsheetCoverage>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlLogsheetCoverage>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlLogSheetKeywords.
		/// </summary>
		internal CtrlLogger.ICtrlLogSheetKeywords CreateLoggerLogSheetKeywords(string _creator, Guid _ParentWindowGuid)
		{
			// The log sheet keywords dialog is registered with the usual two arguments.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlLogSheetKeywords>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlLogSheetKeywords>(_creator, _ParentWindowGuid));
		}
		/// <summary>
		/// Create a ICtrlLogsheetMetadatas.
		/// </summary>
		internal CtrlLogger.ICtrlLogsheetMetadatas CreateLoggerLogsheetMetadatas(string _creator, Guid _ParentWindowGuid)
		{
			// The metadata dialog is the last registered controller in this part and keeps the
			// same two-argument form.
			return ControlerManagement.ControlerManagement.AddInstance<CtrlLogger.ICtrlLogsheetMetadatas>(m_InstanceManagement.CreateInstance<CtrlLogger.ICtrlLogsheetMetadatas>(_creator, _ParentWindowGuid));
		}
		#endregion
	}
}
