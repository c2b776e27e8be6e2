/*
 * Wraps one user setting for the controller layer, holding an identifier, a current value, a
 * default value, a global flag and the runtime type typeof(T), and converts it to and from the
 * logic layer's ILogicSettingBase. From reads a logic setting: it maps the identifier, then picks
 * one conversion branch by comparing typeof(T) with the logic value's type. That branch turns a
 * logic enum into its Ctrl counterpart, rebuilds a duration, time or FFSpeed object through its
 * internal From, or otherwise copies the value as is. From keeps a reference to the logic object
 * it read, and To later writes the identifier and the converted current value back into that same
 * object, creating a new one only when none is held. Both directions catch and log every
 * exception, so a failure can leave some fields updated and others not instead of propagating.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using CtrlSettings = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlSettings;
    /// <summary>
    /// T appears in this class only through typeof(T) in the constructor; Value and DefaultValue
    /// are still typed object. From and To below override the DataBase pairing of the internal Ctrl
    /// interface with ILogicSettingBase.
    /// </summary>
    internal class SettingBase<T> : DataBase<ICtrlSettingBaseInternal<T>, ILogicSettingBase>, ICtrlSettingBasePrivate<T>
    {
        #region ICtrlSettingBasePrivate Members

        /// <summary>
        /// The logic object this setting is bound to: set by From to the object it read, or created
        /// by To when still null. Because To assigns SettingID and Value on this same reference,
        /// calling To after From updates the original logic object passed to From in place.
        /// </summary>
        public ILogicSettingBase SourceSettingBase
        {
            get;
            // Only From and To assign it; outside code can read it but not rebind it.
            private set;
        }

        #endregion

        #region Private attributes

        /// <summary>
        /// Ctrl-side identifier; written through the SettingID property so that a change is
        /// reported.
        /// </summary>
        private CtrlSettings m_SettingID;
        /// <summary>
        /// After From this holds the Ctrl type, such as a CtrlLanguage enum or a factory-built
        /// ICtrlDurationSetting, or the raw logic value when no conversion branch matched.
        /// </summary>
        private object m_Value;
        /// <summary>
        /// Converted the same way as m_Value by From; null after construction and never sent back
        /// by To.
        /// </summary>
        private object m_DefaultValue;
        /// <summary>
        /// Copied from the logic setting in From; false until then, and To does not write it back.
        /// </summary>
        private bool m_IsGlobal;
        /// <summary>
        /// typeof(T), set once in the constructor; the only thing From and To compare to decide how
        /// to convert.
        /// </summary>
        private Type m_Type;

        #endregion

        #region ICtrlSettingBase Members

        public CtrlSettings SettingID
        {
            get
            {
                return m_SettingID;
            }
            set
            {
                // Notifies only on an actual change, so when From assigns the same identifier
                // again, nothing is raised.
                if (m_SettingID != value)
                {
                    m_SettingID = value;
                    OnPropertyChanged("SettingID");
                }
            }
        }

        /// <summary>
        /// Read-only to callers; only the constructor and From assign the backing field.
        /// </summary>
        public object DefaultValue
        {
            get
            {
                return m_DefaultValue;
            }
        }

        /// <summary>
        /// Read-only; reflects the logic setting's flag as of the last From that ran to its end.
        /// </summary>
        public bool IsGlobal
        {
            get
            {
                return m_IsGlobal;
            }
        }

        public object Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Stores without comparing and always notifies, unlike SettingID. The value is not
                // checked against T; for the types To converts, a value of another type makes the
                // cast in To throw, and that exception is logged there.
                m_Value = value;
                OnPropertyChanged("Value");
            }
        }

        #endregion

        #region ICtrlSettingBaseInternal Members

        /// <summary>
        /// Returns typeof(T) as captured by the constructor.
        /// </summary>
        public Type Type
        {
            get
            {
                return m_Type;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Builds a setting with no logic binding: DefaultValue is null, IsGlobal is false and
        /// SourceSettingBase is null until From runs or To creates one.
        /// </summary>
        public SettingBase(CtrlSettings _settingID, object value)
        {
            try
            {
                // Goes through the property, so OnPropertyChanged is called only when the
                // identifier differs from the field's initial value; an identifier equal to
                // default(CtrlSettings) raises nothing.
                SettingID = _settingID;
                // Stored as given, without conversion and without a notification.
                m_Value = value;
                m_DefaultValue = null;
                m_IsGlobal = false;
                // From and To need this to pick a conversion branch; if an earlier step threw, it
                // stays null, no typeof comparison matches, and both methods fall through to their
                // plain-copy branches.
                m_Type = typeof(T);
            }
            catch (Exception exception)
            {
                // Logged and swallowed, so construction always yields an object even if some
                // fields were not assigned.
                InfraStaticPublic.Instance.Log.AddException(this, exception);
            }
        }

        #endregion

        #region ICtrlDataBaseInternal Members

        /// <summary>
        /// Reads a logic setting into this object. A null _obj fails on its first member access;
        /// the exception is logged and no field changes.
        /// </summary>
        public override void From(ILogicSettingBase _obj)
        {
            try
            {

                // Runs before the value conversion, so if a later branch throws, the identifier is
                // already updated while the value, flag and binding are not.
                SettingID = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicSettings(_obj.SettingID);

                // Each enum branch needs both sides to match: typeof(T) must be the Ctrl enum and
                // the logic setting's Type its Logic counterpart. For example,
                // SettingBase<CtrlLanguage> reading a setting whose Type is typeof(LogicLanguage)
                // takes the language branch; with any other Type the chain goes on and ends in the
                // plain copy.
                if (m_Type == typeof(CtrlGeneralDateFormat)
                    && _obj.Type == typeof(LogicGeneralDateFormat))
                {
                    // Value and default use the same converter, here and in every enum branch
                    // below. DefaultValue is unboxed to the logic enum as well, so a null default
                    // throws after m_Value has already been replaced, and that exception is
                    // logged.
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGeneralDateFormat((LogicGeneralDateFormat)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGeneralDateFormat((LogicGeneralDateFormat)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlGeneralFreetextSearchBehaviour)
                    && _obj.Type == typeof(LogicGeneralFreetextSearchBehaviour))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGeneralFreetextSearchBehaviour((LogicGeneralFreetextSearchBehaviour)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGeneralFreetextSearchBehaviour((LogicGeneralFreetextSearchBehaviour)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlKeyOutput)
                    && _obj.Type == typeof(LogicKeyOutput))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicKeyOutput((LogicKeyOutput)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicKeyOutput((LogicKeyOutput)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlLanguage)
                    && _obj.Type == typeof(LogicLanguage))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicLanguage((LogicLanguage)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicLanguage((LogicLanguage)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlPlayListActionTakenOnStop)
                    && _obj.Type == typeof(LogicPlayListActionTakenOnStop))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListActionTakenOnStop((LogicPlayListActionTakenOnStop)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListActionTakenOnStop((LogicPlayListActionTakenOnStop)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlPlayListCopyMove)
                    && _obj.Type == typeof(LogicPlayListCopyMove))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListCopyMove((LogicPlayListCopyMove)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListCopyMove((LogicPlayListCopyMove)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlViewXTStructure)
                    && _obj.Type == typeof(LogicViewXTStructure))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicViewXTStructure((LogicViewXTStructure)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicViewXTStructure((LogicViewXTStructure)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlViewFileStructure)
                    && _obj.Type == typeof(LogicViewFileStructure))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicViewFileStructure((LogicViewFileStructure)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicViewFileStructure((LogicViewFileStructure)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlModeId)
                    && _obj.Type == typeof(LogicModeId))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicModeId((LogicModeId)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicModeId((LogicModeId)_obj.DefaultValue);
                }
                else if (m_Type == typeof(ICtrlDurationSetting)
                    && _obj.Value is ILogicDurationSetting)
                {
                    // Composite settings are matched on the runtime type of Value, not on
                    // _obj.Type. A new controller object comes from the factory and is filled
                    // through its internal From; the as-cast relies on that object also
                    // implementing ICtrlDurationSettingInternal, otherwise the call throws a
                    // NullReferenceException that is logged.
                    ICtrlDurationSetting val = CtrlFactory.Instance.CreateICtrlDurationSetting("CtrlData", "");
                    (val as ICtrlDurationSettingInternal).From((ILogicDurationSetting)_obj.Value);
                    // Assigned before the default is built, so a failure while converting
                    // DefaultValue leaves the new value next to the old default, flag and binding.
                    m_Value = val;
                    // A second factory call builds the default's object apart from the value's,
                    // and it is filled from DefaultValue through the same internal From.
                    ICtrlDurationSetting defs = CtrlFactory.Instance.CreateICtrlDurationSetting("CtrlData", "");
                    (defs as ICtrlDurationSettingInternal).From((ILogicDurationSetting)_obj.DefaultValue);
                    m_DefaultValue = defs;
                }
                else if (m_Type == typeof(CtrlPlayListInsertMode)
                    && _obj.Type == typeof(LogicPlayListInsertMode))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListInsertMode((LogicPlayListInsertMode)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListInsertMode((LogicPlayListInsertMode)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlPlayListRemainingTime)
                    && _obj.Type == typeof(LogicPlayListRemainingTime))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListRemainingTime((LogicPlayListRemainingTime)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListRemainingTime((LogicPlayListRemainingTime)_obj.DefaultValue);
                }
                else if (m_Type == typeof(ICtrlTimeSetting)
                    && _obj.Value is ILogicTimeSetting)
                {
                    // Same pattern as the duration branch, for time settings matched on Value
                    // being an ILogicTimeSetting.
                    ICtrlTimeSetting val = CtrlFactory.Instance.CreateICtrlTimeSetting("CtrlData", "");
                    (val as ICtrlTimeSettingInternal).From((ILogicTimeSetting)_obj.Value);
                    m_Value = val;
                    ICtrlTimeSetting defs = CtrlFactory.Instance.CreateICtrlTimeSetting("CtrlData", "");
                    (defs as ICtrlTimeSettingInternal).From((ILogicTimeSetting)_obj.DefaultValue);
                    m_DefaultValue = defs;
                }
                else if (m_Type == typeof(ICtrlFFSpeedSetting)
                    && _obj.Value is ILogicFFSpeedSetting)
                {
                    // FFSpeed objects are created with the arguments 1 and 1 and then filled by
                    // the internal From from the logic value; the default gets its own object the
                    // same way.
                    ICtrlFFSpeedSetting val = CtrlFactory.Instance.CreateICtrlFFSpeedSetting("CtrlData", 1, 1);
                    (val as ICtrlFFSpeedSettingInternal).From((ILogicFFSpeedSetting)_obj.Value);
                    m_Value = val;
                    ICtrlFFSpeedSetting defs = CtrlFactory.Instance.CreateICtrlFFSpeedSetting("CtrlData", 1, 1);
                    (defs as ICtrlFFSpeedSettingInternal).From((ILogicFFSpeedSetting)_obj.DefaultValue);
                    m_DefaultValue = defs;
                }
                else if (m_Type == typeof(CtrlPlayListDefTransport)
                    && _obj.Type == typeof(LogicPlayListDefTransport))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListDefTransport((LogicPlayListDefTransport)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListDefTransport((LogicPlayListDefTransport)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlPlayListStartMode)
                    && _obj.Type == typeof(LogicPlayListStartMode))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListStartMode((LogicPlayListStartMode)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListStartMode((LogicPlayListStartMode)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlPlayListFontSizeType)
                    && _obj.Type == typeof(LogicPlayListFontSizeType))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListFontSizeType((LogicPlayListFontSizeType)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListFontSizeType((LogicPlayListFontSizeType)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlCapacityUnit)
                    && _obj.Type == typeof(LogicCapacityUnit))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicCapacityUnit((LogicCapacityUnit)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicCapacityUnit((LogicCapacityUnit)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlCapacityType)
                    && _obj.Type == typeof(LogicCapacityType))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicCapacityType((LogicCapacityType)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicCapacityType((LogicCapacityType)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlTimeUnit)
                    && _obj.Type == typeof(LogicTimeUnit))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTimeUnit((LogicTimeUnit)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTimeUnit((LogicTimeUnit)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlInfoField)
                    && _obj.Type == typeof(LogicInfoField))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicInfoField((LogicInfoField)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicInfoField((LogicInfoField)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlClipDisplay)
                    && _obj.Type == typeof(LogicClipDisplay))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicClipDisplay((LogicClipDisplay)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicClipDisplay((LogicClipDisplay)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlTimelineGrowingClipDisplayType)
                    && _obj.Type == typeof(LogicTimelineGrowingClipDisplayType))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTimelineGrowingClipDisplayType((LogicTimelineGrowingClipDisplayType)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTimelineGrowingClipDisplayType((LogicTimelineGrowingClipDisplayType)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlTimelineVideoPreviewDisplayType)
                    && _obj.Type == typeof(LogicTimelineVideoPreviewDisplayType))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTimelineVideoPreviewDisplayType((LogicTimelineVideoPreviewDisplayType)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTimelineVideoPreviewDisplayType((LogicTimelineVideoPreviewDisplayType)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlClipToSeeChoice)
                    && _obj.Type == typeof(LogicClipToSeeChoice))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicClipToSeeChoice((LogicClipToSeeChoice)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicClipToSeeChoice((LogicClipToSeeChoice)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlGPINbrOnMark)
                    && _obj.Type == typeof(LogicGPINbrOnMark))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGPINbrOnMark((LogicGPINbrOnMark)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGPINbrOnMark((LogicGPINbrOnMark)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlTimeline.CtrlGPIType)
                    && _obj.Type == typeof(LogicGPITypeOnMark))
                {
                    // Here the Ctrl side is the nested CtrlTimeline.CtrlGPIType, while the logic
                    // side is LogicGPITypeOnMark, converted by ConvertLogicGPIType.
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGPIType((LogicGPITypeOnMark)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicGPIType((LogicGPITypeOnMark)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlTransitionEffectPosition)
                    && _obj.Type == typeof(LogicTransitionEffectPosition))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTransitionEffectPosition((LogicTransitionEffectPosition)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTransitionEffectPosition((LogicTransitionEffectPosition)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlTransitionEffectType)
                    && _obj.Type == typeof(LogicTransitionEffectType))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTransitionEffectType((LogicTransitionEffectType)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicTransitionEffectType((LogicTransitionEffectType)_obj.DefaultValue);
                }
                else if (m_Type == typeof(CtrlPlayListSplitMode)
                    && _obj.Type == typeof(LogicPlayListSplitMode))
                {
                    m_Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListSplitMode((LogicPlayListSplitMode)_obj.Value);
                    m_DefaultValue = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertLogicPlayListSplitMode((LogicPlayListSplitMode)_obj.DefaultValue);
                }
                else
                {
                    // No pair matched, so value and default are stored as they come from the logic
                    // layer. This covers a T outside the listed types, and also a listed T paired
                    // with a logic value of another type.
                    m_Value = _obj.Value;
                    m_DefaultValue = _obj.DefaultValue;
                }
                // Reached only when no earlier step threw.
                m_IsGlobal = _obj.IsGlobal;
                // Bound last, because To writes back into this object; a From that failed earlier
                // keeps the previous binding.
                SourceSettingBase = _obj;
            }
            catch (Exception exception)
            {
                // Logged and swallowed, so the caller gets no signal that the read was partial.
                InfraStaticPublic.Instance.Log.AddException(this, exception);
            }
        }

        /// <summary>
        /// Writes this setting into a logic object and returns it. When nothing is bound yet, a new
        /// logic setting is created with the converted identifier, four null arguments and false.
        /// Only SettingID and Value are written afterwards; DefaultValue and IsGlobal stay as the
        /// logic object already had them.
        /// </summary>
        public override ILogicSettingBase To()
        {
            try
            {
                // The source setting is the next step of IDPanel Editor...No need to refresh the source setting base,
                // just the source setting (Hot Key for exemple).
                if (SourceSettingBase == null)
                    SourceSettingBase = LogicFactory.Instance.CreateILogicSettingBase("CtrlData", CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlSettings(m_SettingID), null, null, null, null, false);

                // Set even right after creation, so that an object bound by From also picks up any
                // SettingID change made since then.
                SourceSettingBase.SettingID = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlSettings(m_SettingID);

                // Branches are chosen by typeof(T) alone, without checking the logic object's
                // Type; each casts m_Value to the Ctrl enum and converts it back. For
                // SettingBase<CtrlLanguage> holding a CtrlLanguage, ConvertCtrlLanguage yields the
                // LogicLanguage that becomes Value.
                if (m_Type == typeof(CtrlGeneralDateFormat))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGeneralDateFormat((CtrlGeneralDateFormat)m_Value);
                }
                else if (m_Type == typeof(CtrlGeneralFreetextSearchBehaviour))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGeneralFreetextSearchBehaviour((CtrlGeneralFreetextSearchBehaviour)m_Value);
                }
                else if (m_Type == typeof(CtrlKeyOutput))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlKeyOutput((CtrlKeyOutput)m_Value);
                }
                else if (m_Type == typeof(CtrlLanguage))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlLanguage((CtrlLanguage)m_Value);
                }
                else if (m_Type == typeof(CtrlPlayListActionTakenOnStop))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPlayListActionTakenOnStop((CtrlPlayListActionTakenOnStop)m_Value);
                }
                else if (m_Type == typeof(CtrlPlayListCopyMove))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPlayListCopyMove((CtrlPlayListCopyMove)m_Value);
                }
                else if (m_Type == typeof(CtrlViewXTStructure))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlViewXTStructure((CtrlViewXTStructure)m_Value);
                }
                else if (m_Type == typeof(CtrlViewFileStructure))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlViewFileStructure((CtrlViewFileStructure)m_Value);
                }
                else if (m_Type == typeof(CtrlModeId))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlModeId((CtrlModeId)m_Value);
                }
                else if (m_Type == typeof(ICtrlDurationSetting))
                {
                    // Composite values convert themselves through their internal To. m_Value must
                    // be a non-null object implementing the internal interface, or the call
                    // throws, the exception is logged and the logic Value stays unchanged.
                    SourceSettingBase.Value = ((ICtrlDurationSetting)m_Value as ICtrlDurationSettingInternal).To();
                }
                else if (m_Type == typeof(CtrlPlayListInsertMode))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPlayListInsertMode((CtrlPlayListInsertMode)m_Value);
                }
                else if (m_Type == typeof(CtrlPlayListRemainingTime))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPlayListRemainingTime((CtrlPlayListRemainingTime)m_Value);
                }
                else if (m_Type == typeof(ICtrlTimeSetting))
                {
                    // Same as the duration branch, for time settings.
                    SourceSettingBase.Value = ((ICtrlTimeSetting)m_Value as ICtrlTimeSettingInternal).To();
                }
                else if (m_Type == typeof(ICtrlFFSpeedSetting))
                {
                    // Same as the duration branch, for FFSpeed settings.
                    SourceSettingBase.Value = ((ICtrlFFSpeedSetting)m_Value as ICtrlFFSpeedSettingInternal).To();
                }
                else if (m_Type == typeof(CtrlPlayListDefTransport))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPlayListDefTransport((CtrlPlayListDefTransport)m_Value);
                }
                else if (m_Type == typeof(CtrlPlayListStartMode))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPlayListStartMode((CtrlPlayListStartMode)m_Value);
                }
                else if (m_Type == typeof(CtrlPlayListFontSizeType))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPlayListFontSizeType((CtrlPlayListFontSizeType)m_Value);
                }
                else if (m_Type == typeof(CtrlCapacityUnit))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlCapacityUnit((CtrlCapacityUnit)m_Value);
                }
                else if (m_Type == typeof(CtrlCapacityType))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlCapacityType((CtrlCapacityType)m_Value);
                }
                else if (m_Type == typeof(CtrlTimeUnit))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlTimeUnit((CtrlTimeUnit)m_Value);
                }
                else if (m_Type == typeof(CtrlInfoField))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlInfoField((CtrlInfoField)m_Value);
                }
                else if (m_Type == typeof(CtrlClipDisplay))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlClipDisplay((CtrlClipDisplay)m_Value);
                }
                else if (m_Type == typeof(CtrlTimelineGrowingClipDisplayType))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlTimelineGrowingClipDisplayType((CtrlTimelineGrowingClipDisplayType)m_Value);
                }
                else if (m_Type == typeof(CtrlTimelineVideoPreviewDisplayType))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlTimelineVideoPreviewDisplayType((CtrlTimelineVideoPreviewDisplayType)m_Value);
                }
                else if (m_Type == typeof(CtrlClipToSeeChoice))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlClipToSeeChoice((CtrlClipToSeeChoice)m_Value);
                }
                else if (m_Type == typeof(CtrlGPINbrOnMark))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGPINbrOnMark((CtrlGPINbrOnMark)m_Value);
                }
                else if (m_Type == typeof(CtrlTimeline.CtrlGPIType))
                {
                    // Reverse of the nested-type pair read in From, converted by
                    // ConvertCtrlGPIType.
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlGPIType((CtrlTimeline.CtrlGPIType)m_Value);
                }
                else if (m_Type == typeof(CtrlTransitionEffectPosition))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlTransitionEffectPosition((CtrlTransitionEffectPosition)m_Value);
                }
                else if (m_Type == typeof(CtrlTransitionEffectType))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlTransitionEffectType((CtrlTransitionEffectType)m_Value);
                }
                else if (m_Type == typeof(CtrlPlayListSplitMode))
                {
                    SourceSettingBase.Value = CtrlStaticInternal.Instance.LogicUserManagerSFEnumConversion.ConvertCtrlPlayListSplitMode((CtrlPlayListSplitMode)m_Value);
                }
                else
                {
                    // Types outside the list pass through unchanged, matching the plain copy in
                    // From.
                    SourceSettingBase.Value = m_Value;
                }
            }
            catch (Exception exception)
            {
                // After a failure the method still returns whatever SourceSettingBase holds: the
                // bound object, possibly with only SettingID updated, or null if no object could
                // be created.
                InfraStaticPublic.Instance.Log.AddException(this, exception);
            }
            // Placed outside the try so that every path, including a logged failure, returns a
            // result.
            return SourceSettingBase;
        }

        #endregion
    }
}
