using System;
using System.Collections.Generic;
using System.Windows.Media;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Controler.CtrlTimelineEdit;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using BoolEventArgs = TORBETOR.IPDirector.Logic.LogicData.BoolEventArgs;
namespace TORBETOR.IPDirector.Controler.CtrlLogicTimelineEditSF
{
	#region ICtrlLogicTimelineEditSF
	/// <summary>
	/// The timeline editor controller contract. Being internal, it can only be implemented and
	/// consumed inside this assembly. It combines the action controller contract with the graphics
	/// view-model contract, so an implementation must satisfy both. Editing calls report success or
	/// failure through ReturnCode rather than exceptions. Redraw and UI notifications go out
	/// through the events declared below, each with the editor itself as sender.
	/// </summary>
	internal interface ICtrlLogicTimelineEditSF : CtrlLogicAction.ICtrlLogicActionSF, IGfxViewModelSF
	{
		#region Methods

		#region DoShortcut
		/// <summary>
        /// perform Shortcut action 
        /// </summary>
		/// <param name="_shortcut">code of the shortcut to perform</param>
		void DoShortcut(int _shortcut);
		#endregion DoShortcut

		#region CancelReplace
		/// <summary>
        /// Send STOP REPLACE if TimelineEdit is currently replacing with recorder linked.
        /// </summary>
		void CancelReplace();
		#endregion CancelReplace

		#region SendMacroCommand
		/// <summary>
        /// Send Macro command from TLE GPI Fxkey. 
        /// </summary>
		/// <param name="_cmdNum">command number.</param>
		void SendMacroCommand(int _cmdNum);
		#endregion SendMacroCommand

		#region SetBorderToTimeline
		/// <summary>
        /// Send SETB command with the current player state. 
        /// </summary>
		void SetBorderToTimeline();
		#endregion SetBorderToTimeline

		#region ClearMarks
		/// <summary>
        /// Clear the marks and update TL
        /// </summary>
		/// <returns>ReturnCode</returns>
		ReturnCode ClearMarks();
		#endregion ClearMarks

		#region ClearInOut
		/// <summary>
        /// Clear the specified Markin or Markout and update TL. 
        /// </summary>
		ReturnCode ClearInOut(bool _In);
		#endregion ClearInOut

		#region SelectFromNowLine
		/// <summary>
        /// Select track from now line.
        /// </summary>
		ReturnCode SelectFromNowLine(bool _from);
		#endregion SelectFromNowLine

		#region GotoLocator
		/// <summary>
        /// Continuely loop from NowLine TC to first/last locator and stop 1 frame before NowLine TC.  
        /// </summary>
		ReturnCode GotoLocator(bool _next, bool _onTLO);
		#endregion GotoLocator

		#region GotoNextTransition
		/// <summary>
        /// Continuely loop from NowLine TC to last transition and stop 1 frame before NowLine TC 
        /// </summary>
		ReturnCode GotoNextTransition();
		#endregion GotoNextTransition

		#region GotoPrevTransition
		/// <summary>
        /// Continuely loop from NowLine TC to first transition and stop 1 frame before NowLine TC             
        /// </summary>
		ReturnCode GotoPrevTransition();
		#endregion GotoPrevTransition

		#region MarkIn
		/// <summary>
        /// Set MarkIn at the specified TimeCode. 
        /// </summary>
		/// <param name="_tc">TimeCode where to set it.</param>        
		/// <returns>ReturnCode</returns>
		ReturnCode MarkIn(TimeCode _tc , bool _audioMarkIn);
		#endregion MarkIn

		#region MarkOut
		/// <summary>
        /// Set MarkOut at the specified TimeCode. 
        /// </summary>
        /// <param name="_tc">TimeCode where to set it.</param>
        /// <returns>ReturnCode</returns>
        ReturnCode MarkOut(TimeCode _tc);
		#endregion MarkOut

		#region MarkIn
		/// <summary>
        /// Set MarkIn at NowLine TimeCode. 
        /// </summary>        
        /// <returns>ReturnCode</returns>
        ReturnCode MarkIn();
		#endregion MarkIn

		#region MarkOut
		/// <summary>
        /// Set MarkOut at NowLine TimeCode.        
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCode MarkOut();
		#endregion MarkOut

		#region PerformCutAtTC
		/// <summary>
        /// CUT at TimeCode in the TL. 
        /// </summary>
		/// <param name="_tc">TimeCode where to cut.</param> 
        /// <returns>ReturnCode</returns>
        ReturnCode PerformCutAtTC(TimeCode _tc );
		#endregion PerformCutAtTC

		#region PerformCutAtTC
		/// <summary>
        /// CUT at NowLine in the TL.  
        /// </summary>        
        /// <returns>ReturnCode</returns>
        ReturnCode PerformCutAtTC();
		#endregion PerformCutAtTC

		#region PerformDelete
		/// <summary>
		/// Delete.
		/// </summary>
		/// <param name="_bs">List of Timelineblock to delete.</param>
		/// <param name="_insertMode">insert mode from TL Current.</param>
		ReturnCode PerformDelete(ICtrlTleBlock[] _bs, CtrlModes _insertMode);
		#endregion PerformDelete

		#region PerformDeleteBetweenMarks
		/// <summary>
        /// Delete IRQ between Mark In and OUT.   
        /// </summary>        
        /// <returns>ReturnCode</returns>
        ReturnCode PerformDeleteBetweenMarks();
		#endregion PerformDeleteBetweenMarks

		#region PerformDeleteTagAudioLevel
		/// <summary>
        /// Delete specified tags for a specified TL block.    
        /// </summary>
		/// <param name="_block">Timeline Block.</param>
		/// <param name="_tags">Tags to be deleted.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformDeleteTagAudioLevel(ICtrlTleBlock _block, ICtrlDataTimelineTag[] _tags);
		#endregion PerformDeleteTagAudioLevel

		#region PerformDeleteTagsVolumeBetweenMarks
		/// <summary>
        /// Delete Tags InOut but keep first TAG, update duration and IRQ.   
        /// </summary>
		/// <param name="_track">track index.</param>
		/// <param name="_in">TC In</param>
		/// <param name="_out">TC Out</param>
		/// <param name="_sendCommand">need to send command to operating system</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformDeleteTagsAudioLevelBetweenMarks(int _track, TimeCode _in, TimeCode _out, bool _sendCommand);
		#endregion PerformDeleteTagsAudioLevelBetweenMarks

		#region PerformDeleteTagsAudioLevelFromBlock
		/// <summary>
        /// perform delete at begiiening of the output ... keep first volume Video & Audio    
        /// </summary>
		/// <param name="_block">Tl block</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformDeleteTagsAudioLevelFromBlock(ICtrlTleBlock _block);
		#endregion PerformDeleteTagsAudioLevelFromBlock

		#region PerformDeleteTagSwapGlobal
		/// <summary>
		/// Delete in all tracks the Swaps in the output of the first selected Tl Block.
		/// </summary>
		/// <param name="_blocks">Timeline blocks.</param>
		ReturnCode PerformDeleteTagSwapGlobal(ICtrlTleBlock[] _blocks);
		#endregion PerformDeleteTagSwapGlobal

		#region PerformDeleteTags
		/// <summary>
        /// perform generic delete tags of all kind ..   
        /// </summary>
		/// <param name="_list">tag selection.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformDeleteTags(ICtrlTleTagSelection[] _list);
		#endregion PerformDeleteTags

		#region PerformDragDrop
		/// <summary>
        /// Drag Drop operation.       
        /// </summary>
		/// <param name="_ActionObject">Drag and drop parameters.</param>        
		/// <returns>ReturnCode</returns>
        ReturnCode PerformDragDrop(ICtrlTleActionObject _ActionObject);
		#endregion PerformDragDrop

		#region PerformElemLoad
		/// <summary>
        /// Load Element at NowLine in a TL.         
        /// </summary>
		void PerformElemLoad();
		#endregion PerformElemLoad

		#region PerformExtend
		/// <summary>
        /// Extend the "outpoint" or the "inpoint" of an asset with the selected transition effect.         
        /// </summary>
		/// <param name="_slow">StandardSpeed / SlowSpeed</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformExtend(bool _slow);
		#endregion PerformExtend

		#region PerformIncrementTagAudioLevel
		/// <summary>
        /// perform "adjust all" of audio volume level   ...         
        /// </summary>
		/// <param name="_track">track</param>
		/// <param name="_increment">value to increment audio volume.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformIncrementTagAudioLevel(int _track, float _increment);
		#endregion PerformIncrementTagAudioLevel

		#region PerformIncrementTagAudioLevelBetweenMarks
		/// <summary>
        /// perform +/- 'adjust' with the keypad     
        /// </summary>        
		/// <param name="_track">track</param>
		/// <param name="_actionobject">Action object to identify the muted video.</param>
		/// <param name="_in">timeline in tc</param>
		/// <param name="_out">timeline out tc</param>
		/// <param name="_increment">increment</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformIncrementTagAudioLevelBetweenMarks(int _track, ICtrlTleActionObject _actionobject, TimeCode _in, TimeCode _out, float _increment, List<ICtrlTleNewTagInfo> _newTags, bool _sendCommand);
		#endregion PerformIncrementTagAudioLevelBetweenMarks

		#region PerformInsertAssetItem
		/// <summary>
        /// Insert a new asset item from drag and drop or one key load         
        /// </summary>        
		/// <param name="_ActionObject">Action Object of the new Asset item.</param>
		/// <param name="_tracks">Num Video tracks.</param>
		/// <param name="_audios">Num Audio tracks.</param>
		/// <param name="_fromDragDrop">drag and drop or load</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformInsertAssetItem(ICtrlTleActionObject _ActionObject, ushort _tracks, ushort _audios, bool _fromDragDrop,string _guid);
		#endregion PerformInsertAssetItem

		#region PerformInsertLocator
		/// <summary>
        /// perform Insert Locator by clicking insert button in TLE
        /// </summary>
        /// <param name="_block">the TLE block.</param>
		/// <param name="_absoluteTC">New IRQ</param>
		/// <param name="_color">New Color.</param>
		/// <param name="_desc">New Desc.</param>
		/// <returns>ReturnCode</returns>
        ReturnCode PerformInsertLocator(ICtrlTleBlock _block, TimeCode _absoluteTC , Color _color, string _desc);
		#endregion PerformInsertLocator

		#region PerformInsertTagAudioLevel
		/// <summary>
		/// perform inset Tag audio level on a specified track
        /// </summary>
		/// <param name="_block">block to insert the tag</param>
		/// <param name="_tc">TC in T Control</param>
		/// <param name="_track">TL track</param>
		/// <param name="_value">TAG value</param>
		/// <param name="_sendCommand">send command to operating system</param>
		ReturnCode PerformInsertTagAudioLevel(ICtrlTleBlock _block, TimeCode _tc, int _track, float _value, bool _sendCommand);
		#endregion PerformInsertTagAudioLevel

		#region PerformInsertTagGPI
		/// <summary>
        /// perform insert GPI tag.
        /// </summary>
        /// <param name="_block">the TLE block.</param>
		/// <param name="_absoluteTC">New IRQ</param>
		/// <param name="_gpi">GPI info.</param>
		/// <returns>ReturnCode</returns>
        ReturnCode PerformInsertTagGPI(ICtrlTleBlock _block, TimeCode _absoluteTC, ICtrlTleClipGPI _gpi);
		#endregion PerformInsertTagGPI

		#region PerformInsertTagSwap
		/// <summary>
		/// Perform insert swap on the track.
		/// </summary>
		/// <param name="_block">block of the current swap.</param>
		/// <param name="_tc">fading point.</param>
		/// <param name="_track">track ( by border)</param>
		/// <param name="_param">paremeters of the swap</param>
		/// <param name="_withBackup">keep previous swap?</param>
		/// <param name="_undoable">undoable or not - not cases :replace</param>
		/// <param name="_multipleCmd">multiple command at the same time</param>
		ReturnCode PerformInsertTagSwap(ICtrlTleBlock _block, TimeCode _tc, int _track, byte[] _param, bool _withBackup, bool _undoable, bool _multipleCmd);
		#endregion PerformInsertTagSwap

		#region PerformInsertTagSwapBetweenMarks
		/// <summary>
        /// Insert swap between marks on one track 
        /// </summary>
		/// <param name="_in">mark IN</param>
		/// <param name="_out">mark OUT</param>
		/// <param name="_param">setting paramater</param>
		/// <param name="_swapMixDuration">swap mix duration ONLY FOR MIXER SWAP</param>
		ReturnCode PerformInsertTagSwapBetweenMarks(TimeCode _in, TimeCode _out, int _track, byte[] _param, int _swapMixDuration, bool _overwrite);
		#endregion PerformInsertTagSwapBetweenMarks

		#region PerformInsertTagSwapGlobal
		/// <summary>
        /// PerformInsertSwapTagGlobal 
        /// </summary>
		/// <param name="_blocks">Selected block.</param>
		/// <param name="_param">Param to insert.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformInsertTagSwapGlobal(ICtrlTleBlock[] _blocks, byte[] _param);
		#endregion PerformInsertTagSwapGlobal

		#region PerformMoveTagsGPI
		/// <summary>
        /// perform move GPI to OffsetIrq.
        /// </summary>
		/// <param name="_tags">GPI tags to move.</param>
		/// <param name="_OffsetIRQ">OFFSET IRQ</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformMoveTagsGPI(ICtrlTleTagSelection[] _tags, TimeCode _OffsetIRQ);
		#endregion PerformMoveTagsGPI

		#region PerformReplaceBy
		/// <summary>
        /// Replace selected elements by specified reference
        /// </summary>
		/// <param name="_elems">list of elements to replace</param>
		/// <param name="_source">the new element</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformReplaceBy(List<ICtrlDataTimelineElem> _elems, ICtrlDataTimelineSourceItem _source);
		#endregion PerformReplaceBy

		#region PerformReplaceBy
		/// <summary>
        /// Replace selected elements by specified reference
        /// </summary>
		/// <param name="_elems">list of elements to replace</param>
		/// <param name="_louthid">louthid of the new element</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformReplaceBy(List<ICtrlDataTimelineElem> _elems, string _louthid);
		#endregion PerformReplaceBy

		#region PerformResizeLeft
		/// <summary>
        /// perform resize on left trim operation         
        /// </summary>
		/// <param name="_ActionObject">drag and drop input variables</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformResizeLeft(ICtrlTleActionObject _ActionObject);
		#endregion PerformResizeLeft

		#region PerformResizeRight
		/// <summary>
        /// perform resize on right trim operation         
        /// </summary>
		/// <param name="_ActionObject">drag and drop input variables</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformResizeRight(ICtrlTleActionObject _ActionObject);
		#endregion PerformResizeRight

		#region PerformResync
		/// <summary>
        /// perform resync operation       
        /// </summary>
		/// <param name="_blocks">the blocks</param>
		/// <param name="_AV">"true" for 'audio/video' case or "false" for 'audio only' case.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformResync(ICtrlTleBlock[] _blocks, bool _AV);
		#endregion PerformResync

		#region PerformRoll
		/// <summary>
		/// perform Roll operation
		/// </summary>
		/// <param name="_ActionObject">Action Object.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformRoll(ICtrlTleActionObject _ActionObject);
		#endregion PerformRoll

		#region PerformSendReplaceCommand
		/// <summary>
        /// Send REPLACE TIMELINE to the PlayOutEngine
        /// </summary>
		/// <param name="_ReplaceSettings">ReplaceSettings.</param>
		/// <param name="_liveToTape">live to tape or not.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformSendReplaceCommand(ICtrlTleReplaceSettings _ReplaceSettings, bool _liveToTape);
		#endregion PerformSendReplaceCommand

		#region PerformSendReplaceCommand
		/// <summary>
        /// Send REPLACE TIMELINE to the PlayOutEngine
        /// </summary>
        /// <param name="_ReplaceSettings">ReplaceSettings.</param>
        /// <param name="_TleMakeClipInfo">Clip Infos.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformSendReplaceCommand(ICtrlTleReplaceSettings _ReplaceSettings, ICtrlDataTimelineTleMakeClipInfo _TleMakeClipInfo);
		#endregion PerformSendReplaceCommand

		#region PerformSendStopReplaceCommand
		/// <summary>
        /// PerformSendStopReplaceCommand
        /// </summary>
		/// <param name="_tc">the stop replace TC.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformSendStopReplaceCommand(TimeCode _tc);
		#endregion PerformSendStopReplaceCommand

		#region checkCancelOrStopReplace
		/// <summary>
        /// check If has to send Stop or Cancel replace accordingly to the live to tape parameter.  
        /// </summary>
		void checkCancelOrStopReplace();
		#endregion checkCancelOrStopReplace

		#region PerformSetEffectOnBlock
		/// <summary>
		/// Perform set effect on block.
		/// </summary>
		/// <param name="_blocks">Blocks where to set the fx.</param>
		/// <param name="_param">Transition Params.</param>
		/// <param name="_sendCommand">Need to send command VFX.</param>
		/// <param name="_undoable">Undoable or not - not cases :replace</param>
		/// <param name="_forceMultipleCommand">Multiple command at the same time</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformSetEffectOnBlock(List<ICtrlTleBlock> _blocks, ICtrlTleTransitionEffectParam _param, bool _sendCommand, bool _undoable, bool _forceMultipleCommand);
		#endregion PerformSetEffectOnBlock

		#region PerformSetSpeed
		/// <summary>
        /// SetSpeed Operation
        /// </summary>
		/// <param name="_blocks">Timeline Blocks.</param>
		/// <param name="_speedN">Num.</param>
		/// <param name="_speedD">Deno.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformSetSpeed(ICtrlTleBlock[] _blocks, short _speedN, ushort _speedD);
		#endregion PerformSetSpeed

		#region PerformSlide
		/// <summary>
        /// perform a slide operation from a drag & drop  
        /// </summary>
		/// <param name="_ActionObject">drag and drop input variables</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformSlide(ICtrlTleActionObject _ActionObject);
		#endregion PerformSlide

		#region PerformSlip
		/// <summary>
        /// perform slip operation         
        /// </summary>
		/// <param name="_ActionObject">TLE action object.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformSlip(ICtrlTleActionObject _ActionObject);
		#endregion PerformSlip

		#region PerformUpdateLocator
		/// <summary>
        /// perform Update Locator    
        /// </summary>
		/// <param name="_block">block where the locator is.</param>
		/// <param name="_tag">the target tag to update</param>
		/// <param name="_color">the new color</param>
		/// <param name="_desc">the new desc</param>
		/// <param name="_track">track target</param>
		/// <param name="_updateTrack">need to update track</param>
		/// <param name="_updateColor">need to update color</param>
		/// <param name="_updateDesc">need to update desc</param>
		/// <param name="_withBackup">Need to backup.</param>
		/// <param name="_multipleCommand">Need to split commands.</param>
		/// <param name="_toUndo">undoable.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformUpdateLocator(ICtrlTleBlock _block, ICtrlDataTimelineTag _tag, Color _color, string _desc, int _track, bool _updateTrack, bool _updateColor, bool _updateDesc, bool _withBackup, bool _multipleCommand, bool _toUndo);
		#endregion PerformUpdateLocator

		#region PerformUpdateTagGPI
		/// <summary>
        /// perform Update GPI     
        /// </summary>
		/// <param name="_block">block where the GPI is.</param>
		/// <param name="_tag">the target tag to update</param>
		/// <param name="_gpi">the new content for GPI</param>
		/// <param name="_updateTrack">need to update track</param>
		/// <param name="_updateType">Need to update Type (boolean to)</param> 
		/// <param name="_updateNum">Need to update Num</param>
		/// <param name="_updateDur">Need to Update Duration</param>
		/// <param name="_withBackup">Need to backup.</param>
		/// <param name="_multipleCommand">Need to split commands.</param>
		/// <param name="_toUndo">undoable.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformUpdateTagGPI(ICtrlTleBlock _block, ICtrlDataTimelineTag _tag, ICtrlTleClipGPI _gpi, bool _updateTrack, bool _updateType, bool _updateNum, bool _updateDur, bool _withBackup, bool _multipleCommand, bool _toUndo);
		#endregion PerformUpdateTagGPI

		#region PerformUpdateTagSwap
		/// <summary>
        /// PerformUpdateTagSwap     
        /// </summary>
		/// <param name="_block">block where the TAG is.</param>
		/// <param name="_tag">the target tag to update</param>
		/// <param name="_matrix">new Swap matrix.</param>
		/// <param name="_oldParams">OldParams.</param>
		/// <param name="_multipleCommand">Need to split command.</param>
		/// <param name="_toUndo">undoable.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformUpdateTagSwap(ICtrlTleBlock _block, ICtrlDataTimelineTag _tag, byte[] _matrix, byte[] _oldParams, bool _multipleCommand, bool _toUndo);
		#endregion PerformUpdateTagSwap

		#region PerformUpdateTagSwapGlobal
		/// <summary>
        /// PerformUpdateTagSwapGlobal 
        /// </summary>
		/// <param name="_blocks">selected block.</param>
		/// <param name="_param">param to update.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformUpdateTagSwapGlobal(ICtrlTleBlock[] _blocks, byte[] _param);
		#endregion PerformUpdateTagSwapGlobal

		#region PerformUpdateTagAudioLevel
		/// <summary>
        /// perform update Audio Level tag     
        /// </summary>
		/// <param name="_block">block which cointains the TAG</param>
		/// <param name="_tag">associated TAG</param>
		/// <param name="_tc">tc of the tag for T CONTROL</param>
		/// <param name="_value">audio value</param>
		/// <param name="_sendCommand">Send command to operating system</param>
		/// <param name="_multipleCommand">Need to split command.</param>
		/// <param name="_toUndo">undoable.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformUpdateTagAudioLevel(ICtrlTleBlock _block, ICtrlDataTimelineTag _tag, TimeCode _tc, float _value, bool _sendCommand, bool _multipleCommand, bool _toUndo);
		#endregion PerformUpdateTagAudioLevel

		#region PerformTrimByShortcut (USER STORY 96798)
		/// <summary>
		/// PerformTrimByShortcut
		/// </summary>
		/// <param name="_i">signed integer between - framesPerSeconde and + framesPerSeconde</param>
		void PerformTrimByShortcut(int _i);
		#endregion PerformTrimByShortcut (USER STORY 96798)

		#region ReplaceClip
		/// <summary>
		/// Replace a clip by another clip using louthid identifiers.
		/// </summary>
		/// <param name="_louthIDSource">IN  : The louthid of the source element of the replacement.</param>
		/// <param name="_louthIDDestination">IN  : The louthid of the destination element of the replacement.</param>
		/// <param name="_newElemInfos">IN  : Structure of variable containing the new element informations (Duration and TCindInfo Availity).</param>
		/// <returns>ReturnCode indicating the result of the operation. If successfull, this code will be ReturnCode.Successful</returns>
		ReturnCode ReplaceClip(string _louthIDSource, string _louthIDDestination, ICtrlDataTimelineElem _newElemInfos);

		/// <summary>
		/// Replace a clip by another clip using IRQ ID and a track number to "find" the element to replace.
		/// </summary>
		/// <param name="_irqIN">IN  : The irqin of the existing element to replace.</param>
		/// <param name="_track">IN  : The track number of the existing element to replace.</param>
		/// <param name="_newElemInfos">IN  : Structure of variable containing the new element informations (louthid, name and duration).</param>
		/// <returns>ReturnCode indicating the result of the operation. If successfull, this code will be ReturnCode.Successful</returns>
		ReturnCode ReplaceClip(uint _irqIN, ushort _track, ICtrlDataTimelineElem _newElemInfos);
		#endregion ReplaceClip

		#region SelectAnTrack
		/// <summary>
        /// Select an A track
        /// </summary>
		/// <param name="_index">index</param>
		ReturnCode SelectAnTrack(int _index);
		#endregion SelectAnTrack

		#region SelectVTrack
		/// <summary>
        /// Select an V track
        /// </summary>
		ReturnCode SelectVTrack();
		#endregion SelectVTrack

		#region EnterTrimMode
		/// <summary>
        /// Enter the trim mode.
        /// </summary>
		void EnterTrimMode();
		#endregion EnterTrimMode

		#region EnteredTrimMode
		/// <summary>
        /// Event raised when IPTD has enter Trim Mode.
        /// </summary>
		void EnteredTrimMode();
		#endregion EnteredTrimMode

		#region PerformSendReplaceCommand
		/// <summary>
		/// Set REPLACE mode on Recorders Linked
		/// </summary>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformSendReplaceCommand();
		#endregion PerformSendReplaceCommand
		#endregion Methods

		#region Properties
		#region CtrlLogicTimeline
		/// <summary>
		/// Get/Set ICtrlLogicTimelineSF. 
        /// </summary>
		ICtrlLogicTimelineSF CtrlLogicTimeline
		{
			// The link to the underlying timeline controller. It is settable so the owner can
			// attach it after construction; editing calls that reach the timeline depend on it
			// being set first.
			get;
			set;
		}
		#endregion CtrlTimeline

		#region Timeline
		/// <summary>
		/// Get Timeline. 
        /// </summary>
        ICtrlTleTimeline Timeline
        {
            // Getter only: the working timeline cannot be swapped from outside. Loading goes
            // through PerformTimeLineLoad. The last committed state is held separately in
            // CommitedTimeLine.
            get;
        }
		#endregion Timeline

		#region TleConfig
		/// <summary>
		/// Get/Set TleConfig For Test PUrpose
		/// </summary>
		ICtrlTleConfig TleConfig
		{
			// Settable according to its summary so that tests can inject a configuration. Other
			// code should treat it as given.
			get;
			set;
		}
		#endregion TleConfig

		#region TimelineMarkIn
		/// <summary>
		/// Get MarkIn. 
        /// </summary>
		TimeCodeGlobalInfo TimelineMarkIn
		{
			// Read only. The mark in is changed only through MarkIn, ClearInOut, ClearMarks and
			// the In View methods, which also update the timeline display.
			get;
		}
		#endregion TimelineMarkIn

		#region TimelineMarkOut
		/// <summary>
		/// Get MarkOut. 
        /// </summary>
		TimeCodeGlobalInfo TimelineMarkOut
		{
			// Read only. The mark out is changed only through MarkOut, ClearInOut, ClearMarks and
			// the In View methods, which also update the timeline display.
			get;
		}
		#endregion TimelineMarkOut

		#region TleModeManager
		/// <summary>
        /// Insert Mode Manager Property.
        /// </summary>
		ICtrlTleModeManager TleModeManager
        {
            // Settable. TleModeManager_eModeChanged is also part of this contract, so whoever
            // replaces the manager must keep that handler wired to the new instance's mode change
            // event.
            get;
            set;
        }
		#endregion TleModeManager

		#region TleZoom
		/// <summary>
		/// Get/Set TleZoom
		/// </summary>
		ICtrlTleZoom TleZoom
		{
			// Settable zoom object. SetE2APanelReferences takes a zoom as well, so a new zoom set
			// here may need to be passed to the E2A panel too, or the two views will scale
			// differently.
			get;
			set;
		}
		#endregion TleZoom

		#region UpdateCopyClipPercentage
		/// <summary>
        /// UpdateCopyClipPercentage
        /// </summary>
		/// <param name="_louthID">louthid of the element we want to update the copy clip percentage</param>
        /// <param name="_percentage">percent to upload</param>
		ReturnCode UpdateCopyClipPercentage(string _louthID, ushort _percentage);

		/// <summary>
        /// UpdateCopyClipPercentage
        /// </summary>
		/// <param name="_IrqIn">irqin of the element we want to update the copy clip percentage.</param>
        /// <param name="_track">track of the element we want to update the copy clip percentage</param>
		ReturnCode UpdateCopyClipPercentage(uint _IrqIn, ushort _track);
		#endregion UpdateCopyClipPercentage

		#region PerformMatchFrame
		/// <summary>
        /// Match Frame.
        /// </summary>
		ReturnCode PerformMatchFrame();
		#endregion PerformMatchFrame

		#region PerformSetGCOut
		/// <summary>
		/// PerformSetGC
		/// </summary>
        /// <param name="_SpecificDuration">keep duration specified?</param>
		/// <param name="_SpecifiedDuration">the specified duration.</param>
		/// <param name="b">block</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformSetGCOut(bool _SpecificDuration, TimeCode _SpecifiedDuration, ICtrlTleBlock b);
		#endregion PerformSetGCOut

		#region RenameElements
		/// <summary>
        /// Rename Element from the same asset  
        /// </summary>
		/// <param name="_blocks">Timeline Block of the element.</param>
		/// <param name="_newName">New Name.</param>
		ReturnCode RenameElements(ICtrlTleBlock[] _blocks, string _newName);
		#endregion RenameElements

		#region SetCheckedAutoFxCheck
		/// <summary>
        /// Check the Automated Fx Params checkbox according to owner mediatype
        /// </summary>
        /// <param name="_video">Video checkbox is checked.</param>
		/// <param name="_audio">Audio checkbox is checked.</param>
		ReturnCode SetCheckedAutoFxCheck(bool _video, bool _audio);
		#endregion SetCheckedAutoFxCheck

        #region Play
        /// <summary>
		/// Play.
		/// </summary>
        ReturnCode Play();
        #endregion Play

        #region Pause
        /// <summary>
		/// Pause.
		/// </summary>
		ReturnCode Pause();
		#endregion Pause

        #region Recue
        /// <summary>
		/// Recue.
		/// </summary>
		ReturnCode Recue();
		#endregion Recue

        #region RecordClip
        /// <summary>
		/// Record Clip.
		/// </summary>
		ReturnCode RecordClip();
		#endregion RecordClip

		#region RecomputeExpectedLTCInOut
		/// <summary>
        /// Recompute Clip ExpectedLTCInOut.
        /// </summary>
		/// <param name="_ltc">Starting TC</param>
		/// <param name="_e2ADuration">Clip Duration</param>
        void RecomputeExpectedLTCInOut(TimeCode _ltc, TimeCode _e2ADuration);
		#endregion RecomputeExpectedLTCInOut

		#region SWAP

		#region ExecuteAddSwapCommand
		/// <summary>
		/// The Execute() method of the CmdAddswap.
        /// </summary>
		/// <param name="_track">current track index.</param>
		void ExecuteAddSwapCommand(int _track);
		#endregion ExecuteAddSwapCommand

		#region ExecuteAddSwapGlobalCommand
		/// <summary>
        /// The Execute() method of the CmdAddswapGlobal.
        /// </summary>
		void ExecuteAddSwapGlobalCommand();
		#endregion ExecuteAddSwapGlobalCommand

		#region ExecuteUpdateSwapCommand
		/// <summary>
        /// The Execute() method of the CmdUpdateswap.
        /// </summary>
		/// <param name="_track">current track index.</param>
		void ExecuteUpdateSwapCommand(int _track);
		#endregion ExecuteUpdateSwapCommand

		#region ExecuteUpdateSwapGlobalCommand
		/// <summary>
        /// The Execute() method of the CmdUpdateswapGlobal.
        /// </summary>
		void ExecuteUpdateSwapGlobalCommand();
		#endregion ExecuteUpdateSwapGlobalCommand

		#region ExecuteDeleteSwapCommand
		/// <summary>
        /// The Execute() method of the CmdDeleteswap.
        /// </summary>
		void ExecuteDeleteSwapCommand();
		#endregion ExecuteDeleteSwapCommand

		#region ExecuteDeleteSwapGlobalCommand
		/// <summary>
        /// The Execute() method of the CmdDeleteswapGlobal.
        /// </summary>
		void ExecuteDeleteSwapGlobalCommand();
		#endregion ExecuteDeleteSwapGlobalCommand
		#endregion SWAP

		#region GPI

		#region ExecuteAddGPICommand
		/// <summary>
        /// The Execute() method of the CmdInsertGPI.
        /// </summary>
		void ExecuteAddGPICommand();
		#endregion ExecuteAddGPICommand

        #region ExecuteUpdateGPICommand
        /// <summary>
        /// The Execute() method of the CmdUpdateGPI.
        /// </summary>
        void ExecuteUpdateGPICommand();
        #endregion ExecuteUpdateGPICommand

		#region ExecuteDeleteGPICommand
		/// <summary>
        /// The Execute() method of the CmdDeleteGPI.
        /// </summary>
		void ExecuteDeleteGPICommand();
		#endregion ExecuteDeleteGPICommand

		#endregion GPI

		#region LOCATOR

		#region ExecuteAddLocatorCommand
		/// <summary>
        /// The Execute() method of the CmdAddLocator.   
        /// </summary>
		void ExecuteAddLocatorCommand();
		#endregion ExecuteAddLocatorCommand

        #region ExecuteUpdateLocatorCommand
        /// <summary>
        /// The Execute() method of the CmdUpdateLocator.
        /// </summary>
        void ExecuteUpdateLocatorCommand();
        #endregion ExecuteUpdateLocatorCommand

		#region ExecuteDeleteLocatorCommand
		/// <summary>
        /// The Execute() method of the CmdDeleteLocator.
        /// </summary>
		void ExecuteDeleteLocatorCommand();
		#endregion ExecuteDeleteLocatorCommand
		#endregion LOCATOR

		#region FX

		#region ExecuteInsertFXCommand
		/// <summary>
        /// The Execute() method of the CmdAddFX.
        /// </summary>
		/// <param name="_AddOrDel">add or remove fx</param>
		void ExecuteAddFXCommand(bool _AddOrDel);
		#endregion ExecuteInsertFXCommand
		#endregion FX

		#region Utilities
		#region ExecuteOpenReplaceSettings
		/// <summary>
        /// The Execute() method of the CmdOpenReplaceSettings.
        /// </summary>
		/// <param name="_settings">replace settings describe by UI instances</param>
        void ExecuteOpenReplaceSettings(ICtrlTleReplaceSettings _settings);
		#endregion ExecuteOpenReplaceSettings

		#region ExecuteOpenCustomSpeedForm
		/// <summary>
        /// The Execute() method of the CmdOpenCustomSpeed.
        /// </summary>
		/// <returns>Speed selected.</returns>
		int? ExecuteOpenCustomSpeedForm();
		#endregion ExecuteOpenCustomSpeedForm

		#region ExecuteSelectCameraCommand
		/// <summary>
        /// The Execute() method of the CmdSelectCamera.
        /// </summary>
		void ExecuteSelectCameraCommand();
		#endregion ExecuteSelectCameraCommand

		#region ExecuteOpenSetTimeCodeSlipForm
		/// <summary>
        /// The Execute() method of the CmdSetTimeCodeSlip.
        /// </summary>
		void ExecuteOpenSetTimeCodeSlipForm();
		#endregion ExecuteOpenSetTimeCodeSlipForm

		#region ExecuteTCIn_GotoTC
		/// <summary>
        /// The Execute() method of the CmdTCIn_GotoTC.
        /// </summary>
		void ExecuteTCIn_GotoTC(TimeCodeGlobalInfo _tc);
		#endregion ExecuteTCIn_GotoTC

		#region ExecuteTCOut_GotoTC
		/// <summary>
        /// The Execute() method of the CmdTCOut_GotoTC.
        /// </summary>
		void ExecuteTCOut_GotoTC(TimeCodeGlobalInfo _tc);
        #endregion ExecuteTCOut_GotoTC
        #endregion Utilities
        #endregion Properties

        #region Selection

		#region SelectBlock
		/// <summary>
        /// Select a block
        /// </summary>
		/// <param name="_block">to select</param>
		void SelectBlock(ICtrlTleBlock _block);
		#endregion SelectBlock

		#region SelectBlocks
		/// <summary>
        /// Select blocks
        /// </summary>
		/// <param name="_blocks">to select</param>
		void SelectBlocks(List<ICtrlTleBlock> _blocks);
		#endregion SelectBlocks

		#region UnselectBlock
		/// <summary>
        /// Unselect a block
        /// </summary>
		/// <param name="_block">to unselect</param>
		void UnselectBlock(ICtrlTleBlock _block);
        #endregion UnselectBlock

        #region SelectSwap
        /// <summary>
        /// Select a swap
        /// </summary>
        /// <param name="_sel">to select</param>
        void SelectSwap(ICtrlTleTagSelection _sel);
        #endregion SelectSwap

        #region SelectGPI
        /// <summary>
        /// Select a GPI
        /// </summary>
        /// <param name="_sel">to select</param>
        void SelectGPI(ICtrlTleTagSelection _sel);
        #endregion SelectGPI

        #region SelectLocator
        /// <summary>
        /// Select a locator
        /// </summary>
        /// <param name="_sel">to select</param>
        void SelectLocator(ICtrlTleTagSelection _sel);
        #endregion SelectLocator

		#region SelectTransition
		/// <summary>
        /// Select a transition
        /// </summary>
		/// <param name="_sel">to select</param>
		void SelectTransition(ICtrlTleTransition _sel);
        #endregion SelectTransition

		#region SetTrimMode
		/// <summary>
        /// SetTrim Mode
        /// </summary>
		/// <param name="_mode">the new trim mode.</param>
		void SetTrimMode(CtrlTimeline.CtrlTleTransitionMode _mode);
        #endregion SetTrimMode

		#region ClearSelection
		/// <summary>
        /// Clear all Selection
        /// </summary>
		void ClearSelection();
		#endregion ClearSelection

		#region ClearSelectedBlocks
		/// <summary>
        /// Clear Selected Blocks
        /// </summary>
		void ClearSelectedBlocks();
		#endregion ClearSelectedBlocks

		#region ClearSelectedGPIs
		/// <summary>
        /// Clear Selected GPI
        /// </summary>
		void ClearSelectedGPIs();
		#endregion ClearSelectedGPIs

		#region ClearSelectedLocator
		/// <summary>
        /// Clear Selected Locator
        /// </summary>
		void ClearSelectedLocators();
		#endregion ClearSelectedLocator

		#region ClearSelectedSwaps
		/// <summary>
        /// Clear Selected Swap
        /// </summary>
		void ClearSelectedSwaps();
		#endregion ClearSelectedSwaps

		#region ClearSelectedTransitions
		/// <summary>
		/// Clear Selected Transitions
		/// </summary>
		void ClearSelectedTransitions();
		#endregion ClearSelectedTransitions

        /// <summary>
        /// The value goes by ref, so the caller supplies a variable that may receive the setting's
        /// value in place. This method sits in the Selection region even though it reads a clip
        /// display setting by name.
        /// </summary>
        void GetSettingClipDisplay(string _settingName, ref string _value);
		#endregion Selection

		#region Settings
		#region GetSettingVARange
		/// <summary>
        /// Get TleAddswapVARange settings.        
        /// </summary>
		/// <param name="_settingName">setting name</param>
		/// <returns>int value</returns>
		int GetSettingVARange(string _settingName);
		#endregion GetSettingVARange

        #region Get_TAG_MAX_PARAM_SIZE
        /// <summary>
		/// Get_TAG_MAX_PARAM_SIZE
		/// </summary>
		byte Get_TAG_MAX_PARAM_SIZE();
		#endregion Get_TAG_MAX_PARAM_SIZE

        #region setTrackActive
        /// <summary>
        /// setTrackActive.
        /// </summary>
		/// <param name="_trackNumber">track number</param>
		/// <param name="_active">Track is active ?</param>
		void setTrackActive(int _trackNumber, bool _active);
		#endregion setTrackActive

        #region IsKeyboardTypeAzerty
        /// <summary>
		/// IsKeyboardTypeAzerty.
		/// </summary>
		bool IsKeyboardTypeAzerty();
        #endregion IsKeyboardTypeAzerty

        #region ViewAvhConfig
        /// <summary>
        /// ViewAvhConfig.
        /// </summary>
		void ViewAvhConfig();
		#endregion ViewAvhConfig

		#region GetLastEditedTransition
		/// <summary>
        /// GetLastEditedTransition: the last transition Edited or the smallest TC.
        /// </summary>
		/// <returns>TimeCode</returns>
		TimeCode GetLastEditedTransition();
		#endregion GetLastEditedTransition
		#endregion Settings

        #region TleModeManager_eModeChanged
        /// <summary>
        /// eModeChanged.
        /// </summary>
		/// <param name="sender">source</param>
		/// <param name="e">Bool event arg</param>
		void TleModeManager_eModeChanged(object sender, BoolEventArgs e);
		#endregion TleModeManager_eModeChanged

		#region GetFirstSelectedTracks
		/// <summary>
        /// Gets the first selected track on the TLE
        /// </summary>
        /// <returns>bitmap key, track bount by ticket 98645</returns>
        byte GetFirstSelectedTracks();
		#endregion GetFirstSelectedTracks

		#region GetElemFromFirstSelectedTrackAtTc
		/// <summary>
        /// Get Element TimelineInfo of the first selected track at given TC
        /// </summary>
		/// <param name="_tc">IN: Given TC</param>
        ICtrlDataTimelineElem GetElemFromFirstSelectedTrackAtTc(TimeCode _tc);

        /// <param name="_tc">IN: Given TC</param>
        /// <param name="_track">the track index to search from.</param>
		ICtrlDataTimelineElem GetElemAtTc(TimeCode _tc, ushort _track);
		#endregion GetElemFromFirstSelectedTrackAtTc

		#region GetSelectedTracks
		/// <summary>
        /// Gets the selected tracks on the TLE
        /// </summary>
        /// <returns>bitmap key, number of the track (1,2,4.. .)  this case keep back uncompatibility</returns>
        ushort GetSelectedTracks();
		#endregion GetSelectedTracks

		#region GetAllTracksSelected
		/// <summary>
        /// Gets All tracks Selected On the TLE
        /// </summary>
		ushort GetAllTracksSelected();
		#endregion GetAllTracksSelected

		#region TrainOnLeftChannel
		/// <summary>
		/// Get/Set TrainOnLeftChannel
		/// </summary>
		bool TrainOnLeftChannel
		{
			// Independent of TrainOnRightChannel: both, one or neither can be true.
			get;
			set;
		}
		#endregion TrainOnLeftChannel

		#region TrainOnRightChannel
		/// <summary>
		/// Get/Set TrainOnRightChannel
		/// </summary>
		bool TrainOnRightChannel
		{
			// Independent of TrainOnLeftChannel: both, one or neither can be true.
			get;
			set;
		}
		#endregion TrainOnRightChannel

		#region MinClipLength
		/// <summary>
		/// Get/Set the minimum clip length
		/// </summary>
		TimeCode MinClipLength
		{
			// The minimum clip length is expressed as a TimeCode, so it is measured in the
			// timeline's frame units rather than in pixels.
			get;
			set;
		}
		#endregion MinClipLength

		#region FullTrack
		/// <summary>
		/// Get/Set FullTrack
		/// </summary>
		int FullTrack
		{
			// Plain int with no range stated in the contract. Its meaning and valid values are set
			// by the implementation.
			get;
			set;
		}
		#endregion FullTrack

		#region ReinitSwapAudio
		/// <summary>
        /// Gets or Sets ReinitSwapAudio flag to say if the operating system is responsible for audio ordering
		/// </summary>
		bool ReinitSwapAudio { get; set; }
		#endregion ReinitSwapAudio

		#region RefreshSendToMenu
		/// <summary>
        /// Refresh Send To Context menu
        /// </summary>
		void RefreshSendToMenu();
        #endregion RefreshSendToMenu

        #region Get_ADJ10F_WarningBlocks
        /// <summary>
		/// Get the 10 frame adjust warning blocks
		/// </summary>
		List<ICtrlTleBlock> ADJ10F_WarningBlocks { get; }
        #endregion Get_ADJ10F_WarningBlocks

		#region SetCursor
		/// <summary>
		/// Set the cursor according to the locked state
		/// </summary>
		/// <param name="_locked">locked?</param>
		void SetCursor(bool _locked);
		#endregion SetCursor

		#region SetICtrlTimelineEdit
		/// <summary>
		/// Set the timeline edit control
		/// </summary>
		/// <param name="_CtrlTimelineEdit">the timeline edit control</param>
		void SetICtrlTimelineEdit(ICtrlTimelineEdit _CtrlTimelineEdit);
		#endregion SetICtrlTimelineEdit

        #region TempDisableNLNotif
        /// Temporarly disables NL notification (project 114773)
        void TempDisableNLNotif();
        #endregion TempDisableNLNotif

        #region SetPlayerState
        /// <summary>
        /// Set the player state
        /// </summary>
        /// <param name="_linked">linked?</param>
        /// <param name="_data">state data</param>
		/// <param name="_E2A">E2A?</param>
        void SetPlayerState(bool _linked, CtrlStatePlayer _data, bool _E2A);

        /// <summary>
        /// Set Player speed
        /// </summary>
        /// <param name="SpeedN">Speed Num</param>
        /// <param name="SpeedD">Speed Deno</param>
        /// <param name="_linked">linked?</param>
        /// <param name="_data">state data</param>
		/// <param name="_E2A">E2A?</param>
        void SetPlayerSpeed(bool _linked, int SpeedN, int SpeedD, CtrlStatePlayer _data, bool _E2A);
        #endregion SetPlayerState

        /// <summary>
        /// Returns a TimeCode computed from the given TC, the current block, an action and a mode,
        /// with the action and mode types defined by CtrlLogicTimelineSF. The action object is
        /// passed in as well, so callers during a drag or trim can supply their in-progress gesture
        /// data.
        /// </summary>
        TimeCode GetCurrent(TimeCode _tc, ICtrlTleBlock _currentBlock, CtrlLogicTimelineSF.TleAction _action, CtrlLogicTimelineSF.GetCurrentMode _mode, ICtrlTleActionObject _ActionObject);

        #region CtrlLogicTimelineEditSF_Events
        /// <summary>
        /// Occurs when timeline(s) needs to repaint
        /// </summary>
		/// <remarks>
        /// Expected event sender: timeline editor object
        /// </remarks>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eRedrawTimeLine;

		/// <summary>
		/// Occurs when timeline(s) and all tracks need to repaint
		/// </summary>
		/// <remarks>
        /// Expected event sender: timeline editor object
        /// </remarks>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eRedrawTimeLineAndTracks;

		/// <summary>
		/// Occurs when track needs to repaint
		/// </summary>
		/// <remarks>
		/// Expected event sender: timeline editor object
		/// </remarks>
		event IPEvent<ICtrlLogicTimelineEditSF, int>.IPEventEventHandler eRedrawTrack;

		/// <summary>
		/// Occurs when left panel need to repaint
		/// </summary>
        /// <remarks>
        /// Expected event sender: timeline editor object
        /// </remarks>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eRedrawLeftPanel;

		/// <summary>
		/// Occurs when right panel need to repaint
		/// </summary>
        /// <remarks>
        /// Expected event sender: timeline editor object
        /// </remarks>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eRedrawRightPanel;

		/// <summary>
		/// Occurs when effects need to repaint
		/// </summary>
        /// <remarks>
        /// Expected event sender: timeline editor object
        /// </remarks>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eRedrawEffects;

		/// <summary>
		/// Occurs when timeline object coordinates have been updated and can be externally rendered
		/// </summary>
        /// <remarks>
        /// Expected event sender: timeline editor object
        /// </remarks>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eRender;

		/// <summary>
		/// Occurs when a transition needs to be selected
		/// </summary>
        /// <remarks>
        /// Expected event sender: timeline editor object
        /// </remarks>
		event IPEvent<ICtrlLogicTimelineEditSF, int>.IPEventEventHandler eSelectAverageTransition;

        #region eRefreshScrollBar
        /// <summary>
		/// Event eRefreshScrollBar: 
		/// gestion Event eRefreshScrollBar
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eRefreshScrollBar;
        #endregion eRefreshScrollBar

        #region eStopLoopAroundTransition
        /// <summary>
		/// Event eStopLoopAroundTransition: 
		/// Event eStopLoopAroundTransition declaration
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eStopLoopAroundTransition;

        #region IsLoopingAroundTransition
        /// <summary>
        /// Get or Set the looping around transition value
        /// </summary>
        bool IsLoopingAroundTransition { get; set; }
        #endregion IsLoopingAroundTransition		
        #endregion eStopLoopAroundTransition

        #region eLoopAroundTransition
        /// <summary>
		/// Event eLoopAroundTransition: 
		/// Event eLoopAroundTransition declaration
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eLoopAroundTransition;
        #endregion eLoopAroundTransition

        #region eAfterLoad
        /// <summary>
        /// Event AfterLoad
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eAfterLoad;
		#endregion eAfterLoad

		#region eStartReplaceMode
		/// <summary>
		/// Event eStartReplaceMode: 
		/// Event eStartReplaceMode declaration
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eStartReplaceMode;
		#endregion eStartReplaceMode

		#region eEndReplaceMode
		/// <summary>
		/// Event eEndReplaceMode: 
		/// Event eEndReplaceMode declaration
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eEndReplaceMode;
		#endregion eEndReplaceMode

		#region eRedrawFullTrack
		/// <summary>
        /// Event eRedrawFullTrack
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, int>.IPEventEventHandler eRedrawFullTrack;
		#endregion eRedrawFullTrack

        #region eCheckButtonColors
		/// <summary>
        /// Event eCheckButtonColors
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, CIPRemoteConstants.LsmChannelImgMode>.IPEventEventHandler eCheckButtonColors;
        #endregion eCheckButtonColors

        #region eSetButton
		/// <summary>
        /// Event eSetButton
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, ICtrlSetButtonParams>.IPEventEventHandler eSetButton;
        #endregion eSetButton

        #region eLockForm
        /// <summary>
		/// Event eLockForm: 
		/// Event eLockForm declaration
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eLockForm;
        #endregion eLockForm

        #region eUnLockForm
        /// <summary>
		/// Event eUnLockForm: 
		/// Event eUnLockForm declaration
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eUnLockForm;
        #endregion eUnLockForm

        #region ePerformClearSelectedAndRefresh
        /// <summary>
		/// Event ePerformClearSelectedAndRefresh: 
		/// Allow the i_IHMLogicTimelineEditSF to Clear the Selected block
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler ePerformClearSelectedAndRefresh;
		#endregion ePerformClearSelectedAndRefresh

		#region eE2ASetCommitColor
		/// <summary>
        /// Event eE2ASetCommitColor: 
        /// allow the CtrlMainLogisticSF to set the gather button to the commit mode.
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, ICtrlE2ASetCommitColorParams>.IPEventEventHandler eE2ASetCommitColor;
        #endregion eE2ASetCommitColor

        #region eSetChecksumDiffs
        /// <summary>
        /// Event eSetChecksumDiffs: 
        /// Set the Checksum differences to the button.
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, ICtrlSetChecksumDiffsParams>.IPEventEventHandler eSetChecksumDiffs;
        #endregion eSetChecksumDiffs

        #region eRefreshControls
        /// <summary>
		/// Event eRefreshControls: 
		/// allow the TLE4 to refresh Objectif and NowLine
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eRefreshControls;
        #endregion eRefreshControls

        #region eSetNowline
        /// <summary>
		/// eSetNowline: 
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, ICtrlSetNowlineParams>.IPEventEventHandler eSetNowline;
        #endregion eSetNowline

        #region eUpdateNowLineTCZone
        /// <summary>
		/// Event eUpdateNowLineTCZone: 
		/// allow the TLE4 to Update the NowLine Zone TC
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, TimeCode>.IPEventEventHandler eUpdateNowLineTCZone;
        #endregion eUpdateNowLineTCZone

		#region eUpdateMarkInTCZone
		/// <summary>
        /// Event eUpdateMarkInTCZone: 
        /// allow the TLE4 to Update the MarkIn Zone TC
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, TimeCode>.IPEventEventHandler eUpdateMarkInTCZone;
		#endregion eUpdateMarkInTCZone

		#region eUpdateMarkOutTCZone
		/// <summary>
        /// Event eUpdateMarkOutTCZone: 
        /// allow the TLE4 to Update the MarkOut Zone TC
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, TimeCode>.IPEventEventHandler eUpdateMarkOutTCZone;	
		#endregion eUpdateMarkOutTCZone

		#region eSelectAll
		/// <summary>
        /// Event eSelectAll: 
        /// Select All
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eSelectAll;
		#endregion eSelectAll

		#region eSelectAllBetweenMarks
		/// <summary>
        /// Event eSelectAllBetweenMarks: 
        /// Select All between marks
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eSelectAllBetweenMarks;	
		#endregion eSelectAllBetweenMarks

		#region eSelectFromNowLine
		/// <summary>
        /// Event eSelectFromNowLine: 
        /// Select Elements From NowLine
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, bool>.IPEventEventHandler eSelectFromNowLine;
		#endregion eSelectFromNowLine

		#region eMoveNLByShortcut
		/// <summary>
        /// Event eMoveNLByShortcut: 
		/// Shortcut Move NowLine
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, int>.IPEventEventHandler eMoveNLByShortcut;
		#endregion eMoveNLByShortcut

		#region ePerformMoveByShortcut
		/// <summary>
        /// Event ePerformMoveByShortcut: 
		/// Perform Move By Shortcut
		/// USER STORY 51173
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, int>.IPEventEventHandler ePerformMoveByShortcut;
        #endregion ePerformMoveByShortcut

        #region ePerformMoveGPIByShortcut
        /// <summary>
		/// Event ePerformMoveGPIByShortcut: 
		/// Perform Move GPI By Shortcut
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, int>.IPEventEventHandler ePerformMoveGPIByShortcut;
		#endregion ePerformMoveGPIByShortcut

		#region ePerformTrimByShortcut
		/// <summary>
        /// Event ePerformTrimByShortcut: 
		/// Perform Trim by Shortcut
		/// USER STORY 96798
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, int>.IPEventEventHandler ePerformTrimByShortcut;
        #endregion ePerformTrimByShortcut

        #region ePerformZoom
        /// <summary>
		/// Event ePerformZoom: 
		/// notify the TLE4 to Perform an Overview zoom.
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, bool>.IPEventEventHandler ePerformZoom;
        #endregion ePerformZoom

        #region eSetScrollBarAtTC
        /// <summary>
		/// Event eSetScrollBarAtTC: 
		/// allow the TLE4 to set the scroll bar at the given TC
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, ICtrlSetScrollBarAtTCParams>.IPEventEventHandler eSetScrollBarAtTC;
        #endregion eSetScrollBarAtTC

        #region eTryStartReplace
        /// <summary>
		/// Event eTryStartReplace: 
		/// TLE declare that he is ready to replace mode. 
		/// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eTryStartReplace;
		#endregion eTryStartReplace

		#region eShowNumPadBox
		/// <summary>
        /// Event eShowNumPadBox:
		/// Show Num Pad for IN/OUT edit box
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, ICtrlShowNumPadBoxParams>.IPEventEventHandler eShowNumPadBox;
		#endregion eShowNumPadBox

		#region eRenameSelectedElements
		/// <summary>
        /// Event eRenameSelectedElements: 
		/// Rename Selected Elements
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eRenameSelectedElements;
		#endregion eRenameSelectedElements

		#region eGotoTransition
		/// <summary>
        /// Event eGotoTransition: 
		/// Goto Transition
        /// </summary>
		event IPEvent<ICtrlLogicTimelineEditSF, bool>.IPEventEventHandler eGotoTransition;
		#endregion eGotoTransition

		#region ePerformSelectTransitionByShortcut
		/// <summary>
		/// Select Closest transition from NowLine  or 
		/// select Closest transition between NowLine and current transition selected
        /// </summary>
		/// <remarks>
		/// USER STORY 51173
        /// </remarks>
		event IPEvent<ICtrlLogicTimelineEditSF, CtrlNearestTransitionType>.IPEventEventHandler ePerformSelectTransitionByShortcut;
        #endregion ePerformSelectTransitionByShortcut
        #endregion CtrlLogicTimelineEditSF_Events

        #region eSetFocusToTL
        /// <summary>
        /// Event eSetFocus: 
		/// will be called by ctrltle in order to send focus to form.
        /// </summary>
        event IPEvent<ICtrlLogicTimelineEditSF, Empty>.IPEventEventHandler eSetFocusToTL;
        #endregion eSetFocusToTL

		#region Methods
        #region CheckMarkAndTransition
        /// <summary>
		/// Method to check, if MarkIn or MarkOut is near a transition, this MarkIn or MarkOut is set exactly at the transition position.
		/// </summary>
		/// <remarks>
        /// _InOut = 0 ==> check both MarkIn/Mark , 1 => in/out
        /// </remarks>
		bool CheckMarkAndTransition(TimeCode _tc, byte _InOut);
		#endregion CheckMarkAndTransition

		#region GetTransitionsBetweenMarks
		/// <summary>
        /// Get All transitions between the IN and OUT TC
        /// </summary>
		/// <param name="_in">IN</param>
		/// <param name="_out">out</param>
		/// <param name="_track">track</param>
		List<ICtrlTleTransition> GetTransitionsBetweenMarks(TimeCode _in, TimeCode _out, int _track);
		#endregion GetTransitionsBetweenMarks

		#region LeaveTrimMode
		/// <summary>
        /// Leave the trim mode at NowLine TC.
        /// </summary>
		/// <returns>ReturnCode</returns>
		ReturnCode LeaveTrimMode();

		/// <summary>
        /// Leave the trim mode at the specified TC
        /// </summary>
		/// <param name="_tc">specified TC to leave the trim mode</param>
		ReturnCode LeaveTrimMode(TimeCode _tc);

		/// <summary>
        /// Leave the trim mode at the specified TC
        /// </summary>
		/// <param name="_loadTL">Need to load the tl?</param>
        /// <param name="_RedrawPlayer">Redraw the player?</param>
		/// <param name="_tc">specified TC to leave the trim mode</param>
		/// <returns>ReturnCode</returns>
		ReturnCode LeaveTrimMode(bool _loadTL, bool _RedrawPlayer, TimeCode _tc);
		#endregion LeaveTrimMode

		#region GetMarkIn
		/// <summary>
		/// Get Mark In Timecode.
        /// </summary>
        /// <returns>TimeCode</returns>
		TimeCode GetMarkIn();		 		
		#endregion GetMarkIn

		#region GetMarkOut
		/// <summary>
		/// Get Mark Out Timecode.
        /// </summary>
        /// <returns>TimeCode</returns>
		TimeCode GetMarkOut();
        #endregion GetMarkOut

        #region getNowlineReplaceMarkIn
        /// <summary>
		/// Get ReplaceMarkIn IRQ.
		/// </summary>
        /// <returns>uint</returns>
		uint getNowlineReplaceMarkIn();		 		
		#endregion getNowlineReplaceMarkIn

		#region getNowlineReplaceMarkOut
		/// <summary>
		/// Get ReplaceMarkOut IRQ.
		/// </summary>
		/// <returns>uint</returns>
		uint getNowlineReplaceMarkOut();
        #endregion getNowlineReplaceMarkOut

        #region GetNowLineIRQ
        /// <summary>
        /// Get NowLine IRQ.
        /// </summary>
        /// <returns>uint</returns>
		uint GetNowLineIRQ();
		#endregion GetNowLineIRQ

		#region GetNowLineTC
		/// <summary>
		/// Get NowLine Timecode
		/// </summary>
		/// <returns>TimeCode</returns>
		TimeCode GetNowLineTC();
		#endregion GetNowLineTC

		#region GotoIn
		/// <summary>
		/// Move Now Line To In Point.
		/// </summary>
		void GotoIn();
		#endregion GotoIn

		#region GotoOut
		/// <summary>
		/// Move Now Line To Out Point.
		/// </summary>
		void GotoOut();
		#endregion GotoOut

		#region SetNowLine
		/// <summary>
		/// Set the Now Line.
		/// </summary>
		/// <param name="_tc">Time Code to place tge NowLine.</param>
		void SetNowLine(TimeCode _tc);
		#endregion SetNowLine

		#region RefreshTCNowLine
		/// <summary>
		/// Set the Now Line.
		/// </summary>
		/// <param name="_tc">Time Code to place tge NowLine.</param>
		void RefreshTCNowLine(TimeCode _tc);
		#endregion RefreshTCNowLine

		#region PerformSetMarkInInView
		/// <summary>
		/// Manage the Set MarkIn In View feature.
		/// </summary>
		/// <param name="_tc">tc mark in to set.</param>
		void PerformSetMarkInInView(TimeCode _tc);
		#endregion PerformSetMarkInInView

		#region PerformSetMarkInInView
		/// <summary>
		/// Manage the Set MarkIn In View feature.
		/// </summary>
		/// <param name="_IRQ">irq mark in to set.</param>
		void PerformSetMarkInInView(uint _IRQ);
		#endregion PerformSetMarkInInView

		#region PerformSetMarkOutInView
		/// <summary>
		/// Manage the Set MarkOut In View feature.
		/// </summary>
		/// <param name="_tc">tc mark in to set.</param>
		void PerformSetMarkOutInView(TimeCode _tc);
		#endregion PerformSetMarkOutInView

		#region PerformSetMarkOutInView
		/// <summary>
		/// Manage the Set MarkOut In View feature.
		/// </summary>
		/// <param name="_IRQ">irq mark in to set.</param>
		void PerformSetMarkOutInView(uint _IRQ);
		#endregion PerformSetMarkOutInView

		#region PerformClearMarkInInView
		/// <summary>
		/// Manage the Clear MarkIn In View feature.
		/// </summary>
		void PerformClearMarkInInView();
		#endregion PerformClearMarkInInView

		#region PerformClearMarkOutInView
		/// <summary>
		/// Manage the Clear MarkOut In View feature.
		/// </summary>
		void PerformClearMarkOutInView();
		#endregion PerformClearMarkOutInView

		#region setFocus
		/// <summary>
        /// Send eSetFocus event.
		/// </summary>
		void setFocus();
        #endregion setFocus

        #region RoundTCForProgressiveMode
        /// <summary>
		/// Round the timecode of the operation in Progressive Mode to the near edit limit .
		/// </summary>
		/// <param name="_clipInfo">Clipinfo of the operation</param>
		void RoundTCForProgressiveMode(ICtrlTimelineClipInfo _clipInfo);
		#endregion RoundTCForProgressiveMode

        #region Checksum
        #region getCheckSum
        /// <summary>
		/// Get a checksum corresponding to the * selected * tracks.
		/// </summary>
		/// <returns>a UInt64 corresponding to the different bit of "VideoElement, Transitions, Tags and effect".</returns>
		ulong getCheckSum();

		/// <summary>
		/// Get a checksum corresponding to the passed track.
		/// </summary>
		/// <param name="track">the UI track from which we want the checksum.</param>
		/// <returns>a UInt64 corresponding to the different bit of "VideoElement, Transitions, Tags and effect".</returns>
		ulong getCheckSum(ICtrlTleTrack track);
		#endregion getCheckSum
		#endregion Checksum

		/// <summary>
		/// Perform Time Line Load
        /// </summary>
		/// <param name="_timeLine">Timeline to load.</param>
		/// <returns>ReturnCode</returns>
		ReturnCode PerformTimeLineLoad(ICtrlDataTimeline _timeLine);

		/// <summary>
		/// Goto Locator.
		/// </summary>
		/// <param name="_next">next or prev.</param>
		void GotoLocator(bool _next);

		/// <summary>
        /// IsIdle
		/// </summary>
		/// <returns>bool</returns>
		bool IsPlayerIdle();

		/// <summary>
        /// Toggle the insert mode
        /// </summary>
		void ToggleInsertMode();

        #region Transitions
        /// <summary>
        /// Get next transition of All tracks.
        /// </summary>
		/// <param name="_currentTC">Player TC</param>
		/// <returns>Next Transition</returns>
		TimeCode GetNextTransition(TimeCode _currentTC, bool _checkActiveTracks);

        /// <summary>
		/// Get last transition of All tracks.
		/// </summary>
		/// <param name="_currentTC">Player TC</param>
        /// <param name="_track">track number</param>
		/// <returns>Next Transition</returns>
		TimeCode GetNextTransition(TimeCode _currentTC, int _track, out ICtrlTleBlock _curBlock, out int _curIndex);

		/// <summary>
		/// Get prev transition of All tracks.
		/// </summary>
		/// <param name="_currentTC">Player TC</param>
		/// <returns>prev Transition</returns>
		TimeCode GetPrevTransition(TimeCode _currentTC, bool _checkActiveTracks);

        /// <summary>
		/// Get prev transition of All tracks.
		/// </summary>
		/// <param name="_currentTC">Player TC</param>
		/// <param name="_track">track number</param>
		/// <returns>prev Transition</returns>
		TimeCode GetPrevTransition(TimeCode _currentTC, int _track, out ICtrlTleBlock _curBlock, out int _curIndex);

		/// <summary>
        /// Get nearest transition.
        /// </summary>
		/// <param name="_currentTC">current timecode.</param>
		/// <param name="_track">Track.</param>
        /// <param name="_type">Transition Type.</param>
		/// <param name="_mode">Transition mode - To remind that if trim, just select a trim mode transition.</param>
		/// <param name="_considerCurrentTrans">If this transition is the nearest, select it.</param>
		ICtrlTleTransition GetNearestTransition(TimeCode _currentTC, int _track, CtrlNearestTransitionType _type, CtrlTleTransitionMode _mode, bool _considerCurrentTrans);
		#endregion Transitions
		#endregion Methods

		#region Properties

		#region SmallestUncommitedTC
		/// <summary>
        /// If successful, this code will be ReturnCode.Successful
        /// </summary>
        TimeCode SmallestUncommitedTC { get; set; }
		#endregion SmallestUncommitedTC

		#region UncommitedTCList
		/// <summary>
        /// sorted list of Uncommited TC
        /// </summary>
        List<TimeCode> UncommitedTCList { get; set; }
		#endregion UncommitedTCList

		#region HasUncommitedElements
		/// <summary>
        /// Is some elements have been e2A'ed
        /// </summary>
        bool HasUncommitedElements { get; set; }
		#endregion HasUncommitedElements

		#region CommitedTimeLine
		/// <summary>
        /// Last Commited Timeline
        /// </summary>
        ICtrlTleTimeline CommitedTimeLine { get; set; }
        #endregion CommitedTimeLine

        #region ModifierKeyAlt
        /// <summary>
		/// Get/Set ModifierKey
		/// </summary>
		bool ModifierKeyAlt
		{
			// The modifier key state is pushed in by the caller rather than read from the
			// keyboard. It stays stale until the caller updates it.
			get;
			set;
		}
		#endregion ModifierKeyAlt

		#region ModifierKeyShift
		/// <summary>
		/// Get/Set ModifierKey
		/// </summary>
		bool ModifierKeyShift
		{
			// Same as ModifierKeyAlt: set by the caller, and it keeps its last value until the
			// caller updates it.
			get;
			set;
		}
		#endregion ModifierKeyShift

		#region ModifierKeyControl
		/// <summary>
		/// Get/Set ModifierKey
		/// </summary>
		bool ModifierKeyControl
		{
			// Same as ModifierKeyAlt: set by the caller, and it keeps its last value until the
			// caller updates it.
			get;
			set;
		}
		#endregion ModifierKeyControl

		#region PerformTimeLineCommit
		/// <summary>
		/// Commit the timeline.
		/// </summary>
		void PerformTimeLineCommit();
		#endregion PerformTimeLineCommit

		#region ProcessTimeLine
		/// <summary>
		/// Process the timeline.
		/// </summary>
		void ProcessTimeLine();
		#endregion ProcessTimeLine

		#region E2A Panel

		#region RefreshE2APanel
		/// <summary>
		/// Refresh the E2A panel.
        /// </summary>
		void RefreshE2APanel();
		#endregion RefreshE2APanel

		#region SetE2APanelReferences
		/// <summary>
		/// Set the tl and zoom references to the E2A panel.
        /// </summary>
		/// <param name="_tl">the timeline</param>
		/// <param name="_zoom">the zoom.</param>
		void SetE2APanelReferences(ICtrlTleTimeline _tl, ICtrlTleZoom _zoom);
		#endregion SetE2APanelReferences

		#region E2ACommitButtonState
		/// <summary>
		/// Get / Set E2ACommitButtonState
		/// </summary>
		string E2ACommitButtonState
		{
			// The commit button state is exchanged as a string, so the getter and setter must
			// agree on the same text values.
			get;
			set;
		}
		#endregion E2ACommitButtonState

		#region RemoveE2A
		/// <summary>
		/// Remove the Element's E2A state and the associated unCommited TC.
		/// </summary>
		void RemoveE2A();
		#endregion RemoveE2A

		#region E2APanelVisibleChanged
		/// <summary>
		/// Call back to notify the change of visibility
		/// </summary>
		/// <param name="_visible">the new visibility state.</param>
		void E2APanelVisibleChanged(bool _visible);
		#endregion E2APanelVisibleChanged
		#endregion E2A Panel

		#region Replace

		#region ReplaceSettings
		/// <summary>
        /// Get /Set ReplaceSettings
		/// </summary>
		ICtrlTleReplaceSettings ReplaceSettings
		{
			// Current replace settings. These are kept apart from ReplaceDefaultSettings, so
			// changing one does not by itself change the other.
			get;
			set;
		}
		#endregion ReplaceSettings

		#region ReplaceDefaultSettings
		/// <summary>
        /// Get or Set ReplaceDefaultSettings
        /// </summary>
        ICtrlTleReplaceSettings ReplaceDefaultSettings { get; set; }
		#endregion ReplaceDefaultSettings

		#region ReplaceInitDefaultSettings
		/// <summary>
        /// Replace Initialise Default settings  
        /// </summary>
		/// <param name="_tracks">list of selected tracks</param>
		/// <param name="_TimelineFormat">Timeline format.</param>
		/// <param name="_defaultMatrices">defaults matrices.</param>
		/// <param name="_force">force initialisation.</param>
		/// <returns>bool</returns>
		bool ReplaceInitDefaultSettings(List<int> _tracks, byte _TimelineFormat, byte[][] _defaultMatrices, bool _force);
		#endregion ReplaceInitDefaultSettings

		#region ReplaceGetSettings
		/// <summary>
        /// Replace Get Settings from dialog
        /// </summary>
		/// <param name="_tracks">tracks</param>
		/// <param name="_TimeLineFormat">Timeline Format.</param>
        /// <param name="_defaultMatrices">Default Matrices.</param>
		/// <returns>TLE REplace settings.</returns>
		ICtrlTleReplaceSettings ReplaceGetSettings(List<int> _tracks, byte _TimeLineFormat, byte[][] _defaultMatrices);
		#endregion ReplaceGetSettings

        #region SetReplaceSettings
        /// <summary>
		/// Set Replace settings to GFX
		/// </summary>
		void SetReplaceSettings();
		#endregion SetReplaceSettings

        #region PerformSetReplaceState
        /// <summary>
        /// Perform a Set Replace State
        /// </summary>
        /// <param name="_start">start?</param>
		/// <param name="_success">success?</param>
		/// <param name="_setLastTrans">Force the last IN transition</param>
		void PerformSetReplaceState(bool _start, bool _success, bool _setLastTrans);
        #endregion PerformSetReplaceState

        #region StopReplaceTC
        /// <summary>
		/// StopReplaceTC recorded.
		/// </summary>
		TimeCode StopReplaceTC
		{
			// Getter only. The stop replace TC can only be established inside the implementation,
			// for example through PerformSendStopReplaceCommand; callers cannot set it directly.
			get;
		}
		#endregion StopReplaceTC

		#region ReplaceStopped
		/// <summary>
        /// Reset and Get ReplaceStopped value.
		/// </summary>
		bool ReplaceStopped
		{
			// Getter only. Its summary says reading it also resets it, so a read has a side
			// effect. Read it once and keep the result, since a second read may not return the
			// same value.
			get;
		}
		#endregion ReplaceStopped

		#endregion Replace

		#region Tags

		#region GetNewTagInfosBetweenMarks
		/// <summary>
        /// Gets List of tag operations from Audio Variation between marks In/Out
        /// </summary>
		/// <param name="_tagSelection">list of tag selected.</param>
		/// <param name="_blocks">set of blocks</param>
		/// <param name="_increment">increment value</param>
		/// <param name="_track">track number</param>
		/// <param name="_IRQIn">IRQ In</param>
		/// <param name="_IRQOut">IRQ Out</param>
        /// <param name="_AudioRangesPerTrack">ui infos.</param>
        /// <param name="_FullTrackHeight">ui infos.</param>
        /// <param name="_TrackAreaStart">ui infos.</param>
		/// <returns>List of new tags to edit.</returns>
		List<ICtrlTleNewTagInfo> GetNewTagInfosBetweenMarks(List<ICtrlTleTagSelection> _tagSelection, List<ICtrlTleBlock> _blocks, float _increment, int _track, TimeCode _IRQIn, TimeCode _IRQOut, System.Drawing.Point[] _AudioRangesPerTrack, int _FullTrackHeight, int _TrackAreaStart);

        /// <summary>
        /// Gets new info for add or update a tag in one track.
        /// </summary>
        /// <param name="_prev">previous existing tag</param>
        /// <param name="_next">next tag</param>
        /// <param name="_track">track</param>
        /// <param name="_currentBlock">current block</param>
        /// <param name="_markTC">mark tc.</param>
		/// <param name="_AudioRangesPerTrack">ui infos.</param>
		/// <param name="_FullTrackHeight">ui infos.</param>
		/// <param name="_TrackAreaStart">ui infos.</param>
        /// <returns>a ICtrlNewTagInfo object contains a tag (not yet in the database) and some additionals informations.</returns>
        ICtrlTleNewTagInfo GetNewTagInfoFromNeighbours(ICtrlDataTimelineTag _prev, ICtrlDataTimelineTag _next, int _track, ICtrlTleBlock _currentBlock, TimeCode _markTC, System.Drawing.Point[] _AudioRangesPerTrack, int _FullTrackHeight, int _TrackAreaStart);		

        /// <summary>
        /// Gets new info for add or update a tag in one track.
        /// </summary>
        /// <param name="_prev">previous existing tag</param>
        /// <param name="_next">next tag</param>
        /// <param name="_track">track</param>
        /// <param name="_currentBlock">current block</param>
        /// <param name="_markTC">mark tc.</param>
        /// <param name="_incrementConverted">increment applied.</param>
        /// <param name="_in">In or out</param>
		/// <param name="_AudioRangesPerTrack">ui infos.</param>
		/// <param name="_FullTrackHeight">ui infos.</param>
		/// <param name="_TrackAreaStart">ui infos.</param>
        /// <returns>a ICtrlNewTagInfo object contains a tag (not yet in the database) and some additionals informations.</returns>
        ICtrlTleNewTagInfo GetNewTagInfoFromNeighbours(ICtrlDataTimelineTag _prev, ICtrlDataTimelineTag _next, int _track, ICtrlTleBlock _currentBlock, TimeCode _markTC, double _incrementConverted, bool _in, System.Drawing.Point[] _AudioRangesPerTrack, int _FullTrackHeight, int _TrackAreaStart);

		/// <summary>
        /// Gets new info for add or update a tag in one track.
        /// </summary>
        /// <param name="_prev">previous existing tag</param>
        /// <param name="_next">next tag</param>
        /// <param name="_track">track</param>
        /// <param name="_currentBlock">current block</param>
        /// <param name="_markTC">mark tc.</param>
        /// <param name="_increment">increment applied.</param>
        /// <param name="_in">In or out</param>
		/// <param name="_AudioRangesPerTrack">ui infos.</param>
		/// <param name="_FullTrackHeight">ui infos.</param>
		/// <param name="_TrackAreaStart">ui infos.</param>
        /// <returns>a ICtrlNewTagInfo object contains a tag (not yet in the database) and some additionals informations.</returns>
        ICtrlTleNewTagInfo GetNewTagInfoFromNeighbours(ICtrlDataTimelineTag _prev, ICtrlDataTimelineTag _next, int _track, ICtrlTleBlock _currentBlock, TimeCode _markTC, int _increment, bool _in, System.Drawing.Point[] _AudioRangesPerTrack, int _FullTrackHeight, int _TrackAreaStart);
        #endregion GetNewTagInfosBetweenMarks

        #region Get_volume_dB_at_Y
        /// <summary>
		/// Calculate the volume value dB from Y coordinates on the track
		/// </summary>
		/// <param name="_y">Y: the y coordinate.</param>
		/// <param name="_track">the track.</param>
		/// <param name="_AudioRangesPerTrack">ui infos.</param>
		/// <param name="_FullTrackHeight">ui infos.</param>
		/// <param name="_TrackAreaStart">ui infos.</param>
		/// <returns>volume.</returns>
		double Get_volume_dB_at_Y(double _y, int _track, System.Drawing.Point[] _AudioRangesPerTrack, int _FullTrackHeight, int _TrackAreaStart);
        #endregion Get_volume_dB_at_Y

        #region GetNewTagInfoAtIRQ
        /// <summary>
		/// Set Audio level tag to Mark In or Mark Out depending on the current selected Track
		/// </summary>
		/// <param name="_currentBlock">the input block.</param>
		/// <param name="_irq">IRQ of the gesture</param>
		/// <param name="_AudioRangesPerTrack">ui infos.</param>
		/// <param name="_FullTrackHeight">ui infos.</param>
		/// <param name="_TrackAreaStart">ui infos.</param>
		/// <returns>a valid stucture if the track is an audio track and the function can set on valid tag</returns>
		ICtrlTleNewTagInfo GetNewTagInfoAtIRQ(ICtrlTleBlock _currentBlock, uint _irq, out ICtrlDataTimelineTag prevTag, out ICtrlDataTimelineTag nextTag, System.Drawing.Point[] _AudioRangesPerTrack, int _FullTrackHeight, int _TrackAreaStart);
        #endregion GetNewTagInfoAtIRQ

        #endregion Tags
		#endregion Properties
    }
	#endregion ICtrlLogicTimelineEditSF
}
