namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicData;
    using System;

    // =======================================================================================================================================================
    //
    //
    //
    //
    // =======================================================================================================================================================
    internal class DataTimelineInfoGPIOut : ICtrlDataTimelineInfoGPIOutInternal
    {
        protected string m_LogType = "CtrlData";

        protected DataPrimitif<byte> m_Enabled = new DataPrimitif<byte>();
        /// <summary> Get the GPI Enable state. </summary>
        public DataPrimitif<byte> Enabled { get { return m_Enabled; } }

        protected DataPrimitif<byte> m_Trigger = new DataPrimitif<byte>();
        /// <summary> Get the GPI Trigger state. </summary>
        public DataPrimitif<byte> Trigger { get { return m_Trigger; } }

        protected DataPrimitif<Int16> m_Delay = new DataPrimitif<Int16>();
        /// <summary> Get the GPI Delay state. </summary>
        public DataPrimitif<Int16> Delay { get { return m_Delay; } }

        protected DataPrimitif<Int16> m_Advanced = new DataPrimitif<Int16>();
        /// <summary> Get the GPI Advanced state. </summary>
        public DataPrimitif<Int16> Advanced { get { return m_Advanced; } }

        protected DataPrimitif<Int16> m_PulseDuration = new DataPrimitif<Int16>();
        /// <summary> Get the GPI Pulse duration state. </summary>
        public DataPrimitif<Int16> PulseDuration { get { return m_PulseDuration; } }

        protected DataPrimitif<byte> m_Action = new DataPrimitif<byte>();
        /// <summary> Get the GPI action state. </summary>
        public DataPrimitif<byte> Action { get { return m_Action; } }

        private ILogicDataTimelineInfoGPIOut m_ILogicDataTimelineInfoGPIOut;

        /// <summary> Initialize the element with the elements of an <see cref="ILogicDataTimelineInfoGPIOut"/> object.</summary>
        /// <param name="_ILogicDataTimelineInfoGPIOut">The source GPO states object.</param>
        public void From(ILogicDataTimelineInfoGPIOut _ILogicDataTimelineInfoGPIOut)
        {
            try
            {
                // From clones the source first, so the fields below point into a private copy.
                // Later changes to the caller's object do not reach this item.
                m_ILogicDataTimelineInfoGPIOut = _ILogicDataTimelineInfoGPIOut.Clone().ReturnValue;

                // These lines assign the clone's DataPrimitif instances themselves and replace the
                // ones created at construction. Edits made through Enabled, Delay and the other
                // properties therefore act on the clone.
                m_Enabled = m_ILogicDataTimelineInfoGPIOut.Enabled;
                m_Trigger = m_ILogicDataTimelineInfoGPIOut.Trigger;
                m_Delay = m_ILogicDataTimelineInfoGPIOut.Delay;
                m_Advanced = m_ILogicDataTimelineInfoGPIOut.Advanced;
                m_PulseDuration = m_ILogicDataTimelineInfoGPIOut.PulseDuration;
                m_Action = m_ILogicDataTimelineInfoGPIOut.Action;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. Fields assigned before the failure keep
                // their new values; the rest keep their old ones.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary> Copy the elements to an <see cref="ILogicDataTimelineInfoGPIOut"/> object.</summary>
        /// <returns>The <see cref="ILogicDataTimelineInfoGPIOut"/> object containing the copied elements.</returns>
        public ILogicDataTimelineInfoGPIOut To()
        {
            try
            {
                // Each call builds a fresh logic object and stores it, replacing the clone kept by
                // From. Values are copied through the DataPrimitif casts.
                m_ILogicDataTimelineInfoGPIOut = LogicFactory.Instance.CreateILogicDataTimelineInfoGPIOut("DataTimelineInfoGPIOut.To()");

                m_ILogicDataTimelineInfoGPIOut.Enabled.Value = (byte)m_Enabled;
                m_ILogicDataTimelineInfoGPIOut.Trigger.Value = (byte)m_Trigger;
                m_ILogicDataTimelineInfoGPIOut.Delay.Value = (Int16)m_Delay;
                m_ILogicDataTimelineInfoGPIOut.Advanced.Value = (Int16)m_Advanced;
                m_ILogicDataTimelineInfoGPIOut.PulseDuration.Value = (Int16)m_PulseDuration;
                m_ILogicDataTimelineInfoGPIOut.Action.Value = (byte)m_Action;

                return m_ILogicDataTimelineInfoGPIOut;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // This is reached only when creating or filling the logic object throws, so callers
            // must handle null.
            return null;
        }
    }
}
