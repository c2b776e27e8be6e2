/*
 * Carries one GPI output's settings as six value wrappers and can copy them into a new instance.
 * The wrappers are built along with the object, so the read-only properties never return null.
 * Clone builds its copy through LogicFactory and reports success or failure through a
 * ReturnCodeGeneric instead of throwing.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class DataTimelineInfoGPIOut : ILogicDataTimelineInfoGPIOut
    {
        #region Private Media
        /// <summary>
        /// Category string passed to the logger when Clone fails.
        /// </summary>
        private string m_LogType = "LogicTimelineTag";

        protected DataPrimitif<byte> m_Enabled = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Trigger = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_Delay = new DataPrimitif<short>();
        protected DataPrimitif<short> m_Advanced = new DataPrimitif<short>();
        protected DataPrimitif<short> m_PulseDuration = new DataPrimitif<short>();
        protected DataPrimitif<byte> m_Action = new DataPrimitif<byte>();
        #endregion

        #region Configurable Methods
        public DataPrimitif<byte> Enabled{ get { return m_Enabled; } }
        public DataPrimitif<byte> Trigger { get { return m_Trigger; } }
        public DataPrimitif<short> Delay { get { return m_Delay; } }
        public DataPrimitif<short> Advanced { get { return m_Advanced; } }
        public DataPrimitif<short> PulseDuration { get { return m_PulseDuration; } }
        public DataPrimitif<byte> Action { get { return m_Action; } }

        public ReturnCodeGeneric<ILogicDataTimelineInfoGPIOut> Clone()
        {
            // Starts as OK with no value; only a completed copy fills in the value, and the catch
            // turns the result into NOT_OK.
            ReturnCodeGeneric<ILogicDataTimelineInfoGPIOut> resultCode = new ReturnCodeGeneric<ILogicDataTimelineInfoGPIOut>(ReturnCode.OK, null);

            try
            {
                ILogicDataTimelineInfoGPIOut GPIOut = LogicFactory.Instance.CreateILogicDataTimelineInfoGPIOut("Clone");

                // Values are copied one by one into the wrappers of the factory-made object, so
                // the copy does not share this object's wrappers and later edits on either side
                // stay separate.
                GPIOut.Enabled.Value = m_Enabled.Value;
                GPIOut.Trigger.Value = m_Trigger.Value;
                GPIOut.Delay.Value = m_Delay.Value;
                GPIOut.Advanced.Value = m_Advanced.Value;
                GPIOut.PulseDuration.Value = m_PulseDuration.Value;
                GPIOut.Action.Value = m_Action.Value;

                resultCode.ReturnValue = GPIOut;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                resultCode.ReturnCode = ReturnCode.NOT_OK;
                resultCode.ReturnValue = null;
            }

            return resultCode;
        }
        #endregion
    }
}
