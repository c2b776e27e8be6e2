/*
 * Holds the logic-layer record of a media asset, with each attribute kept in a DataPrimitif or
 * DataEnum wrapper that is created once and then filled through CopyFrom. An Asset is either built
 * empty or built from a data-access IDAAsset. The IDAAsset path copies the scalar fields first and
 * then asks DAStatic for the asset's keywords, wrapping each one through LogicFactoryInternal.
 * Clone asks the same factory for a fresh ILogicInternalAsset, copies values into it and clones
 * the keyword list. Errors in both paths are logged under m_LogType and not rethrown, so callers
 * can receive a partly filled object.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using IpdDataObject;

namespace TORBETOR.IPDirector.Logic.LogicData {
    /// <summary>
    /// Logic-side asset that implements ILogicInternalAsset; other code reads and changes its
    /// values through the wrapper objects, not by replacing the properties.
    /// </summary>
    internal class Asset : ILogicInternalAsset {

        #region ILogicBinElem
        /// <summary>
        /// Fixed value, the same for every instance, so code working on generic bin elements can
        /// recognise this one as an asset.
        /// </summary>
        public CIPRemoteConstants.BinElemType BinElemType {
            get { return CIPRemoteConstants.BinElemType.BIN_ELEM_ASSET; }
        }
        /// <summary>
        /// The private setter means ID is only assigned in the constructor; later changes go
        /// through the wrapper's CopyFrom.
        /// </summary>
        public DataPrimitif<int>    ID                 {get; private set;}
        #endregion ILogicBinElem

        #region ILogicAsset
        /// <summary>
        /// The protected setters let a subclass swap a wrapper, while outside code can only change
        /// the value held inside it.
        /// </summary>
        public DataPrimitif<string> Name               {get; protected set;}
        public DataPrimitif<short>  LsmID              {get; protected set;}
        public DataPrimitif<short>  VirtualLsmID       {get; protected set;}
        public DataPrimitif<TimeCode> LimitIn          {get; protected set;}
        public DataPrimitif<TimeCode> LimitOut         {get; protected set;}
        public DataPrimitif<TimeCode> TCIn             {get; protected set;}
        public DataPrimitif<TimeCode> TCOut            {get; protected set;}
        public DataPrimitif<uint>   VirtualLsmSerialNum{get; protected set;}
        /// <summary>
        /// Like ID, the setter is private, so only this class can replace the Guid wrapper.
        /// </summary>
        public DataPrimitif<Guid>   Guid               {get; private set;}
        public DataPrimitif<DateTime> CreationDate     {get; protected set;}
        /// <summary>
        /// DataEnum pairs the enum type with byte as its stored form; the constructors and Clone
        /// copy it by casting it to DataPrimitif&lt;EnumWrapper&lt;...&gt;&gt;.
        /// </summary>
        public DataEnum<CIPRemoteConstants.FillAndKeyType, byte> FillAndKeyType { get; protected set; }
        public DataPrimitif<Guid>   FillKeyGuid        {get; protected set;}
        public DataPrimitif<int>    FillKeyID          {get; protected set;}
        public DataPrimitif<byte>   FillKeyPos         {get; protected set;}
        public DataPrimitif<byte>   InterestLevel      {get; protected set;}
        /// <summary>
        /// A plain list rather than a wrapper; it is filled from the data layer in the IDAAsset
        /// constructor and deep-copied item by item in Clone.
        /// </summary>
        public List<ILogicKeyword>  KWs                {get; protected set;}
        public DataPrimitif<int>    LimitDuration      {get; protected set;}
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryType { get; protected set; }
        public DataPrimitif<string> ThumbnailTCRefPath { get; protected set; }
        public DataPrimitif<char>   VirtualCamera      { get; protected set; }
        public DataPrimitif<string> VirtualDisplayLsmKey{ get; protected set; }
        public DataPrimitif<string> VirtualKeywords   {get; protected set;}
        public DataPrimitif<byte>   VirtualLsmNum      {get; protected set;}
        public DataPrimitif<string> VirtualUmid        {get; protected set;}
        public DataPrimitif<string> VirtualVarID       {get; protected set;}
        public DataPrimitif<string> Owner              {get; protected set;}
        public DataPrimitif<Boolean>AskForThumbnail { get; protected set; }
	    public DataPrimitif<int>    AssetItemResume    {get; protected set;}
        public DataPrimitif<int>    Category           {get; protected set;}
        public DataPrimitif<byte>   FromChannelExplorer{get; protected set;}
        public DataPrimitif<Guid>   GangGuid           {get; protected set;}
        public DataPrimitif<DateTime> InsertedDate     {get; protected set;}
        public DataPrimitif<int>    MSListID           {get; protected set;}
        public DataPrimitif<byte>   MSListPos          {get; protected set;}
        public DataPrimitif<int>    ProfileID          {get; protected set;}
        public DataPrimitif<string> StorageNameOffline {get; protected set;}
        public DataPrimitif<string> StorageNameOnline  {get; protected set;}
        public DataPrimitif<int>    TCDuration         {get; protected set;}
        public DataPrimitif<string> TapeID             {get; protected set;}
        public DataPrimitif<DateTime> ThumbnailLastQuery{get; protected set;}
        public DataPrimitif<TimeCode> TodLimitIn       {get; protected set;}
        public DataPrimitif<TimeCode> TodLimitOut      {get; protected set;}
        public DataPrimitif<TimeCode> TodTCIn          {get; protected set;}
        public DataPrimitif<TimeCode> TodTCOut         {get; protected set;}
        public DataPrimitif<byte>   VideoFormat        {get; protected set;}
        public DataPrimitif<bool>   VirtualCreatedForTimeLine { get; protected set; }
        public DataPrimitif<bool>   VirtualIs3D        {get; protected set;}
        public DataPrimitif<string> VirtualParticipantKeywords {get; protected set;}
        public DataPrimitif<string> VirtualSortLsmKey1 { get; protected set; }
        public DataPrimitif<string> VirtualSortLsmKey2 { get; protected set; }
        public DataPrimitif<string> VirtualSortLsmKey3 { get; protected set; }
        public DataPrimitif<string> VirtualSortLsmKey4 { get; protected set; }
        public DataPrimitif<string> VirtualSourceName  {get; protected set;}
        #endregion ILogicAsset

        #region Private member
        /// <summary>
        /// Serves as the log category in both catch blocks and as the string passed to
        /// CreateILogicKeyword; because it is a field initializer, it is already set when the
        /// IDAAsset constructor body runs.
        /// </summary>
        protected string m_LogType = "LogicData";
        #endregion Private member

        #region Constructor
        /// <summary>
        /// Allocates a new wrapper for each listed property, so the later CopyFrom calls always
        /// have a target; the IDAAsset constructor chains here through :this() before it copies
        /// anything.
        /// </summary>
        public Asset() {
            ID                   = new DataPrimitif<int>();
            Name                 = new DataPrimitif<string>();
            LsmID                = new DataPrimitif<short>();
            VirtualLsmID         = new DataPrimitif<short>();
            LimitIn              = new DataPrimitif<TimeCode>();
            LimitOut             = new DataPrimitif<TimeCode>();
            TCIn                 = new DataPrimitif<TimeCode>();
            TCOut                = new DataPrimitif<TimeCode>();
            VirtualLsmSerialNum  = new DataPrimitif<uint>();
            Guid                 = new DataPrimitif<Guid>();
            CreationDate         = new DataPrimitif<DateTime>();
            FillAndKeyType       = new DataEnum<CIPRemoteConstants.FillAndKeyType, byte>();
            FillKeyGuid          = new DataPrimitif<Guid>();
            FillKeyID            = new DataPrimitif<int>();
            FillKeyPos           = new DataPrimitif<byte>();
            InterestLevel        = new DataPrimitif<byte>();
            // KWs starts empty rather than null, so the Add loop in the IDAAsset constructor and
            // the foreach in Clone need no null check.
            KWs                  = new List<ILogicKeyword>();
            LimitDuration        = new DataPrimitif<int>();
            PrimaryType          = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
            ThumbnailTCRefPath   = new DataPrimitif<string>();
            VirtualCamera        = new DataPrimitif<char>();
            VirtualDisplayLsmKey = new DataPrimitif<string>();
            VirtualKeywords      = new DataPrimitif<string>();
            LsmID                = new DataPrimitif<short>();
            VirtualLsmNum        = new DataPrimitif<byte>();
            VirtualUmid          = new DataPrimitif<string>();
            VirtualVarID         = new DataPrimitif<string>();
            Owner                = new DataPrimitif<string>();
            AskForThumbnail      = new DataPrimitif<bool>();
            AssetItemResume      = new DataPrimitif<int>();
            Category             = new DataPrimitif<int>();
            FromChannelExplorer  = new DataPrimitif<byte>();
		    GangGuid             = new DataPrimitif<Guid>();
		    InsertedDate         = new DataPrimitif<DateTime>();
		    MSListID             = new DataPrimitif<int>();
		    MSListPos            = new DataPrimitif<byte>();
            ProfileID            = new DataPrimitif<int>();
		    StorageNameOffline   = new DataPrimitif<string>();
		    StorageNameOnline    = new DataPrimitif<string>();
		    TCDuration           = new DataPrimitif<int>();
		    TapeID               = new DataPrimitif<string>();
		    ThumbnailLastQuery   = new DataPrimitif<DateTime>();
		    TodLimitIn           = new DataPrimitif<TimeCode>();
		    TodLimitOut          = new DataPrimitif<TimeCode>();
		    TodTCIn              = new DataPrimitif<TimeCode>();
		    TodTCOut             = new DataPrimitif<TimeCode>();
            VideoFormat          = new DataPrimitif<byte>();
            VirtualCreatedForTimeLine = new DataPrimitif<bool>();
            VirtualIs3D          = new DataPrimitif<bool>();
            VirtualParticipantKeywords = new DataPrimitif<string>();
            VirtualSortLsmKey1   = new DataPrimitif<string>();
            VirtualSortLsmKey2   = new DataPrimitif<string>();
            VirtualSortLsmKey3   = new DataPrimitif<string>();
            VirtualSortLsmKey4   = new DataPrimitif<string>();
            VirtualSourceName    = new DataPrimitif<string>();
        }

        /// <summary>
        /// Fills this asset from a data-access object. A null _da leaves all the default wrappers
        /// from the chained constructor. An exception stops the copy at the failing line:
        /// properties assigned before it keep the copied values, later ones stay at their defaults,
        /// and the exception is only logged.
        /// </summary>
        public Asset(IDAAsset _da) :this(){
            try {
                if (_da != null) {
                    this.ID.CopyFrom(_da.ID);
                    this.Name.CopyFrom(_da.Name);
                    this.LsmID.CopyFrom(_da.VirtualLsmID);
                    this.VirtualLsmID.CopyFrom(_da.VirtualLsmID);
                    // The cast turns the data-access value into the DataPrimitif<TimeCode> form
                    // that CopyFrom takes; if the cast fails, the InvalidCastException goes to the
                    // catch below and the remaining fields stay at their defaults.
                    this.LimitIn.CopyFrom((DataPrimitif<TimeCode>)_da.LimitIn);
                    this.LimitOut.CopyFrom((DataPrimitif<TimeCode>)_da.LimitOut);
                    this.TCIn.CopyFrom((DataPrimitif<TimeCode>)_da.TCIn);
                    this.TCOut.CopyFrom((DataPrimitif<TimeCode>)_da.TCOut);
                    this.VirtualLsmSerialNum.CopyFrom(_da.VirtualLsmSerialNum);
                    this.Guid.CopyFrom(_da.Guid);
                    this.CreationDate.CopyFrom(_da.CreationDate);
                    // The DataEnum property takes the value in its DataPrimitif<EnumWrapper<...>>
                    // form, so the data-access value is cast to that shape first; PrimaryType
                    // below follows the same pattern.
                    this.FillAndKeyType.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.FillAndKeyType>>)_da.FillAndKeyType);
                    this.FillKeyGuid.CopyFrom(_da.FillKeyGuid);
                    this.FillKeyID.CopyFrom(_da.FillKeyID);
                    this.FillKeyPos.CopyFrom(_da.FillKeyPos);
                    this.InterestLevel.CopyFrom(_da.InterestLevel);
                    this.LimitDuration.CopyFrom(_da.LimitDuration);
                    this.PrimaryType.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.TC_PRIMARY>>)_da.PrimaryType);
                    this.ThumbnailTCRefPath.CopyFrom(_da.ThumbnailTCRefPath);
                    this.VirtualCamera.CopyFrom(_da.VirtualCamera);
                    this.VirtualDisplayLsmKey.CopyFrom(_da.VirtualDisplayLsmKey);
                    this.VirtualKeywords.CopyFrom(_da.VirtualKeywords);
                    this.VirtualLsmNum.CopyFrom(_da.VirtualLsmNum);
                    this.VirtualUmid.CopyFrom(_da.VirtualUmid);
                    this.VirtualVarID.CopyFrom(_da.VirtualVarID);
                    this.Owner.CopyFrom(_da.Owner);
                    this.Category.CopyFrom(_da.Category);
                    this.GangGuid.CopyFrom(_da.GangGuid);
                    this.InsertedDate.CopyFrom(_da.InsertedDate);
                    this.MSListID.CopyFrom(_da.MSListID);
                    this.MSListPos.CopyFrom(_da.MSListPos);
                    this.ProfileID.CopyFrom(_da.ProfileID);
                    this.TCDuration.CopyFrom(_da.TCDuration);
                    this.TapeID.CopyFrom(_da.TapeID);
                    this.ThumbnailLastQuery.CopyFrom(_da.ThumbnailLastQuery);
                    // The data-access names TodTCLimitIn and TodTCLimitOut feed the logic
                    // properties TodLimitIn and TodLimitOut.
                    this.TodLimitIn.CopyFrom((DataPrimitif<TimeCode>)_da.TodTCLimitIn);
                    this.TodLimitOut.CopyFrom((DataPrimitif<TimeCode>)_da.TodTCLimitOut);
                    this.TodTCIn.CopyFrom((DataPrimitif<TimeCode>)_da.TodTCIn);
                    this.TodTCOut.CopyFrom((DataPrimitif<TimeCode>)_da.TodTCOut);
                    this.VideoFormat.CopyFrom(_da.VideoFormat);
                    this.VirtualParticipantKeywords.CopyFrom(_da.VirtualParticipantKeywords);
                    this.VirtualSortLsmKey1.CopyFrom(_da.VirtualSortLsmKey1);
                    this.VirtualSortLsmKey2.CopyFrom(_da.VirtualSortLsmKey2);
                    this.VirtualSortLsmKey3.CopyFrom(_da.VirtualSortLsmKey3);
                    this.VirtualSortLsmKey4.CopyFrom(_da.VirtualSortLsmKey4);

                    // Keywords are fetched only after the scalar copies have succeeded, since an
                    // earlier exception skips this call. The data layer receives the whole
                    // IDAAsset rather than just an ID.
                    ReturnCodeGeneric<List<IDAKeyword>> keywordResult = DAStatic.Instance.AssetStatic.GetAssetKeywords(_da);
                    // The result is cast to ReturnCode and tested; when the test is false, KWs
                    // stays empty and nothing is logged.
                    if ((ReturnCode)keywordResult) {
                        foreach (IDAKeyword kw in keywordResult.ReturnValue) {
                            // Each data keyword becomes a logic keyword through the factory,
                            // passing m_LogType, and the order returned by the data layer is kept.
                            this.KWs.Add(LogicFactoryInternal.Instance.CreateILogicKeyword(m_LogType, kw));
                        }
                    }
                }
            } catch (Exception ex) {
                // The exception is logged and swallowed, so construction still completes and
                // returns an object that may be only partly filled.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Constructor

        #region Method
        /// <summary>
        /// Implements ICloneable by building a new asset through the factory, not with new Asset,
        /// so the copy is whatever type CreateILogicAsset returns. The copy works through the
        /// interface properties, so it reaches the new object's wrappers with CopyFrom. If a copy
        /// throws, the partly filled asset is still returned and the error is logged.
        /// </summary>
        public object Clone() {
            // The string argument is passed to the factory unchanged; it is a label and has no
            // effect on the copying below.
            ILogicInternalAsset asset = LogicFactoryInternal.Instance.CreateILogicAsset("LogicAssetItem - Clone");
            try {
                asset.ID.CopyFrom(this.ID);
                asset.Name.CopyFrom(this.Name);
                asset.LsmID.CopyFrom(this.LsmID);
                asset.VirtualLsmID.CopyFrom(this.VirtualLsmID);
                asset.LimitIn.CopyFrom(this.LimitIn);
                asset.LimitOut.CopyFrom(this.LimitOut);
                asset.TCIn.CopyFrom(this.TCIn);
                asset.TCOut.CopyFrom(this.TCOut);
                asset.VirtualLsmSerialNum.CopyFrom(this.VirtualLsmSerialNum);
                asset.Guid.CopyFrom(this.Guid);
                asset.CreationDate.CopyFrom(this.CreationDate);
                // this.FillAndKeyType is a DataEnum, so it is cast to the
                // DataPrimitif<EnumWrapper<...>> shape that CopyFrom on the target accepts, the
                // same shape the IDAAsset constructor uses.
                asset.FillAndKeyType.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.FillAndKeyType>>)this.FillAndKeyType);
                asset.FillKeyGuid.CopyFrom(this.FillKeyGuid);
                asset.FillKeyID.CopyFrom(this.FillKeyID);
                asset.FillKeyPos.CopyFrom(this.FillKeyPos);
                asset.InterestLevel.CopyFrom(this.InterestLevel);
                // Each keyword is cloned so the copy gets its own keyword objects instead of
                // sharing them with this asset. A keyword that is not ICloneable throws
                // InvalidCastException at the cast; for example, a failure on the second of three
                // keywords leaves the new asset with one keyword and with LimitDuration and every
                // later field at its defaults.
                foreach (ILogicKeyword kw in this.KWs) {
                    asset.KWs.Add((ILogicKeyword)((ICloneable)kw).Clone());
                }
                asset.LimitDuration.CopyFrom(this.LimitDuration);
                asset.PrimaryType.CopyFrom((DataPrimitif<EnumWrapper<CIPRemoteConstants.TC_PRIMARY>>)this.PrimaryType);
                asset.ThumbnailTCRefPath.CopyFrom(this.ThumbnailTCRefPath);
                asset.VirtualCamera.CopyFrom(this.VirtualCamera);
                asset.VirtualDisplayLsmKey.CopyFrom(this.VirtualDisplayLsmKey);
                asset.VirtualKeywords.CopyFrom(this.VirtualKeywords);
                asset.VirtualLsmNum.CopyFrom(this.VirtualLsmNum);
                asset.VirtualUmid.CopyFrom(this.VirtualUmid);
                asset.VirtualVarID.CopyFrom(this.VirtualVarID);
                asset.Owner.CopyFrom(this.Owner);
                asset.Category.CopyFrom(this.Category);
                asset.GangGuid.CopyFrom(this.GangGuid);
                asset.InsertedDate.CopyFrom(this.InsertedDate);
                asset.MSListID.CopyFrom(this.MSListID);
                asset.MSListPos.CopyFrom(this.MSListPos);
                asset.ProfileID.CopyFrom(this.ProfileID);
                asset.TCDuration.CopyFrom(this.TCDuration);
                asset.TapeID.CopyFrom(this.TapeID);
                asset.ThumbnailLastQuery.CopyFrom(this.ThumbnailLastQuery);
                asset.TodLimitIn.CopyFrom(this.TodLimitIn);
                asset.TodLimitOut.CopyFrom(this.TodLimitOut);
                asset.TodTCIn.CopyFrom(this.TodTCIn);
                asset.TodTCOut.CopyFrom(this.TodTCOut);
                asset.VideoFormat.CopyFrom(this.VideoFormat);
                asset.VirtualParticipantKeywords.CopyFrom(this.VirtualParticipantKeywords);
                asset.VirtualSortLsmKey1.CopyFrom(this.VirtualSortLsmKey1);
                asset.VirtualSortLsmKey2.CopyFrom(this.VirtualSortLsmKey2);
                asset.VirtualSortLsmKey3.CopyFrom(this.VirtualSortLsmKey3);
                asset.VirtualSortLsmKey4.CopyFrom(this.VirtualSortLsmKey4);
                // These six fields are copied here after the others, so values set on this
                // instance after construction also reach the clone.
                asset.FromChannelExplorer.CopyFrom(this.FromChannelExplorer);
                asset.VirtualCreatedForTimeLine.CopyFrom(this.VirtualCreatedForTimeLine);
                asset.VirtualIs3D.CopyFrom(this.VirtualIs3D);
                asset.StorageNameOffline.CopyFrom(this.StorageNameOffline);
                asset.StorageNameOnline.CopyFrom(this.StorageNameOnline);
                asset.VirtualSourceName.CopyFrom(this.VirtualSourceName);
            } catch (Exception ex) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }        
            // Returned as object to match ICloneable, so callers cast it back to
            // ILogicInternalAsset or a related interface.
            return asset;
        }

        /// <summary>
        /// Gives a display string for the asset. When the Name wrapper exists and is not IsNull,
        /// its Value is returned; otherwise object.ToString is used, which gives the type's full
        /// name, for example an asset whose Name IsNull prints as
        /// TORBETOR.IPDirector.Logic.LogicData.Asset.
        /// </summary>
        public override string ToString() {
            // The null check guards against a subclass setting Name to null through the protected
            // setter; IsNull then separates an existing wrapper that holds no value from one that
            // does.
            if (this.Name != null && !this.Name.IsNull) {
                return this.Name.Value;
            }
            return base.ToString();
        }
        #endregion Method
    }
}
