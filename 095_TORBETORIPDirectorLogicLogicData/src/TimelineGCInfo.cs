using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implementation ILogicTimelineGCInfo
    /// </summary>
    internal class TimelineGCInfo : ILogicTimelineGCInfo
    {
        #region Implementations

        /// <summary>
        /// Get the Louth ID ( or the superviseur ID if MC control )
        /// </summary>
        public DataPrimitif<string> LouthID
        {
            // The holder is created once with the object and never replaced, so callers may keep
            // this reference and read later updates through it.
            get { return m_LouthID; }
        }

        /// <summary>
        /// Get the transfer progress rate between 0 and 100
        /// </summary>
        public DataPrimitif<byte> Percent
        {
            // Read-only from outside; the value is filled through the protected field, and a full
            // transfer reads 100.
            get { return m_Percent; }
        }

        /// <summary>
        /// Get the TC out coded like follow :
        /// 0 Play TC : TCOut represents the current after roll TC
        /// 1 Preview TC : TCOut represents the After roll point IRQ TC
        /// 2 Current TC : TCOut represents the TC in the recorder context
        /// </summary>
        public DataPrimitif<byte> TCTypeTransmitted
        {
            // Callers must check this code before interpreting TCOut, since the same field carries
            // three different kinds of timecode.
            get { return m_TCTypeTransmitted; }
        }

        /// <summary>
        /// Indicates the TC currenrly executed. It depends on the value given by TCTypeTransmitted.
        /// </summary>
        public DataObject<TimeCode> TCOut
        {
            // The meaning of this timecode changes with TCTypeTransmitted; read both from the same
            // update so they stay consistent.
            get { return m_TCOut; }
        }

        #endregion

        #region Attributs

        /// <summary>
        ///  Get the Louth ID ( or the superviseur ID if MC control )
        /// </summary>
        protected DataPrimitif<string> m_LouthID = new DataPrimitif<string>();

        /// <summary>
        /// ex: Percent=50 means 50%
        /// </summary>
        protected DataPrimitif<byte> m_Percent = new DataPrimitif<byte>();

        /// <summary>
        /// Get the TC out coded like follow :
		/// 0 Play TC : TCOut represents the current after roll TC
		/// 1 Preview TC : TCOut represents the After roll point IRQ TC
		/// 2 Current TC : TCOut represents the TC in the recorder context
        /// </summary>
        protected DataPrimitif<byte> m_TCTypeTransmitted = new DataPrimitif<byte>();

        /// <summary>
        /// Represents the TC currently transfered.
        /// Can represents different TC. It depends on the value given by TCTypeTransmitted.
        /// </summary>
        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();

        #endregion
    }
}
