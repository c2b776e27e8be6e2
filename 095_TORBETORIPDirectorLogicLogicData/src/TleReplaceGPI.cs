/*
 * Defines a replace GPI whose base is always built with type ReplaceIn and zero pulse duration;
 * cloning goes through the logic factory.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class TleReplaceGPI : TleGPI, ICloneable, ILogicTleReplaceGPI
    {
        public TleReplaceGPI(int _num)
            : base(_num, LogicGPIType.ReplaceIn, 0)
        {
        }

        public override object Clone()
        {
            // Only the number reaches the factory, so type and pulse duration are copied
            // afterwards; a failure is logged and the clone still returned.
            ILogicTleReplaceGPI gpi = LogicFactory.Instance.CreateITleReplaceGPI("Clone", m_GpiNum);
            try
            {
                gpi.GpiNum = this.m_GpiNum;
                gpi.GpiType = this.GpiType;
                gpi.PulseDuration = this.PulseDuration;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return gpi;
        }
    }
}
