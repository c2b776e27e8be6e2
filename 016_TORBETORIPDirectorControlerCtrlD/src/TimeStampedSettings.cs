using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Class that contains the detail of the settings associated with a timelime time.
    /// </summary>
    internal class TimeStampedSettings : DataBase<ICtrlTimeStampedSettingsInternal, ILogicTimeStampedSettings>,
        ICtrlTimeStampedSettingsInternal, ICtrlTimeStampedSettingsPrivate
    {
        /// <summary>
        /// Set by From or by the first To, and then reused, so To always writes into the same logic
        /// object.
        /// </summary>
        public ILogicTimeStampedSettings SourceTimeStampedSettings { get; private set; }
        /// <summary>
        /// Keyed by command type, so each type holds at most one value.
        /// </summary>
        public Dictionary<CtrlTimeStampCommandSettingsType, uint> Settings { get; set; }

        #region Constructors

        public TimeStampedSettings()
            : base()
        {
            try
            {
                Settings = new Dictionary<CtrlTimeStampCommandSettingsType, uint>();
            }
            catch (Exception ex)
            { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Ctor with init
        /// </summary>
        /// <param name="_settings">Source of the timestamped settings</param>
        public TimeStampedSettings(ILogicTimeStampedSettings _settings)
            : this()
        {
            // With a null argument, From logs its own exception and the object stays empty.
            try
            {
                From(_settings);
            }
            catch (Exception ex)
            { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
        }


        /// <summary>
        /// Initialize this control object based on the given logic object
        /// </summary>
        /// <param name="_obj">The logic object, containing whose information should be used to initialize this 
        /// control object.</param>
        public override void From(ILogicTimeStampedSettings _obj)
        {
            try
            {
                // Clearing first makes From a replacement, not a merge. If two logic keys convert
                // to the same control key, Add throws. The exception is logged, Settings stays
                // partly filled, and the previous source is kept.
                Settings.Clear();
                foreach (var _timeStampCmd in _obj.Settings)
                {
                    Settings.Add(CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTimeStampCommandSettingsType(_timeStampCmd.Key), _timeStampCmd.Value);
                }
                // Assigned only after every entry converted. Unlike the other data classes this
                // keeps _obj itself, so To() writes straight into the caller's object.
                SourceTimeStampedSettings = _obj;
            }
            catch (Exception ex)
            { InfraStaticPublic.Instance.Log.AddException("CtrlData", ex); }

        }

        /// <summary>
        /// Updates the SourceTimeStampedSettings from information stored in this object
        /// Needs to be called whenever the control object changes.
        /// </summary>
        /// <returns>The logic object, containing all information of t his control object.</returns>
        public override ILogicTimeStampedSettings To()
        {
            try
            {
                if (SourceTimeStampedSettings == null)
                {
                    SourceTimeStampedSettings = LogicFactory.Instance.CreateILogicTimeStampedSettings("CtrlData");
                }
                // Rewritten wholesale, so a type removed from Settings also disappears from the
                // logic object.
                SourceTimeStampedSettings.Settings.Clear();
                foreach (var _timeStampCmd in Settings)
                {
                    SourceTimeStampedSettings.Settings.Add(CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlTimeStampCommandSettingsType(_timeStampCmd.Key), _timeStampCmd.Value);
                }
            }
            catch (Exception ex)
            { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }

            return SourceTimeStampedSettings;
        }

        #endregion
    }
}
