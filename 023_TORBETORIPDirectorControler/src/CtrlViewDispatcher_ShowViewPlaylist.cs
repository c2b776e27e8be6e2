#region Usings

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlPlaylist;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.View;

#endregion

namespace TORBETOR.IPDirector.Controler
{
    internal partial class CtrlViewDispatcher
    {
        #region ExportPlEditRec

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Every dialog opener in this file follows one pattern: create the view, take its typed
        /// controller, preset it, show it. Any exception is logged and whatever retValue holds at
        /// that moment is returned, which may be null or a partly preset controller.
        /// </summary>
        internal ICtrlExportPlEditRecMessage ShowViewExportPlEditRecMessage(Guid _windowOwner, string _creator)
        {
            ICtrlExportPlEditRecMessage retValue = null;

            try
            {
                // The controller is taken before the dialog is shown so the caller can read the
                // user's choices from it afterwards.
                IViewExportPlEditRecMessage dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewExportPlEditRecMessage(_creator);
                retValue = dlg.ControllerTyped;

                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region AddLoop

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Opens the loop dialog with no preset count, always titled as a new loop definition.
        /// </summary>
        internal ICtrlAddLoop ShowViewPlaylistAddLoop(Guid _windowOwner, string _creator)
        {
            ICtrlAddLoop retValue = null;

            try
            {
                IViewAddLoop dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewAddLoop(_creator);
                retValue = dlg.ControllerTyped;

                // Title.
                retValue.Title = InfraStaticPublic.Instance.RessourceStringManagement.GetString("PLAYLIST_LOOP_DEFINE");

                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }

        /// <summary>
        /// Opens the loop dialog preset with a run count. A count of ushort.MaxValue (65535) stands
        /// for an infinite loop.
        /// </summary>
        internal ICtrlAddLoop ShowViewPlaylistAddLoop(Guid _windowOwner, string _creator, ushort _nbRunLoop, bool _isNewLoop)
        {
            ICtrlAddLoop retValue = null;

            try
            {
                IViewAddLoop dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewAddLoop(_creator);
                retValue = dlg.ControllerTyped;


                // Set NbRunLoop.
                retValue.NbRunLoop = _nbRunLoop;

                // Infinite.
                if (_nbRunLoop == ushort.MaxValue)
                {
                    // Infinite mode and counter mode are exclusive, and the count is shown as 0
                    // rather than 65535 so the marker value never reaches the user.
                    retValue.InfiniteLoop = true;
                    retValue.CounterLoop = false;
                    retValue.NbRunLoop = 0;
                }
                else
                {
                    // Any other count, including 0, is treated as a counted loop with that exact
                    // number of runs.
                    retValue.InfiniteLoop = false;
                    retValue.CounterLoop = true;
                }


                // Title.
                if (_isNewLoop)
                {
                    retValue.Title = InfraStaticPublic.Instance.RessourceStringManagement.GetString("PLAYLIST_LOOP_DEFINE");
                }
                else
                {
                    retValue.Title = InfraStaticPublic.Instance.RessourceStringManagement.GetString("PLAYLIST_LOOP_UPDATE");
                }

                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region ChangeChannelAssociation

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// The channel number is handed to the controller as its ChannelName.
        /// </summary>
        internal ICtrlChangeChannelAssociation ShowViewPlaylistChangeChannelAssociation(Guid _windowOwner, string _creator, string _channelNum)
        {
            ICtrlChangeChannelAssociation retValue = null;

            try
            {
                IViewChangeChannelAssociation dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewChangeChannelAssociation(_creator);
                retValue = dlg.ControllerTyped;
                retValue.ChannelName = _channelNum;
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region ConfigEndCue

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Presets the end cue dialog with the current GPI settings and the list of selectable GPI
        /// numbers. The list is passed by reference, so the dialog sees the caller's list.
        /// </summary>
        internal ICtrlConfigEndCue ShowViewPlaylistConfigEndCue(Guid _windowOwner, string _creator, string _duration, int _gpiNum,
           CIPRemoteConstants.GPIType _gpiType, string _pulseDuration, List<int> _gpiNumList)
        {
            ICtrlConfigEndCue retValue = null;

            try
            {
                IViewConfigEndCue dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewConfigEndCue(_creator);
                retValue = dlg.ControllerTyped;
                retValue.Duration = _duration;
                retValue.GpiNumber = _gpiNum;
                retValue.GpiType = _gpiType;
                retValue.PulseDuration = _pulseDuration;
                retValue.GpiNumlist = _gpiNumList;

                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region CopyMove

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlCopyMove ShowViewPlaylistCopyMove(Guid _windowOwner, string _creator)
        {
            ICtrlCopyMove retValue = null;

            try
            {
                IViewCopyMove dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewCopyMove(_creator);
                retValue = dlg.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region CopyMoveToXT

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Presets the copy or move to another machine dialog. DisableMove lets the caller offer
        /// copy only.
        /// </summary>
        internal ICtrlCopyMoveToXT ShowViewPlaylistCopyMoveToXT(Guid _windowOwner, string _creator, List<ICtrlXTInfoCopyMovePlaylist> _xtList,
           string _plName, bool _disableMove, bool _enableLsmId)
        {
            ICtrlCopyMoveToXT retValue = null;

            try
            {
                IViewCopyMoveToXT dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewCopyMoveToXT(_creator);
                retValue = dlg.ControllerTyped;
                retValue.DisableMove = _disableMove;
                retValue.EnableNameLsmId = _enableLsmId;
                retValue.Name = _plName;
                retValue.XtList = _xtList;
                // On a null or empty list no machine is preselected; otherwise the first entry
                // becomes the default.
                if (_xtList != null && _xtList.Count > 0)
                {
                    retValue.SelectedXT = _xtList[0];
                }

                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region DeleteConfigAudio

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlDeleteConfigAudio ShowViewPlaylistDeleteConfigAudio(Guid _windowOwner, string _creator, string _configName)
        {
            ICtrlDeleteConfigAudio retValue = null;

            try
            {
                IViewDeleteConfigAudio dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewDeleteConfigAudio(_creator);
                retValue = dlg.ControllerTyped;
                retValue.ConfigName = _configName;
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region DeletePlaylist

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlDeletePlaylist ShowViewPlaylistDeletePlaylist(Guid _windowOwner, string _creator)
        {
            ICtrlDeletePlaylist retValue = null;

            try
            {
                IViewDeletePlaylist dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewDeletePlaylist(_creator);
                retValue = dlg.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }

        /// <summary>
        /// Presets the delete confirmation for an online playlist and for several selected
        /// playlists.
        /// </summary>
        internal ICtrlDeletePlaylist ShowViewPlaylistDeletePlaylist(Guid _windowOwner, string _creator, bool _isOnline, bool _isMultiPl)
        {
            ICtrlDeletePlaylist retValue = null;

            try
            {
                IViewDeletePlaylist dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewDeletePlaylist(_creator);
                retValue = dlg.ControllerTyped;
                retValue.MultiSelection = _isMultiPl;
                retValue.PlaylistOnline = _isOnline;
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion DeletePlaylist

        #region DeleteUnused

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlDeleteUnused ShowViewPlaylistDeleteUnused(Guid _windowOwner, string _creator)
        {
            ICtrlDeleteUnused retValue = null;

            try
            {
                IViewDeleteUnused dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewDeleteUnused(_creator);
                retValue = dlg.ControllerTyped;
                // Init runs before showing so the controller can fill its content first.
                retValue.Init();
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region DeletePlaylistAndClips

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlDeletePlaylistAndClips ShowViewPlaylistDeletePlaylistAndClips(Guid _windowOwner, string _creator)
        {
            ICtrlDeletePlaylistAndClips retValue = null;

            try
            {
                IViewDeletePlaylistAndClips dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewDeletePlaylistAndClips(_creator);
                retValue = dlg.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region EffectDuration

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlEffectDuration ShowViewPlaylistEffectDuration(Guid _windowOwner, string _creator)
        {
            ICtrlEffectDuration retValue = null;

            try
            {
                IViewEffectDuration dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewEffectDuration(_creator);
                retValue = dlg.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region GPI

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlGPI ShowViewPlaylistGPI(Guid _windowOwner, string _creator)
        {
            ICtrlGPI retValue = null;

            try
            {
                IViewGPI dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewGPI(_creator);
                retValue = dlg.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region GpiOutParameters

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Presets the GPI output dialog. The allowed advance delay types depend on what the output
        /// is linked to.
        /// </summary>
        internal ICtrlGpiOutParameters ShowViewPlaylistGpiOutParameters(Guid _windowOwner, string _creator, string _advanceDelay,
           CIPRemoteConstants.MacroCommandeDelayType _advancedDelayType,
           string _gpiComment,
           int _gpiNb,
           CIPRemoteConstants.GPIType _gpiType,
           CIPRemoteConstants.MacroCommandeLinkType _linkTo,
           string _pulseDuration,
           string _linkToExcept)
        {
            ICtrlGpiOutParameters retValue = null;

            try
            {
                IViewGpiOutParameters dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewGpiOutParameters(_creator);
                retValue = dlg.ControllerTyped;

                // Set values
                retValue.AdvancedDelay = _advanceDelay;
                retValue.AdvancedDelayType = _advancedDelayType;
                retValue.GpiComment = _gpiComment;
                retValue.GpiNumber = _gpiNb;
                retValue.GpiType = _gpiType;
                retValue.LinkTo = _linkTo;
                retValue.LinkToExcept = _linkToExcept;
                retValue.PulseDuration = _pulseDuration;

                // Set AdvanceDelay list
                List<int> gpiNumlist = new List<int>();
                // Offers GPI numbers 1 to 8; the upper bound of 9 is excluded.
                for (int i = 1; i < 9; i++)
                {
                    gpiNumlist.Add(i);
                }

                List<CIPRemoteConstants.MacroCommandeDelayType> advDelays = new List<CIPRemoteConstants.MacroCommandeDelayType>();
                // NEXT_ACTION allows immediate, postroll and preroll; AFTER_TRANSITION drops
                // postroll; AT_DELAY drops preroll.
                if (_linkTo == CIPRemoteConstants.MacroCommandeLinkType.NEXT_ACTION)
                {
                    advDelays.Add(CIPRemoteConstants.MacroCommandeDelayType.DELAY_IMMEDIATE);
                    advDelays.Add(CIPRemoteConstants.MacroCommandeDelayType.DELAY_POSTROLL);
                    advDelays.Add(CIPRemoteConstants.MacroCommandeDelayType.DELAY_PREROLL);
                }
                else if (_linkTo == CIPRemoteConstants.MacroCommandeLinkType.AFTER_TRANSITION)
                {
                    advDelays.Add(CIPRemoteConstants.MacroCommandeDelayType.DELAY_IMMEDIATE);
                    advDelays.Add(CIPRemoteConstants.MacroCommandeDelayType.DELAY_PREROLL);
                }
                else if (_linkTo == CIPRemoteConstants.MacroCommandeLinkType.AT_DELAY)
                {
                    advDelays.Add(CIPRemoteConstants.MacroCommandeDelayType.DELAY_IMMEDIATE);
                    advDelays.Add(CIPRemoteConstants.MacroCommandeDelayType.DELAY_POSTROLL);
                }

                // For any other link type the list stays empty, so no advance delay type can be
                // chosen, even though AdvancedDelayType was preset above.
                retValue.AdvanceDelaylist = advDelays;
                retValue.GpiNumlist = gpiNumlist;

                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region InsertBlackClip

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// This overload edits the duration of an existing black clip, so it gets the modify title
        /// and a preset duration.
        /// </summary>
        internal ICtrlInsertBlackClip ShowViewPlaylistInsertBlackClip(Guid _windowOwner, string _creator, uint _duration, byte _videoFormat)
        {
            ICtrlInsertBlackClip retValue = null;

            try
            {
                IViewInsertBlackClip dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewInsertBlackClip(_creator);
                retValue = dlg.ControllerTyped;
                retValue.Duration = _duration;
                retValue.VideoFormat = _videoFormat;
                retValue.Title = InfraStaticPublic.Instance.RessourceStringManagement.GetString("PLAYLIST_MODIFY_BLACK_CLIP_DURATION");
                // Init comes after Duration, VideoFormat and Title are set, so it works from the
                // preset values.
                retValue.Init();
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }

        /// <summary>
        /// This overload inserts a new black clip, so no duration is preset and the default comes
        /// from the controller.
        /// </summary>
        internal ICtrlInsertBlackClip ShowViewPlaylistInsertBlackClip(Guid _windowOwner, string _creator, byte _videoFormat)
        {
            ICtrlInsertBlackClip retValue = null;

            try
            {
                IViewInsertBlackClip dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewInsertBlackClip(_creator);
                retValue = dlg.ControllerTyped;
                retValue.Title = InfraStaticPublic.Instance.RessourceStringManagement.GetString("PLAYLIST_INSERT_BLACK_CLIP");
                retValue.VideoFormat = _videoFormat;
                retValue.Init();
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region InsertComment

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlInsertComment ShowViewPlaylistInsertComment(Guid _windowOwner, string _creator, string _title)
        {
            ICtrlInsertComment retValue = null;

            try
            {
                IViewInsertComment dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewInsertComment(_creator);
                retValue = dlg.ControllerTyped;
                retValue.Title = _title;
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }

        /// <summary>
        /// Reopens the comment dialog with an existing comment's text and colors, for editing.
        /// </summary>
        internal ICtrlInsertComment ShowViewPlaylistInsertComment(Guid _windowOwner, string _creator, string _comment,
           Color _backGroundColor, Color _foreColor, string _title)
        {
            ICtrlInsertComment retValue = null;

            try
            {
                IViewInsertComment dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewInsertComment(_creator);
                retValue = dlg.ControllerTyped;
                retValue.Comment = _comment;
                retValue.SelectedBckColor = _backGroundColor;
                retValue.SelectedForeColor = _foreColor;
                retValue.Title = _title;

                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region InsertFreeze

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Presets a freeze at the current timecode and field of the given element.
        /// </summary>
        internal ICtrlInsertFreeze ShowViewPlaylistInsertFreeze(Guid _windowOwner, string _creator, ICtrlIpdBasedPlaylistElem _curElem,
           TimeCode _curTc, uint _curField)
        {
            ICtrlInsertFreeze retValue = null;

            try
            {
                IViewInsertFreeze dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewInsertFreeze(_creator);
                retValue = dlg.ControllerTyped;
                retValue.CurrentElem = _curElem;
                // A fresh TimeCodeGlobalInfo is created so the caller's timecode is copied in with
                // SetValue rather than shared.
                retValue.TCFreeze = new TimeCodeGlobalInfo();
                retValue.TCFreeze.PrimaryTc.SetValue(_curTc);
                retValue.Field = _curField;
                // Init runs last because it depends on CurrentElem, TCFreeze and Field all being
                // set.
                retValue.Init();
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region InsertLinkedClip

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal ICtrlInsertLinkedClip ShowViewPlaylistInsertLinkedClip(Guid _windowOwner, string _creator)
        {
            ICtrlInsertLinkedClip retValue = null;

            try
            {
                IViewInsertLinkedClip dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewInsertLinkedClip(_creator);
                retValue = dlg.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion

        #region InsertLive_Delay
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Presets a live or delay insertion with the target element, the channel, the recorders
        /// and the video format, then runs Init on them.
        /// </summary>
        internal ICtrlInsertLive_Delay ShowViewPlaylistInsertLive_Delay(Guid _windowOwner, string _creator, ICtrlIpdBasedPlaylistElem _plElem,
           byte _videoFormat, ICtrlPlaylistChannelInfos _selectedChannel, ICtrlPlaylistChannelInfos _selectedRecorder, ICtrlPlaylistChannelInfos _recorderOfPreview)
        {
            ICtrlInsertLive_Delay retValue = null;

            try
            {
                IViewInsertLive_Delay dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewInsertLive_Delay(_creator);
                retValue = dlg.ControllerTyped;
                retValue.PlElem = _plElem;
                retValue.SelectedRecorder = _selectedRecorder;
                retValue.SelectedRecorderOfPreview = _recorderOfPreview;
                retValue.SelectedChannel = _selectedChannel;
                retValue.VideoFormat = _videoFormat;
                retValue.Init();

                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif
        #endregion

        #region InsertVirtualElem

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Opens the virtual element dialog for a new element.
        /// </summary>
        internal ICtrlInsertVirtualElem ShowViewPlaylistInsertVirtualElem(Guid _windowOwner, string _creator, bool _fillKeyMode,
           CIPRemoteConstants.BoundariesMode _boundariesMode)
        {
            ICtrlInsertVirtualElem retValue = null;

            try
            {
                IViewInsertVirtualElem dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewInsertVirtualElem(_creator);
                retValue = dlg.ControllerTyped;
                retValue.FillKeyMode = _fillKeyMode;
                // Only one of the two boundary flags is set. Any mode other than CLIP falls back
                // to virtual element boundaries.
                if (_boundariesMode == CIPRemoteConstants.BoundariesMode.CLIP)
                {
                    retValue.UseClipBoundaries = true;
                }
                else
                {
                    retValue.UseVirtualElementBoundaries = true;
                }
                retValue.Init();
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }

        /// <summary>
        /// Opens the virtual element dialog for an existing element, preset with its fill and key
        /// clip IDs.
        /// </summary>
        internal ICtrlInsertVirtualElem ShowViewPlaylistInsertVirtualElem(Guid _windowOwner, string _creator, bool _fillKeyMode,
           ICtrlIpdBasedPlaylistElem _virtualElem, string _varIDFill, string _varIDKey, CIPRemoteConstants.BoundariesMode _boundariesMode)
        {
            ICtrlInsertVirtualElem retValue = null;

            try
            {
                IViewInsertVirtualElem dlg = ViewFactoryPublic.Instance.CreateViewPlaylistIViewInsertVirtualElem(_creator);
                retValue = dlg.ControllerTyped;
                retValue.FillKeyMode = _fillKeyMode;
                retValue.VirtualElem = _virtualElem;
                retValue.ClipVarID = _varIDFill;
                retValue.ClipVarIDKey = _varIDKey;

                if (_boundariesMode == CIPRemoteConstants.BoundariesMode.CLIP)
                {
                    retValue.UseClipBoundaries = true;
                }
                else
                {
                    retValue.UseVirtualElementBoundaries = true;
                }

                // Init runs after the boundary flag is set, so it sees the chosen mode.
                retValue.Init();
                ShowDialogUserControl(_windowOwner, true, dlg, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retValue;
        }
#endif

        #endregion
    }
}
