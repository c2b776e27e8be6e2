/*
 * Represents one timeline element in the logic layer as a set of value wrappers: the data-access
 * element's columns, plus display colours, an owning track, six tag lists and a machine type. The
 * constructor that takes an IDATimelineElem reads each data-access wrapper's Value into the
 * matching local wrapper. It turns each data-access tag into a logic tag through the internal
 * factory and rebuilds a reduced track. Clone does the reverse walk onto a fresh element from the
 * public factory, cloning each tag but sharing the track reference. Both methods catch exceptions
 * and log them under the same log type, so they report failure through the log, and Clone also
 * through its return code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Marked serializable so the runtime serializer can write the element; every field type it
    /// holds, including the wrappers, tags and track, must also be serializable for that to
    /// succeed.
    /// </summary>
    [Serializable()]
    class DataTimelineElem : ILogicDataTimelineElem
    {
        /// <summary>
        /// Category passed to the exception log by both the constructor and Clone, so their
        /// failures are grouped under one name.
        /// </summary>
        private string m_LogType = "LogicTimelineElem";

	    #region IDATimelineElem Data Members
	    /// <summary>
	    /// Each wrapper is created at declaration, so code can assign its Value right away without
	    /// a null check, as the constructor and Clone do for every column.
	    /// </summary>
	    protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_TimelineTrackID = new DataPrimitif<int>();
        protected DataPrimitif<UInt16> m_LsmTimeLineNum = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_LsmTrackNum = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt32> m_LsmElemNum = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<String> m_ClipLouthID = new DataPrimitif<String>();
        /// <summary>
        /// Timecodes are held in DataObject rather than DataPrimitif wrappers, but they are read
        /// and written through Value in the same way as the numeric columns.
        /// </summary>
        protected DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        /// <summary>
        /// The enum wrapper is typed with both the enum and byte, pairing the enum value with a
        /// byte form.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_TcTypeTransmitted = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
        protected DataPrimitif<UInt32> m_FieldShortIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_FieldShortOut = new DataPrimitif<UInt32>();
        protected DataPrimitif<Int16> m_SpeedN = new DataPrimitif<Int16>();
        protected DataPrimitif<UInt16> m_SpeedD = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_EffectType = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_EffectDuration = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_EffectPos = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt32> m_Synchro = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt16> m_Status = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_TagSize = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_FreezeMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();

        #region GFX Machine
        /// <summary>
        /// Backs the ElemLabel accessor; the field and property names differ, so searches for the
        /// label must use both.
        /// </summary>
        protected DataPrimitif<String> m_label = new DataPrimitif<String>();
        #endregion

        #region vdbes
        /// <summary>
        /// The clip limit and clip timecode pairs are kept apart from TCIn and TCOut; the
        /// constructor and Clone move each of the four on its own, without deriving one from
        /// another.
        /// </summary>
        protected DataObject<TimeCode> m_ClipLimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_ClipLimitOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_ClipTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_ClipTCOut = new DataObject<TimeCode>();

        /// <summary>
        /// Black, like IsInJobRestoreList further down, is a bool wrapper, while Muted is a byte
        /// wrapper and not a bool.
        /// </summary>
        protected DataPrimitif<bool> m_Black = new DataPrimitif<bool>();

        protected DataPrimitif<int> m_ClipID = new DataPrimitif<int>();
        protected DataPrimitif<UInt16> m_SourceTracks = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_AudioTracks = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_Muted = new DataPrimitif<byte>();
        protected DataPrimitif<String> m_SynchronizeGUID = new DataPrimitif<String>();
        protected DataPrimitif<String> m_LsmID = new DataPrimitif<String>();
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();
        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_PercentageCopiing = new DataPrimitif<UInt16>();
        /// <summary>
        /// This second enum wrapper also pairs an enum with a byte, like the transmitted timecode
        /// type and SQL status.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> m_NbChannelAV = new DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte>();
        protected DataPrimitif<int> m_ClipProtectIn = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_UserType = new DataPrimitif<byte>();
        protected DataPrimitif<String> m_ClipName = new DataPrimitif<String>();
        protected DataPrimitif<String> m_VarID = new DataPrimitif<String>();
        protected DataPrimitif<byte> m_DiffStatus = new DataPrimitif<byte>();
        protected DataObject<TimeCode> m_TCSourceTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCSourceUSR = new DataObject<TimeCode>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_IsInJobRestoreList = new DataPrimitif<bool>();
        #endregion

        #endregion
        #region IDATimelineElem Accessors
        /// <summary>
        /// Accessors expose the wrapper object itself and have no setter, so callers change a
        /// column by assigning the returned wrapper's Value, never by replacing the wrapper.
        /// </summary>
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        public DataPrimitif<int> TimelineTrackID
        {
            get { return m_TimelineTrackID; }
        }
        public DataPrimitif<UInt16> LsmTimeLineNum
        {
            get { return m_LsmTimeLineNum; }
        }
        public DataPrimitif<UInt16> LsmTrackNum
        {
            get { return m_LsmTrackNum; }
        }
        public DataPrimitif<UInt32> LsmElemNum
        {
            get { return m_LsmElemNum; }
        }
        public DataPrimitif<UInt32> IRQIn
        {
            get { return m_IRQIn; }
        }
        public DataPrimitif<String> ClipLouthID
        {
            get { return m_ClipLouthID; }
        }
        public DataObject<TimeCode> TCIn
        {
            get { return m_TCIn; }
        }
        public DataObject<TimeCode> TCOut
        {
            get { return m_TCOut; }
        }
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> TcTypeTransmitted
        {
            get { return m_TcTypeTransmitted; }
        }
        public DataPrimitif<UInt32> FieldShortIn
        {
            get { return m_FieldShortIn; }
        }
        public DataPrimitif<UInt32> FieldShortOut
        {
            get { return m_FieldShortOut; }
        }
        public DataPrimitif<Int16> SpeedN
        {
            get { return m_SpeedN; }
        }
        public DataPrimitif<UInt16> SpeedD
        {
            get { return m_SpeedD; }
        }
        public DataPrimitif<byte> EffectType
        {
            get { return m_EffectType; }
        }
        public DataPrimitif<UInt16> EffectDuration
        {
            get { return m_EffectDuration; }
        }
        public DataPrimitif<UInt16> EffectPos
        {
            get { return m_EffectPos; }
        }
        public DataPrimitif<UInt32> Synchro
        {
            get { return m_Synchro; }
        }
        public DataPrimitif<UInt16> Status
        {
            get { return m_Status; }
        }
        public DataPrimitif<UInt16> TagSize
        {
            get { return m_TagSize; }
        }
        public DataPrimitif<byte> FreezeMode
        {
            get { return m_FreezeMode; }
        }
        public DataPrimitif<byte> TLVersion
        {
            get { return m_TLVersion; }
        }
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus
        {
            get { return m_SQLStatus; }
        }

        #region GFX Machine
        /// <summary>
        /// Exposes m_label under the name ElemLabel; the constructor reads the data-access
        /// ElemLabel into it, and Clone writes it back to the same name.
        /// </summary>
        public DataPrimitif<String> ElemLabel
        {
            get { return m_label; }
        }
        #endregion

        #region vdbes
        public DataObject<TimeCode> ClipLimitIn
        {
            get { return m_ClipLimitIn; }
        }
        public DataObject<TimeCode> ClipLimitOut
        {
            get { return m_ClipLimitOut; }
        }
        public DataObject<TimeCode> ClipTCIn
        {
            get { return m_ClipTCIn; }
        }
        public DataObject<TimeCode> ClipTCOut
        {
            get { return m_ClipTCOut; }
        }
        public DataPrimitif<bool> Black
        {
            get { return m_Black; }
        }
        public DataPrimitif<int> ClipID
        {
            get { return m_ClipID; }
        }
        public DataPrimitif<UInt16> SourceTracks
        {
            get { return m_SourceTracks; }
        }
        public DataPrimitif<UInt16> AudioTracks
        {
            get { return m_AudioTracks; }
        }
        public DataPrimitif<byte> Muted
        {
            get { return m_Muted; }
        }
        public DataPrimitif<String> SynchronizeGUID
        {
            get { return m_SynchronizeGUID; }
        }
        public DataPrimitif<String> LsmID
        {
            get { return m_LsmID; }
        }
        public DataPrimitif<UInt32> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }
        public DataPrimitif<byte> VideoFormat
        {
            get { return m_VideoFormat; }
        }
        public DataPrimitif<UInt16> PercentageCopiing
        {
            get { return m_PercentageCopiing; }
        }
        public DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV
        {
            get { return m_NbChannelAV; }
        }
        public DataPrimitif<int> ClipProtectIn
        {
            get { return m_ClipProtectIn; }
        }
        public DataPrimitif<byte> UserType
        {
            get { return m_UserType; }
        }
        public DataPrimitif<String> ClipName
        {
            get { return m_ClipName; }
        }
        public DataPrimitif<String> VarID
        {
            get { return m_VarID; }
        }
        public DataPrimitif<byte> DiffStatus
        {
            get { return m_DiffStatus; }
        }
        public DataObject<TimeCode> TCSourceTOD
        {
            get { return m_TCSourceTOD; }
        }
        public DataObject<TimeCode> TCSourceUSR
        {
            get { return m_TCSourceUSR; }
        }
        public DataPrimitif<int> MSListID
        {
            get { return m_MSListID; }
        }
        public DataPrimitif<bool> IsInJobRestoreList
        {
            get { return m_IsInJobRestoreList; }
        }
        #endregion
        #endregion
        #region IManagementTimeline Members
        /// <summary>
        /// Colour fields are System.Drawing.Color structs, so reading or assigning them copies the
        /// value and no other object shares it.
        /// </summary>
        private Color m_ForeColor;
        private Color m_BackColor;

        /// <summary>
        /// The owning track is null until set through the property or built by the data-access
        /// constructor. That constructor leaves it null when the source element has no track.
        /// </summary>
        private ILogicDataTimelineTrack m_Track;

        /// <summary>
        /// The six tag lists are null after the default constructor and empty or filled after the
        /// data-access constructor; Clone treats null as empty.
        /// </summary>
        private List<ILogicDataTimelineTag> m_TagsSwap;
        private List<ILogicDataTimelineTag> m_TagsGPI;
        private List<ILogicDataTimelineTag> m_TagsLevelOut;
        private List<ILogicDataTimelineTag> m_TagsLevelIn;
        private List<ILogicDataTimelineTag> m_TagsEffectGPI;
        private List<ILogicDataTimelineTag> m_Locators;

        /// <summary>
        /// Machine type is a plain enum field, not a wrapper, so it is read and assigned directly
        /// instead of through a Value.
        /// </summary>
        private CIPRemoteConstants.TypeMachine m_TypeMachine;

        #region IManagement Accessors

        /// <summary>
        /// Colour accessors are plain get and set pairs with no checks; the data-access constructor
        /// and Clone move both colours.
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return this.m_ForeColor;
            }

            set
            {
                this.m_ForeColor = value;
            }
        }
        public Color BackColor
        {
            get
            {
                return this.m_BackColor;
            }

            set
            {
                this.m_BackColor = value;
            }
        }



        #endregion

        #region IManagementTimeline Accessors
        

        /// <summary>
        /// The setter stores the given reference as is; Clone hands this same reference to the
        /// copy, so changes made through one element's Track are seen by the other.
        /// </summary>
        public ILogicDataTimelineTrack Track
        {
            get
            {
                return this.m_Track;
            }

            set
            {
                this.m_Track = value;
            }
        }


        /// <summary>
        /// Setters keep the caller's list instance, so whoever passes a list and this element share
        /// it. Adding to the list afterwards changes the element's tags.
        /// </summary>
        public List<ILogicDataTimelineTag> TagsSwap
        {
            get
            {
                return this.m_TagsSwap;
            }

            set
            {
                this.m_TagsSwap = value;
            }
        }
        public List<ILogicDataTimelineTag> TagsLevelOut
        {
            get
            {
                return this.m_TagsLevelOut;
            }

            set
            {
                this.m_TagsLevelOut = value;
            }
        }
        public List<ILogicDataTimelineTag> TagsGPI
        {
            get
            {
                return this.m_TagsGPI;
            }

            set
            {
                this.m_TagsGPI = value;
            }
        }
        public List<ILogicDataTimelineTag> TagsLevelIn
        {
            get
            {
                return this.m_TagsLevelIn;
            }

            set
            {
                this.m_TagsLevelIn = value;
            }
        }
        public List<ILogicDataTimelineTag> TagsEffectGPI
        {
            get
            {
                return this.m_TagsEffectGPI;
            }

            set
            {
                this.m_TagsEffectGPI = value;
            }
        }
        public List<ILogicDataTimelineTag> Locators
        {
            get
            {
                return this.m_Locators;
            }

            set
            {
                this.m_Locators = value;
            }
        }

        /// <summary>
        /// Plain accessor with no range check, so any enum value, defined or not, can be stored.
        /// </summary>
        public CIPRemoteConstants.TypeMachine TypeMachine
        {
            get
            {
                return this.m_TypeMachine;
            }

            set
            {
                this.m_TypeMachine = value;
            }
        }

        /// <summary>
        /// These three wrappers sit apart from the column regions but are filled by the data-access
        /// constructor and carried over by Clone in the same way as the columns.
        /// </summary>
        private DataPrimitif<UInt32> m_IRQDuration = new DataPrimitif<UInt32>();
        private DataPrimitif<int> m_MediaItemID = new DataPrimitif<int>();
        private DataPrimitif<bool> m_UseClipName = new DataPrimitif<bool>();

        /// <summary>
        /// Same read-only wrapper pattern as the columns: change values through Value on the
        /// returned object.
        /// </summary>
        public DataPrimitif<UInt32> IRQDuration
        {
            get { return m_IRQDuration; }
        }
        public DataPrimitif<int> MediaItemID
        {
            get { return m_MediaItemID; }
        }
        public DataPrimitif<bool> UseClipName
        {
            get { return m_UseClipName; }
        }
        #endregion

        #endregion

        /////////////////////////////////////////////////////////////////////////////////
		// Default Constructor
        /////////////////////////////////////////////////////////////////////////////////
        public DataTimelineElem()
        {
        }


        /// <summary>
        /// Builds a logic element from a data-access element. Columns are moved wrapper by wrapper,
        /// the tag lists are rebuilt as logic tags and the track is recreated. The source must not
        /// be null, and none of the wrappers read here may be null; otherwise the first dereference
        /// throws. That exception is caught below, and the object is left half filled.
        /// </summary>
        public DataTimelineElem(IDATimelineElem _daObject)
        {
            // Everything is inside one try, so a failure at any step stops all the steps after it.
            // Wrappers not yet reached keep their initial values, and any tag lists not yet built
            // stay null.
            try
            {
                #region Databse Columns
                // Each line takes the Value from the source wrapper and assigns it to the local
                // wrapper, so the two elements keep separate wrapper objects even though the
                // values match.
                m_ID.Value = _daObject.ID.Value;
                m_TimelineTrackID.Value = _daObject.TimelineTrackID.Value;
                m_LsmTimeLineNum.Value = _daObject.LsmTimeLineNum.Value;
                m_LsmTrackNum.Value = _daObject.LsmTrackNum.Value;
                m_LsmElemNum.Value = _daObject.LsmElemNum.Value;
                m_IRQIn.Value = _daObject.IRQIn.Value;
                m_ClipLouthID.Value = _daObject.ClipLouthID.Value;
                // Timecodes are moved through Value like the other columns.
                m_TCIn.Value = _daObject.TCIn.Value;
                m_TCOut.Value = _daObject.TCOut.Value;
                m_TcTypeTransmitted.Value = _daObject.TcTypeTransmitted.Value;
                m_FieldShortIn.Value = _daObject.FieldShortIn.Value;
                m_FieldShortOut.Value = _daObject.FieldShortOut.Value;
                m_SpeedN.Value = _daObject.SpeedN.Value;
                m_SpeedD.Value = _daObject.SpeedD.Value;
                m_EffectType.Value = _daObject.EffectType.Value;
                m_EffectDuration.Value = _daObject.EffectDuration.Value;
                m_EffectPos.Value = _daObject.EffectPos.Value;
                m_Synchro.Value = _daObject.Synchro.Value;
                m_Status.Value = _daObject.Status.Value;
                m_TagSize.Value = _daObject.TagSize.Value;
                m_FreezeMode.Value = _daObject.FreezeMode.Value;
                m_TLVersion.Value = _daObject.TLVersion.Value;
                // SQL status is the last column of the first group; the GFX and vdbes groups that
                // follow use the same one-to-one pattern.
                m_SQLStatus.Value = _daObject.SQLStatus.Value;

                #region GFX Machine
                // The data-access ElemLabel lands in m_label, the field behind this class's
                // ElemLabel property.
                m_label.Value = _daObject.ElemLabel.Value;       		
                #endregion

                #region vdbes
                m_ClipLimitIn.Value = _daObject.ClipLimitIn.Value;
                m_ClipLimitOut.Value = _daObject.ClipLimitOut.Value;
                m_ClipTCIn.Value = _daObject.ClipTCIn.Value;
                m_ClipTCOut.Value = _daObject.ClipTCOut.Value;
                m_Black.Value = _daObject.Black.Value;
                m_ClipID.Value = _daObject.ClipID.Value;
                m_SourceTracks.Value = _daObject.SourceTracks.Value;
                m_AudioTracks.Value = _daObject.AudioTracks.Value;
                m_Muted.Value = _daObject.Muted.Value;
                m_SynchronizeGUID.Value = _daObject.SynchronizeGUID.Value;
                m_LsmID.Value = _daObject.LsmID.Value;
                m_LsmSerialNum.Value = _daObject.LsmSerialNum.Value;
                m_VideoFormat.Value = _daObject.VideoFormat.Value;
                m_PercentageCopiing.Value = _daObject.PercentageCopiing.Value;
                m_NbChannelAV.Value = _daObject.NbChannelAV.Value;
                m_ClipProtectIn.Value = _daObject.ClipProtectIn.Value;
                m_UserType.Value = _daObject.UserType.Value;
                m_ClipName.Value = _daObject.ClipName.Value;
                m_VarID.Value = _daObject.VarID.Value;
                m_DiffStatus.Value = _daObject.DiffStatus.Value;
                m_TCSourceTOD.Value = _daObject.TCSourceTOD.Value;
                m_TCSourceUSR.Value = _daObject.TCSourceUSR.Value;
                m_MSListID.Value = _daObject.MSListID.Value;
                m_IsInJobRestoreList.Value = _daObject.IsInJobRestoreList.Value;
                #endregion
                #endregion

                #region Miscellaneous (no database columns but part of the data of this row)
                //Management of client - server specification for the IPClip in a timeline
                m_ForeColor = _daObject.ForeColor;
                // Colours are not database columns, but they are carried with the row, so the copy
                // keeps the same fore and back colours as the source.
                m_BackColor = _daObject.BackColor;

               
                // A new list is created before the null and count test, so after this point
                // TagsSwap is never null. A null or empty source just gives an empty list; the
                // same holds for the five lists after it.
                m_TagsSwap = new List<ILogicDataTimelineTag>();
                // The Count test only skips the loop; an empty source would give the same empty
                // list without it.
                if (null != _daObject.TagsSwap && _daObject.TagsSwap.Count > 0)
                {
                    foreach (IDATimelineTag _tag in _daObject.TagsSwap)
                    {
                        // Each data-access tag is wrapped into a new logic tag by the internal
                        // factory, with this class's name passed as the first argument. The tags
                        // keep the source's order.
                        m_TagsSwap.Add(LogicFactoryInternal.Instance.CreateILogicDataTimelineTag("DataTimelineElem", _tag));
                    }
                }

                m_TagsLevelOut = new List<ILogicDataTimelineTag>();
                if (null != _daObject.TagsLevelOut && _daObject.TagsLevelOut.Count > 0)
                {
                    foreach (IDATimelineTag _tag in _daObject.TagsLevelOut)
                    {
                        m_TagsLevelOut.Add(LogicFactoryInternal.Instance.CreateILogicDataTimelineTag("DataTimelineElem", _tag));
                    }
                }

                m_TagsGPI = new List<ILogicDataTimelineTag>();
                if (null != _daObject.TagsGPI && _daObject.TagsGPI.Count > 0)
                {
                    foreach (IDATimelineTag _tag in _daObject.TagsGPI)
                    {
                        m_TagsGPI.Add(LogicFactoryInternal.Instance.CreateILogicDataTimelineTag("DataTimelineElem", _tag));
                    }
                }

                m_TagsLevelIn = new List<ILogicDataTimelineTag>();
                if (null != _daObject.TagsLevelIn && _daObject.TagsLevelIn.Count > 0)
                {
                    foreach (IDATimelineTag _tag in _daObject.TagsLevelIn)
                    {
                        m_TagsLevelIn.Add(LogicFactoryInternal.Instance.CreateILogicDataTimelineTag("DataTimelineElem", _tag));
                    }
                }

                m_TagsEffectGPI = new List<ILogicDataTimelineTag>();
                if (null != _daObject.TagsEffectGPI && _daObject.TagsEffectGPI.Count > 0)
                {
                    foreach (IDATimelineTag _tag in _daObject.TagsEffectGPI)
                    {
                        m_TagsEffectGPI.Add(LogicFactoryInternal.Instance.CreateILogicDataTimelineTag("DataTimelineElem", _tag));
                    }
                }

                // Locators use the same tag type and conversion as the five tag lists above,
                // though they are kept in their own list.
                m_Locators = new List<ILogicDataTimelineTag>();
                if (null != _daObject.Locators && _daObject.Locators.Count > 0)
                {
                    foreach (IDATimelineTag _tag in _daObject.Locators)
                    {
                        m_Locators.Add(LogicFactoryInternal.Instance.CreateILogicDataTimelineTag("DataTimelineElem", _tag));
                    }
                }
                // Machine type is an enum value, so a direct assignment is enough.
                m_TypeMachine = _daObject.TypeMachine;

                // These three wrappers are moved through Value like the column wrappers.
                m_IRQDuration.Value = _daObject.IRQDuration.Value;
                m_MediaItemID.Value = _daObject.MediaItemID.Value;
                m_UseClipName.Value = _daObject.UseClipName.Value;

                // When the source has no track, m_Track stays null and nothing is created.
                if (null != _daObject.Track)
                {
                    // The track comes from the public factory, while tags come from the internal
                    // one. The new track is a separate object from the data-access track.
                    m_Track = LogicFactory.Instance.CreateILogicDataTimelineTrack("DataTimelineElem");
                    // Only the timeline number, track number within the timeline and track number
                    // are taken from the source track; any other track values keep the factory's
                    // defaults.
                    m_Track.LsmTimeLineNum.Value = _daObject.Track.LsmTimeLineNum.Value;
                    m_Track.LsmTrackNum.Value = _daObject.Track.LsmTrackNum.Value;
                    m_Track.TrackNumber.Value = _daObject.Track.TrackNumber.Value;
                }
                #endregion
            }
            catch (Exception exc)
            {
                // The exception is logged and not rethrown, so a caller of this constructor gets
                // an object back even after a failure. That object may be only partly filled.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Returns a new element with the same column values, colours, machine type and extra
        /// wrappers, and new tag objects made by cloning each tag. The Track reference is shared,
        /// not copied. On success the return code is OK and ReturnValue holds the copy; on any
        /// exception the code is NOT_OK and ReturnValue is null.
        /// </summary>
        public ReturnCodeGeneric<ILogicDataTimelineElem> Clone()
        {
            // Starts as OK with a null value; the value is set only after every step has run, so
            // an exception can never return a half-built copy.
            ReturnCodeGeneric<ILogicDataTimelineElem> retVal = new ReturnCodeGeneric<ILogicDataTimelineElem>(ReturnCode.OK, null);
            try
            {
                // The copy comes from the public factory and not from new, so it is whatever
                // ILogicDataTimelineElem type the factory builds; the string argument is passed to
                // the factory as given.
                ILogicDataTimelineElem logicData = LogicFactory.Instance.CreateILogicDataTimelineElem("Clone");

                #region Database Columns
                // Values are written into the copy's own wrappers through Value, so the two
                // elements keep separate wrappers.
                logicData.ID.Value = m_ID.Value;
                logicData.TimelineTrackID.Value = m_TimelineTrackID.Value;
                logicData.LsmTimeLineNum.Value = m_LsmTimeLineNum.Value;
                logicData.LsmTrackNum.Value = m_LsmTrackNum.Value;
                logicData.LsmElemNum.Value = m_LsmElemNum.Value;
                logicData.IRQIn.Value = m_IRQIn.Value;
                logicData.ClipLouthID.Value = m_ClipLouthID.Value;
                logicData.TCIn.Value = m_TCIn.Value;
                logicData.TCOut.Value = m_TCOut.Value;
                logicData.TcTypeTransmitted.Value = m_TcTypeTransmitted.Value;
                logicData.FieldShortIn.Value = m_FieldShortIn.Value;
                logicData.FieldShortOut.Value = m_FieldShortOut.Value;
                logicData.SpeedN.Value = m_SpeedN.Value;
                logicData.SpeedD.Value = m_SpeedD.Value;
                logicData.EffectType.Value = m_EffectType.Value;
                logicData.EffectDuration.Value = m_EffectDuration.Value;
                logicData.EffectPos.Value = m_EffectPos.Value;
                logicData.Synchro.Value = m_Synchro.Value;
                logicData.Status.Value = m_Status.Value;
                logicData.TagSize.Value = m_TagSize.Value;
                logicData.FreezeMode.Value = m_FreezeMode.Value;
                logicData.TLVersion.Value = m_TLVersion.Value;
                logicData.SQLStatus.Value = m_SQLStatus.Value;

                #region GFX Machine
                logicData.ElemLabel.Value =  m_label.Value;      		
                #endregion

                #region Vdbes
                logicData.ClipLimitIn.Value = m_ClipLimitIn.Value;
                logicData.ClipLimitOut.Value = m_ClipLimitOut.Value;
                logicData.ClipTCIn.Value = m_ClipTCIn.Value;
                logicData.ClipTCOut.Value = m_ClipTCOut.Value;
                logicData.Black.Value = m_Black.Value;
                logicData.ClipID.Value = m_ClipID.Value;
                logicData.SourceTracks.Value = m_SourceTracks.Value;
                logicData.AudioTracks.Value = m_AudioTracks.Value;
                logicData.Muted.Value = m_Muted.Value;
                logicData.SynchronizeGUID.Value = m_SynchronizeGUID.Value;
                logicData.LsmID.Value = m_LsmID.Value;
                logicData.LsmSerialNum.Value = m_LsmSerialNum.Value;
                logicData.VideoFormat.Value = m_VideoFormat.Value;
                logicData.PercentageCopiing.Value = m_PercentageCopiing.Value;
                logicData.NbChannelAV.Value = m_NbChannelAV.Value;
                logicData.ClipProtectIn.Value = m_ClipProtectIn.Value;
                logicData.UserType.Value = m_UserType.Value;
                logicData.ClipName.Value = m_ClipName.Value;
                logicData.VarID.Value = m_VarID.Value;
                logicData.DiffStatus.Value = m_DiffStatus.Value;
                logicData.TCSourceTOD.Value = m_TCSourceTOD.Value;
                logicData.TCSourceUSR.Value = m_TCSourceUSR.Value;
                logicData.MSListID.Value = m_MSListID.Value;
                logicData.IsInJobRestoreList.Value = m_IsInJobRestoreList.Value;
                #endregion
                #endregion

                #region Miscellaneous (no database columns but part of the data of this row)
                //Management of client - server specification for the IPClip in a timeline
                logicData.ForeColor = m_ForeColor;
                // Color is a struct, so the copy gets its own colour values.
                logicData.BackColor = m_BackColor;

                // Only the reference is assigned: both elements end up with the same track object,
                // which is unlike the tags below.
                logicData.Track = m_Track;

                
                // The copy always gets a new list, so its tag lists are never null and never the
                // same list object as this element's, even when this element's list is null.
                logicData.TagsSwap = new List<ILogicDataTimelineTag>();
                // A null list, as left by the default constructor, is treated like an empty one,
                // giving an empty list in the copy.
                if (null != this.m_TagsSwap && this.m_TagsSwap.Count > 0)
                {
                    foreach (ILogicDataTimelineTag _tag in this.m_TagsSwap)
                    {
                        // Each tag's own Clone is called and its ReturnValue is added, so whatever
                        // that call returns goes into the copy's list. Order is kept.
                        logicData.TagsSwap.Add(_tag.Clone().ReturnValue);
                    }
                }

                logicData.TagsLevelOut = new List<ILogicDataTimelineTag>();
                if (null != this.m_TagsLevelOut && this.m_TagsLevelOut.Count > 0)
                {
                    foreach (ILogicDataTimelineTag _tag in this.m_TagsLevelOut)
                    {
                        logicData.TagsLevelOut.Add(_tag.Clone().ReturnValue);
                    }
                }

                logicData.TagsGPI = new List<ILogicDataTimelineTag>();
                if (null != this.m_TagsGPI && this.m_TagsGPI.Count > 0)
                {
                    foreach (ILogicDataTimelineTag _tag in this.m_TagsGPI)
                    {
                        logicData.TagsGPI.Add(_tag.Clone().ReturnValue);
                    }
                }

                logicData.TagsLevelIn = new List<ILogicDataTimelineTag>();
                if (null != this.m_TagsLevelIn && this.m_TagsLevelIn.Count > 0)
                {
                    foreach (ILogicDataTimelineTag _tag in this.m_TagsLevelIn)
                    {
                        logicData.TagsLevelIn.Add(_tag.Clone().ReturnValue);
                    }
                }

                logicData.TagsEffectGPI = new List<ILogicDataTimelineTag>();
                if (null != this.m_TagsEffectGPI && this.m_TagsEffectGPI.Count > 0)
                {
                    foreach (ILogicDataTimelineTag _tag in this.m_TagsEffectGPI)
                    {
                        logicData.TagsEffectGPI.Add(_tag.Clone().ReturnValue);
                    }
                }

                logicData.Locators = new List<ILogicDataTimelineTag>();
                if (null != this.m_Locators && this.m_Locators.Count > 0)
                {
                    foreach (ILogicDataTimelineTag _tag in this.m_Locators)
                    {
                        logicData.Locators.Add(_tag.Clone().ReturnValue);
                    }
                }

                // The machine type and the three extra wrappers are set last; an exception in a
                // tag clone above would skip them, but the catch then discards the whole copy.
                logicData.TypeMachine = this.m_TypeMachine;

                // Moved through Value like the column wrappers, so the copy keeps its own wrapper
                // objects.
                logicData.IRQDuration.Value = this.m_IRQDuration.Value;
                logicData.MediaItemID.Value = this.m_MediaItemID.Value;
                logicData.UseClipName.Value = this.m_UseClipName.Value;
                #endregion

                // Reached only when every step above succeeded; this is the single place a
                // non-null copy is handed back.
                retVal.ReturnValue = logicData;
            }
            catch (Exception exc)
            {
                // The failure is logged under the same category as the constructor's.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // The code is set to NOT_OK and ReturnValue to null together, so callers can test
                // either to detect failure.
                retVal.ReturnCode = ReturnCode.NOT_OK;
                retVal.ReturnValue = null;
            }
            // A single return covers both paths, so this method itself never throws an exception
            // that the try catches.
            return retVal;
        }
    }
}
