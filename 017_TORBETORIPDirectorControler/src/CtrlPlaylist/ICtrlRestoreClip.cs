/*
 * Extends ICtrlLogicActionView with four read-only commands for cancel, no, full restore and short
 * restore. It also holds question and clip strings, two apply-to-all flags, and an Action of type
 * ActionRestoreForElemPlaylist.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlRestoreClip : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand NoCommand { get; }
        ICommand FullRestoreCommand { get; }
        ICommand ShortRestoreCommand { get; }
        string QuestionMessage { get; set; }
        string ClipName { get; set; }
        string ClipLsmID { get; set; }
        /// <summary>
        /// ApplyToAll and DisplayApplyToAll are separate settable flags, so each can be set without
        /// the other.
        /// </summary>
        bool ApplyToAll { get; set; }
        bool DisplayApplyToAll { get; set; }
        CIPRemoteConstants.ActionRestoreForElemPlaylist Action { get; set; }
    }
}
