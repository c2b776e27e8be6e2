/*
 * Controller GPI timeline effect built on TleGPI that converts to and from the logic effect type.
 * From keeps a clone of the logic effect and copies its number, type and pulse duration. To builds
 * a fresh logic effect from the current values through the logic factory and keeps it. Clone makes
 * a new controller effect through the controller factory.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class TleEffectGPI : TleGPI, ICtrlTleEffectGPIInternal
    {

        private ILogicTleEffectGPI m_ILogicTleEffectGPI;

        #region constructors

        public TleEffectGPI()
        {
        }
        public TleEffectGPI(int _num, CtrlGPIType _Type, int _pulseDuration) :
            base(_num, _Type, _pulseDuration)
        {
        }
        #endregion
        #region Clone

        public override object Clone()
        {
            // The copy gets the same number, type and pulse duration, but the stored logic effect
            // is not carried over to it.
            ICtrlTleEffectGPI newEffectGPI = CtrlFactory.Instance.CreateITleEffectGPI("Clone", m_GpiNum, GpiType, PulseDuration);
            try
            {
                newEffectGPI.GpiNum = m_GpiNum;
                newEffectGPI.GpiType = GpiType;
                newEffectGPI.PulseDuration = PulseDuration;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return newEffectGPI;
        }

        #endregion
        #region ICtrlTleEffectGPI Members

        public void From(ILogicTleEffectGPI _obj)
        {
            try
            {
                m_ILogicTleEffectGPI = _obj.Clone() as ILogicTleEffectGPI;
                this.GpiNum = _obj.GpiNum;
                // The enum cast goes by numeric value, so CtrlGPIType and the logic GPI type must
                // keep the same numbers for the same members. The reverse cast in To relies on
                // this too.
                this.GpiType = (TORBETOR.IPDirector.Controler.CtrlTimeline.CtrlGPIType)_obj.GpiType;
                this.PulseDuration = _obj.PulseDuration;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        public ILogicTleEffectGPI To()
        {
            try
            {
                m_ILogicTleEffectGPI = LogicFactory.Instance.CreateITleEffectGPI("TleEffectGPI.To()", GpiNum, (TORBETOR.IPDirector.Logic.LogicTimeline.LogicGPIType)GpiType, PulseDuration);

                return m_ILogicTleEffectGPI;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }

            // Reached only when the factory call threw. The exception is logged, and
            // m_ILogicTleEffectGPI keeps its earlier value.
            return null;
        }

        #endregion
    }
}
