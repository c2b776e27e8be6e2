/*
 * Wraps the string value of a logic time setting for the controller layer, with a change
 * notification on Value. From keeps a reference to the given logic object. To writes the current
 * value back into that same object, or into one created on first use.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using logicData = TORBETOR.IPDirector.Logic.LogicData;
using logicUserManager = TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class TimeSetting : DataBase<ICtrlTimeSettingInternal, logicUserManager.ILogicTimeSetting>, ICtrlTimeSettingPrivate
    {
        private const string LOG_CALLER_NAME = "TimeSetting";
        #region Fields


        string m_Value;

        #endregion

        #region subclass instances

        public logicUserManager.ILogicTimeSetting SourceTimeSetting
        {
            get;
            private set;
        }
        #endregion

        #region Properties

        public string Value
        {
            get { return m_Value; }
            set
            {
                if (m_Value != value)
                {
                    m_Value = value;
                    OnPropertyChanged("Value");
                }
            }
        }
        #endregion

        #region Constructeur

        public TimeSetting(string _value)
        {
            m_Value = _value;
        }
        #endregion

        #region Methodes

        #region internal

        /// <summary>
        /// Sets the field directly, so no change notification fires. It keeps _obj itself rather
        /// than a copy, so a later To writes into the caller's object.
        /// </summary>
        public override void From(logicUserManager.ILogicTimeSetting _obj)
        {
            m_Value = _obj.Value;
            SourceTimeSetting = _obj;
        }

        public object Clone()
        {
            // Copies only the value; the clone has no source object, so its first To creates a new
            // one.
            return new TimeSetting(m_Value);
        }

        public override logicUserManager.ILogicTimeSetting To()
        {
            try
            {
                if (SourceTimeSetting == null)
                {
                    // The initial value passed to the factory is overwritten by m_Value on the
                    // next line.
                    SourceTimeSetting = Logic.LogicFactory.Instance.CreateILogicTimeSetting("CtrlData", "00:00:00:00");
                }

                SourceTimeSetting.Value = m_Value;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
            }
            return SourceTimeSetting;
        }
        #endregion

        #endregion

    }
}
