/*
 * Holds one clip as a set of wrapper objects (DataPrimitif, DataEnum, DataObject) and converts it
 * from and to the IDAClip record used by the data-access layer. The parameterless constructor
 * allocates every wrapper up front. The IDAClip constructor, Clone and ToIDA can therefore fill or
 * read each member with CopyFrom without null checks. On the way in, each keyword is resolved
 * through the keyword manager into an ILogicKeyword. On the way out, it is reduced to its text.
 * LimitIn, LimitOut, TCIn and TCOut store nothing themselves: they return the TOD or USR backing
 * chosen by PrimaryType. Each of the three conversion paths catches exceptions and logs them under
 * m_LogType.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DAFactory = TORBETOR.IPDirector.DataAccess.DAFactory;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using LogicFactoryInternal = TORBETOR.IPDirector.Logic.LogicFactoryInternal;
using LogicStatic = TORBETOR.IPDirector.Logic.LogicStatic;
using LogicStaticInternal = TORBETOR.IPDirector.Logic.LogicStaticInternal;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Every private-set wrapper in the region below is assigned only in the parameterless
    /// constructor and is afterwards filled in place through CopyFrom, so a caller holding one of
    /// these wrappers keeps seeing the same instance; only Keywords and MetaDataProfile are ever
    /// replaced wholesale.
    /// </summary>
    internal class Clip : ILogicClipInternal
    {
        #region ILogicClip interface

        public DataPrimitif<char> Camera { get; private set; }
        public DataPrimitif<byte> FillAndKeyType { get; private set; }
        public DataPrimitif<int> IPClipID { get; private set; }
        public DataPrimitif<string> IPClipName { get; private set; }
        public DataPrimitif<byte> InterestLevel { get; private set; }
        /// <summary>
        /// Returns LimitInTOD when PrimaryType.Value is TC_PRIMARY.TOD and LimitInUSR for any other
        /// value; since the backing wrapper itself is returned, a CopyFrom on LimitIn writes
        /// straight into that backing and leaves the other one untouched.
        /// </summary>
        public DataObject<TimeCode> LimitIn { get { if (PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TOD) return LimitInTOD; else return LimitInUSR; } }
        /// <summary>
        /// Same TOD/USR choice as LimitIn, between LimitOutTOD and LimitOutUSR.
        /// </summary>
        public DataObject<TimeCode> LimitOut { get { if (PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TOD) return LimitOutTOD; else return LimitOutUSR; } }
        public DataPrimitif<short> LsmID { get; private set; }
        public DataPrimitif<uint> LsmSerialNum { get; private set; }
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryType { get; private set; }
        public DataPrimitif<int> TCDuration { get; private set; }
        /// <summary>
        /// Picks TCInTOD or TCInUSR by the same PrimaryType test; switching PrimaryType from TOD to
        /// another value makes TCIn return the USR backing with whatever it holds, not a converted
        /// timecode.
        /// </summary>
        public DataObject<TimeCode> TCIn { get { if (PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TOD) return TCInTOD; else return TCInUSR; } }
        /// <summary>
        /// Same TOD/USR choice as TCIn, between TCOutTOD and TCOutUSR.
        /// </summary>
        public DataObject<TimeCode> TCOut { get { if (PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TOD) return TCOutTOD; else return TCOutUSR; } }
        public DataPrimitif<string> FileName { get; private set; }
        public DataObject<TimeCode> LimitInTOD { get; private set; }
        public DataObject<TimeCode> LimitInUSR { get; private set; }
        public DataObject<TimeCode> LimitOutTOD { get; private set; }
        public DataObject<TimeCode> LimitOutUSR { get; private set; }
        public DataPrimitif<string> SourceName { get; private set; }
        public DataObject<TimeCode> TCInTOD { get; private set; }
        public DataObject<TimeCode> TCInUSR { get; private set; }
        public DataObject<TimeCode> TCOutTOD { get; private set; }
        public DataObject<TimeCode> TCOutUSR { get; private set; }
        public DataPrimitif<string> ThirdParty_ID { get; private set; }
        public DataPrimitif<byte> VideoFormat { get; private set; }
        public DataPrimitif<byte> AspectRatio { get; private set; }
        public DataPrimitif<byte> AudioType { get; private set; }
        public DataPrimitif<uint> BorneIn { get; private set; }
        public DataPrimitif<uint> BorneOut { get; private set; }
        public DataPrimitif<byte> CameraPref { get; private set; }
        public DataPrimitif<int> Category { get; private set; }
        public DataPrimitif<string> ClipLouthID { get; private set; }
        public DataPrimitif<string> GroupGuid { get; private set; }
        public DataPrimitif<byte> GroupType { get; private set; }
        public DataPrimitif<int> LimitDuration { get; private set; }
        public DataPrimitif<int> MSListID { get; private set; }
        public DataPrimitif<byte> MSListPos { get; private set; }
        public DataPrimitif<DateTime> MaterialCreationDate { get; private set; }
        public DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV { get; private set; }
        /// <summary>
        /// Backing field for Owner; in the code shown it is only reached through the Owner
        /// property.
        /// </summary>
        private DataPrimitif<string> m_Owner;
        public DataPrimitif<string> Owner { get { return m_Owner; } private set { m_Owner = value; } }
        public DataPrimitif<int> ProfileID { get; private set; }
        public DataPrimitif<uint> ProtectIn { get; private set; }
        public DataPrimitif<uint> ProtectOut { get; private set; }
        public DataEnum<CIPRemoteConstants.LsmClipProtectedStatus, short> ProtectedStatus { get; private set; }
        public DataPrimitif<string> SortLsmKey1 { get; private set; }
        public DataPrimitif<string> SortLsmKey2 { get; private set; }
        public DataPrimitif<string> SortLsmKey3 { get; private set; }
        public DataPrimitif<string> SortLsmKey4 { get; private set; }
        public DataPrimitif<string> TapeID { get; private set; }
        public DataPrimitif<string> ThumbnailTCRefPath { get; private set; }
        public DataPrimitif<string> VarID { get; private set; }
        public DataPrimitif<ushort> VideoCompressionRate { get; private set; }
        public DataPrimitif<byte> VideoCompressionType { get; private set; }
        public DataEnum<CIPRemoteConstants.MakeClipSource, byte> FromChannelExplorer { get; private set; }
        /// <summary>
        /// Unlike the wrappers above, these have public setters, and Clone assigns them on the new
        /// clip rather than copying into existing objects.
        /// </summary>
        public DataObject<ILogicKeyword>[] Keywords { get; set; }
        public ILogicMetaDataProfile MetaDataProfile { get; set; }
        /// <summary>
        /// A plain bool, not a wrapper, so it has no null state and is carried across each
        /// conversion by simple assignment.
        /// </summary>
        public bool MetadataWasChanged { get; set; }
        public DataPrimitif<Guid> AssetGuid { get; private set; }
        public DataPrimitif<int> AssetID { get; private set; }
        public DataPrimitif<string> ClipMaterialID { get; private set; }
        public DataPrimitif<string> DisplayLsmKey { get; private set; }
        public DataPrimitif<Guid> FillAndKeyGuid { get; private set; }
        public DataPrimitif<string> FillAndKeyLouthID { get; private set; }
        public DataPrimitif<Guid> GangGuid { get; private set; }
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; private set; }
        public DataPrimitif<byte> XFileStatus { get; private set; }
        public DataPrimitif<bool> IsLight { get; private set; }
        public DataPrimitif<byte> SQLStatus { get; private set; }
        public DataEnum<CIPRemoteConstants.LsmClipStatus, byte> DiffStatus { get; private set; }
        #endregion // ILogicClip interface

        /// <summary>
        /// Category tag handed to the log by every catch block in this class.
        /// </summary>
        protected string m_LogType = "LogicData";

        /// <summary>
        /// Creates an empty wrapper for every member so that no property is null after
        /// construction, which each CopyFrom call elsewhere in the class depends on.
        /// </summary>
        public Clip()
        {
            this.Camera = new DataPrimitif<char>();
            this.FillAndKeyType = new DataPrimitif<byte>();
            this.IPClipID = new DataPrimitif<int>();
            this.IPClipName = new DataPrimitif<string>();
            this.InterestLevel = new DataPrimitif<byte>();
            this.LsmID = new DataPrimitif<short>();
            this.LsmSerialNum = new DataPrimitif<uint>();
            this.PrimaryType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
            this.TCDuration = new DataPrimitif<int>();
            this.FileName = new DataPrimitif<string>();
            this.LimitInTOD = new DataObject<TimeCode>();
            this.LimitInUSR = new DataObject<TimeCode>();
            this.LimitOutTOD = new DataObject<TimeCode>();
            this.LimitOutUSR = new DataObject<TimeCode>();
            this.SourceName = new DataPrimitif<string>();
            this.TCInTOD = new DataObject<TimeCode>();
            this.TCInUSR = new DataObject<TimeCode>();
            this.TCOutTOD = new DataObject<TimeCode>();
            this.TCOutUSR = new DataObject<TimeCode>();
            this.ThirdParty_ID = new DataPrimitif<string>();
            this.VideoFormat = new DataPrimitif<byte>();
            this.AspectRatio = new DataPrimitif<byte>();
            this.AudioType = new DataPrimitif<byte>();
            this.BorneIn = new DataPrimitif<uint>();
            this.BorneOut = new DataPrimitif<uint>();
            this.CameraPref = new DataPrimitif<byte>();
            this.Category = new DataPrimitif<int>();
            this.ClipLouthID = new DataPrimitif<string>();
            this.GroupGuid = new DataPrimitif<string>();
            this.GroupType = new DataPrimitif<byte>();
            this.LimitDuration = new DataPrimitif<int>();
            this.MSListID = new DataPrimitif<int>();
            this.MSListPos = new DataPrimitif<byte>();
            this.MaterialCreationDate = new DataPrimitif<DateTime>();
            this.NbChannelAV = new DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte>();
            this.Owner = new DataPrimitif<string>();
            this.ProfileID = new DataPrimitif<int>();
            this.ProtectIn = new DataPrimitif<uint>();
            this.ProtectOut = new DataPrimitif<uint>();
            this.ProtectedStatus = new DataEnum<CIPRemoteConstants.LsmClipProtectedStatus, short>();
            this.SortLsmKey1 = new DataPrimitif<string>();
            this.SortLsmKey2 = new DataPrimitif<string>();
            this.SortLsmKey3 = new DataPrimitif<string>();
            this.SortLsmKey4 = new DataPrimitif<string>();
            this.TapeID = new DataPrimitif<string>();
            this.ThumbnailTCRefPath = new DataPrimitif<string>();
            this.VarID = new DataPrimitif<string>();
            this.VideoCompressionRate = new DataPrimitif<ushort>();
            this.VideoCompressionType = new DataPrimitif<byte>();
            this.FromChannelExplorer = new DataEnum<CIPRemoteConstants.MakeClipSource, byte>();
            // Five keyword slots; ToIDA copies only as many as both this array and the record's
            // array hold.
            this.Keywords = new DataObject<ILogicKeyword>[5];
            for (byte i = 0; i < this.Keywords.Length; i++)
            {
                this.Keywords[i] = new DataObject<ILogicKeyword>();
                // Each slot gets a real keyword object from the factory but is flagged IsNull, so
                // an unused slot is a non-null placeholder rather than a null reference.
                this.Keywords[i].Value = LogicFactory.Instance.CreateILogicKeyword("Clip");
                this.Keywords[i].WasChanged = false;
                this.Keywords[i].IsNull = true;
            }
            this.AssetGuid = new DataPrimitif<Guid>();
            this.AssetID = new DataPrimitif<int>();
            this.ClipMaterialID = new DataPrimitif<string>();
            this.DisplayLsmKey = new DataPrimitif<string>();
            this.FillAndKeyGuid = new DataPrimitif<Guid>();
            this.FillAndKeyLouthID = new DataPrimitif<string>();
            this.GangGuid = new DataPrimitif<Guid>();
            this.Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
            this.XFileStatus = new DataPrimitif<byte>();
            this.IsLight = new DataPrimitif<bool>();
            this.SQLStatus = new DataPrimitif<byte>();
            this.DiffStatus = new DataEnum<CIPRemoteConstants.LsmClipStatus, byte>();
        }

        /// <summary>
        /// Builds a clip from a stored record: chains to the parameterless constructor for the
        /// empty wrappers, then copies each field across, trims two identifiers, resolves keywords
        /// and builds the metadata profile.
        /// </summary>
        public Clip(IDAClip _da)
            : this()
        {
            try
            {
                this.Camera.CopyFrom(_da.Camera);
                this.FillAndKeyType.CopyFrom(_da.FillAndKeyType);
                this.IPClipID.CopyFrom(_da.IPClipID);
                this.IPClipName.CopyFrom(_da.IPClipName);
                this.InterestLevel.CopyFrom(_da.InterestLevel);
                // PrimaryType is copied only further down, so these two copies land in whichever
                // backing the not-yet-loaded PrimaryType selects; the explicit TOD and USR copies
                // below then overwrite all four limit backings.
                this.LimitIn.CopyFrom(_da.LimitIn);
                this.LimitOut.CopyFrom(_da.LimitOut);
                this.LsmID.CopyFrom(_da.LsmID);
                this.LsmSerialNum.CopyFrom(_da.LsmSerialNum);
                this.PrimaryType.CopyFrom(_da.PrimaryType);
                this.TCDuration.CopyFrom(_da.TCDuration);
                // PrimaryType is already loaded here, so TCIn and TCOut write into the backing it
                // selects; those values are replaced again by the TCInTOD to TCOutUSR copies
                // below.
                this.TCIn.CopyFrom(_da.TCIn);
                this.TCOut.CopyFrom(_da.TCOut);
                this.FileName.CopyFrom(_da.FileName);
                // These explicit per-backing copies run last for the limit and timecode fields, so
                // their values are what the clip ends up holding.
                this.LimitInTOD.CopyFrom(_da.LimitInTOD);
                this.LimitInUSR.CopyFrom(_da.LimitInUSR);
                this.LimitOutTOD.CopyFrom(_da.LimitOutTOD);
                this.LimitOutUSR.CopyFrom(_da.LimitOutUSR);
                this.SourceName.CopyFrom(_da.SourceName);
                this.TCInTOD.CopyFrom(_da.TCInTOD);
                this.TCInUSR.CopyFrom(_da.TCInUSR);
                this.TCOutTOD.CopyFrom(_da.TCOutTOD);
                this.TCOutUSR.CopyFrom(_da.TCOutUSR);
                this.ThirdParty_ID.CopyFrom(_da.ThirdParty_ID);
                this.VideoFormat.CopyFrom(_da.VideoFormat);
                this.AspectRatio.CopyFrom(_da.AspectRatio);
                this.AudioType.CopyFrom(_da.AudioType);
                this.BorneIn.CopyFrom(_da.BorneIn);
                this.BorneOut.CopyFrom(_da.BorneOut);
                this.CameraPref.CopyFrom(_da.CameraPref);
                this.Category.CopyFrom(_da.Category);
                this.ClipLouthID.CopyFrom(_da.ClipLouthID);
                // Strips surrounding whitespace from the stored identifier, for example "  A12 "
                // becomes "A12"; a null value is left alone so Trim is never called on it.
                if (!this.ClipLouthID.IsNull) this.ClipLouthID.Value = this.ClipLouthID.Value.Trim();

                this.GroupGuid.CopyFrom(_da.GroupGuid);
                this.GroupType.CopyFrom(_da.GroupType);
                this.LimitDuration.CopyFrom(_da.LimitDuration);
                this.MSListID.CopyFrom(_da.MSListID);
                this.MSListPos.CopyFrom(_da.MSListPos);
                this.MaterialCreationDate.CopyFrom(_da.MaterialCreationDate);
                this.NbChannelAV.CopyFrom(_da.NbChannelAV);
                this.Owner.CopyFrom(_da.Owner);
                this.ProfileID.CopyFrom(_da.ProfileID);
                this.ProtectIn.CopyFrom(_da.ProtectIn);
                this.ProtectOut.CopyFrom(_da.ProtectOut);
                this.ProtectedStatus.CopyFrom(_da.ProtectedStatus);
                this.SortLsmKey1.CopyFrom(_da.SortLsmKey1);
                this.SortLsmKey2.CopyFrom(_da.SortLsmKey2);
                this.SortLsmKey3.CopyFrom(_da.SortLsmKey3);
                this.SortLsmKey4.CopyFrom(_da.SortLsmKey4);
                this.TapeID.CopyFrom(_da.TapeID);
                this.ThumbnailTCRefPath.CopyFrom(_da.ThumbnailTCRefPath);
                this.VarID.CopyFrom(_da.VarID);
                this.VideoCompressionRate.CopyFrom(_da.VideoCompressionRate);
                this.VideoCompressionType.CopyFrom(_da.VideoCompressionType);
                this.FromChannelExplorer.CopyFrom(_da.FromChannelExplorer);
                // Rebuilds the five placeholder slots that the chained constructor already
                // created, so slots the source does not fill stay as IsNull placeholders.
                this.Keywords = new DataObject<ILogicKeyword>[5];
                for (int i = 0; i < Keywords.Length; i++)
                {
                    this.Keywords[i] = new DataObject<ILogicKeyword>();
                    this.Keywords[i].Value = LogicFactory.Instance.CreateILogicKeyword("Clip");
                    this.Keywords[i].WasChanged = false;
                    this.Keywords[i].IsNull = true;
                }
                // Walks the source keywords by index into the five-slot array; a source array
                // longer than five makes this.Keywords[5] throw, the catch below logs it and every
                // field after this point keeps its empty default.
                for (int i = 0; i < _da.Keywords.Length; i++)
                {
                    // An absent or null source keyword gives a slot whose Value is null, unlike
                    // the placeholder slots, which hold a keyword object flagged IsNull.
                    if (ReferenceEquals(_da.Keywords[i], null) || _da.Keywords[i].IsNull)
                    {
                        this.Keywords[i] = new DataObject<ILogicKeyword>();
                        this.Keywords[i].IsNull = true;
                        this.Keywords[i].Value = null;
                    }
                    else
                    {
                        // The keyword manager first validates a get-or-create request for the
                        // stored text; the returned result is tested as a bool, and its
                        // ReturnValue is the action to run.
                        var getOrCreateKeywordCheck = LogicStatic.Instance.KeywordManager.CreateGetOrCreateKeywordAction(_da.Keywords[i].Value, null);
                        if (getOrCreateKeywordCheck)
                        {  // The check pass

                            // Runs the validated action through the internal keyword manager,
                            // which returns the existing keyword or a newly created one.
                            var getOrCreateKeywordAction = LogicStaticInternal.Instance.KeywordManager.Execute(getOrCreateKeywordCheck.ReturnValue);
                            if (getOrCreateKeywordAction)
                            { // The keyword exist or have been created
                                // Copies the source slot's state into this slot, using the
                                // resolved keyword as the value; if either the check or the
                                // execution fails, the slot silently stays the IsNull placeholder
                                // built above.
                                this.Keywords[i].CopyFrom<string>(_da.Keywords[i], getOrCreateKeywordAction.ReturnValue.Keyword);
                            }
                        }
                    }
                }
                
                // The profile is built from the record's Profile value by the internal factory
                // rather than copied wrapper by wrapper.
                this.MetaDataProfile = LogicFactoryInternal.Instance.CreateILogicMetaDataProfileInternal("Clip", _da.Profile.Value);
                this.MetadataWasChanged = _da.MetadataWasChanged;

                this.AssetGuid.CopyFrom(_da.AssetGuid);
                this.AssetID.CopyFrom(_da.AssetID);
                this.ClipMaterialID.CopyFrom(_da.ClipMaterialID);
                this.DisplayLsmKey.CopyFrom(_da.DisplayLsmKey);
                this.FillAndKeyGuid.CopyFrom(_da.FillAndKeyGuid);
                this.FillAndKeyLouthID.CopyFrom(_da.FillAndKeyLouthID);
                // Same whitespace trim as ClipLouthID, again skipped when the value is null.
                if (!this.FillAndKeyLouthID.IsNull) this.FillAndKeyLouthID.Value = this.FillAndKeyLouthID.Value.Trim();

                this.GangGuid.CopyFrom(_da.GangGuid);
                this.Mode.CopyFrom(_da.Mode);
                this.XFileStatus.CopyFrom(_da.XFileStatus);
                this.IsLight.CopyFrom(_da.IsLight);
                this.SQLStatus.CopyFrom(_da.SQLStatus);
                this.DiffStatus.CopyFrom(_da.DiffStatus);
                
            }
            catch (System.Exception ex)
            {
                // A constructor cannot return null, so on failure the caller still receives a
                // clip: fields copied before the exception keep their values and the rest stay
                // empty defaults.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a new clip through LogicFactory and copies every member into it; on any exception
        /// the error is logged and null is returned instead of a partly filled clip.
        /// </summary>
        public object Clone()
        {
            try
            {
                ILogicClip clip = LogicFactory.Instance.CreateILogicClip("LogicData");

                clip.Camera.CopyFrom(this.Camera);
                clip.FillAndKeyType.CopyFrom(this.FillAndKeyType);
                clip.IPClipID.CopyFrom(this.IPClipID);
                clip.IPClipName.CopyFrom(this.IPClipName);
                clip.InterestLevel.CopyFrom(this.InterestLevel);
                // These read this clip's LimitIn and LimitOut, so they pass the backing selected
                // by this clip's PrimaryType; where they land on the new clip depends on its own
                // implementation.
                clip.LimitIn.CopyFrom(this.LimitIn);
                clip.LimitOut.CopyFrom(this.LimitOut);
                clip.LsmID.CopyFrom(this.LsmID);
                clip.LsmSerialNum.CopyFrom(this.LsmSerialNum);
                clip.PrimaryType.CopyFrom(this.PrimaryType);
                clip.TCDuration.CopyFrom(this.TCDuration);
                clip.TCIn.CopyFrom(this.TCIn);
                clip.TCOut.CopyFrom(this.TCOut);
                clip.FileName.CopyFrom(this.FileName);
                clip.LimitInTOD.CopyFrom(this.LimitInTOD);
                clip.LimitInUSR.CopyFrom(this.LimitInUSR);
                clip.LimitOutTOD.CopyFrom(this.LimitOutTOD);
                clip.LimitOutUSR.CopyFrom(this.LimitOutUSR);
                clip.SourceName.CopyFrom(this.SourceName);
                clip.TCInTOD.CopyFrom(this.TCInTOD);
                clip.TCInUSR.CopyFrom(this.TCInUSR);
                clip.TCOutTOD.CopyFrom(this.TCOutTOD);
                clip.TCOutUSR.CopyFrom(this.TCOutUSR);
                clip.ThirdParty_ID.CopyFrom(this.ThirdParty_ID);
                clip.VideoFormat.CopyFrom(this.VideoFormat);
                clip.AspectRatio.CopyFrom(this.AspectRatio);
                clip.AudioType.CopyFrom(this.AudioType);
                clip.BorneIn.CopyFrom(this.BorneIn);
                clip.BorneOut.CopyFrom(this.BorneOut);
                clip.CameraPref.CopyFrom(this.CameraPref);
                clip.Category.CopyFrom(this.Category);
                // Copied as it stands on this clip; unlike the IDAClip constructor, Clone applies
                // no trim.
                clip.ClipLouthID.CopyFrom(this.ClipLouthID);
                clip.GroupGuid.CopyFrom(this.GroupGuid);
                clip.GroupType.CopyFrom(this.GroupType);
                clip.LimitDuration.CopyFrom(this.LimitDuration);
                clip.MSListID.CopyFrom(this.MSListID);
                clip.MSListPos.CopyFrom(this.MSListPos);
                clip.MaterialCreationDate.CopyFrom(this.MaterialCreationDate);
                clip.NbChannelAV.CopyFrom(NbChannelAV);
                clip.Owner.CopyFrom(this.Owner);
                clip.ProfileID.CopyFrom(this.ProfileID);
                clip.ProtectIn.CopyFrom(this.ProtectIn);
                clip.ProtectOut.CopyFrom(this.ProtectOut);
                clip.ProtectedStatus.CopyFrom(this.ProtectedStatus);
                clip.SortLsmKey1.CopyFrom(this.SortLsmKey1);
                clip.SortLsmKey2.CopyFrom(this.SortLsmKey2);
                clip.SortLsmKey3.CopyFrom(this.SortLsmKey3);
                clip.SortLsmKey4.CopyFrom(this.SortLsmKey4);
                clip.TapeID.CopyFrom(this.TapeID);
                clip.ThumbnailTCRefPath.CopyFrom(this.ThumbnailTCRefPath);
                clip.VarID.CopyFrom(this.VarID);
                clip.VideoCompressionRate.CopyFrom(this.VideoCompressionRate);
                clip.VideoCompressionType.CopyFrom(this.VideoCompressionType);
                clip.FromChannelExplorer.CopyFrom(this.FromChannelExplorer);
                // The keyword wrappers go through DeepClone, and ToArray then gives the clone an
                // array object separate from this clip's array.
                DataObject<ILogicKeyword>[] keywords = this.Keywords.DeepClone().ToArray();
                clip.Keywords = keywords.ToArray();
                // Both branches hand over the same value, including the null case, and no new
                // profile object is built here.
                if (ReferenceEquals(this.MetaDataProfile, null)) clip.MetaDataProfile = null;
                else clip.MetaDataProfile = this.MetaDataProfile;
                clip.MetadataWasChanged = this.MetadataWasChanged;
                clip.AssetGuid.CopyFrom(this.AssetGuid);
                clip.AssetID.CopyFrom(this.AssetID);
                clip.ClipMaterialID.CopyFrom(this.ClipMaterialID);
                clip.DisplayLsmKey.CopyFrom(this.DisplayLsmKey);
                clip.FillAndKeyGuid.CopyFrom(this.FillAndKeyGuid);
                clip.FillAndKeyLouthID.CopyFrom(this.FillAndKeyLouthID);
                clip.GangGuid.CopyFrom(this.GangGuid);
                clip.Mode.CopyFrom(this.Mode);
                clip.XFileStatus.CopyFrom(this.XFileStatus);
                clip.IsLight.CopyFrom(this.IsLight);
                clip.SQLStatus.CopyFrom(this.SQLStatus);
                clip.DiffStatus.CopyFrom(this.DiffStatus);
                
                return clip;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Reached only from the catch block, since the try block returns on success.
            return null;
        }

        /// <summary>
        /// Writes this clip into a new stored record. If the factory call or any later step throws,
        /// the error is logged and null is returned.
        /// </summary>
        public IDAClip ToIDA()
        {
            // Starts as null so that an exception raised before or during creation still leads to
            // a null return.
            IDAClip idaClip = null;
            try
            {
                idaClip = DAFactory.Instance.CreateIDAClip("LogicData");

                idaClip.Camera.CopyFrom(this.Camera);
                idaClip.FillAndKeyType.CopyFrom(this.FillAndKeyType);
                idaClip.IPClipID.CopyFrom(this.IPClipID);
                idaClip.IPClipName.CopyFrom(this.IPClipName);
                idaClip.InterestLevel.CopyFrom(this.InterestLevel);
                idaClip.LsmID.CopyFrom(this.LsmID);
                idaClip.LsmSerialNum.CopyFrom(this.LsmSerialNum);
                idaClip.PrimaryType.CopyFrom(this.PrimaryType);
                idaClip.TCDuration.CopyFrom(this.TCDuration);
                // TCIn and TCOut pass this clip's PrimaryType-selected backings, and the four
                // explicit backings are copied right after.
                idaClip.TCIn.CopyFrom(this.TCIn);
                idaClip.TCOut.CopyFrom(this.TCOut);
                idaClip.FileName.CopyFrom(this.FileName);
                idaClip.LimitInTOD.CopyFrom(this.LimitInTOD);
                idaClip.LimitInUSR.CopyFrom(this.LimitInUSR);
                idaClip.LimitOutTOD.CopyFrom(this.LimitOutTOD);
                idaClip.LimitOutUSR.CopyFrom(this.LimitOutUSR);
                // LimitIn and LimitOut are copied after the explicit limit backings, again taking
                // the backing chosen by this clip's PrimaryType.
                idaClip.LimitIn.CopyFrom(this.LimitIn);
                idaClip.LimitOut.CopyFrom(this.LimitOut);
                idaClip.SourceName.CopyFrom(this.SourceName);
                idaClip.TCInTOD.CopyFrom(this.TCInTOD);
                idaClip.TCInUSR.CopyFrom(this.TCInUSR);
                idaClip.TCOutTOD.CopyFrom(this.TCOutTOD);
                idaClip.TCOutUSR.CopyFrom(this.TCOutUSR);
                idaClip.ThirdParty_ID.CopyFrom(this.ThirdParty_ID);
                idaClip.VideoFormat.CopyFrom(this.VideoFormat);
                idaClip.AspectRatio.CopyFrom(this.AspectRatio);
                idaClip.AudioType.CopyFrom(this.AudioType);
                idaClip.BorneIn.CopyFrom(this.BorneIn);
                idaClip.BorneOut.CopyFrom(this.BorneOut);
                idaClip.CameraPref.CopyFrom(this.CameraPref);
                idaClip.Category.CopyFrom(this.Category);
                idaClip.ClipLouthID.CopyFrom(this.ClipLouthID);
                idaClip.GroupGuid.CopyFrom(this.GroupGuid);
                idaClip.GroupType.CopyFrom(this.GroupType);
                idaClip.LimitDuration.CopyFrom(this.LimitDuration);
                idaClip.MSListID.CopyFrom(this.MSListID);
                idaClip.MSListPos.CopyFrom(this.MSListPos);
                idaClip.MaterialCreationDate.CopyFrom(this.MaterialCreationDate);
                idaClip.NbChannelAV.CopyFrom(NbChannelAV);
                idaClip.Owner.CopyFrom(this.Owner);
                idaClip.ProfileID.CopyFrom(this.ProfileID);
                idaClip.ProtectIn.CopyFrom(this.ProtectIn);
                idaClip.ProtectOut.CopyFrom(this.ProtectOut);
                idaClip.ProtectedStatus.CopyFrom(this.ProtectedStatus);
                idaClip.SortLsmKey1.CopyFrom(this.SortLsmKey1);
                idaClip.SortLsmKey2.CopyFrom(this.SortLsmKey2);
                idaClip.SortLsmKey3.CopyFrom(this.SortLsmKey3);
                idaClip.SortLsmKey4.CopyFrom(this.SortLsmKey4);
                idaClip.TapeID.CopyFrom(this.TapeID);
                idaClip.ThumbnailTCRefPath.CopyFrom(this.ThumbnailTCRefPath);
                idaClip.VarID.CopyFrom(this.VarID);
                idaClip.VideoCompressionRate.CopyFrom(this.VideoCompressionRate);
                idaClip.VideoCompressionType.CopyFrom(this.VideoCompressionType);
                idaClip.FromChannelExplorer.CopyFrom(this.FromChannelExplorer);
                // Bounding the loop by the shorter of the two arrays keeps either side from being
                // indexed past its end; with five slots here and, say, three in the record, only
                // slots 0 to 2 are written.
                for (int i = 0; i < Math.Min(idaClip.Keywords.Length, this.Keywords.Length); i++)
                {
                    // Only references are tested, not IsNull, so a placeholder slot from the
                    // constructor (non-null keyword, IsNull set) goes on to CopyFrom, which
                    // receives the wrapper along with the keyword's text.
                    if (ReferenceEquals(this.Keywords[i], null)) idaClip.Keywords[i] = new DataPrimitif<string>();
                    else if (ReferenceEquals(this.Keywords[i].Value, null)) idaClip.Keywords[i] = new DataPrimitif<string>();
                    else idaClip.Keywords[i].CopyFrom(this.Keywords[i], this.Keywords[i].Value.Value);
                }
                // The profile must also implement ILogicMetaDataProfileInternal; otherwise the as
                // cast yields null, the To call throws, and the method ends in the catch and
                // returns null.
                if (!ReferenceEquals(this.MetaDataProfile, null)) idaClip.Profile.Value = (this.MetaDataProfile as ILogicMetaDataProfileInternal).To();
                idaClip.MetadataWasChanged = this.MetadataWasChanged;
                idaClip.AssetGuid.CopyFrom(this.AssetGuid);
                idaClip.AssetID.CopyFrom(this.AssetID);
                idaClip.ClipMaterialID.CopyFrom(this.ClipMaterialID);
                idaClip.DisplayLsmKey.CopyFrom(this.DisplayLsmKey);
                idaClip.FillAndKeyGuid.CopyFrom(this.FillAndKeyGuid);
                idaClip.FillAndKeyLouthID.CopyFrom(this.FillAndKeyLouthID);
                idaClip.GangGuid.CopyFrom(this.GangGuid);
                idaClip.Mode.CopyFrom(this.Mode);
                idaClip.XFileStatus.CopyFrom(this.XFileStatus);
                idaClip.IsLight.CopyFrom(this.IsLight);
                idaClip.SQLStatus.CopyFrom(this.SQLStatus);
                idaClip.DiffStatus.CopyFrom(this.DiffStatus);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Clears the partly filled record so a failed conversion returns null rather than
                // a half-copied IDAClip.
                idaClip = null;
            }
            return idaClip;
        }
    }
}
