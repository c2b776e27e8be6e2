/*
 * Represents one entry of a playlist, as held in the details object's PlaylistElem list. It
 * records the entry's position and clip references, loop settings, in and out bounds per track,
 * video and audio effects, start mode, train timecodes, virtual-clip data and a block of six tags.
 * Every member is a pass-through property over a private field, marked for data-contract
 * serialization, with no validation or conversion. Timecodes and durations are strings and
 * identifiers are Guids, so format checks fall to whatever code builds or reads these objects.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using CodecManager;
using RenlaNix;
using TimeLineObjects;
using System.Xml.Serialization;


namespace IPWSInterface.Playlist
{
    /// <summary>
    /// DataContractSerializer creates instances without running field initializers. Any member
    /// absent from incoming data therefore keeps its type default (0, null or the zero enum member)
    /// instead of the int.MinValue or String.Empty set below.
    /// </summary>
    [Serializable]
    [DataContract]
    public class wsPlaylistElem_V01 : wsObject
    {
        private Guid m_ID = Guid.Empty;
        private wsPlaylistElemType_V01 m_Type;
        /// <summary>
        /// Position starts at int.MinValue, which is below every assigned position, so an ascending
        /// sort on Position would put a never-placed element first.
        /// </summary>
        private int m_Position = int.MinValue;
        /// <summary>
        /// The clip is referenced three ways: ClipVarID, ClipUmID and ClipID. Nothing here keeps
        /// them consistent, so a caller changing one must update the others itself.
        /// </summary>
        private string m_ClipVarID = String.Empty;
        private string m_ClipUmID = String.Empty;
        private Guid m_ClipID = Guid.Empty;
        private Guid m_GroupID = Guid.Empty;
        /// <summary>
        /// The loop fields start at int.MinValue, so a loop count of 0 stays distinguishable from
        /// one never assigned.
        /// </summary>
        private Int32 m_LoopID = int.MinValue;
        private Int32 m_NbRunLoop = int.MinValue;
        private String m_Comment = String.Empty;
        /// <summary>
        /// Speed is a plain int with no range check, so any value, negative ones included, is
        /// accepted.
        /// </summary>
        private Int32 m_Speed = int.MinValue;

        /// <summary>
        /// Each bound pairs an enum giving its type with separate video and audio strings, so the
        /// two tracks can carry different points. All four strings start empty.
        /// </summary>
        private wsPlaylistElemTypeBorneIn_V01 m_TypeBorneIn;
        private String m_VideoBorneIn = String.Empty;
        private String m_AudioBorneIn = String.Empty;
        private wsPlaylistElemTypeBorneOut_V01 m_TypeBorneOut;
        private String m_VideoBorneOut = String.Empty;
        private String m_AudioBorneOut = String.Empty;

        /// <summary>
        /// Effect types are enums starting at their zero member, while the matching durations are
        /// free-form strings.
        /// </summary>
        private wsPlaylistElemVideoFX_V01 m_VideoEffectType;
        private String m_VideoEffectDuration = String.Empty;
        private wsPlaylistElemAudioFX_V01 m_AudioEffectType;
        private String m_AudioEffectDuration = String.Empty;
        private wsPlaylistElemStillMode_V01 m_StillMode;
        /// <summary>
        /// TransitionTimer is an int while the neighbouring delay values are strings, so combining
        /// them needs a conversion done by the caller.
        /// </summary>
        private Int32 m_TransitionTimer = int.MinValue;
        private String m_TrainDelayDuration = String.Empty;
        private String m_TrainDelay = String.Empty;

        /// <summary>
        /// StartModeGPI and StartModeTime sit beside StartMode but are not tied to it, so both can
        /// hold values whatever mode is selected.
        /// </summary>
        private wsPlaylistElemStartMode_V01 m_StartMode;
        private Int32 m_StartModeGPI = int.MinValue;
        private String m_StartModeTime = String.Empty;
        /// <summary>
        /// The eight train timecodes cover in and out for video and audio, each in a plain and a
        /// user variant. They are independent strings, so an out point earlier than its in point is
        /// not rejected here.
        /// </summary>
        private String m_TrainVideoTCIN = String.Empty;
        private String m_TrainAudioTCIN = String.Empty;
        private String m_TrainVideoTCOUT = String.Empty;
        private String m_TrainAudioTCOUT = String.Empty;
        private String m_TrainVideoUserTCIN = String.Empty;
        private String m_TrainAudioUserTCIN = String.Empty;
        private String m_TrainVideoUserTCOUT = String.Empty;
        private String m_TrainAudioUserTCOUT = String.Empty;

        private wsPlaylistElemBoundariesMode_V01 m_BoundariesMode;

        /// <summary>
        /// ClipStatus and the virtual name and in/out strings are stored independently; none is
        /// checked against the others.
        /// </summary>
        private wsPlaylistElemClipStatus_V01 m_ClipStatus;
        private String m_VirtualName = String.Empty;
        private String m_VirtualIn = String.Empty;
        private String m_VirtualOut = String.Empty;

        /// <summary>
        /// The tag block is created eagerly, so a new element has a non-null PlaylistElemTags with
        /// six non-null tags, unlike the details object's collections, which start null.
        /// </summary>
        private wsPlaylistElemTags_V01 m_PlaylistElemTags = new wsPlaylistElemTags_V01();

        [DataMember]
        public Guid ID
        {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }

        [DataMember]
        public wsPlaylistElemType_V01 Type
        {
            get { return this.m_Type; }
            set { this.m_Type = value; }
        }

        [DataMember]
        public int Position
        {
            get { return this.m_Position; }
            set { this.m_Position = value; }
        }

        [DataMember]
        public string ClipVarID
        {
            get { return this.m_ClipVarID; }
            set { this.m_ClipVarID = value; }
        }

        [DataMember]
        public string ClipUmID
        {
            get { return this.m_ClipUmID; }
            set { this.m_ClipUmID = value; }
        }

        [DataMember]
        public Guid ClipID
        {
            get { return this.m_ClipID; }
            set { this.m_ClipID = value; }
        }

        [DataMember]
        public Guid GroupID
        {
            get { return this.m_GroupID; }
            set { this.m_GroupID = value; }
        }

        [DataMember]
        public int LoopID
        {
            get { return this.m_LoopID; }
            set { this.m_LoopID = value; }
        }

        [DataMember]
        public int NbRunLoop
        {
            get { return this.m_NbRunLoop; }
            set { this.m_NbRunLoop = value; }
        }

        [DataMember]
        public string Comment
        {
            get { return this.m_Comment; }
            set { this.m_Comment = value; }
        }

        [DataMember]
        public int Speed
        {
            get { return this.m_Speed; }
            set { this.m_Speed = value; }
        }

        [DataMember]
        public wsPlaylistElemTypeBorneIn_V01 TypeBorneIn
        {
            get { return this.m_TypeBorneIn; }
            set { this.m_TypeBorneIn = value; }
        }

        [DataMember]
        public string VideoBorneIn
        {
            get { return this.m_VideoBorneIn; }
            set { this.m_VideoBorneIn = value; }
        }

        [DataMember]
        public string AudioBorneIn
        {
            get { return this.m_AudioBorneIn; }
            set { this.m_AudioBorneIn = value; }
        }

        [DataMember]
        public wsPlaylistElemTypeBorneOut_V01 TypeBorneOut
        {
            get { return this.m_TypeBorneOut; }
            set { this.m_TypeBorneOut = value; }
        }

        [DataMember]
        public string VideoBorneOut
        {
            get { return this.m_VideoBorneOut; }
            set { this.m_VideoBorneOut = value; }
        }

        [DataMember]
        public string AudioBorneOut
        {
            get { return this.m_AudioBorneOut; }
            set { this.m_AudioBorneOut = value; }
        }

        [DataMember]
        public wsPlaylistElemVideoFX_V01 VideoEffectType
        {
            get { return this.m_VideoEffectType; }
            set { this.m_VideoEffectType = value; }
        }

        [DataMember]
        public string VideoEffectDuration
        {
            get { return this.m_VideoEffectDuration; }
            set { this.m_VideoEffectDuration = value; }
        }

        [DataMember]
        public wsPlaylistElemAudioFX_V01 AudioEffectType
        {
            get { return this.m_AudioEffectType; }
            set { this.m_AudioEffectType = value; }
        }

        [DataMember]
        public string AudioEffectDuration
        {
            get { return this.m_AudioEffectDuration; }
            set { this.m_AudioEffectDuration = value; }
        }

        [DataMember]
        public wsPlaylistElemStillMode_V01 StillMode
        {
            get { return this.m_StillMode; }
            set { this.m_StillMode = value; }
        }

        [DataMember]
        public int TransitionTimer
        {
            get { return this.m_TransitionTimer; }
            set { this.m_TransitionTimer = value; }
        }

        [DataMember]
        public string TrainDelayDuration
        {
            get { return this.m_TrainDelayDuration; }
            set { this.m_TrainDelayDuration = value; }
        }

        [DataMember]
        public string TrainDelay
        {
            get { return this.m_TrainDelay; }
            set { this.m_TrainDelay = value; }
        }

        [DataMember]
        public wsPlaylistElemStartMode_V01 StartMode
        {
            get { return this.m_StartMode; }
            set { this.m_StartMode = value; }
        }

        [DataMember]
        public int StartModeGPI
        {
            get { return this.m_StartModeGPI; }
            set { this.m_StartModeGPI = value; }
        }

        [DataMember]
        public string StartModeTime
        {
            get { return this.m_StartModeTime; }
            set { this.m_StartModeTime = value; }
        }

        [DataMember]
        public string TrainVideoTCIN
        {
            get { return this.m_TrainVideoTCIN; }
            set { this.m_TrainVideoTCIN = value; }
        }

        [DataMember]
        public string TrainAudioTCIN
        {
            get { return this.m_TrainAudioTCIN; }
            set { this.m_TrainAudioTCIN = value; }
        }

        [DataMember]
        public string TrainVideoTCOUT
        {
            get { return this.m_TrainVideoTCOUT; }
            set { this.m_TrainVideoTCOUT = value; }
        }

        [DataMember]
        public string TrainAudioTCOUT
        {
            get { return this.m_TrainAudioTCOUT; }
            set { this.m_TrainAudioTCOUT = value; }
        }

        [DataMember]
        public string TrainVideoUserTCIN
        {
            get { return this.m_TrainVideoUserTCIN; }
            set { this.m_TrainVideoUserTCIN = value; }
        }

        [DataMember]
        public string TrainAudioUserTCIN
        {
            get { return this.m_TrainAudioUserTCIN; }
            set { this.m_TrainAudioUserTCIN = value; }
        }

        [DataMember]
        public string TrainVideoUserTCOUT
        {
            get { return this.m_TrainVideoUserTCOUT; }
            set { this.m_TrainVideoUserTCOUT = value; }
        }

        [DataMember]
        public string TrainAudioUserTCOUT
        {
            get { return this.m_TrainAudioUserTCOUT; }
            set { this.m_TrainAudioUserTCOUT = value; }
        }

        [DataMember]
        public wsPlaylistElemBoundariesMode_V01 BoundariesMode
        {
            get { return this.m_BoundariesMode; }
            set { this.m_BoundariesMode = value; }
        }

        [DataMember]
        public wsPlaylistElemClipStatus_V01 ClipStatus
        {
            get { return this.m_ClipStatus; }
            set { this.m_ClipStatus = value; }
        }

        [DataMember]
        public string VirtualName
        {
            get { return this.m_VirtualName; }
            set { this.m_VirtualName = value; }
        }
        [DataMember]
        public string VirtualIn
        {
            get { return this.m_VirtualIn; }
            set { this.m_VirtualIn = value; }
        }

        [DataMember]
        public string VirtualOut
        {
            get { return this.m_VirtualOut; }
            set { this.m_VirtualOut = value; }
        }

        /// <summary>
        /// Replacing the tag block swaps all six tags at once. Assigning null leaves the element
        /// with no tags object, so readers should not assume one exists.
        /// </summary>
        [DataMember]
        public wsPlaylistElemTags_V01 PlaylistElemTags
        {
            get { return this.m_PlaylistElemTags; }
            set { this.m_PlaylistElemTags = value; }
        }

    }
}
