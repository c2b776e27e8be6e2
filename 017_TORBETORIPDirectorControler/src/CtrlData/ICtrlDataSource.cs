/*
 * Declares two internal contracts for a data source tree node and its items, each with
 * property-change notification. A source carries an ID, names, MS list and fill-key placement,
 * recorder statuses and an observable item collection. Each item carries its source id, type,
 * status, role, online state, network and UNC settings, recorder links, stream state and lock
 * data. Both declare Set, RefreshData and CanIManageIngest with matching shapes.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using System.ComponentModel;
    using System;

    internal interface ICtrlDataSource : ICtrlCETreeNode, INotifyPropertyChanged
    {
        int ID { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        int MSListID { get; set; }
        byte MSListPos { get; set; }
        byte MSListType { get; set; }
        byte MSUnsync { get; set; }
        int FillKeyID { get; set; }
        byte FillKeyPos { get; set; }
        byte FillKeyType { get; set; }
        int LockUserID { get; }

        ICtrlObservableCollection<ICtrlDataSourceItem> SourceItems { get; set; }

        /// <summary>
        /// Set takes a replacement source and a fromIlogicSource flag; the item-level Set below has
        /// the same shape.
        /// </summary>
        void Set(ICtrlDataSource _NewPlayer, bool fromIlogicSource);
        void RebuildChildren();
        /// <summary>
        /// Warning is a bool here, while each item's Warning is a
        /// CIPRemoteConstants.SourceItemWarning that sits beside a separate HasWarning.
        /// </summary>
        bool Warning { get; }
        RecorderStatus RecorderStatus { get; }
        RecorderStatus RecorderLoStatus { get; }
        
        void RefreshData();
        bool CanIManageIngest();
    }

    /// <summary>
    /// ICloneable.Clone returns object, so a copied item must be cast back to this interface.
    /// </summary>
    internal interface ICtrlDataSourceItem : ICtrlCETreeNode, INotifyPropertyChanged, ICloneable
    {
        Guid Guid { get; set; }
        int SourceID { get; set; }
        string Name { get; set; }
        CIPRemoteConstants.SourceItemType Type { get; set; }
        CIPRemoteConstants.SQLStatus Status { get; set; }
        CIPRemoteConstants.Role Role { get; set; }
        CIPRemoteConstants.OnlineStatus Online { get; set; }
        uint LsmSerialNum { get; set; }
        byte Num { get; set; }
        CIPRemoteConstants.LsmRecorderType ChannelType { get; set; }
        uint PlayerLiveTrainLsmSN { get; set; }
        string PlayerLiveTrainCamera { get; set; }
        int LockUserID { get; set; }
        /// <summary>
        /// LockUserType has no setter while LockUserID does, so callers can set the lock user but
        /// not its type through this interface.
        /// </summary>
        int LockUserType { get; }
        string IpAddress { get; set; }
        int Port { get; set; }
        string UncPath { get; set; }
        string UncUser { get; set; }
        string UncPassword { get; set; }
        string Description { get; set; }
        uint RecorderSerialNum { get; set; }
        byte RecorderNum { get; set; }
        bool CanControl { get; set; }
        uint VtrRoutageMachineNum { get; set; }
        string XmlConfig { get; set; }
        string SecPath { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        int ColIndex { get; set; }
        CIPRemoteConstants.SourceItemWarning Warning { get; set; }
        bool HasAlreadyBeenOnline { get; set; }
        bool StreamAvailable { get; set; }
        int SourceItemTargetID { get; set; }
        int SourceItemDirectoryID { get; set; }
        bool IsGrowing { get; }
        CIPRemoteConstants.XFileBackupStatus StreamStatus { get; set; }
        string StreamName { get; }
        bool HasWarning { get; }
        void Set(ICtrlDataSourceItem _SourceItem, bool fromIlogicSource);
        string CompleteName { get; }
        RecorderStatus RecorderStatus { get; set; }
        void RefreshData();
        bool CanIManageIngest();

        /// <summary>
        /// IsGrowingChanged is a plain EventHandler separate from PropertyChanged, and IsGrowing
        /// itself has no setter here.
        /// </summary>
        event EventHandler IsGrowingChanged;
        bool IsREcorderStatusInitFromIngest { get; set; }
        int CorrespondingSourceID { get; set; }
        /// <summary>
        /// Items repeat the source's MS list and fill-key fields except MSListType and MSUnsync.
        /// </summary>
        int MSListID { get; set; }
        byte MSListPos { get; set; }
        int FillKeyID { get; set; }
        byte FillKeyPos { get; set; }
        byte FillKeyType { get; set; }
        
    }
}
