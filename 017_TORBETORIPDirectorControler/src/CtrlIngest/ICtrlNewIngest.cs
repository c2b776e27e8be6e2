/*
 * Contract for a new-ingest dialog view-model: settable inputs include the Init* values, profile,
 * current block, bins, sources and copy/move flags, and the view's choices show in CurrentStyle,
 * SelectedTabIndex and the OK, OK-and-exit, Cancel and style commands. Three events report a style
 * change, a field to select and a tab change. CallBackApply holds a delegate that receives this
 * same model, so a handler can read NewIngestCreated and every other property from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlIngest
{
    /// <summary>
    /// Takes the dialog model itself, the type stored in CallBackApply, so a handler gets the whole
    /// model rather than a single result.
    /// </summary>
    internal delegate void DelegateCreateIngestApplied    (ICtrlNewIngest _Ctrl);

    /// <summary>
    /// Values follow declaration order, ClipName 0, LsmID 1, Start 2, Stop 3; new members go at the
    /// end to keep these numbers.
    /// </summary>
    public enum IngestUIElementToSelect
    {
        ClipName,
        LsmID,
        Start,
        Stop
    }

    internal interface ICtrlNewIngest : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
    {
        #region Event(s)
        /// <summary>
        /// eCurrentStyleChanged carries a string and eTabIndexChanged an int, the types of
        /// CurrentStyle and SelectedTabIndex; eSelectUIElement names one of the four
        /// IngestUIElementToSelect fields.
        /// </summary>
        event IPEvent<ICtrlNewIngest, string>.IPEventEventHandler              eCurrentStyleChanged ;
        event IPEvent<ICtrlNewIngest, IngestUIElementToSelect>.IPEventEventHandler eSelectUIElement;
        event IPEvent<ICtrlNewIngest, int>.IPEventEventHandler eTabIndexChanged;
        #endregion

        #region Property(ies)
        #region PUBLIC
        #region NewIngestCreated
        ICtrlNewIngestObject NewIngestCreated
        {
            get;
            set;
        }
        #endregion
        #region CurrentStyle
        string CurrentStyle
        {
            get;
            set;
        }
        #endregion
        #region ChangeStyleCommand
        ICommand ChangeStyleCommand
        {
            get;
        }
        #endregion
        #endregion
        #endregion

        #region -
        #region PUBLIC
        #region CancelCommand
        ICommand CancelCommand
        {
            get;
        }
        #endregion

        #region OKCommand
        ICommand OKCommand
        {
            get;
        }
        #endregion

        #region OKExitCommand
        ICommand OKExitCommand
        {
            get;
        }
        #endregion
        
        #region Init
        void Init();
        /// <summary>
        /// Takes a block of the same type as CurrentBlock plus a flag for whether the ID is
        /// included.
        /// </summary>
        void SetValue(ICtrlBlock _block, bool _withID);
        #endregion

        ICtrlKeywordPanel CtrlKeywordPanel
        {
            get;
        }

        ICtrlMetaDataProfile    Profile                 {get; set;}
        ICtrlBlock              CurrentBlock            {get; set;}
        ICtrlObservableCollection<ICtrlBin> Bins        {get; set;}
        ObservableCollection<int>               PublishedGroupIds       {get; set;}
        /// <summary>
        /// SourceList is a plain List and raises no change notice; SelectedSourceItemList has
        /// exactly the type ICtrlSourceItemSelection.SetSelectedSourceItems takes, so it can be
        /// passed straight in.
        /// </summary>
        List<ICtrlDataSource>   SourceList              {get; set;}
        ObservableCollection<ICtrlDataSourceItem> SelectedSourceItemList {get; set;}
        DelegateCreateIngestApplied CallBackApply       {get; set;}
        DateTime                InitDate                {get; set;}
        TimeCode                InitTcIn                {get; set;}
        TimeCode                InitTcOut               {get; set;}
        bool                    ChangeAllGroup          {get; set;}
        int                     SelectedTabIndex        {get; set;}
        bool                    FromChannelExplorer     {get; set;}
        string                  InitClipName            {get; set;}
        bool                    GrowingMode             {get; set;}
        /// <summary>
        /// FromChannelExplorer, FromCopyMoveSameTrack and FromCopyMoveOtherTrack are independent
        /// bools; nothing here stops more than one being true.
        /// </summary>
        bool                    FromCopyMoveSameTrack   {get; set;}
        bool                    FromCopyMoveOtherTrack  {get; set;}
        Point                   Location                {get; set;}
        bool                    SelectedDefaultBin      {get; set;}

        void DoShortcut(int _shortcut);

        /// <summary>
        /// Both take enum values declared on CIPRemoteConstants, the same holder that supplies the
        /// keyword list types.
        /// </summary>
        void SetFillKey(CIPRemoteConstants.FillAndKeyType _type);
        void SetProtectStatus(CIPRemoteConstants.LsmClipProtectedStatus _status);

        Guid    WindowOwner         {get; set;}

        bool    CopyMoveWithID      {get; set;}
        string  IDLsmExText         {get; set;}
        #endregion
        #endregion

        #region SaveClip
        void SaveClip();
        #endregion

    }
}
