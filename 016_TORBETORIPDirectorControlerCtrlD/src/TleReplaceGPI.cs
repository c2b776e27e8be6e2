using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Class TleReplaceGPI
    /// </summary>
    internal class TleReplaceGPI : TleGPI, ICtrlTleReplaceGPIInternal
    {
        #region Data

        /// <summary>
        /// Defines ILogicTleReplaceGPI
        /// </summary>
        private ILogicTleReplaceGPI m_ILogicTleReplaceGPI;

        #endregion Data

        /// <summary>
        /// Deep copy of a replace GPI
        /// </summary>
        public override object Clone()
        {
            // The clone is built through the internal factory, then filled field by field;
            // anything not copied below keeps the factory's defaults.
            ICtrlTleReplaceGPIInternal cloneTleReplaceGPI = CtrlFactoryInternal.Instance.CreateICtrlTleReplaceGPIInternal("clone");

            try
            {
                cloneTleReplaceGPI.GpiNum = GpiNum;
                cloneTleReplaceGPI.GpiType = GpiType;
                cloneTleReplaceGPI.PulseDuration = PulseDuration;
            }
            catch (Exception ex)
            {
                // A failing copy is only logged, so the caller may get a partly filled clone
                // rather than an exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return cloneTleReplaceGPI;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has dur.
        /// </summary>
        /// <value><c>true</c> if this instance has dur; otherwise, <c>false</c>.</value>
        public bool HasDur
        {
            // A negative pulse duration means none is set; zero counts as a set duration.
            get { return PulseDuration > -1; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has num.
        /// </summary>
        /// <value><c>true</c> if this instance has num; otherwise, <c>false</c>.</value>
        public bool HasNum
        {
            // A negative GPI number means no GPI is assigned; zero counts as a valid number.
            get { return GpiNum > -1; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has type.
        /// </summary>
        /// <value><c>true</c> if this instance has type; otherwise, <c>false</c>.</value>
        public bool HasType
        {
            // DISABLED is the only type treated as unset.
            get { return GpiType != CtrlGPIType.DISABLED; }
        }

        /// <summary>
        /// Feeds the data from the specified LogicData object.
        /// </summary>
        /// <param name="_obj">Object that contains the data to get and convert.</param>
        public void From(ILogicTleReplaceGPI _obj)
        {
            try
            {
                // This clone is held in a local and not used afterwards; the fields are read from
                // the argument itself.
                ILogicTleReplaceGPI tleReplaceGPIToConvert = (ILogicTleReplaceGPI)((ILogicTleGPI)_obj).Clone();

                ((ICtrlTleGPI)this).GpiNum = ((ILogicTleGPI)_obj).GpiNum;
                ((ICtrlTleGPI)this).GpiType = (TORBETOR.IPDirector.Controler.CtrlTimeline.CtrlGPIType)((ILogicTleGPI)_obj).GpiType;
                ((ICtrlTleGPI)this).PulseDuration = ((ILogicTleGPI)_obj).PulseDuration;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fills a new "LogicData" object with data in the current instance.
        /// </summary>
        /// <returns></returns>
        public ILogicTleReplaceGPI To()
        {
            try
            {
                // The GPI number is passed to the factory, while type and duration are set
                // afterwards on the new object.
                ILogicTleReplaceGPI tleReplaceGPIToConvert = Logic.LogicFactory.Instance.CreateITleReplaceGPI("TleEffectGPI.To()", ((ICtrlTleGPI)this).GpiNum);

                tleReplaceGPIToConvert.GpiType = (TORBETOR.IPDirector.Logic.LogicTimeline.LogicGPIType)((ICtrlTleGPI)this).GpiType;
                tleReplaceGPIToConvert.PulseDuration = ((ICtrlTleGPI)this).PulseDuration;
                return tleReplaceGPIToConvert;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Null is returned only when building the logic object threw; callers must handle it.
            return null;
        }
    } 
}
