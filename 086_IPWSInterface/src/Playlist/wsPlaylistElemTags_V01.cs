/*
 * Groups exactly six tags for one playlist element in fixed slots Tag1 to Tag6 rather than in a
 * list, so the count cannot grow or shrink. Each property returns or replaces its slot's reference
 * directly.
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
    [Serializable]
    [DataContract]
    public class wsPlaylistElemTags_V01 : wsObject
    {
        /// <summary>
        /// Every slot starts with its own fresh tag, so all six are non-null on a new object until
        /// a caller assigns null. Each fresh tag also creates its own swap-audio container.
        /// </summary>
        private wsPlaylistElemTag_V01 m_Tag1 = new wsPlaylistElemTag_V01();
        private wsPlaylistElemTag_V01 m_Tag2 = new wsPlaylistElemTag_V01();
        private wsPlaylistElemTag_V01 m_Tag3 = new wsPlaylistElemTag_V01();
        private wsPlaylistElemTag_V01 m_Tag4 = new wsPlaylistElemTag_V01();
        private wsPlaylistElemTag_V01 m_Tag5 = new wsPlaylistElemTag_V01();
        private wsPlaylistElemTag_V01 m_Tag6 = new wsPlaylistElemTag_V01();

        /// <summary>
        /// Setting a slot replaces the whole tag object rather than copying values into the
        /// existing one.
        /// </summary>
        [DataMember]
        public wsPlaylistElemTag_V01 Tag1
        {
            get { return this.m_Tag1; }
            set { this.m_Tag1 = value; }
        }

        [DataMember]
        public wsPlaylistElemTag_V01 Tag2
        {
            get { return this.m_Tag2; }
            set { this.m_Tag2 = value; }
        }

        [DataMember]
        public wsPlaylistElemTag_V01 Tag3
        {
            get { return this.m_Tag3; }
            set { this.m_Tag3 = value; }
        }

        [DataMember]
        public wsPlaylistElemTag_V01 Tag4
        {
            get { return this.m_Tag4; }
            set { this.m_Tag4 = value; }
        }

        [DataMember]
        public wsPlaylistElemTag_V01 Tag5
        {
            get { return this.m_Tag5; }
            set { this.m_Tag5 = value; }
        }

        [DataMember]
        public wsPlaylistElemTag_V01 Tag6
        {
            get { return this.m_Tag6; }
            set { this.m_Tag6 = value; }
        }

    }
}
