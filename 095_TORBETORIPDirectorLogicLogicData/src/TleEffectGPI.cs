/*
 * Defines a GPI attached to an effect on top of the shared GPI base, and clones it through the
 * logic factory.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class TleEffectGPI : TleGPI, ICloneable, ILogicTleEffectGPI
    {
        public TleEffectGPI(int _num, LogicGPIType _LogicGPIType, int _pulseDuration)
            : base(_num, _LogicGPIType, _pulseDuration)
        {
        }

        public override object Clone()
        {
            // Number, type and pulse duration go to the factory and are then assigned again
            // through the interface; a failure during those assignments is logged and the clone is
            // still returned.
            ILogicTleEffectGPI gpi = LogicFactory.Instance.CreateITleEffectGPI("Clone", m_GpiNum, GpiType, PulseDuration);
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
