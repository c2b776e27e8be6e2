/*
 * Describes one tag attached to a playlist element: timecode, tag type and link kind, duration,
 * macro-command delay, comment, GPI settings and an audio-swap block. Timecode and durations are
 * held as strings and passed through unchanged, so no parsing or range check happens here. The
 * enum fields start at their zero member.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using CodecManager;
using RenlaNix;
using TimeLineObjects;
using System.Xml.Serialization;


namespace IPWSInterface.Playlist
{
    [Serializable]
    [DataContract]
    public class wsPlaylistElemTag_V01 : wsObject
    {
        private Guid m_ID = Guid.Empty;
        private string m_TimeCode = String.Empty;
        private wsPlaylistElemTagType_V01 m_Type;
        private wsPlaylistElemTagLinkType_V01 m_LinkType;
        /// <summary>
        /// Duration and the macro delay duration are strings, not numbers, so producer and consumer
        /// must agree on the text format. Both start as empty strings.
        /// </summary>
        private String m_Duration = String.Empty;
        private wsPlaylistElemTagMacroCommandDelayType_V01 m_MacroCommandDelayType;
        private String m_MacroCommandDelayDuration = String.Empty;
        private String m_Comment = String.Empty;
        private wsPlaylistElemTagGPIType_V01 m_GPIType;
        /// <summary>
        /// The GPI number starts at int.MinValue, keeping 0 distinct from a never-assigned value.
        /// </summary>
        private Int32 m_GPINum = int.MinValue;
        /// <summary>
        /// The swap-audio container is created with the tag, so SwapAudio is non-null on a new tag,
        /// but its eight output slots are still null. After DataContractSerializer deserialization
        /// this field is null if the data omits it, because field initializers do not run.
        /// </summary>
        private wsPlaylistElemTagSwapAudio_V01 m_SwapAudio = new wsPlaylistElemTagSwapAudio_V01();


        [DataMember]
        public Guid ID
        {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }

        [DataMember]
        public string TimeCode
        {
            get { return this.m_TimeCode; }
            set { this.m_TimeCode = value; }
        }

        [DataMember]
        public wsPlaylistElemTagType_V01 Type
        {
            get { return this.m_Type; }
            set { this.m_Type = value; }
        }

        [DataMember]
        public wsPlaylistElemTagLinkType_V01 LinkType
        {
            get { return this.m_LinkType; }
            set { this.m_LinkType = value; }
        }

        [DataMember]
        public string Duration
        {
            get { return this.m_Duration; }
            set { this.m_Duration = value; }
        }

        [DataMember]
        public wsPlaylistElemTagMacroCommandDelayType_V01 MacroCommandDelayType
        {
            get { return this.m_MacroCommandDelayType; }
            set { this.m_MacroCommandDelayType = value; }
        }

        [DataMember]
        public string MacroCommandDelayDuration
        {
            get { return this.m_MacroCommandDelayDuration; }
            set { this.m_MacroCommandDelayDuration = value; }
        }

        [DataMember]
        public string Comment
        {
            get { return this.m_Comment; }
            set { this.m_Comment = value; }
        }

        [DataMember]
        public wsPlaylistElemTagGPIType_V01 GPIType
        {
            get { return this.m_GPIType; }
            set { this.m_GPIType = value; }
        }

        [DataMember]
        public int GPINum
        {
            get { return this.m_GPINum; }
            set { this.m_GPINum = value; }
        }

        /// <summary>
        /// Assigning null here removes the audio-swap block, so readers of SwapAudio cannot rely on
        /// it being present.
        /// </summary>
        [DataMember]
        public wsPlaylistElemTagSwapAudio_V01 SwapAudio
        {
            get { return this.m_SwapAudio; }
            set { this.m_SwapAudio = value; }
        }

    }
}
