/*
 * Declares the database contracts for an asset item: one full-row interface and many narrow
 * projection interfaces over the same record. The full interface wraps each column in a holder:
 * DataPrimitif for plain values, DataEnum for CIPRemoteConstants enums (always paired with byte),
 * and DataObject for TimeCode values. It also exposes the owning asset, the published group ids,
 * and a few operations whose results come back in ReturnCode wrappers. The projection interfaces
 * carry only a handful of columns as plain or nullable CLR types, mostly with setters. A column
 * can have a different CLR type in one projection than in the full interface, so values that move
 * between them need an explicit conversion.
 */
#region USING
using System;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion
#region NAMESPACE
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{   
    /// <summary>
    /// Represents a type that abstract AssetItem from DataBase
    /// </summary>
    internal interface IDAAssetItem: IDAGangable<IDAAssetItem>
    {
        /// <summary>
        /// Every column below is read-only here, so a consumer can read the holder but cannot swap
        /// it for another; any change has to go through the holder object itself.
        /// </summary>
        DataPrimitif<int                                                    > ID						{get;}
        /// <summary>
        /// AssetID carries only the key of the owning asset; the Asset member further down returns
        /// the asset itself as an IDAAsset.
        /// </summary>
        DataPrimitif<int                                                    > AssetID                   {get;}
        DataPrimitif<int                                                    > MediaItemID               {get;}
        /// <summary>
        /// The second type argument byte is the same for every DataEnum in this interface, so each
        /// enum column here is declared over byte.
        /// </summary>
        DataEnum   <CIPRemoteConstants.AssetItemType            , byte      > Type                      {get;}
        DataPrimitif<bool                                                   > IsTrain                   {get;}
        DataPrimitif<string                                                 > Name                      {get;}
        /// <summary>
        /// LsmSerialNum (uint), LsmNum (byte), LsmID (short) and Camera (char) form a group that
        /// many projections below repeat, not always with the same CLR types.
        /// </summary>
        DataPrimitif<uint                                                   > LsmSerialNum              {get;}
        DataPrimitif<byte                                                   > LsmNum                    {get;}
        DataPrimitif<short                                                  > LsmID                     {get;}
        /// <summary>
        /// Camera is a char here and in IDAAssetItemInfo, but a String in the NameLsmIdCam and
        /// LsmSerialNumCam projections, so going between them means converting a single character
        /// to a string or back.
        /// </summary>
        DataPrimitif<char                                                   > Camera                    {get;}
        DataPrimitif<string                                                 > ClipLouthID               {get;}
        DataPrimitif<string                                                 > ClipMaterialID            {get;}
        DataPrimitif<byte                                                   > CameraPref                {get;}
        DataPrimitif<string                                                 > SourceLouthID             {get;}
        /// <summary>
        /// Status is a non-null DataEnum here, while
        /// IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID exposes it as
        /// Nullable&lt;SQLStatus&gt;, so code that reads it through that projection has to handle
        /// null.
        /// </summary>
        DataEnum   <CIPRemoteConstants.SQLStatus                , byte      > Status                    {get;}      
        DataEnum   <CIPRemoteConstants.Role                     , byte      > Role                      {get;}           
        DataEnum   <CIPRemoteConstants.Mode                     , byte      > Mode                      {get;}
        DataEnum   <CIPRemoteConstants.OnlineStatus             , byte      > Online                    {get;}            
        DataPrimitif<DateTime                                               > MaterialCreationDate      {get;}
        /// <summary>
        /// ProtectIn, ProtectOut, BorneIn and BorneOut are uint, so they can never be negative;
        /// they can hold values up to 4,294,967,295.
        /// </summary>
        DataPrimitif<uint                                                   > ProtectIn                 {get;}
        DataPrimitif<uint                                                   > ProtectOut                {get;}
        DataPrimitif<uint                                                   > BorneIn                   {get;}
        /// <summary>
        /// IDAAssetItemIDAssetIDTapeID exposes this column as Int32 AssetItemBorneOut; a value such
        /// as 3,000,000,000 fits in this uint but is above the Int32 maximum of 2,147,483,647.
        /// </summary>
        DataPrimitif<uint                                                   > BorneOut                  {get;}
        DataPrimitif<string                                                 > FillAndKeyLouthID         {get;}
        DataEnum   <CIPRemoteConstants.AssetItemSLSMType        , byte      > NbChannelAV               {get;}
        DataPrimitif<int                                                    > AspectRatio               {get;}
        DataPrimitif<byte                                                   > VideoFormat               {get;}
        DataPrimitif<byte                                                   > VideoFrequency            {get;}
        DataPrimitif<byte                                                   > VideoCompressionType      {get;}
        DataPrimitif<ushort                                                 > VideoCompressionRate      {get;}        
        DataPrimitif<int                                                    > VideoWrapper              {get;}
        DataPrimitif<int                                                    > IpdVideoFormat            {get;}
        DataPrimitif<int                                                    > VideoMode                 {get;}
        DataPrimitif<byte                                                   > AudioType                 {get;}
        DataPrimitif<byte                                                   > VBI                       {get;}
        DataPrimitif<string                                                 > DisplayLsmKey             {get;}
        DataPrimitif<string                                                 > SortLsmKey1               {get;}
        DataPrimitif<string                                                 > SortLsmKey2               {get;}
        DataPrimitif<string                                                 > SortLsmKey3               {get;}
        DataPrimitif<string                                                 > SortLsmKey4               {get;}
        /// <summary>
        /// DiffStatus is a raw byte here, but IDAAssetItemBlocDCData types it as
        /// CIPRemoteConstants.LsmClipStatus, so one of the two views needs a cast.
        /// </summary>
        DataPrimitif<byte                                                   > DiffStatus                {get;}         
        DataPrimitif<short                                                  > ProtectedStatus           {get;}
        DataPrimitif<short                                                  > CClipVersion              {get;}
        DataPrimitif<byte                                                   > OperationPending          {get;}       
        DataPrimitif<byte                                                   > XFileStatus               {get;}        
        DataPrimitif<string                                                 > Owner                     {get;}      
        /// <summary>
        /// PublishedGroupList is a single string, while PublishedGroupIds below gives the group ids
        /// as a List&lt;int&gt;.
        /// </summary>
        DataPrimitif<string                                                 > PublishedGroupList        {get;}
        DataPrimitif<byte                                                   > RetryCounter              {get;}      
        DataPrimitif<DateTime                                               > LastCreationRequest       {get;}
        DataPrimitif<string                                                 > GroupGuid                 {get;}
        DataPrimitif<DateTime                                               > PurgeDate                 {get;}
        /// <summary>
        /// These eight TimeCode members form In/Out pairs for TC and Limit, each in a Tod and a
        /// User variant; IDAAssetItemBlocDCData carries only a single LimitIn/LimitOut pair as
        /// plain TimeCode.
        /// </summary>
        DataObject <TimeCode                                                > AssetItemTodTCIn          {get;}
        DataObject <TimeCode                                                > AssetItemTodTCOut         {get;}
        DataObject <TimeCode                                                > AssetItemTodLimitIn       {get;}
        DataObject <TimeCode                                                > AssetItemTodLimitOut      {get;}
        DataObject <TimeCode                                                > AssetItemUserTCIn         {get;}
        DataObject <TimeCode                                                > AssetItemUserTCOut        {get;}
        DataObject <TimeCode                                                > AssetItemUserLimitIn      {get;}
        DataObject <TimeCode                                                > AssetItemUserLimitOut     {get;}
        /// <summary>
        /// GroupType is a byte here but CIPRemoteConstants.GroupType in
        /// IDAAssetItemGroupGuidAndType, so mapping between the two needs an enum cast.
        /// </summary>
        DataPrimitif<byte                                                   > GroupType                 {get;}
        DataPrimitif<string                                                 > Filename                  {get;}
        DataPrimitif<int                                                    > TargetID                  {get;}
        DataPrimitif<int                                                    > DirectoryID               {get;}
        DataObject <TimeCode                                                > ProgressTimeCode          {get;}
        DataPrimitif<Guid                                                   > Guid                      {get;}
        DataPrimitif<byte                                                   > AudioMode                 {get;}
        DataObject <TimeCode                                                > AssetItemTodLimitOutOld   {get;}
        DataEnum   <CIPRemoteConstants.AssetItemError , byte      > HasError                  {get;}
        DataPrimitif<int                                                    > OldAssetID                {get;}
        DataPrimitif<string                                                 > ThirdParty_ID             {get;}
        DataPrimitif<string                                                 > VarID                     {get;}
        DataEnum   <CIPRemoteConstants.AssetItemMaster, byte      > IsMaster                  {get;}
        DataPrimitif<bool	                                                > CreatedForTimeLine        {get;}
        DataPrimitif<int                                                    > StorageID                 {get;}
        DataPrimitif<string                                                 > SourceName                {get;}
        DataEnum   <CIPRemoteConstants.OperationAskedFrom       , byte      > OperationAskedFrom        {get;}

        // Stereo 3D
        DataPrimitif<bool>                                                  Is3D                        {get;}
        /// <summary>
        /// AudioCodec puts the closing angle bracket right after byte, unlike the aligned columns
        /// around it; the declared type is the same DataPrimitif&lt;byte&gt; either way.
        /// </summary>
        DataPrimitif<byte>                                                  AudioCodec                  {get;}

        DataObject <TimeCode                                                > TCSourceTOD               {get;}
        DataObject <TimeCode                                                > TCSourceUSR               {get;}
        /// <summary>
        /// PrimaryTypeTCSource picks one of the TC_PRIMARY values and sits next to the TCSourceTOD
        /// and TCSourceUSR pair; IDAAssetItemIDPrimaryTypeTCSource exposes it on its own with a
        /// setter.
        /// </summary>
        DataEnum   <CIPRemoteConstants.TC_PRIMARY               , byte      > PrimaryTypeTCSource       {get;}

        DataPrimitif<bool                                                   > AskForThumbnail           {get;}
        /// <summary>
        /// OffsetTC is a long held in a DataPrimitif, and GetOffsetTC below returns the same width
        /// as a bare Int64.
        /// </summary>
        DataPrimitif<long                                                   > OffsetTC                  {get;}

        DataPrimitif<int                                                    > SourceAssetItemID         {get;}
        DataPrimitif<bool                                                   > IsLight                   {get;}

        //Depreciated methods
        DataObject <TimeCode                                                > DoNotUseAssetItemTodLimitInWithoutTypeForOptimization                 {get;}
        /// <summary>
        /// Each DoNotUse member has the same TimeCode holder type as the prefix-free member from
        /// Tod/User TC and Limit above with the same name.
        /// </summary>
        DataObject <TimeCode                                                > DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization                {get;}
        DataObject <TimeCode                                                > DoNotUseAssetItemTodTCInWithoutTypeForOptimization                    {get;}
        DataObject <TimeCode                                                > DoNotUseAssetItemTodTCOutWithoutTypeForOptimization                   {get;}
        DataObject <TimeCode                                                > DoNotUseAssetItemUserLimitInWithoutTypeForOptimization                {get;}
        DataObject <TimeCode                                                > DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization               {get;}
        DataObject <TimeCode                                                > DoNotUseAssetItemUserTCInWithoutTypeForOptimization                   {get;}
        DataObject <TimeCode                                                > DoNotUseAssetItemUserTCOutWithoutTypeForOptimization                  {get;}                
        /// <summary>
        /// Asset returns the related asset as an IDAAsset, so a caller can move from an item to its
        /// asset without a second lookup by AssetID.
        /// </summary>
        IDAAsset                                                              Asset                       {get;}
        /// <summary>
        /// PublishedGroupIds is a List&lt;int&gt;, which lets callers call Add or Remove on the
        /// list they get back.
        /// </summary>
        List<int>                                                             PublishedGroupIds           {get;}        
        IDAIDLSMEx                                                            GetIDLSMEx();
        Int64                                                                 GetOffsetTC();
        int                                                                   GetProprioID();
        
        /// <summary>
        /// Because the default sits on the interface, calls made through IDAAssetItem that leave
        /// out _force pass false, whatever default an implementing class declares; the
        /// Nullable&lt;bool&gt; result can be true, false or null.
        /// </summary>
        ReturnCodeGeneric<Nullable<bool>>                                     BreakAssetCoherence(bool _force = false);
        /// <summary>
        /// The storage priority depends on the EdlActionType argument and comes back as an int
        /// inside ReturnCodeGeneric, so callers read the value from the wrapper, not directly.
        /// </summary>
        ReturnCodeGeneric<int>                                                GetStoragePriorityValue(CIPRemoteConstants.EdlActionType _actionType);        
    }

    /// <summary>
    /// A lightweight row of six columns; only ID and Type are non-nullable, so the other four must
    /// be checked for null before use.
    /// </summary>
    internal interface IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID
    {
        int                                       ID                {get;}
        CIPRemoteConstants.AssetItemType         Type              {get;}
        Nullable<CIPRemoteConstants.SQLStatus>   Status            {get;}
        Nullable<byte>                           RetryCounter      {get;}
        Nullable<uint>                           LsmSerialNum      {get;}
        /// <summary>
        /// This projection names its column SourceItemID, while the full interface has
        /// SourceAssetItemID, so mapping between them has to be written by name.
        /// </summary>
        Nullable<int>                            SourceItemID      {get;}
    }

    /// <summary>
    /// The three name and storage members come from the base interface declared just below; this
    /// one adds only the LSM id and the camera.
    /// </summary>
    internal interface IDAAssetItemNameLsmIdCamStorageNameNumUser : IDAAssetItemNameStorageNameNumUser
    {
        /// <summary>
        /// AssetItemLsmId is Int16, the same width as LsmID in the full interface, so the value
        /// needs no conversion.
        /// </summary>
        Int16 AssetItemLsmId {get;set;}
        String AssetItemCamera {get;set;}
    }
    internal interface IDAAssetItemNameStorageNameNumUser
    {       
        String AssetItemName {get;set;}
        String StorageName {get;set;}
        Byte StorageNumUser {get;set;}
    }

    /// <summary>
    /// All four members are settable, so a result row can fill them one at a time; the camera is a
    /// String here as well.
    /// </summary>
    internal interface IDAAssetItemLsmSerialNumCamNameMediaItemName
    {
        UInt32 AssetItemLsmSerialNum {get;set;}
        String MediaItemName {get;set;}
        String AssetItemCamera {get;set;}
        String AssetItemName {get;set;}
    }

    internal interface IDAAssetItemGroupGuidAndType
    {
        String GroupGuid {get;set;}
        CIPRemoteConstants.GroupType GroupType {get;set;}
    }

    internal interface IDAAssetItemIDVarID
    {
        /// <summary>
        /// Unlike the read-only ID holder of the full interface, this ID is a plain settable Int32.
        /// </summary>
        Int32 ID {get;set;}
        String VarID {get;set;}
    }

	internal interface IDAAssetItemLimitDuration
    {
        /// <summary>
        /// LimitDuration is a plain TimeCode, not a DataObject holder, and the two source ids are
        /// nullable, so a row may have neither.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode LimitDuration {get;set;}
        Nullable<Int32> SourceItemID {get;set;}
        Nullable<Int32> SourceID {get;set;}
        String Name {get;set;}
        Int32 ID{get;set;}
    }

	/// <summary>
	/// Mode, Type and IsMaster are non-nullable enums here, so each row of this projection always
	/// has a value for all three.
	/// </summary>
	internal interface IDAAssetItemModeType
    {
        CIPRemoteConstants.Mode Mode {get;set;}
        CIPRemoteConstants.AssetItemType Type { get; set; }
        CIPRemoteConstants.AssetItemMaster IsMaster { get; set; }
        int MediaItemID { get;set;}
    }
    
    /// <summary>
    /// The serial number, LSM id and camera members come from IDALsmSerialNumLsmIDCamera; only
    /// AssetItemName and StorageNumUser are added here.
    /// </summary>
    internal interface IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr : IDALsmSerialNumLsmIDCamera
    {
        String AssetItemName {get;set;}
        byte StorageNumUser {get;set;}
    }

    /// <summary>
    /// Adds only StorageName to the serial number, LSM id, camera, name and StorageNumUser members
    /// inherited from the base.
    /// </summary>
    internal interface IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName : IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr, IDALsmSerialNumLsmIDCamera
    {
        String StorageName {get;set;}
    }

    internal interface IDAAssetItemIDAssetIDTapeID
    {
        int AssetItemID { get; set; }
        int AssetID { get; set; }
        string AssetTapeID { get; set; }
        /// <summary>
        /// AssetItemBorneOut is an Int32, while BorneOut in the full interface is a uint.
        /// </summary>
        Int32 AssetItemBorneOut { get; set; }
    }

    /// <summary>
    /// Carries the item key and Guid with the asset key and name, plus the LSM, clip, VarID and
    /// Type columns, all settable.
    /// </summary>
    internal interface IDAAssetItemIDGuidAssetID
    {
        Int32 AssetItemID { get; set; }
        Guid AssetItemGuid { get; set; }
        Int32 AssetID { get; set; }
        String AssetName { get; set; }
        UInt32 LsmSerialNum { get; set; }
        Int16 LsmID { get; set; }
        String ClipLouthID { get; set; }
        String VarID { get; set; }
        String ClipMaterialID { get;set; }
        CIPRemoteConstants.AssetItemType Type { get; set; }
    }

    /// <summary>
    /// Adds the asset's own Guid, so a row carries both the item and the asset Guid.
    /// </summary>
    internal interface IDAAssetItemIDGuidAssetIDGuid : IDAAssetItemIDGuidAssetID
    {
        Guid AssetGuid { get; set; }
    }

    /// <summary>
    /// Read-only view of the LSM identification with SourceLouthID and Name, with Camera typed as
    /// char as in the full interface.
    /// </summary>
    internal interface IDAAssetItemInfo
    {
        UInt32 LsmSerialNum{ get; }
        Int16 LsmID{ get; }
        Char Camera{ get; }
        String SourceLouthID { get; }
        String Name { get; }
    }

    internal interface IDAAssetItemIDPrimaryTypeTCSource
    {
        Int32 ID { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTypeTCSource { get; set; }
    }

    /// <summary>
    /// The base pair of asset and item keys; the two interfaces below add the LSM identification or
    /// OperationPending on top of it.
    /// </summary>
    internal interface IDAAssetItemAsset
    {
        Int32 AssetID { get; }
        Int32 AssetItemID { get; }
    }

    /// <summary>
    /// LsmID, LsmSerialNum and Camera keep the same CLR types as in the full interface, so values
    /// copy across without conversion.
    /// </summary>
    internal interface IDAAssetItemAssetLsmIDLsmSerialNumCamera : IDAAssetItemAsset
    {
        Int16 LsmID { get; }
        UInt32 LsmSerialNum { get; }
        Char Camera { get; }
    }

    /// <summary>
    /// OperationPending is a byte, the same type as in the full interface.
    /// </summary>
    internal interface IDAAssetItemAssetOperationPending : IDAAssetItemAsset
    {
        Byte OperationPending { get; }
    }

    /// <summary>
    /// Unlike the full interface, this projection gives DiffStatus a typed LsmClipStatus and
    /// exposes one LimitIn/LimitOut pair as plain TimeCode values.
    /// </summary>
    internal interface IDAAssetItemBlocDCData
    {
        Int32 ID { get; set; }
        Int32 AssetID { get; set; }
        UInt32 LsmSerialNum { get; set; }
        CIPRemoteConstants.SQLStatus Status { get; set; }
        CIPRemoteConstants.LsmClipStatus DiffStatus { get; set; }
        CIPRemoteConstants.AssetItemType Type { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        CIPRemoteConstants.AssetItemError HasError { get; set; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode LimitIn { get; set; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode LimitOut { get; set; }
    }

    /// <summary>
    /// Adds the item key, IsMaster and Name to the members of
    /// IDAAssetGuidAssetItemVarIdClipLouthID.
    /// </summary>
    internal interface IDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID : IDAAssetGuidAssetItemVarIdClipLouthID
    {
        Int32 AssetItemID { get; set; }
        CIPRemoteConstants.AssetItemMaster IsMaster { get; set; }
        String Name { get; set; }
    }
}
#endregion
