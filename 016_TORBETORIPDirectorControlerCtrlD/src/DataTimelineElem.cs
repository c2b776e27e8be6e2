/*
 * Holds one timeline element as controller data: typed value wrappers, display colors, an owning
 * track, six lists of tags and a few extra values. Each wrapper sits in a field that is built
 * empty at construction and is exposed through a get-only property. The colors, track, tag lists,
 * machine type and expected LTC values are read-write properties over private fields. From fills
 * most of these fields from a logic-layer element and To writes them back into a new one, so any
 * field added here has to be carried through both methods to survive a round trip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal partial class DataTimelineElem : ICtrlDataTimelineElemInternal
    {
        /// <summary>
        /// String to be used when logging something specific to this instance of type DataTimelineElem
        /// </summary>
        protected string m_LogType = "CtrlData";

        /// <summary>
        /// Each getter hands back the wrapper held in its field, not the value inside it. To reads
        /// those fields with explicit conversions such as (int)m_ID. From replaces each field with
        /// the wrapper taken from a logic element, so a wrapper fetched before From runs is not
        /// updated when the field is replaced.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> ID { get { return m_ID; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> TimelineTrackID { get { return m_TimelineTrackID; } }
        /// <summary>
        /// LsmTimeLineNum, LsmTrackNum and LsmElemNum use ushort, ushort and uint, and To casts
        /// each field back to exactly these types, so changing a wrapper's type argument here means
        /// changing the matching cast in To.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> LsmTimeLineNum { get { return m_LsmTimeLineNum; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> LsmTrackNum { get { return m_LsmTrackNum; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> LsmElemNum { get { return m_LsmElemNum; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> IRQIn { get { return m_IRQIn; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> ClipLouthID { get { return m_ClipLouthID; } }
        /// <summary>
        /// Timecodes use DataObject&lt;TimeCode&gt; rather than DataPrimitif. To converts them with
        /// a cast to TimeCode, as it does for the other timecode pairs below (ClipLimit, ClipTC and
        /// TCSource).
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> TCIn { get { return m_TCIn; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> TCOut { get { return m_TCOut; } }
        /// <summary>
        /// TcTypeTransmitted, SQLStatus and NbChannelAV are DataEnum wrappers taking an enum from
        /// CIPRemoteConstants together with byte, and To reads each back with a cast to its enum
        /// type.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY, byte> TcTypeTransmitted { get { return m_TcTypeTransmitted; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> FieldShortIn { get { return m_FieldShortIn; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> FieldShortOut { get { return m_FieldShortOut; } }
        /// <summary>
        /// SpeedN is signed (short) while SpeedD is unsigned (ushort), and To casts each field to
        /// the same type, so of the two only SpeedN can carry a negative value.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<short> SpeedN { get { return m_SpeedN; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> SpeedD { get { return m_SpeedD; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> EffectType { get { return m_EffectType; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> EffectDuration { get { return m_EffectDuration; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> EffectPos { get { return m_EffectPos; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> Synchro { get { return m_Synchro; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> Status { get { return m_Status; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> TagSize { get { return m_TagSize; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> FreezeMode { get { return m_FreezeMode; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> TLVersion { get { return m_TLVersion; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.SQLStatus, byte> SQLStatus { get { return m_SQLStatus; } }
        /// <summary>
        /// ElemLabel is the one getter whose field does not share its name: it returns m_label, and
        /// From and To map the logic element's ElemLabel to and from that field.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> ElemLabel { get { return m_label; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> ClipLimitIn { get { return m_ClipLimitIn; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> ClipLimitOut { get { return m_ClipLimitOut; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> ClipTCIn { get { return m_ClipTCIn; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> ClipTCOut { get { return m_ClipTCOut; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> Black { get { return m_Black; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> ClipID { get { return m_ClipID; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> SourceTracks { get { return m_SourceTracks; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> AudioTracks { get { return m_AudioTracks; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> Muted { get { return m_Muted; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> SynchronizeGUID { get { return m_SynchronizeGUID; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> LsmID { get { return m_LsmID; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> LsmSerialNum { get { return m_LsmSerialNum; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> VideoFormat { get { return m_VideoFormat; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> PercentageCopiing { get { return m_PercentageCopiing; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV { get { return m_NbChannelAV; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> ClipProtectIn { get { return m_ClipProtectIn; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> UserType { get { return m_UserType; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> ClipName { get { return m_ClipName; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> VarID { get { return m_VarID; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> DiffStatus { get { return m_DiffStatus; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> TCSourceTOD { get { return m_TCSourceTOD; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> TCSourceUSR { get { return m_TCSourceUSR; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> MSListID { get { return m_MSListID; } }
        /// <summary>
        /// IsInJobRestoreList is the last wrapper that From and To handle in their main block of
        /// field copies. IRQDuration, MediaItemID and UseClipName are handled separately at the end
        /// of each method.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> IsInJobRestoreList { get { return m_IsInJobRestoreList; } }

        /// <summary>
        /// Every wrapper field starts as a fresh empty instance, so an element made with the
        /// parameterless constructor exposes non-null wrappers. From later swaps these instances
        /// for those of the cloned logic element rather than writing values into them.
        /// </summary>
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> m_ID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> m_TimelineTrackID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> m_LsmTimeLineNum = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> m_LsmTrackNum = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> m_LsmElemNum = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> m_IRQIn = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> m_ClipLouthID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_TCIn = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_TCOut = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY, byte> m_TcTypeTransmitted = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY, byte>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> m_FieldShortIn = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> m_FieldShortOut = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<short> m_SpeedN = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<short>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> m_SpeedD = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> m_EffectType = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> m_EffectDuration = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> m_EffectPos = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> m_Synchro = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> m_Status = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> m_TagSize = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> m_FreezeMode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> m_TLVersion = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.SQLStatus, byte>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> m_label = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_ClipLimitIn = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_ClipLimitOut = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_ClipTCIn = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_ClipTCOut = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> m_Black = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> m_ClipID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> m_SourceTracks = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> m_AudioTracks = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> m_Muted = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> m_SynchronizeGUID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> m_LsmID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> m_LsmSerialNum = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> m_VideoFormat = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort> m_PercentageCopiing = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<ushort>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemSLSMType, byte> m_NbChannelAV = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemSLSMType, byte>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> m_ClipProtectIn = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> m_UserType = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> m_ClipName = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> m_VarID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> m_DiffStatus = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_TCSourceTOD = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_TCSourceUSR = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> m_MSListID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> m_IsInJobRestoreList = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();

        #region ICtrlDataTimelineElemInternal Members

        /// <summary>
        /// Color with the corresponds with this element.
        /// </summary>
        private Color m_ForeColor;
        /// <summary>
        /// Like m_ForeColor, this is a Color struct that stays default(Color), which equals
        /// Color.Empty, until From or its setter assigns it.
        /// </summary>
        private Color m_BackColor;
        /// <summary>
        /// Stored as the internal track interface so To can call m_Track.To(). From never assigns
        /// it, so it stays null until the Track setter runs.
        /// </summary>
        private ICtrlDataTimelineTrackInternal m_Track;
        /// <summary>
        /// Elements's tag swap list.
        /// Beginning of a swap/end of a swap.
        /// These are tags from the record engine.
        /// </summary>
        private List<ICtrlDataTimelineTag> m_TagsSwap;
        /// <summary>
        /// GPIs on this element.
        /// </summary>
        private List<ICtrlDataTimelineTag> m_TagsGPI;
        /// <summary>
        /// LevelOut on this element.
        /// </summary>
        private List<ICtrlDataTimelineTag> m_TagsLevelOut;
        /// <summary>
        /// LevelIn on this element.
        /// </summary>
        private List<ICtrlDataTimelineTag> m_TagsLevelIn;
        /// <summary>
        /// GPIs for the transition.
        /// </summary>
        private List<ICtrlDataTimelineTag> m_TagsEffectGPI;
        /// <summary>
        /// Comments on this element.
        /// </summary>
        private List<ICtrlDataTimelineTag> m_Locators;


        #endregion

        #region ICtrlDataTimelineElem Members


        /// <summary>
        /// Color with the corresponds with this element.
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return m_ForeColor;
            }
            // There is no validation: any Color, Color.Empty included, is stored as given and
            // passed unchanged to the logic element by To.
            set
            {
                m_ForeColor = value;
            }
        }

        /// <summary>
        /// Color with the corresponds with this element.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return m_BackColor;
            }
            // Stored as given, like ForeColor, and copied both ways by From and To.
            set
            {
                m_BackColor = value;
            }
        }

        /// <summary>
        /// Exposed as the public track interface but stored as the internal one; To converts the
        /// stored track into its logic form only when it is non-null.
        /// </summary>
        public ICtrlDataTimelineTrack Track
        {
            get
            {
                return m_Track;
            }
            set
            {
                // The cast throws InvalidCastException for a track that implements
                // ICtrlDataTimelineTrack but not ICtrlDataTimelineTrackInternal, while null passes
                // through and clears the track.
                m_Track = (ICtrlDataTimelineTrackInternal)value;
            }
        }

        /// <summary>
        /// Elements's tag swap list.
        /// Beginning of a swap/end of a swap.
        /// These are tags from the record engine.
        /// </summary>
        public List<ICtrlDataTimelineTag> TagsSwap
        {
            // Hands out the list itself, not a copy, so a caller adding or removing tags changes
            // this element directly. The value is null until From meets a non-null source list or
            // the setter assigns one.
            get
            {
                return m_TagsSwap;
            }
            // Stores the caller's list reference as is, null included. To later casts each entry
            // to ICtrlDataTimelineTagInternal, so any entry that does not implement that interface
            // makes To fail and return null.
            set
            {
                m_TagsSwap = value;
            }
        }

        /// <summary>
        /// LevelOut on this element.
        /// </summary>
        public List<ICtrlDataTimelineTag> TagsLevelOut
        {
            // Same sharing rules as TagsSwap: the list object is returned and stored by reference
            // and may be null.
            get
            {
                return m_TagsLevelOut;
            }
            set
            {
                m_TagsLevelOut = value;
            }
        }


        /// <summary>
        /// GPIs on this element.
        /// </summary>
        public List<ICtrlDataTimelineTag> TagsGPI
        {
            // From rebuilds this list only when the source's TagsGPI is non-null; with a null
            // source list the previous list, or null, stays in place.
            get
            {
                return m_TagsGPI;
            }
            set
            {
                m_TagsGPI = value;
            }
        }

        /// <summary>
        /// LevelIn on this element.
        /// </summary>
        public List<ICtrlDataTimelineTag> TagsLevelIn
        {
            // Read and written by reference like the other tag lists. To converts the entries in
            // list order, so the order kept here is the order the logic element receives.
            get
            {
                return m_TagsLevelIn;
            }
            set
            {
                m_TagsLevelIn = value;
            }
        }

        /// <summary>
        /// GPIs for the transition.
        /// </summary>
        public List<ICtrlDataTimelineTag> TagsEffectGPI
        {
            // Kept apart from TagsGPI: From and To copy the two lists independently, so a tag in
            // one never shows up in the other through these methods.
            get
            {
                return m_TagsEffectGPI;
            }
            set
            {
                m_TagsEffectGPI = value;
            }
        }
        /// <summary>
        /// Comments on this element.
        /// </summary>
        public List<ICtrlDataTimelineTag> Locators
        {
            // An empty list and a null list differ here: for an empty one To gives the logic
            // element a new empty list, and for a null one it leaves the logic element's Locators
            // as created.
            get
            {
                return m_Locators;
            }
            set
            {
                m_Locators = value;
            }
        }

        /// <summary>
        /// A plain value, not a wrapper. From reads it from the cloned logic element and To writes
        /// it back through this property.
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TypeMachine m_TypeMachine;
        /// <summary>
        /// A local type of machine used to indentify in the GUI if the element is from a clip or not.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TypeMachine TypeMachine
        {
            get
            {
                return m_TypeMachine;
            }
            set
            {
                m_TypeMachine = value;
            }
        }

        /// <summary>
        /// IRQDuration, MediaItemID and UseClipName are private rather than protected like the
        /// earlier wrapper fields. From and To still carry them, at the end of each method after
        /// the tag lists.
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> m_IRQDuration = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint>();
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> IRQDuration { get { return m_IRQDuration; } }

        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> m_MediaItemID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> MediaItemID { get { return m_MediaItemID; } }

        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> m_UseClipName = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> UseClipName { get { return m_UseClipName; } }

        /// <summary>
        /// Clip's expected LTCIn (value != null if Master Clock is managed internaly, null otherwise)
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_ExpectedLTCIn;
        /// <summary>
        /// Neither From nor To touches this value or ExpectedLTCOut, so both live only on this
        /// object and are not carried to or from the logic element.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode ExpectedLTCIn
        {
            get
            {
                return m_ExpectedLTCIn;
            }
            // Any TimeCode, or null, is stored as given, with no check against ExpectedLTCOut.
            set
            {
                m_ExpectedLTCIn = value;
            }
        }
        /// <summary>
        /// Clip's expected LTCOut (value != null if Master Clock is managed internaly, null otherwise)
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_ExpectedLTCOut;
        /// <summary>
        /// Set independently of ExpectedLTCIn, so the two can be in different states, such as one
        /// null and the other not.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode ExpectedLTCOut
        {
            get
            {
                return m_ExpectedLTCOut;
            }
            set
            {
                m_ExpectedLTCOut = value;
            }
        }

        #endregion
    }
}
