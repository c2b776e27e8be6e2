/*
 * Carries eight audio output slots, A1 to A8, that a playlist tag holds as its SwapAudio block.
 * Each property stores and returns a wsPlaylistElemTagSwapAudioOutputs_V01 reference without
 * checks or copying.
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
    /// The [DataMember] attributes sit on the properties, so DataContractSerializer names the eight
    /// slots A1 to A8 on the wire. Renaming a property changes the contract.
    /// </summary>
    [Serializable]
    [DataContract]
    public class wsPlaylistElemTagSwapAudio_V01 : wsObject
    {



        /// <summary>
        /// None of the eight slots has an initializer, so all start null even though the owning tag
        /// creates this container eagerly. Readers must null-check each slot.
        /// </summary>
        private wsPlaylistElemTagSwapAudioOutputs_V01 m_A1;
        private wsPlaylistElemTagSwapAudioOutputs_V01 m_A2;
        private wsPlaylistElemTagSwapAudioOutputs_V01 m_A3;
        private wsPlaylistElemTagSwapAudioOutputs_V01 m_A4;
        private wsPlaylistElemTagSwapAudioOutputs_V01 m_A5;
        private wsPlaylistElemTagSwapAudioOutputs_V01 m_A6;
        private wsPlaylistElemTagSwapAudioOutputs_V01 m_A7;
        private wsPlaylistElemTagSwapAudioOutputs_V01 m_A8;

        /// <summary>
        /// Only the reference is stored, so an outputs object assigned here is shared with any
        /// other holder of it.
        /// </summary>
        [DataMember]
        public wsPlaylistElemTagSwapAudioOutputs_V01 A1
        {
            get { return this.m_A1; }
            set { this.m_A1 = value; }
        }

        [DataMember]
        public wsPlaylistElemTagSwapAudioOutputs_V01 A2
        {
            get { return this.m_A2; }
            set { this.m_A2 = value; }
        }

        [DataMember]
        public wsPlaylistElemTagSwapAudioOutputs_V01 A3
        {
            get { return this.m_A3; }
            set { this.m_A3 = value; }
        }

        [DataMember]
        public wsPlaylistElemTagSwapAudioOutputs_V01 A4
        {
            get { return this.m_A4; }
            set { this.m_A4 = value; }
        }

        [DataMember]
        public wsPlaylistElemTagSwapAudioOutputs_V01 A5
        {
            get { return this.m_A5; }
            set { this.m_A5 = value; }
        }

        [DataMember]
        public wsPlaylistElemTagSwapAudioOutputs_V01 A6
        {
            get { return this.m_A6; }
            set { this.m_A6 = value; }
        }

        [DataMember]
        public wsPlaylistElemTagSwapAudioOutputs_V01 A7
        {
            get { return this.m_A7; }
            set { this.m_A7 = value; }
        }

        [DataMember]
        public wsPlaylistElemTagSwapAudioOutputs_V01 A8
        {
            get { return this.m_A8; }
            set { this.m_A8 = value; }
        }

    }
}
