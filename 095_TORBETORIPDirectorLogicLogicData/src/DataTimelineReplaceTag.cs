using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implementation de ILogicTimelineReplaceTag
    /// </summary>
    internal class DataTimelineReplaceTag : ILogicDataTimelineReplaceTag, ICloneable
    {
        #region Implémentation Interface

        /// <summary>
        /// Track on which the tag is created
        /// </summary>
        public DataPrimitif<ushort> TagTrack
        {
            // Each property hands out the same holder instance for the life of the object, so
            // writes through it change this tag.
            get { return m_TagTrack; }
        }

        /// <summary>
        /// Tag IRQ of absolute position
        /// </summary>
        public DataPrimitif<uint> IRQIn
        {
            // IRQIn and Offset together locate the tag: the absolute clip position plus the
            // position inside that clip.
            get { return m_IRQIn; }
        }

        /// <summary>
        /// Tag offset relative to the clip (position in the clip relative to the IRQ)
        /// </summary>
        public DataPrimitif<uint> Offset
        {
            get { return m_Offset; }
        }

        /// <summary>
        /// Tag type
        /// </summary>
        public DataPrimitif<byte> Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// Parameter to associate with the tag
        /// </summary>
        public byte[] Param
        {
            // Starts as a buffer of TAG_MAX_PARAM_SIZE bytes; the setter accepts any array,
            // including null or one of another length.
            get { return m_Param; }
            set { m_Param = value; }
        }

        #endregion

        #region Méthodes de ICloneable

        #region ICloneable Membres

        /// <summary>
        /// Implémentation da la méthode clone
        /// </summary>
        public Object Clone()
        {
            // Returns null, so callers of Clone get no copy and must not rely on one.
            return null;
        }

        #endregion

        #endregion

        #region Attributs

        /// <summary>
        /// Track on which the tag is created
        /// </summary>
        protected DataPrimitif<ushort> m_TagTrack = new DataPrimitif<ushort>();

        /// <summary>
        /// Tag IRQ of absolute position
        /// </summary>
        protected DataPrimitif<uint> m_IRQIn = new DataPrimitif<uint>();

        /// <summary>
        /// Tag offset relative to the clip (position in the clip relative to the IRQ)
        /// </summary>
        protected DataPrimitif<uint> m_Offset = new DataPrimitif<uint>();

        /// <summary>
        /// Tag type
        /// </summary>
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();

        /// <summary>
        /// Parameter to associate with the tag
        /// </summary>
        private byte[] m_Param = new byte[(int)TORBETOR.IPDirector.Logic.LogicTimeline.LogicTimelineConstants.TAG_MAX_PARAM_SIZE];

        #endregion
    }
}
