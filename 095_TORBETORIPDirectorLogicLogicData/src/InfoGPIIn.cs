/*
 * Converts one GPI input setting between its logic form and its data-access form. The loading
 * constructor and From read a data-access object, and To builds a new one from the factory. Enum
 * fields go through the shared conversion service in LogicStaticInternal, while Enabled and
 * Channel are mapped by hand. Each direction catches and logs its own exceptions, so a failure
 * leaves a partly filled object instead of throwing.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class InfoGPIIn : ILogicInfoGPIInInternal
    {
        #region Sub-Objects
        public bool                                             Enabled         { set; get; }
        public short                                            Delay           { set; get; }
        public LogicGPIAction                                   Action          { set; get; }
        public LogicGPITrigger                                  Trigger         { set; get; }
        public int                                              Channel         { set; get; }
        #endregion

        #region Attribute
        protected string m_LogType = "LogicData";
        #endregion

        #region Constructors
        public InfoGPIIn()
        {
            Enabled = false;
            Delay = 0;
            Action = 0;
            Trigger = 0;
            Channel = 0;
        }
        /// <summary>
        /// Holds the same mapping as From, written out again, so a field added there must also be
        /// added here.
        /// </summary>
        public InfoGPIIn( IDAInfoGPIIn _other )
        {
            try
            {
                // Only a stored byte of exactly 1 reads as enabled; 0, 2 or any other value gives
                // false.
                Enabled         = _other.Enabled.Value == 1;
                Delay           = _other.Delay.Value ;
                Action          = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGPIAction( _other.Action.Value );
                Trigger         = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGPITrigger( _other.Trigger.Value );
                Channel         = _other.Channel.Value ;
            }
            catch ( Exception  _ex )
            {
                // Fields assigned before the failing line keep their new values, and the rest stay
                // at their type defaults.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
        public void From(IDAInfoGPIIn _obj)
        {
            try
            {
                Enabled         = _obj.Enabled.Value == 1;
                Delay           = _obj.Delay.Value;
                Action          = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGPIAction(_obj.Action.Value);
                Trigger         = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGPITrigger(_obj.Trigger.Value);
                Channel         = _obj.Channel.Value;
            }
            catch ( Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
        public IDAInfoGPIIn To()
        {
            IDAInfoGPIIn l_object = DAFactory.Instance.CreateIDAInfoGPIIn(m_LogType);
            try
            {
                // true becomes 1 and false becomes 0, matching the test in From.
                l_object.Enabled.Value      = (byte)(Enabled == true ? 1 : 0);
                l_object.Delay.Value        = Delay;
                l_object.Action.Value       = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicGPIAction(Action);
                l_object.Trigger.Value      = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicGPITrigger(Trigger);
                // In the default unchecked context the cast keeps only the low eight bits, so 256
                // is written as 0 and 300 as 44.
                l_object.Channel.Value      = (byte)Channel;
            }
            catch ( Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            // The object is returned even after a failure, so a caller learns of the failure only
            // through the log.
            return l_object;
        }
        #endregion
    }
}
