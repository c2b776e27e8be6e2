/*
 * Holds a setting whose value is a member of one of several enum types, chosen from its
 * SettingType. The constructor picks the enum type, parses the incoming value by its string form
 * into that type and only then records the setting type; any failure is logged and leaves the
 * setting partly built. Clone rebuilds through the same constructor. ToDisplayString turns the
 * value into user-facing text chosen by the setting ID and falls back to the enum member name.
 */
#region Using directives

using System;

#endregion

namespace Settings
{
	/// <summary>
	/// this class handles an Enum setting
	/// </summary>
	public class EnumSetting : Setting
	{
		/// <summary>
		/// Enum type picked by the constructor from the SettingType; it stays null when the type is
		/// unsupported, because the switch throws before assigning it.
		/// </summary>
		private Type m_EnumType;

		#region accessors

		/// <summary>
		/// Read-only; it is set once by the constructor and is null if construction failed in the
		/// switch.
		/// </summary>
		public Type EnumType
		{
			get { return m_EnumType; }
		}

		#endregion accessors

		#region Ctor

		/// <summary>
		/// creates an enum setting
		/// </summary>
		/// <param name="id">its id according to CSettingInfo.SettingID. Needed to update database</param>
		/// <param name="isGlobal"></param>
		/// <param name="value">the Enum value</param>
		/// <param name="type">the Type of the Enum (SettingType)</param>
		public EnumSetting(CSettingInfo.SettingsID id, bool isGlobal, object value, SettingType type)
			: base(id, "", isGlobal)
		{
			// Every step below sits in one try. An unsupported type or a name that does not parse
			// is logged and swallowed, so the object still exists but m_Value and m_Type were not
			// set by this constructor.
			try
			{
                // Reading the static EnumLanguageInfo.Infos runs that type's static
                // initialization, if it has not run yet, before any enum value is parsed.
                EnumLanguageInfo.Infos.GetType();

				// The description given to the base as empty is replaced by the value's string
				// form, which is also the text parsed below; an enum member Before gives "Before",
				// a boxed int 1 gives "1".
				this.m_Description = Convert.ToString(value);
				// Maps the setting type to its enum. Several enum names differ from the setting
				// type, e.g. CopyMoveMethod uses PlayListCopyMove, AuxAudioTrackOutput uses
				// AuxAudioTrackOP and PlaylistFontSizeType uses PlayListFontSize, so each new case
				// must name its enum explicitly.
				switch (type)
				{
					case SettingType.KeyOutput:
						this.m_EnumType = typeof(CSettingList.KeyOutput);
						break;
					case SettingType.VideoEffectType:
						this.m_EnumType = typeof(CSettingList.VideoEffectType);
						break;
					case SettingType.AudioEffectType:
						this.m_EnumType = typeof(CSettingList.AudioEffectType);
						break;
					case SettingType.PlayListInsertMode:
						this.m_EnumType = typeof(CSettingList.PlayListInsertMode);
						break;
					case SettingType.ViewXTStructure:
						this.m_EnumType = typeof(CSettingList.ViewXTStructure);
						break;
					case SettingType.ViewFileStructure:
						this.m_EnumType = typeof(CSettingList.ViewFileStructure);
						break;
					case SettingType.PlayListActionTakenOnStop:
						this.m_EnumType = typeof(CSettingList.PlayListActionTakenOnStop);
						break;
					case SettingType.PlayListDefTransport:
						this.m_EnumType = typeof(CSettingList.PlayListDefTransport);
						break;
					case SettingType.PlayListStartMode:
						this.m_EnumType = typeof(CSettingList.PlayListStartMode);
						break;
					case SettingType.AuxAudioTrackOutput:
						this.m_EnumType = typeof(CSettingList.AuxAudioTrackOP);
						break;
					case SettingType.LinkAudioVideoEffect:
						this.m_EnumType = typeof(CSettingList.LinkAudioVideoEffect);
						break;
					case SettingType.CopyMoveMethod:
						this.m_EnumType = typeof(CSettingList.PlayListCopyMove);
						break;
					case SettingType.ClipToSee:
						this.m_EnumType = typeof(CSettingList.ClipToSeeChoice);
						break;
					case SettingType.TimeUnit:
						this.m_EnumType = typeof(CSettingList.TimeUnit);
						break;
					case SettingType.CapacityUnit:
						this.m_EnumType = typeof(CSettingList.CapacityUnit);
						break;
					case SettingType.InfoField:
						this.m_EnumType = typeof(CSettingList.InfoField);
						break;
					case SettingType.StreamOverlap:
						this.m_EnumType = typeof(CSettingList.StreamOverlap);
						break;
					case SettingType.CapacityType:
						this.m_EnumType = typeof(CSettingList.CapacityType);
						break;
					case SettingType.ModeId:
						this.m_EnumType = typeof(CSettingList.ModeId);
						break;
					case SettingType.GPIOutputDefaultType:
						this.m_EnumType = typeof(CSettingList.GPIOutputDefaultType);
						break;
					case SettingType.TransitionEffectPosition:
						this.m_EnumType = typeof(CSettingList.TransitionEffectPosition);
						break;
					case SettingType.TransitionEffectType:
						this.m_EnumType = typeof(CSettingList.TransitionEffectType);
						break;
					case SettingType.ClipDisplay:
						this.m_EnumType = typeof(CSettingList.ClipDisplay);
						break;
					case SettingType.GeneralDateFormat:
						this.m_EnumType = typeof(CSettingList.GeneralDateFormat);
						break;
					case SettingType.GeneralFreetextSearchBehaviour:
						this.m_EnumType = typeof(CSettingList.GeneralFreetextSearchBehaviour);
						break;
					case SettingType.GPITypeOnMark:
						this.m_EnumType = typeof(CSettingList.GPITypeOnMark);
					    break;
                    case SettingType.PlayListRemainingTime:
                        this.m_EnumType = typeof(CSettingList.PlayListRemainingTime);
					    break;
                    case SettingType.TimelineGrowingClipDisplayType:
                        this.m_EnumType = typeof(CSettingList.TimelineGrowingClipDisplayType);
					    break;
                    case SettingType.TimelineVideoPreviewDisplayType:
                        this.m_EnumType = typeof(CSettingList.TimelineVideoPreviewDisplayType);
					    break;
                    case SettingType.GPINbrOnMark:
                        this.m_EnumType = typeof(CSettingList.GPINbrOnMark);
                        break;
					case SettingType.Language:
						this.m_EnumType = typeof(CSettingList.Language);
						break;
                    case SettingType.PlaylistFontSizeType:
	                    this.m_EnumType = typeof(CSettingList.PlayListFontSize);
	                    break;

                    // Unsupported types throw here and land in the catch below, so m_EnumType
                    // stays null and Enum.Parse is never reached.
                    default:
                        throw new ApplicationException("this type is not supported by EnumSetting: " + type.ToString());
				}

				// Enum.Parse is case-sensitive and accepts a member name or a number; "Before"
				// becomes PlayListInsertMode.Before, while an unknown name throws and is only
				// logged.
				this.m_Value = Enum.Parse(m_EnumType, m_Description);
                
                // Assigned last, so m_Type takes the given type only once the value has parsed.
                this.m_Type = type;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(Setting.m_LogType, ex);
			}

		}

		#endregion Ctor

		#region Overrides

		/// <summary>
		/// Clone
		/// </summary>
		/// <returns>copy of this setting</returns>
		public override object Clone()
		{
			// Passes the current value back through the constructor, which turns it into its name
			// and parses it again, so the copy holds a new boxed enum of the same type with the
			// same ID and global flag.
			return new EnumSetting(this.ID, this.IsGlobal, (Enum)this.Value, this.Type);
		}

		/// <returns>string form of enum setting</returns>
		public override string ToDisplayString()
		{
			try
			{
                // Stays null in the wipe cases when the value matches none of the four wipe
                // effects, and null is then returned.
                string strResult = null;
                // Text is chosen by setting ID, not by SettingType. Each case casts m_Value to the
                // enum it expects; a value of another enum type throws InvalidCastException, which
                // the catch turns into the plain member name.
                switch (this.ID)
                {

                    case CSettingInfo.SettingsID.PL_REMAINING_TIME:
                        {
                            // Two-way choice: every member other than UNTILBREAK shows the
                            // un-available element text.
                            if ((CSettingList.PlayListRemainingTime)this.m_Value == CSettingList.PlayListRemainingTime.UNTILBREAK)
                            {
                                strResult = "Time until next break ";
                            }
                            else
                            {
                                strResult = "Time until next un-available element";
                            }

                            break;
                        }
                    case CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_TYPE:
                    case CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_TYPE:
                        {
                            // Compares names as strings rather than enum values, so a value of any
                            // enum type whose member is named WIPE_LR matches; the four names
                            // differ, so at most one of these checks assigns.
                            if (this.Value.ToString() == Convert.ToString(RenlaNix.CIPRemoteConstants.VideoFX.WIPE_LR))
                            {
                                strResult = "Wipe->LR";
                            }
                            if (this.Value.ToString() == Convert.ToString(RenlaNix.CIPRemoteConstants.VideoFX.WIPE_RL))
                            {
                                strResult = "Wipe->RL";
                            }
                            if (this.Value.ToString() == Convert.ToString(RenlaNix.CIPRemoteConstants.VideoFX.WIPE_UD))
                            {
                                strResult = "Wipe->UD";
                            }
                            if (this.Value.ToString() == Convert.ToString(RenlaNix.CIPRemoteConstants.VideoFX.WIPE_DU))
                            {
                                strResult = "Wipe->DU";
                            }

                            break;
                        }
				    // Same name matching as the timeline cases above, applied to the take default
				    // effect.
				    case CSettingInfo.SettingsID.TAKE_DEF_FX_TYPE:
                        {
                            if (this.Value.ToString() == Convert.ToString(RenlaNix.CIPRemoteConstants.VideoFX.WIPE_LR))
                            {
                                strResult = "Wipe->LR";
                            }
                            if (this.Value.ToString() == Convert.ToString(RenlaNix.CIPRemoteConstants.VideoFX.WIPE_RL))
                            {
                                strResult = "Wipe->RL";
                            }
                            if (this.Value.ToString() == Convert.ToString(RenlaNix.CIPRemoteConstants.VideoFX.WIPE_UD))
                            {
                                strResult = "Wipe->UD";
                            }
                            if (this.Value.ToString() == Convert.ToString(RenlaNix.CIPRemoteConstants.VideoFX.WIPE_DU))
                            {
                                strResult = "Wipe->DU";
                            }
                        
				        break;
				    }
				    case CSettingInfo.SettingsID.PL_INSERT_MODE:
				        {
				            // Every member other than Before shows the "after" text.
				            if ((CSettingList.PlayListInsertMode) this.m_Value == CSettingList.PlayListInsertMode.Before)
				            {
                                strResult = "Before selected element";
				            }
				            else
				            {
                                strResult = "After selected element";
				            }
				      
				        break;
				    }
                case CSettingInfo.SettingsID.GENERAL_ACTION_CHANNEL_IDLE: 
				    {
                        // Every member other than OutputResetToBlack shows the no-action text.
                        if ((CSettingList.PlayListActionTakenOnStop)this.m_Value == CSettingList.PlayListActionTakenOnStop.OutputResetToBlack)
				            {
                                strResult = "Video output is reset to black";
				            }
				            else
				            {
                                strResult = "No action (leave the video output as it is)";
				            }
				        
				        break;
				    }
                // These three IDs pass the member name to converters in SettingFactory instead of
                // mapping it here.
                case CSettingInfo.SettingsID.PL_DEF_STILL_MODE:
				    {
                        strResult = SettingFactory.DefTranStringConverter(this.m_Value.ToString());
				        break;
				    }
                case CSettingInfo.SettingsID.PL_DEF_START_MODE:
				    {
                        strResult = SettingFactory.StartModeStringConverter(this.m_Value.ToString());
				        break;
				    }
                case CSettingInfo.SettingsID.GENERAL_VIEW_XT_STRUCT:
				    {
                        strResult = SettingFactory.XTStructureStringConverter(this.m_Value.ToString());	
				        break;
				    }
				// Any other ID shows the enum member name, e.g. "Before". The default label sits
				// before PL_FONT_SIZE, but the order of case labels does not affect which one
				// matches.
				default:
					{
                        strResult = Convert.ToString(m_Value);
				        break;
                    }
                case CSettingInfo.SettingsID.PL_FONT_SIZE:
                {
                    // Every member other than BigFont shows "Small Font".
                    if ((CSettingList.PlayListFontSize) m_Value == CSettingList.PlayListFontSize.BigFont)
                    {
                        strResult = "Big Font";
                    }
                    else
                    {
                        strResult = "Small Font";
                    }

                    break;
                }                            
                }
		        return strResult;
            }
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(Setting.m_LogType, ex);
                // The fallback is the member name, so a failed cast above still shows the raw
                // value.
                return Convert.ToString(m_Value);
			}
		}

		#endregion Overrides
	}
}
