/*
 * Holds one user-manager setting (key, setting ID, global flag, current value, default value and
 * their runtime type) and converts it to and from the data-access record IDASettingDBBase. Loading
 * goes through the record constructor into ValueFromDA, which picks a .NET type from the record's
 * numeric type code and parses both stored strings, handing enum types to SetValueOnType and
 * colours to ColorFromStringValue. Saving goes through ToDA, which matches m_Type exactly and
 * writes both values as text: enums by name, colours in the Color.ToString form that
 * ColorFromStringValue reads back. Failures while converting values are logged under m_LogType
 * rather than thrown.
 */
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Setting base internal class.
    /// </summary>
    internal class SettingBase : ILogicSettingBasePrivate
    {
        #region Private members
        /// <summary>
        /// Log type for errors
        /// </summary>
		private string m_LogType = "UserManager";
        /// <summary>
        /// Description of the setting
        /// </summary>
        private string m_Description = "";
        /// <summary>
        /// Key of the setting
        /// </summary>
        private string m_Key;
        /// <summary>
        /// Type of the setting
        /// </summary>
        private Type m_Type;
        /// <summary>
        /// Value of the setting
        /// </summary>
        private object m_Value;
        /// <summary>
        /// Default value of the setting
        /// </summary>
        private object m_DefaultValue;
        /// <summary>
        /// Flag saying the setting is global or not
        /// </summary>
        private bool m_IsGlobal;
        /// <summary>
        /// Setting ID
        /// </summary>
        private LogicSettings m_SettingID = (LogicSettings)(-1);
        #endregion

        #region Constructors
        /// <summary>
        /// constructor by parameter.
        /// </summary>
        /// <param name="_key">Key value</param>
        /// <param name="_value">Value</param>
        /// <param name="_isGlobal">Flag saying the setting is global or not</param>
        public SettingBase(LogicSettings _settingID, string _key, ISerializable _value, bool _isGlobal)
            : this(_settingID, _key, "", _value, _value, _isGlobal)
        {

        }


        /// <summary>
        /// constructor by parameters.
        /// </summary>
        /// <param name="_key"></param>
        /// <param name="_value"></param>
        /// <param name="_defaultValue"></param>
        /// <param name="_isGlobal"></param>
        public SettingBase(LogicSettings _settingID, string _key, string _description, Object _defaultValue, Object _value, Boolean _isGlobal)
        {
            // The shorter constructor passes one object as both value and default. The cloning
            // step below detects that case by reference, so a cloneable value and its default do
            // not share one instance.
            m_SettingID = _settingID;
            m_Key = _key;
            m_Value = _value;
            // The global flag has no setter and is fixed from here on.
            m_IsGlobal = _isGlobal;
            m_Description = _description;

            // make a copy of cloneable value
            m_DefaultValue = (_value is ICloneable && Object.ReferenceEquals(_defaultValue, _value))
                ? ((ICloneable)_defaultValue).Clone()
                : _defaultValue;

            // The type comes from the default, not from the value. A null default leaves Type null
            // until the Value setter receives a non-null value, and a null type matches none of
            // ToDA's branches.
            if (_defaultValue != null)
                m_Type = _defaultValue.GetType();
        }

        /// <summary>
        /// Builds a setting from a stored record. The description is not read from the record, so
        /// it keeps its empty initial value.
        /// </summary>
        public SettingBase(IDASettingDBBase _settingDBBase)
        {
            // The key must be assigned before ValueFromDA runs, because the FFSpeed case reads
            // m_Key to decide whether the speed is HD, SD or neither.
            m_Key = _settingDBBase.Name;
            m_IsGlobal = _settingDBBase.IsGlobal;
            // The record's numeric ID is mapped through the same ConvertSetting service that ToDA
            // calls when building a record.
            m_SettingID = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertSetting(_settingDBBase.SettingID);
            // The instance fields are passed by ref, so ValueFromDA fills type, value and default
            // directly. When its outer catch runs, they come back as typeof(object), null and
            // null.
            ValueFromDA(_settingDBBase, ref m_Type, ref m_Value, ref m_DefaultValue);
        }
        #endregion

        #region Properties

        /// <summary>
        /// The ID can be changed after construction. ToDA converts whichever ID is current at the
        /// time it is called.
        /// </summary>
        public LogicSettings SettingID
        {
            get => m_SettingID;
            set => m_SettingID = value;
        }
        /// <summary>
        /// Only the six-argument constructor or this setter fills the description. Settings loaded
        /// from a record keep an empty one.
        /// </summary>
        public string Description { get => m_Description; set => m_Description = value; }

        /// <summary>
        /// Get or set the key of the setting
        /// </summary>
        public string Key { get => m_Key; set => m_Key = value; }

        /// <summary>
        /// Get the type of the setting
        /// </summary>
        public Type Type => m_Type;

        /// <summary>
        /// Get the default value associated to the key of the setting.
        /// </summary>
        public object DefaultValue => m_DefaultValue;

        /// <summary>
        /// Get or set the current value of the setting
        /// </summary>
        public object Value
        {
            get => m_Value;
            set
            {
                // A non-null value retypes the setting to the value's runtime type, and that type
                // decides ToDA's branch. Assigning null keeps the old type, so IsInitialized turns
                // false while Type stays set. The default is never retyped here.
                m_Value = value;
                if (value != null)
                    m_Type = value.GetType();
            }
        }

        /// <summary>
        /// Get the serialized value associated to the current value of the setting
        /// </summary>
        public byte[] ValueSerialized
        {
            // Serializes the current value, not the default, with BinaryFormatter into a new
            // MemoryStream, so each read builds a fresh array. The value's type must be marked
            // serializable or Serialize throws.
            get
            {
                using (MemoryStream memory = new MemoryStream())
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Serialize(memory, m_Value);
                    return memory.ToArray();
                }
            }
        }

        /// <summary>
        /// Get the flag indicating if the setting is globl or not
        /// </summary>
        public bool IsGlobal => m_IsGlobal;

        /// <summary>
        /// Get the initialization state of the setting
        /// </summary>
        public bool IsInitialized => !(m_Value == null);

        #endregion

        #region Methods
        /// <summary>
        /// Interface function to convert this object to IDASettingDBBase
        /// </summary>
        /// <returns></returns>
        public IDASettingDBBase ToDA()
        {
            // The record starts with empty value and default strings and the Bool type code. If
            // m_Type matches none of the branches below, including a null m_Type, the record is
            // returned with exactly these.
            IDASettingDBBase daSetting = DAFactory.Instance.CreateIDASettingDBBase("SettingBase", LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertSetting(m_SettingID), m_Key, "", "", (int)SettingType.Bool, m_IsGlobal);
            try
            {
                // Branches compare m_Type by exact equality. typeof(object) is what ValueFromDA
                // assigns to records it could not read, so those save back as NotInitialized with
                // empty strings.
                if (m_Type == typeof(object))
                {
                    daSetting.Type = (int)SettingType.NotInitialized;
                    daSetting.Value = "";
                    daSetting.DefaultValue = "";
                }
                else if (m_Type == typeof(string))
                {
                    // Strings are passed through as they are, so a null value or default reaches
                    // the record as null.
                    daSetting.Type = (int)SettingType.String;
                    daSetting.Value = (string)m_Value;
                    daSetting.DefaultValue = (string)m_DefaultValue;
                }
                else if (m_Type == typeof(bool))
                {
                    // bool.ToString gives "True" or "False", which Convert.ToBoolean in
                    // ValueFromDA parses back.
                    daSetting.Type = (int)SettingType.Bool;
                    daSetting.Value = ((bool)m_Value).ToString();
                    daSetting.DefaultValue = ((bool)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicPlayListCopyMove))
                {
                    // Enum settings are written by member name through ToString, which is the form
                    // Enum.Parse in SetValueOnType reads back. A value with no named member is
                    // written as its number, which Enum.Parse also accepts.
                    daSetting.Type = (int)SettingType.CopyMoveMethod;
                    daSetting.Value = ((LogicPlayListCopyMove)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicPlayListCopyMove)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(CIPRemoteConstants.AudioFX))
                {
                    // The CIPRemoteConstants effect enums are stored by name in the same way as
                    // the Logic enums, and are read back through SetValueOnType.
                    daSetting.Type = (int)SettingType.AudioEffectType;
                    daSetting.Value = ((CIPRemoteConstants.AudioFX)m_Value).ToString();
                    daSetting.DefaultValue = ((CIPRemoteConstants.AudioFX)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicKeyOutput))
                {
                    daSetting.Type = (int)SettingType.KeyOutput;
                    daSetting.Value = ((LogicKeyOutput)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicKeyOutput)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicPlayListActionTakenOnStop))
                {
                    daSetting.Type = (int)SettingType.PlayListActionTakenOnStop;
                    daSetting.Value = ((LogicPlayListActionTakenOnStop)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicPlayListActionTakenOnStop)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicPlayListDefTransport))
                {
                    daSetting.Type = (int)SettingType.PlayListDefTransport;
                    daSetting.Value = ((LogicPlayListDefTransport)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicPlayListDefTransport)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicPlayListStartMode))
                {
                    daSetting.Type = (int)SettingType.PlayListStartMode;
                    daSetting.Value = ((LogicPlayListStartMode)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicPlayListStartMode)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicPlayListFontSizeType))
                {
                    daSetting.Type = (int)SettingType.PlayListFontSizeType;
                    daSetting.Value = ((LogicPlayListFontSizeType)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicPlayListFontSizeType)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicPlayListInsertMode))
                {
                    daSetting.Type = (int)SettingType.PlayListInsertMode;
                    daSetting.Value = ((LogicPlayListInsertMode)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicPlayListInsertMode)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicPlayListRemainingTime))
                {
                    daSetting.Type = (int)SettingType.PlayListRemainingTime;
                    daSetting.Value = ((LogicPlayListRemainingTime)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicPlayListRemainingTime)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicClipToSeeChoice))
                {
                    daSetting.Type = (int)SettingType.ClipToSee;
                    daSetting.Value = ((LogicClipToSeeChoice)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicClipToSeeChoice)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicViewXTStructure))
                {
                    daSetting.Type = (int)SettingType.ViewXTStructure;
                    daSetting.Value = ((LogicViewXTStructure)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicViewXTStructure)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicViewFileStructure))
                {
                    daSetting.Type = (int)SettingType.ViewFileStructure;
                    daSetting.Value = ((LogicViewFileStructure)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicViewFileStructure)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(CIPRemoteConstants.VideoFX))
                {
                    daSetting.Type = (int)SettingType.VideoEffectType;
                    daSetting.Value = ((CIPRemoteConstants.VideoFX)m_Value).ToString();
                    daSetting.DefaultValue = ((CIPRemoteConstants.VideoFX)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(Color))
                {
                    // Color.ToString yields "Color [Red]" for a named colour or "Color [A=255,
                    // R=0, G=255, B=1]" otherwise. These are the two shapes ColorFromStringValue
                    // handles first.
                    daSetting.Type = (int)SettingType.Colour;
                    daSetting.Value = ((Color)m_Value).ToString();
                    daSetting.DefaultValue = ((Color)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(int))
                {
                    // Integers are written as decimal text, for Convert.ToInt32 to read back in
                    // ValueFromDA.
                    daSetting.Type = (int)SettingType.Integer;
                    daSetting.Value = ((int)m_Value).ToString();
                    daSetting.DefaultValue = ((int)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(DurationSetting))
                {
                    // DurationSetting, FFSpeedSetting and TimeSetting are written through their
                    // own ToString. ValueFromDA rebuilds them from the stored text: through the
                    // DurationSetting and TimeSetting constructors, and through Convert.ToInt32
                    // for FFSpeedSetting. Those ToString forms must stay readable by that path.
                    daSetting.Type = (int)SettingType.Durationstr;
                    daSetting.Value = ((DurationSetting)m_Value).ToString();
                    daSetting.DefaultValue = ((DurationSetting)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicAuxAudioTrackOP))
                {
                    daSetting.Type = (int)SettingType.AuxAudioTrackOutput;
                    daSetting.Value = ((LogicAuxAudioTrackOP)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicAuxAudioTrackOP)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicLinkAudioVideoEffect))
                {
                    daSetting.Type = (int)SettingType.LinkAudioVideoEffect;
                    daSetting.Value = ((LogicLinkAudioVideoEffect)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicLinkAudioVideoEffect)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(FFSpeedSetting))
                {
                    daSetting.Type = (int)SettingType.FFSpeed;
                    daSetting.Value = ((FFSpeedSetting)m_Value).ToString();
                    daSetting.DefaultValue = ((FFSpeedSetting)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(TimeSetting))
                {
                    daSetting.Type = (int)SettingType.Timestr;
                    daSetting.Value = ((TimeSetting)m_Value).ToString();
                    daSetting.DefaultValue = ((TimeSetting)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicStreamOverlap))
                {
                    daSetting.Type = (int)SettingType.StreamOverlap;
                    daSetting.Value = ((LogicStreamOverlap)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicStreamOverlap)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicTimeUnit))
                {
                    daSetting.Type = (int)SettingType.TimeUnit;
                    daSetting.Value = ((LogicTimeUnit)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicTimeUnit)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicCapacityType))
                {
                    daSetting.Type = (int)SettingType.CapacityType;
                    daSetting.Value = ((LogicCapacityType)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicCapacityType)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicInfoField))
                {
                    daSetting.Type = (int)SettingType.InfoField;
                    daSetting.Value = ((LogicInfoField)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicInfoField)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicCapacityUnit))
                {
                    daSetting.Type = (int)SettingType.CapacityUnit;
                    daSetting.Value = ((LogicCapacityUnit)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicCapacityUnit)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicModeId))
                {
                    daSetting.Type = (int)SettingType.ModeId;
                    daSetting.Value = ((LogicModeId)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicModeId)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicTransitionEffectPosition))
                {
                    daSetting.Type = (int)SettingType.TransitionEffectPosition;
                    daSetting.Value = ((LogicTransitionEffectPosition)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicTransitionEffectPosition)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicTransitionEffectType))
                {
                    daSetting.Type = (int)SettingType.TransitionEffectType;
                    daSetting.Value = ((LogicTransitionEffectType)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicTransitionEffectType)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicGPIOutputDefaultType))
                {
                    daSetting.Type = (int)SettingType.GPIOutputDefaultType;
                    daSetting.Value = ((LogicGPIOutputDefaultType)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicGPIOutputDefaultType)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicClipDisplay))
                {
                    daSetting.Type = (int)SettingType.ClipDisplay;
                    daSetting.Value = ((LogicClipDisplay)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicClipDisplay)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicGeneralDateFormat))
                {
                    daSetting.Type = (int)SettingType.GeneralDateFormat;
                    daSetting.Value = ((LogicGeneralDateFormat)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicGeneralDateFormat)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicGeneralFreetextSearchBehaviour))
                {
                    daSetting.Type = (int)SettingType.GeneralFreetextSearchBehaviour;
                    daSetting.Value = ((LogicGeneralFreetextSearchBehaviour)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicGeneralFreetextSearchBehaviour)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicGPITypeOnMark))
                {
                    daSetting.Type = (int)SettingType.GPITypeOnMark;
                    daSetting.Value = ((LogicGPITypeOnMark)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicGPITypeOnMark)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicTimelineGrowingClipDisplayType))
                {
                    daSetting.Type = (int)SettingType.TimelineGrowingClipDisplayType;
                    daSetting.Value = ((LogicTimelineGrowingClipDisplayType)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicTimelineGrowingClipDisplayType)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicTimelineVideoPreviewDisplayType))
                {
                    daSetting.Type = (int)SettingType.TimelineVideoPreviewDisplayType;
                    daSetting.Value = ((LogicTimelineVideoPreviewDisplayType)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicTimelineVideoPreviewDisplayType)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicLanguage))
                {
                    daSetting.Type = (int)SettingType.Language;
                    daSetting.Value = ((LogicLanguage)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicLanguage)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicGPINbrOnMark))
                {
                    daSetting.Type = (int)SettingType.GPINbrOnMark;
                    daSetting.Value = ((LogicGPINbrOnMark)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicGPINbrOnMark)m_DefaultValue).ToString();
                }
                else if (m_Type == typeof(LogicPlayListSplitMode))
                {
                    daSetting.Type = (int)SettingType.PlayListSplitMode;
                    daSetting.Value = ((LogicPlayListSplitMode)m_Value).ToString();
                    daSetting.DefaultValue = ((LogicPlayListSplitMode)m_DefaultValue).ToString();
                }
            }
            catch (Exception e)
            {
                // Any exception from the casts above lands here, for example unboxing a null value
                // or a default of a different type. The record is downgraded to NotInitialized
                // with empty strings and the exception is logged, so these conversions never throw
                // out of ToDA.
                daSetting.Type = (int)SettingType.NotInitialized;
                daSetting.Value = "";
                daSetting.DefaultValue = "";
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // The record is returned in every case, including after the catch. A failed conversion
            // and an uninitialised setting therefore produce the same record.
            return daSetting;
        }

        /// <summary>
        /// This function convert a value from _settingDBBase to a object
        /// </summary>
        /// <param name="_settingDBBase"></param>
        /// <param name="_type"></param>
        /// <param name="_value"></param>
        /// <param name="_defaultValue"></param>
        private void ValueFromDA(IDASettingDBBase _settingDBBase, ref Type _type, ref object _value, ref object _defaultValue)
        {
            // The ref parameters are the instance fields when called from the record constructor.
            // Anything a case assigns before it throws stays in place until the catch below resets
            // it.
            try
            {
                // An unknown numeric type code skips the switch and loads as not initialised,
                // with the type logged.
                if (Enum.IsDefined(typeof(SettingType), _settingDBBase.Type))
                {
                    switch ((SettingType)_settingDBBase.Type)
                    {
                        #region Not Initialized
                        // A NotInitialized record loads with a null value and default, so
                        // IsInitialized is false. The type object makes ToDA write it back as
                        // NotInitialized.
                        case SettingType.NotInitialized:
                            _type = typeof(object);
                            _value = null;
                            _defaultValue = null;
                            break;
                        #endregion
                        #region String
                        // Convert.ToString on a string returns it unchanged, so a null stored
                        // value stays null.
                        case SettingType.String:
                            _type = typeof(string);
                            _value = Convert.ToString(_settingDBBase.Value);
                            _defaultValue = Convert.ToString(_settingDBBase.DefaultValue);
                            break;
                        #endregion
                        #region Bool
                        // Accepts "True" or "False" in any letter case, and null gives false. Any
                        // other text, including an empty string, throws FormatException and sends
                        // the whole setting to the outer catch.
                        case SettingType.Bool:
                            _type = typeof(Boolean);
                            _value = System.Convert.ToBoolean(_settingDBBase.Value);
                            _defaultValue = System.Convert.ToBoolean(_settingDBBase.DefaultValue);
                            break;
                        #endregion
                        #region Copy Move method
                        // Every enum-backed code goes through SetValueOnType. It sets the type,
                        // parses the stored member name or number and catches its own parse
                        // errors.
                        case SettingType.CopyMoveMethod:
                            SetValueOnType<LogicPlayListCopyMove>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Audio Effect type
                        case SettingType.AudioEffectType:
                            SetValueOnType<CIPRemoteConstants.AudioFX>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Key Output
                        case SettingType.KeyOutput:
                            SetValueOnType<LogicKeyOutput>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Play List Action taken on stop
                        case SettingType.PlayListActionTakenOnStop:
                            SetValueOnType<LogicPlayListActionTakenOnStop>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Play List Default Transport
                        case SettingType.PlayListDefTransport:
                            SetValueOnType<LogicPlayListDefTransport>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Play List start mode
                        case SettingType.PlayListStartMode:
                            SetValueOnType<LogicPlayListStartMode>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Play List insert mode
                        case SettingType.PlayListInsertMode:
                            SetValueOnType<LogicPlayListInsertMode>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Play List Font Size Type
                        case SettingType.PlayListFontSizeType:
                            SetValueOnType<LogicPlayListFontSizeType>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region PLaay List Split mode
                        case SettingType.PlayListSplitMode:
                            SetValueOnType<LogicPlayListSplitMode>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Play List Remaining Time
                        case SettingType.PlayListRemainingTime:
                            SetValueOnType<LogicPlayListRemainingTime>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region ClipToSee
                        case SettingType.ClipToSee:
                            SetValueOnType<LogicClipToSeeChoice>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region ViewXTStructure
                        case SettingType.ViewXTStructure:
                            SetValueOnType<LogicViewXTStructure>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region ViewFileStructure
                        case SettingType.ViewFileStructure:
                            SetValueOnType<LogicViewFileStructure>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Video Effect Type
                        case SettingType.VideoEffectType:
                            SetValueOnType<CIPRemoteConstants.VideoFX>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Colour
                        case SettingType.Colour:
                            {
                                try
                                {
                                    // ColorFromStringValue returns Color.Red for any text it
                                    // cannot read instead of throwing. A malformed, empty or null
                                    // stored colour therefore loads as red.
                                    _type = typeof(Color);
                                    _value = ColorFromStringValue(_settingDBBase.Value);
                                    _defaultValue = ColorFromStringValue(_settingDBBase.DefaultValue);
                                }
                                catch
                                {
                                    _type = typeof(Color);
                                    _value = Color.FromArgb(Convert.ToInt32("ff"));
                                    _defaultValue = Color.FromArgb(Convert.ToInt32("ff"));

                                }
                                break;
                            }
                        #endregion
                        #region Integer
                        case SettingType.Integer:
                            _type = typeof(Int32);
                            // An empty stored value falls back to the default text. For example,
                            // Value "" with DefaultValue "25" loads 25 for both. Only the empty
                            // string is tested, and Convert.ToInt32 returns 0 for null, so a null
                            // value loads as 0.
                            if (_settingDBBase.Value == string.Empty)
                                _value = Convert.ToInt32(_settingDBBase.DefaultValue);
                            else
                                _value = Convert.ToInt32(_settingDBBase.Value);
                            // A default that is not integer text, such as "", throws
                            // FormatException and sends the setting to the outer catch.
                            _defaultValue = Convert.ToInt32(_settingDBBase.DefaultValue);
                            break;
                        #endregion
                        #region Durationstr
                        case SettingType.Durationstr:
                            _type = typeof(DurationSetting);
                            // The raw stored text, empty or not, goes unchanged to the
                            // DurationSetting and TimeSetting constructors. Those types decide how
                            // it is parsed.
                            _value = new DurationSetting(_settingDBBase.Value);
                            _defaultValue = new DurationSetting(_settingDBBase.DefaultValue);
                            break;
                        #endregion
                        #region AuxAudioTrackOutput
                        case SettingType.AuxAudioTrackOutput:
                            SetValueOnType<LogicAuxAudioTrackOP>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region LinkAudioVideoEffect
                        case SettingType.LinkAudioVideoEffect:
                            SetValueOnType<LogicLinkAudioVideoEffect>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region FFSpeed
                        case SettingType.FFSpeed:
                            // The key decides both flags. The key named FastForwardHD gives hasHd
                            // and isHd true, FastForwardSD gives only hasHd, and any other key
                            // gives both false. This relies on the constructor having set m_Key
                            // first.
                            bool hasHd = ((m_Key == LogicSettings.FastForwardHD.ToString()) || (m_Key == LogicSettings.FastForwardSD.ToString()));
                            bool isHd = (m_Key == LogicSettings.FastForwardHD.ToString());
                            _type = typeof(FFSpeedSetting);
                            // Value and default must both be integer text. Convert.ToInt32 returns
                            // 0 for null and throws on "", which sends the setting to the outer
                            // catch.
                            _value = new FFSpeedSetting(Convert.ToInt32(_settingDBBase.Value), hasHd, isHd);
                            _defaultValue = new FFSpeedSetting(Convert.ToInt32(_settingDBBase.DefaultValue), hasHd, isHd);
                            break;
                        #endregion
                        #region DefXTForPartialRestore
                        // Loads as a plain string. ToDA chooses its branch by .NET type, so saving
                        // this setting writes the String type code.
                        case SettingType.DefXTForPartialRestore:
                            _type = typeof(string);
                            _value = Convert.ToString(_settingDBBase.Value);
                            _defaultValue = Convert.ToString(_settingDBBase.DefaultValue);
                            break;
                        #endregion
                        #region Timestr
                        case SettingType.Timestr:
                            _type = typeof(TimeSetting);
                            _value = new TimeSetting(_settingDBBase.Value);
                            _defaultValue = new TimeSetting(_settingDBBase.DefaultValue);
                            break;
                        #endregion
                        #region StreamOverlap
                        case SettingType.StreamOverlap:
                            SetValueOnType<LogicStreamOverlap>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region TimeUnit
                        case SettingType.TimeUnit:
                            SetValueOnType<LogicTimeUnit>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region CapacityType
                        case SettingType.CapacityType:
                            SetValueOnType<LogicCapacityType>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Info field
                        case SettingType.InfoField:
                            SetValueOnType<LogicInfoField>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Capacity Unit
                        case SettingType.CapacityUnit:
                            SetValueOnType<LogicCapacityUnit>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region ModeId
                        case SettingType.ModeId:
                            SetValueOnType<LogicModeId>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region TransitionEffectPosition
                        case SettingType.TransitionEffectPosition:
                            SetValueOnType<LogicTransitionEffectPosition>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region TransitionEffectType
                        case SettingType.TransitionEffectType:
                            SetValueOnType<LogicTransitionEffectType>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region GPIOutputDefaultType
                        case SettingType.GPIOutputDefaultType:
                            SetValueOnType<LogicGPIOutputDefaultType>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region ClipDisplay
                        case SettingType.ClipDisplay:
                            SetValueOnType<LogicClipDisplay>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region GeneralDateFormat
                        case SettingType.GeneralDateFormat:
                            SetValueOnType<LogicGeneralDateFormat>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region GeneralFreetextSearchBehaviour
                        case SettingType.GeneralFreetextSearchBehaviour:
                            SetValueOnType<LogicGeneralFreetextSearchBehaviour>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region GPITypeOnMark
                        case SettingType.GPITypeOnMark:
                            SetValueOnType<LogicGPITypeOnMark>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region TimelineGrowingClipDisplayType
                        case SettingType.TimelineGrowingClipDisplayType:
                            SetValueOnType<LogicTimelineGrowingClipDisplayType>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region TimelineVideoPreviewDisplayType
                        case SettingType.TimelineVideoPreviewDisplayType:
                            SetValueOnType<LogicTimelineVideoPreviewDisplayType>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region Language
                        case SettingType.Language:
                            SetValueOnType<LogicLanguage>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        #region GPINbrOnMark
                        case SettingType.GPINbrOnMark:
                            SetValueOnType<LogicGPINbrOnMark>(_settingDBBase, ref _type, ref _value, ref _defaultValue);
                            break;
                        #endregion
                        // Reached only by a code that Enum.IsDefined accepts but no case above
                        // handles. It is treated like an unknown code: typed as object, null value
                        // and default, and logged with the raw code and value.
                        default:
                            _type = typeof(object);
                            _value = null;
                            _defaultValue = null;
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("ValueFromDA : Unknow setting type type:{0}, value:{1}", _settingDBBase.Type, _settingDBBase.Value));
                            break;
                    }
                }
                else
                {
                    _type = typeof(object);
                    _value = null;
                    _defaultValue = null;
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("ValueFromDA : Unknow setting type type:{0}, value:{1}", _settingDBBase.Type, _settingDBBase.Value));
                }
            }
            catch (Exception e)
            {
                // Any throw from a case lands here. All three outputs are reset, discarding
                // whatever that case had already assigned, and the exception is logged instead of
                // propagated.
                _type = typeof(object);
                _value = null;
                _defaultValue = null;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This function convert a value from _settingDBBase to a object
        /// </summary>
        /// <typeparam name="T">Type contained in the _settingDBBase </typeparam>
        /// <param name="_settingDBBase"></param>
        /// <param name="_type"></param>
        /// <param name="_value"></param>
        /// <param name="_defaultValue"></param>
        private void SetValueOnType<T>(IDASettingDBBase _settingDBBase, ref Type _type, ref object _value, ref object _defaultValue) where T : struct, IConvertible
        {
            // Errors are caught here rather than in ValueFromDA, so a bad enum string never
            // triggers the outer reset. The setting keeps type T and whatever was assigned before
            // the throw.
            try
            {
                // The type is assigned first so that it survives a parse failure further down.
                _type = typeof(T);
                // A non-empty Value wins; otherwise the default text is used. If both are empty,
                // _value is left as it was, which is null when loading through the record
                // constructor.
                if (!string.IsNullOrEmpty(_settingDBBase.Value))
                    _value = (T)Enum.Parse(typeof(T), Convert.ToString(_settingDBBase.Value));
                else if (!string.IsNullOrEmpty(_settingDBBase.DefaultValue))
                    _value = (T)Enum.Parse(typeof(T), Convert.ToString(_settingDBBase.DefaultValue));
                // The default is parsed unconditionally, case-sensitively, and throws on empty or
                // unknown names. For example, a valid Value with an empty DefaultValue gives the
                // parsed member for the value, while the default parse throws, is logged, and
                // leaves the default null.
                _defaultValue = (T)Enum.Parse(typeof(T), Convert.ToString(_settingDBBase.DefaultValue));
            }
            catch (Exception e)
            {
                // Nothing is rethrown, so control returns to ValueFromDA's break with the outputs
                // as they stood when the parse failed.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// this function convert a color string to a color
        /// </summary>
        private Color ColorFromStringValue(string value)
        {
            // Reads either the Color.ToString form that ToDA writes or a hexadecimal "A=hh R=hh
            // G=hh B=hh" form. Text in neither form, such as "Blue", keeps the initial red.
            Color tempvalue;
            KnownColor oknowncolor;
            try
            {
                // Default color
                tempvalue = Color.Red;
                // If the value is filled with words that mean only one color --> convert it to a knowncolor
                if (value.StartsWith("Color ["))
                {
                    // Strips the wrapper, so "Color [Red]" becomes "Red". That then parses as a
                    // KnownColor name, case-insensitively because of the true argument.
                    value = value.Replace("Color [", "").TrimEnd(']');
                    // ex for value here : A=255, R=0, G=255, B=1
                    if (Enum.TryParse(value, true, out oknowncolor))
                    {
                        tempvalue = Color.FromKnownColor(oknowncolor);
                    }
                    // if not knowncolor , corret the value for extracting
                    else
                    {
                        // Splitting on commas keeps each leading space: "A=255", " R=0", " G=255",
                        // " B=1". Alpha drops two characters ("A=") and the others drop three ("
                        // R="), which leaves "255", "0", "255" and "1".
                        string[] untraitedcolor = value.Split(',');
                        string strAlpha = untraitedcolor[0].Substring(2, untraitedcolor[0].Length - 2);
                        string strRed = untraitedcolor[1].Substring(3, untraitedcolor[1].Length - 3);
                        string strGreen = untraitedcolor[2].Substring(3, untraitedcolor[2].Length - 3);
                        string strBlue = untraitedcolor[3].Substring(3, untraitedcolor[3].Length - 3);
                        // These components are decimal. Color.FromArgb throws for any component
                        // outside 0 to 255, and the catch turns that into red.
                        int alpha = Int32.Parse(strAlpha);
                        int red = Int32.Parse(strRed);
                        int green = Int32.Parse(strGreen);
                        int blue = Int32.Parse(strBlue);
                        tempvalue = Color.FromArgb(alpha, red, green, blue);
                    }
                }
                else if (Regex.Match(value, @"A=[0-9a-fA-F]*\s*R=[0-9a-fA-F]*\s*G=[0-9a-fA-F]*\s*B=[0-9a-fA-F]*\s*").Success)
                {
                    // Fixed offsets read two hex digits after each letter, so the text must start
                    // in exactly the layout "A=hh R=hh G=hh B=hh" with one separator. For example,
                    // "A=FF R=00 G=80 B=10" gives 255, 0, 128 and 16.
                    string prestr = value.Substring(2, 2);
                    string printstr = value.Substring(7, 2);
                    string pnackstr = value.Substring(12, 2);
                    string ppoubelestr = value.Substring(17, 2);
                    int prestrint = Convert.ToInt32(prestr, 16);
                    int printstrint = Convert.ToInt32(printstr, 16);
                    int pnackstrint = Convert.ToInt32(pnackstr, 16);
                    int ppoubelestrint = Convert.ToInt32(ppoubelestr, 16);
                    tempvalue = Color.FromArgb(prestrint, printstrint, pnackstrint, ppoubelestrint);
                }
                // Returns the parsed colour, or the initial red when neither form matched.
                return tempvalue;
            }
            catch (Exception e)
            {
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Null input, missing or malformed parts and out-of-range components all end here.
                // The exception is logged and red is returned, the same colour as unmatched text.
                return Color.Red;
            }
        }
        #endregion
    }
}
