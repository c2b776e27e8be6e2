/*
 * Declares the contracts of the controller's data layer as interfaces for remote-input arguments,
 * media and logsheet media, metadata profiles and their user fields, playlist macro commands,
 * nested-set trees, operations, print, channel and on-screen display settings, players, storage
 * and ingest requests. The blocks reopen one namespace, so every type can use the others without a
 * qualifier. All macro command interfaces extend ICtrlMacroCommande, which supplies Index, Type,
 * ResetType and a read-only Parameters string. Collections appear either as
 * ICtrlObservableCollection<T>, declared near the end, or as ObservableCollection<T>. Only the
 * first six interfaces and ICtrlObservableCollection are public; all the rest are internal.
 */
using System;
using System.Windows;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

using CIPRemoteConstants = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Arguments for remote input. IsHandled is the only writable member, so a receiver can change
    /// it while DeviceType stays fixed.
    /// </summary>
    public interface ICtrlRemoteArgs
    {
        TORBETOR.IPDirector.Controler.CtrlInputDispatcher.DeviceType DeviceType { get; }
        bool IsHandled { get; set; }
    }
 }
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Public interface for media object.
    /// </summary>
    public interface ICtrlMedia : ICloneable, IEquatable<ICtrlMedia>
    {
        /// <summary>
        /// Media objects must be cloneable and comparable to other ICtrlMedia through IEquatable,
        /// so the implementer decides which fields make two media equal.
        /// </summary>
        string Name { get; set; }
        string Description { get; set; }
        bool IsChecked { get; set; }
        int SourceItemID { get; set; }

        /// <summary>
        /// The handler type is the nested delegate of IPEvent, parameterised with the sender type
        /// ICtrlMedia and a bool.
        /// </summary>
        event IPEvent<ICtrlMedia, bool>.IPEventEventHandler eCheckChanged;

        /// <summary>
        /// The result's Media property is itself an ICtrlMedia, so media and relevant media can
        /// point at each other.
        /// </summary>
        ICtrlLogsheetRelevantMedia ToRelevantMedia();
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Implements IEquatable&lt;string&gt; rather than equality with another value object, so a
    /// value is compared directly against a plain string.
    /// </summary>
    public interface ICtrlMetaDataUFComboFieldValue : IEquatable<string>, ICloneable
    {
        int Order { get; set; }
        string Value { get; set; }
        int ProfileID { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlMetaDataProfile : IEquatable<ICtrlMetaDataProfile>, ICloneable
    {
        /// <summary>
        /// Same IPEvent handler pattern as ICtrlMedia.eCheckChanged, with the profile as the sender
        /// type.
        /// </summary>
        event IPEvent<ICtrlMetaDataProfile, bool>.IPEventEventHandler eUpdatedByUser;

        string Name { get; set; }

        DateTime CreationDate { get; set; }

        string Description { get; set; }

        bool Default { get; set; }

        Guid GuidProfile { get; set; }

        bool IsAutomaticKeyword { get; set; }

        /// <summary>
        /// Each element's own Profile property is an ICtrlMetaDataProfile, so a profile and its
        /// user fields can reference each other in both directions.
        /// </summary>
        ICtrlObservableCollection<ICtrlMetaDataProfileUFs> ProfileUFs { get; set; }

        int ID { get; set; }

        /// <summary>
        /// Reports its outcome through a ReturnCode value, not an exception or a bool.
        /// </summary>
        ReturnCode SetMultiEditMode(bool _Mode);

        CIPRemoteConstants.ProfileTOBEDELETED ToBeDeleted { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlMetaDataUFProfileDefinition : ICloneable
    {
        string Description { get; set; }
        string FieldName { get; set; }
        CIPRemoteConstants.UFType FieldType { get; set; }
        /// <summary>
        /// Has the same enum type as FieldType; nothing in the interface ties the two values
        /// together.
        /// </summary>
        CIPRemoteConstants.UFType OldFieldType { get; set; }
        int ID { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Combines a view-model base, property-change notification, cloning and IDisposable, so an
    /// implementation is meant to be disposed once it is no longer needed.
    /// </summary>
    public interface ICtrlMetaDataProfileUFs : IGfxViewModelBase, INotifyPropertyChanged, IDisposable, ICloneable
    {
        event IPEvent<ICtrlMetaDataProfileUFs, bool>.IPEventEventHandler eUpdatedByUser;
        bool IsUFUpdatedByUser { get; set; }
        /// <summary>
        /// A byte, so the display order can only range from 0 to 255.
        /// </summary>
        byte DisplayOrder { get; set; }
        bool UseSpecificFieldValues { get; set; }
        string Value { get; set; }
        bool IsInProfileInDB { get; set; }
        bool MultiEditChange { get; set; }
        ICtrlMetaDataProfile Profile { get; set; }
        ICtrlMetaDataUFProfileDefinition UFProfileDefinition { get; set; }
        /// <summary>
        /// Uses ObservableCollection, while the owning profile's ProfileUFs uses
        /// ICtrlObservableCollection.
        /// </summary>
        ObservableCollection<ICtrlMetaDataUFComboFieldValue> UFComboFieldValueList { get; set; }
        bool IsAutomaticKeyword { get; set; }
        bool UsedInMultiEditMode { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlMetaDataLogsheetMetaProfile
    {
        /// <summary>
        /// ID is the only get-only member here; every other property can be set through the
        /// interface.
        /// </summary>
        int ID { get; }
        string Name { get; set; }
        DateTime CreationDate { get; set; }
        string Description { get; set; }
        bool Default { get; set; }
        Guid MetaProfileGuid { get; set; }
        /// <summary>
        /// Both identifiers are plain ints; the interface keeps no typed link to a profile object.
        /// </summary>
        int LogsheetProfileID { get; set; }
        int AKProfileID { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlMetaDataLogsheetMetaProfileExtend : ICtrlMetaDataLogsheetMetaProfile
    {
        /// <summary>
        /// EvaluateError returns a ReturnCode, and HasError stays settable on its own, so the two
        /// are kept consistent only by the implementation.
        /// </summary>
        ReturnCode EvaluateError();
        bool HasError { get; set; }
        /// <summary>
        /// The ErrorList reference cannot be replaced through the interface, but as an
        /// ObservableCollection its contents can still change.
        /// </summary>
        ObservableCollection<string> ErrorList { get; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Public interface for relevant media object in Logsheet
    /// </summary>
    public interface ICtrlLogsheetRelevantMedia : ICloneable
    {
        /// <summary>
        /// Cloneable; IsPreview and DisplayForPreview are independent settable flags.
        /// </summary>
        bool IsPreview { get; set; }
        bool DisplayForPreview { get; set; }
        CtrlData.ICtrlMedia Media { get; set; }
        CIPRemoteConstants.AssociationType AssociationType { get; set; }
        CIPRemoteConstants.PMCoverage Coverage { get; set; }

        ICtrlObservableCollection<ICtrlLogsheetAssetInfo> LogsheetAssetInfos { get; set; }

        /// <summary>
        /// The six checked flags come in pairs and are all get-only, so callers cannot set them
        /// through this interface.
        /// </summary>
        bool IsPrimaryLTCChecked { get; }
        bool IsprimaryUSERChecked { get; }

        bool IsLTCLTCChecked { get; }
        bool IsLTCUSERChecked { get; }

        bool IsUSERLTCChecked { get; }
        bool IsUSERUSERChecked { get; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlLsmItem
    {
        /// <summary>
        /// LsmSerialNum is unsigned, while NumUser is a string, so the interface does not force it
        /// to be numeric.
        /// </summary>
        uint LsmSerialNum { get; set; }
        string Name { get; set; }
        string NumUser { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMakeClipInfo
    {
        /// <summary>
        /// Flags first, then the selections; SelectedBins holds many bins while SelectedBin holds a
        /// single one, and both can be set separately.
        /// </summary>
        bool CanSpecifyLsmID { get; set; }
        bool FullLsmIDNeeded { get; set; }
        bool LsmIDRequired { get; set; }
        bool ContainsHiResClip { get; set; }

        bool IsFile { get; set; }

        bool ReplaceInTimeline { get; set; }

        bool DisplayOnlyUserBin { get; set; }

        /// <summary>
        /// The published groups are plain int identifiers, not objects.
        /// </summary>
        ObservableCollection<int> GroupsPublished{ get; set;}
        ObservableCollection<ICtrlStorageExtend> SelectedGigabitXTs { get; set; }
        ICtrlObservableCollection<ICtrlDirectory> SelectedNearlines { get; set; }
        ICtrlObservableCollection<ICtrlBin> SelectedBins { get; set; }
        ICtrlBin SelectedBin { get; set; }
        ICtrlObservableCollection<ICtrlTarget> SelectedTargets { get; set; }
        ObservableCollection<ICtrlStorageExtend> SelectedXTs { get; set; }
        bool SelectedDefaultArchive { get; set; }
        bool SelectedDefaultBin { get; set; }
        bool SelectedDefaultPlaylist { get; set; }
        bool ConserveSendTo { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// INotifyPropertyChanged and ICloneable also come through ICtrlMacroCommande; listing them
    /// again adds no members.
    /// </summary>
    internal interface ICtrlMacroCommandeReplace : ICtrlMacroCommande, INotifyPropertyChanged, ICloneable
    {
        int AudioDelay { get; set; }

        string Comment { get; set; }

        /// <summary>
        /// MacroType is CtrlMacroType, a separate member from the inherited Type, which is
        /// CtrlPlaylistMacroType.
        /// </summary>
        CtrlMacroType MacroType { get; set; }

        bool MuteFollow { get; set; }

        /// <summary>
        /// The four group mutes line up with the four swap matrices and four swap mix durations
        /// below, numbered 1 to 4.
        /// </summary>
        bool MuteG1 { get; set; }

        bool MuteG2 { get; set; }

        bool MuteG3 { get; set; }

        bool MuteG4 { get; set; }

        int NumGPIIn { get; set; }

        int NumGPIOut { get; set; }

        int OffsetIn { get; set; }

        int OffsetOut { get; set; }

        /// <summary>
        /// Pre- and post-roll durations use TimeCodeGlobalInfo, while the GPI pulse durations and
        /// delays are plain ints.
        /// </summary>
        TimeCodeGlobalInfo PostRollDuration { get; set; }

        TimeCodeGlobalInfo PreRollDuration { get; set; }

        int PulseDurationIn { get; set; }

        int PulseDurationOut { get; set; }

        /// <summary>
        /// A single int here, whereas ICtrlMacroCommandeTimelineEffect declares SelectedTracks as
        /// List&lt;int&gt;, so code shared between the two cannot treat the member as one type.
        /// </summary>
        int SelectedTracks { get; set; }

        /// <summary>
        /// Each swap matrix is a byte array whose length the interface does not fix.
        /// </summary>
        byte[] SwapMatrix1 { get; set; }

        byte[] SwapMatrix2 { get; set; }

        byte[] SwapMatrix3 { get; set; }

        byte[] SwapMatrix4 { get; set; }

        int SwapMixDuration1 { get; set; }

        int SwapMixDuration2 { get; set; }

        int SwapMixDuration3 { get; set; }

        int SwapMixDuration4 { get; set; }

        CtrlGPIType TypeGpiIn { get; set; }

        CtrlGPIType TypeGpiOut { get; set; }

        int VideoDelay { get; set; }

        void RefreshParameters();
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMacroCommande : ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// Base contract for every macro command: position in a list, playlist macro type, a way to
        /// reset that type, and a read-only Parameters string.
        /// </summary>
        int Index { get; set; }
        CtrlPlaylistMacroType Type { get; set; }
        void ResetType();
        string Parameters { get; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMacroCommandeDefaultTransition : ICtrlMacroCommande, INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Adds only a comment to the base macro command.
        /// </summary>
        string Comment { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMacroCommandeEffect : ICtrlMacroCommande, INotifyPropertyChanged, ICloneable
    {
        string Comment { get; set; }
        CIPRemoteConstants.VideoFX VideoFX { get; set; }
        CIPRemoteConstants.AudioFX AudioFx { get; set; }
        /// <summary>
        /// Both effect durations are ints, while ICtrlPLTransitionParam stores its effect durations
        /// as short, so moving a value from here to there needs an explicit cast and values above
        /// 32767 do not fit.
        /// </summary>
        int VideoFxDuration { get; set; }
        int AudioFxDuration { get; set; }
        CtrlMacroType MacroType { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMacroCommandeFreeze : ICtrlMacroCommande, INotifyPropertyChanged, ICloneable
    {
        string Comment { get; set; }
        CIPRemoteConstants.ElemFreezeMode FreezeType { get; set; }
        CIPRemoteConstants.InsertMode InsertMode { get; set; }
        /// <summary>
        /// Duration and FieldIn are unsigned, so negative values cannot be stored.
        /// </summary>
        uint Duration { get; set; }
        uint FieldIn { get; set; }
        CIPRemoteConstants.MacroCommandeLinkType LinkTo { get; set; }

        /// <summary>
        /// VideoFormat is get-only, so it cannot be set through this interface.
        /// </summary>
        byte VideoFormat { get; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMacroCommandeGPI : ICtrlMacroCommande, INotifyPropertyChanged, ICloneable
    {
        string Comment { get; set; }
        CtrlMacroType MacroType { get; set; }
        int SelectedTrack { get; set; }
        /// <summary>
        /// One GPI number, type and pulse duration per command, unlike the Replace command, which
        /// has separate In and Out sets.
        /// </summary>
        int NumGPI { get; set; }
        CtrlGPIType TypeGpi { get; set; }
        int PulseDuration { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMacroCommandeStartMode : ICtrlMacroCommande, INotifyPropertyChanged, ICloneable
    {
        string Comment { get; set; }
        CIPRemoteConstants.ElemPlsStillMode StillMode { get; set; }
        CIPRemoteConstants.ElemPlsStartMode StartMode { get; set; }
        /// <summary>
        /// An int here, but ICtrlPLStartModeParam.TransitionTimer is Int16; copying this value
        /// there needs an explicit cast and fails to fit above 32767.
        /// </summary>
        int TransitionTimer { get; set; }
        TimeCodeGlobalInfo StartModeTC { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMacroCommandeTag : ICtrlMacroCommande, INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Wraps a playlist tag object together with the macro type.
        /// </summary>
        CtrlData.ICtrlIpdBasedPlaylistTag XTTag { get; set; }
        CtrlMacroType MacroType { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMacroCommandeTimelineEffect : ICtrlMacroCommande, INotifyPropertyChanged, ICloneable
    {
        bool ApplyBetweenMarks { get; set; }
        string Comment { get; set; }
        CtrlEffectPosition EffectPosition { get; set; }
        int GPIAdvance { get; set; }
        /// <summary>
        /// GPI settings come in left and right pairs: number, type and pulse duration for each
        /// side.
        /// </summary>
        int GPINumLeft { get; set; }
        int GPINumRight { get; set; }
        CtrlGPIType GPITypeLeft { get; set; }
        CtrlGPIType GPITypeRight { get; set; }
        CtrlMacroType MacroType { get; set; }
        bool Overwrite { get; set; }
        int PulseDurationLeft { get; set; }
        int PulseDurationRight { get; set; }
        List<int> SelectedTracks { get; set; }
        CtrlVideoEffect VideoFX { get; set; }
        /// <summary>
        /// Unlike the Effect command, whose durations are ints, the video effect duration here is a
        /// TimeCodeGlobalInfo.
        /// </summary>
        TimeCodeGlobalInfo VideoFxDuration { get; set; }

        void RefreshParameters();
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Interface for all objects having a NestedSet-like structure
    /// </summary>
    internal interface ICtrlNestedSetTreeNode<T> : IDisposable, IAvailableItemInfo where T : class
    {
        /// <summary>
        /// Generic node with a class constraint; in a nested-set layout a node's descendants are
        /// those whose Left and Right lie between its own, and all bounds are read-only here.
        /// </summary>
        T Item { get; }

        ObservableCollection<ICtrlNestedSetTreeNode<T>> Childs { get; }
        ObservableCollection<ICtrlNestedSetTreeNode<T>> RecursiveChilds { get; }

        /// <summary>
        /// A byte, so depths range from 0 to 255.
        /// </summary>
        byte Level { get; }
        int Left { get; }
        int Right { get; }
        Int32 NParentID { get; }
    }

    /// <summary>
    /// Interface for all Tree-structured objects (nestedset)
    /// </summary>
    internal interface ICtrlNestedSetTree<T> : IDisposable where T : class
    {
        /// <summary>
        /// Tree-wide update event, with the tree itself as the sender type.
        /// </summary>
        event IPEvent<ICtrlNestedSetTree<T>, bool>.IPEventEventHandler eTreeUpdated;

        ObservableCollection<ICtrlNestedSetTreeNode<T>> Childs
        {
            get;
        }
        ICtrlNestedSetTreeNode<T> Root
        {
            get;
        }

        /// <summary>
        /// Takes a string naming the creator; what the returned tree shares with this one is left
        /// to the implementation.
        /// </summary>
        ICtrlNestedSetTree<T> GetSynchronizedTree(string _creator);

        /// <summary>
        /// Has its own type parameter T0, independent of the tree's T, so it can search nodes of
        /// another item type; the caller supplies the parents list.
        /// </summary>
        bool FindElemRecursively<T0>(ICtrlNestedSetTreeNode<T0> _current, ICtrlObservableCollection<T0> _toSearch, List<ICtrlNestedSetTreeNode<T0>> parents) where T0 : class;
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Interface for non remote operation
    /// </summary>
    internal interface ICtrlOperation
    {
        /// <summary>
        /// Describes a non-remote operation with three timestamps, a status, a type and an untyped
        /// Tag.
        /// </summary>
        string Description { get; set; }

        DateTime EndTime { get; set; }

        /// <summary>
        /// Errors are held as a list of XMLReturnCode values.
        /// </summary>
        List<XMLReturnCode> Errors { get; set; }

        Guid Guid { get; set; }

        /// <summary>
        /// A byte, so the progress value can range from 0 to 255; the interface does not cap it at
        /// 100.
        /// </summary>
        byte ProgressPct { get; set; }

        DateTime RequestedTime { get; set; }

        DateTime StartTime { get; set; }

        CtrlOperationStatus Status { get; set; }

        object Tag { get; set; }

        CtrlOperationType Type { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlOperationClipLsm
    {
        /// <summary>
        /// All seven members are strings, including the identifiers, so the interface enforces no
        /// numeric format.
        /// </summary>
        string TypeOp { get; set; }
        string SNLsm { get; set; }
        string IDProvide { get; set; }
        string IDLsm { get; set; }
        string IDLouth { get; set; }
        string TckSendSynchroDB { get; set; }
        string IDOpClientIP { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPlaylistInfoForDeleteUnused
    {
        int ID { get; set; }
        string Name { get; set; }
        string Type { get; set; }
        string LsmId { get; set; }
        /// <summary>
        /// LastUseDate and ClipCount sit next to name, type and LsmId for each playlist in the
        /// list.
        /// </summary>
        DateTime LastUseDate { get; set; }
        int ClipCount { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPrintParametersData
    {
        bool LSFieldsRepeated { get; set; }
        bool LSFieldsOnce { get; set; }
        bool HeaderOnEachPage { get; set; }
        bool ColumnHeadersOnEachPage { get; set; }
        bool PrintGrid { get; set; }
        bool NewPageForLogDateOrAK { get; set; }
        /// <summary>
        /// Landscape and portrait are two independent flags, so the interface alone does not keep
        /// them exclusive.
        /// </summary>
        bool PrintLandscape { get; set; }
        bool PrintPortrait { get; set; }
        int RightMargin { get; set; }
        int LeftMargin { get; set; }
        int TopMargin { get; set; }
        int BottomMargin { get; set; }
        int CommentLines { get; set; }
        /// <summary>
        /// Font comes from System.Drawing, and FontSize is a separate int.
        /// </summary>
        Font Font { get; set; }
        int FontSize { get; set; }
        ICtrlColumn FieldForNewPage { get; set; }
        ICtrlObservableCollection<ICtrlColumn> LogColumnToPrint { get; set; }

        /// <summary>
        /// Set takes another instance of the same interface.
        /// </summary>
        void Set(ICtrlPrintParametersData _param);
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPlaylistChannelInfos
    {
        /// <summary>
        /// Serial numbers and RoutageMachineNum are unsigned, while list, channel, recorder and
        /// lock machine numbers are signed Int32.
        /// </summary>
        UInt32 LsmSerialNumber{get;set;}
        string DefaultName{get;set;}
        UInt32 PlayerLiveTrainLsmSN{get;set;}
        string PlayerLiveTrainCamera{get;set;}
        Int32 MSListID{get;set;}
        /// <summary>
        /// The MS position, type and unsync values are single bytes.
        /// </summary>
        byte MSListPos{get;set;}
        byte MSListType{get;set;}
        byte MSUnsync{get;set;}
        string ChannelName{get;set;}
        Int32 ChannelNum{get;set;}
        Int32 RecorderNum { get; set; }
        Int32 ChannelType { get; set; }
        Int32 LockRoutageMachineNum{get;set;}
        CIPRemoteConstants.PgmPrvType PgmPrvType{get;set;}
        bool PrvWithPgmCLCued{get;set;}
        bool CanIControl{get;set;}
        UInt32 RoutageMachineNum{get;set;}
        bool IsOnAir{get;set;}
        bool IsLocked{get;set;}
        bool HasChannelControl { get; set; }
        string LsmName { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPLTransitionParam
    {
        CIPRemoteConstants.VideoFX VideoEffectType { get; set; }
        CIPRemoteConstants.AudioFX AudioEffectType { get; set; }

        /// <summary>
        /// Both durations are short, with a range of -32768 to 32767.
        /// </summary>
        short VideoEffectDuration { get; set; }
        short AudioEffectDuration { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPLStartModeParam
    {
        CIPRemoteConstants.ElemPlsStillMode StillMode { get; set; }
        CIPRemoteConstants.ElemPlsStartMode StartMode { get; set; }

        Int16 TransitionTimer { get; set; }
        /// <summary>
        /// The start time is a TimeCode here, where the StartMode macro uses TimeCodeGlobalInfo.
        /// </summary>
        TimeCode StartOnTime { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPLOSDConfig
    {
        /// <summary>
        /// Six channels, each with one global OSD mode and one playlist OSD mode.
        /// </summary>
        CtrlLogicUserManagerSF.CtrlGlobalOSDMode Chan1GlobalMode { get; set; }
        CtrlLogicUserManagerSF.CtrlGlobalOSDMode Chan2GlobalMode { get; set; }
        CtrlLogicUserManagerSF.CtrlGlobalOSDMode Chan3GlobalMode { get; set; }
        CtrlLogicUserManagerSF.CtrlGlobalOSDMode Chan4GlobalMode { get; set; }
        CtrlLogicUserManagerSF.CtrlGlobalOSDMode Chan5GlobalMode { get; set; }
        CtrlLogicUserManagerSF.CtrlGlobalOSDMode Chan6GlobalMode { get; set; }

        CtrlLogicUserManagerSF.CtrlPLOSDMode Chan1Mode { get; set; }
        CtrlLogicUserManagerSF.CtrlPLOSDMode Chan2Mode { get; set; }
        CtrlLogicUserManagerSF.CtrlPLOSDMode Chan3Mode { get; set; }
        CtrlLogicUserManagerSF.CtrlPLOSDMode Chan4Mode { get; set; }
        CtrlLogicUserManagerSF.CtrlPLOSDMode Chan5Mode { get; set; }
        CtrlLogicUserManagerSF.CtrlPLOSDMode Chan6Mode { get; set; }

        bool TC { get; set; }
        CtrlLogicUserManagerSF.CtrlPLOSDClipInfo Info { get; set; }
        CtrlLogicUserManagerSF.CtrlPLOSDDisplayRemainingTime TimeTransition { get; set; }
        CtrlLogicUserManagerSF.CtrlPLOSDDisplayRemainingTime TimePlaylistElement { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPlaylistColumnNameComparer : IComparer<CtrlLogicPlaylistSL.ICtrlPlaylistColumn>
    {
        /// <summary>
        /// Redeclares the Compare signature of IComparer; a single public Compare method in an
        /// implementing class satisfies both declarations.
        /// </summary>
        int Compare(CtrlLogicPlaylistSL.ICtrlPlaylistColumn x, CtrlLogicPlaylistSL.ICtrlPlaylistColumn y);
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPlaylistColumnCheckedComparer : IComparer<CtrlLogicPlaylistSL.ICtrlPlaylistColumn>
    {
        /// <summary>
        /// Declared with new, so it hides the inherited IComparer.Compare of the same signature;
        /// one public method in the implementer still satisfies both.
        /// </summary>
        new int Compare(CtrlLogicPlaylistSL.ICtrlPlaylistColumn x, CtrlLogicPlaylistSL.ICtrlPlaylistColumn y);
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPlayerItem : ICtrlCETreeNode, ICloneable
    {
        /// <summary>
        /// Extends ICtrlCETreeNode and ICloneable; Num, IndexChannel, PgmPrvMode and RollGroupID
        /// are bytes.
        /// </summary>
        bool AsWillRunLog { get; set; }
        bool CanControl { get; set; }
        string DefaultName { get; set; }
        Guid Guid { get; set; }
        bool HasAlreadyBeenOnline { get; set; }
        byte IndexChannel { get; set; }
        Int32 LockUserID { get; set; }
        uint LsmSerialNum { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        string Name { get; set; }
        byte Num { get; set; }
        CIPRemoteConstants.OnlineStatus Online { get; set; }
        byte PgmPrvMode { get; set; }
        int PlayerID { get; set; }

        string PlayerLiveTrainCamera { get; set; }
        uint PlayerLiveTrainLsmSN { get; set; }
        CIPRemoteConstants.Role Role { get; set; }
        byte RollGroupID { get; set; }
        bool IsMix { get; set; }
        /// <summary>
        /// Set takes another ICtrlPlayerItem as its source.
        /// </summary>
        void Set(ICtrlPlayerItem _PlayerItem);
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPlayerNode
    {
        /// <summary>
        /// Players are typed as ICtrlMedia, not ICtrlPlayerItem.
        /// </summary>
        ObservableCollection<ICtrlMedia> Players { get; set; }
        string StorageName { get; set; }
        bool IsChecked { get; set; }

    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlNestedSetTreeNode : IDisposable
    {
        /// <summary>
        /// Non-generic counterpart exposing Item as object; it shares the name of the generic
        /// interface, which C# allows because the type arity differs, and neither interface
        /// inherits the other.
        /// </summary>
        object Item { get; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Non-generic IComparable, so ordering goes through CompareTo(object).
    /// </summary>
    internal interface ICtrlNetworkStorage : IComparable, ICtrlCETreeNode
    {
        System.Drawing.Color Color { get; set; }
        string Description { get; set; }
        Image Icon { get; set; }
        UInt32 ID { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        string Name { get; set; }
        CIPRemoteConstants.Role Role { get; set; }
        /// <summary>
        /// StorageNodes and StorageNodesNoRight hold the same element type, so which nodes go in
        /// which list is up to the implementation.
        /// </summary>
        ICtrlObservableCollection<ICtrlStorageExtend> StorageNodes { get; set; }
        ICtrlObservableCollection<ICtrlStorageExtend> StorageNodesNoRight { get; set; }
        /// <summary>
        /// SubNetworks holds the same interface type, so networks can nest to any depth.
        /// </summary>
        ICtrlObservableCollection<ICtrlNetworkStorage> SubNetworks { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlNearLineAccessRightsEntry
    {
        /// <summary>
        /// One group name with separate read and write flags.
        /// </summary>
        string GroupName { get; set; }
        bool Read { get; set; }
        bool Write { get; set; }
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Observable IList
    /// </summary>
    public interface ICtrlObservableCollection<T> : IList<T>, ICloneable, INotifyCollectionChanged, INotifyPropertyChanged where T : class
    {
        /// <summary>
        /// An IList with cloning and both collection and property change notification; the class
        /// constraint on T rules out value-type items.
        /// </summary>
        void AddRange(IEnumerable<T> _itemToAdd);

        void Set(IEnumerable<T> _newContent);

        /// <summary>
        /// Move takes old and new indexes, while RemoveRange takes a start index and a count.
        /// </summary>
        void Move(int oldIndex, int newIndex);

        void RemoveRange(int _index, int _count);
    }
}
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlNewIngestObject
    {
        ICtrlBlock Block { get; set; }

        /// <summary>
        /// Source controllers and selected source items are plain List&lt;T&gt;, with no change
        /// notification.
        /// </summary>
        List<ICtrlDataSource> SourceControllerList { get; set; }
        List<ICtrlDataSourceItem> SelectedSourceItemList { get; set; }

        bool ModeEdit { get; set; }
        bool FromCopyMoveOtherTrack { get; set; }
        bool FromCopyMoveSameTrack { get; set; }

        bool FromChannelExplorer { get; set; }
        bool ChangeAllGroup { get; set; }

        ICtrlIDLSMEx IDLsmEx { get; set; }
        string TapeID { get; set; }
        string ClipName { get; set; }
        string UmID { get; set; }
        string VarID { get; set; }

        List<ICtrlDataSourceItem> ListOfSourceItem { get; set; }

        /// <summary>
        /// Added, removed and untouched source items are held in three separate lists next to the
        /// full ListOfSourceItem.
        /// </summary>
        List<ICtrlDataSourceItem> ListOfAddedSourceItem { get; set; }
        List<ICtrlDataSourceItem> ListOfRemovedSourceItem { get; set; }
        List<ICtrlDataSourceItem> ListOfUntouchedSourceItem { get; set; }

        ClipFrequencyEnum ClipFrequency { get; set; }
        CIPRemoteConstants.TC_TYPE TC_Type { get; set; }
        CIPRemoteConstants.LSM_Video VideoFormat { get; set; }
        TimeCode OneShotStartTime { get; set; }
        TimeCode OneShotStopTime { get; set; }
        /// <summary>
        /// The one-shot duration is an Int64, while RepeatDuration and RepeatEveryDuration are
        /// TimeCode values.
        /// </summary>
        Int64 OneShotDuration { get; set; }
        DateTime oneShotDate { get; set; }

        TimeCode RepeatStartTime { get; set; }
        TimeCode RepeatStopTime { get; set; }
        TimeCode RepeatDuration { get; set; }
        DateTime RepeatStartDate { get; set; }
        DateTime RepeatStopDate { get; set; }
        /// <summary>
        /// Repeat days are given as a list of DayOfWeek, and the repeat-every schedule has its own
        /// separate day list.
        /// </summary>
        List<DayOfWeek> RepeatFrequency { get; set; }

        DateTime RepeatEveryStartDateTime { get; set; }
        DateTime RepeatEveryStopDateTime { get; set; }
        TimeCode RepeatEveryEvery { get; set; }
        TimeCode RepeatEveryDuration { get; set; }
        List<DayOfWeek> RepeatEveryFrequency { get; set; }

        string[] Keywords { get; set; }
        CIPRemoteConstants.LsmClipProtectedStatus ProtectStatus { get; set; }
        byte InterestLevel { get; set; }
        CIPRemoteConstants.FillAndKeyType FillAndKeyType { get; set; }
        string Owner { get; set; }
        int CategoryID { get; set; }
        /// <summary>
        /// Publish targets are an int array, while bins appear both as BinIDList and as BinList
        /// objects.
        /// </summary>
        int[] PublishToList { get; set; }
        List<int> BinIDList { get; set; }
        ICtrlObservableCollection<ICtrlBin> BinList { get; set; }
        bool SelectDefaultBin { get; set; }
        ICtrlMetaDataProfile Profile { get; set; }
        ICtrlCategory Category { get; set; }
        string IDLsmExText { get; set; }
    }
}
