/*
 * Converts one GPI output setting between its logic form and its data-access form, with Advanced
 * and PulseDuration in addition to the input's fields but no channel. The loading constructor
 * delegates to From, and To fills a fresh data-access object from the factory. Enum fields pass
 * through the shared conversion service in LogicStaticInternal. Failures in either direction are
 * caught and logged rather than thrown.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class InfoGPIOut : ILogicInfoGPIOutInternal
    {
        #region Sub-Objects
        public short                                            Advanced        { set; get; }
        public short                                            Delay           { set; get; }
        public bool                                             Enabled         { set; get; }
        public short                                            PulseDuration   { set; get; }
        public LogicGPIAction                                   Action          { set; get; }
        public LogicGPITrigger                                  Trigger         { set; get; }
        #endregion

        #region Attribute
        protected string m_LogType = "LogicData";
        #endregion

        #region Constructors
        /// <summary>
        /// Action and Trigger are set with the literal 0, which converts to the zero-valued member
        /// of each enum.
        /// </summary>
        public InfoGPIOut()
        {
            Advanced = 0;
            Delay = 0;
            Enabled = false;
            PulseDuration = 0;
            Action = 0;
            Trigger = 0;
        }
        public InfoGPIOut( IDAInfoGPIOut _other )
        {
            try
            {
                // From handles its own exceptions, so the constructor completes even when the
                // source cannot be read, and any unread fields keep their defaults.
                From(_other);
            }
            catch ( Exception  _ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
        public void From(IDAInfoGPIOut _obj)
        {
            try
            {
                Advanced        = _obj.Advanced.Value;
                // Only a byte of exactly 1 counts as enabled; any other value gives false.
                Enabled         = _obj.Enabled.Value == 1;
                Delay           = _obj.Delay.Value;
                PulseDuration   = _obj.PulseDuration.Value;
                Action          = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGPIAction(_obj.Action.Value);
                Trigger         = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGPITrigger(_obj.Trigger.Value);
            }
            catch ( Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// The result comes from the data-access factory before any field is copied, so it can
        /// still be returned if a copy fails.
        /// </summary>
        public IDAInfoGPIOut To()
        {
            IDAInfoGPIOut l_object = DAFactory.Instance.CreateIDAInfoGPIOut(m_LogType);
            try
            {
                l_object.Advanced.Value = Advanced;
                // true is written as 1 and false as 0, the pair that From reads back.
                l_object.Enabled.Value = (byte)(Enabled == true ? 1 : 0);
                l_object.Delay.Value = Delay;
                l_object.PulseDuration.Value = PulseDuration;
                l_object.Action.Value = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicGPIAction(Action);
                l_object.Trigger.Value = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicGPITrigger(Trigger);
            }
            catch ( Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            return l_object;
        }
        #endregion
    }
}
