/*
 * Converts user-manager values between the logic layer's enums and the data-access layer's enums
 * or raw bytes, with one method for each direction. Most conversions match members by name in a
 * switch. The settings conversions match by numeric value after an Enum.IsDefined check, and the
 * GPI conversions are plain numeric casts. Every method sets a fallback result first, then
 * overwrites it inside a try block, and logs any exception through InfraStaticPublic.Instance.Log
 * under m_LogType instead of letting it reach the caller. The methods share no state apart from
 * that log tag, so they can be called in any order. A value written with one method of a pair is
 * meant to be read back with its partner, but several pairs are not exact inverses.
 */
#region using

using TORBETOR.IPDirector.Infrastructure;
using LogicData = TORBETOR.IPDirector.Logic.LogicData;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicData
{
	/// <summary>
	/// Implements ILogicUserManagerEnumConversionStatic with no fields except the m_LogType tag, so
	/// one instance can serve any number of callers. None of its methods throw: each one returns
	/// its fallback value, or whatever it set before the failure, and logs the exception.
	/// </summary>
	internal class UserManagerEnumConversionStatic : ILogicUserManagerEnumConversionStatic
	{
		// LogType
		protected string m_LogType = "UserManagerEnumConversionStatic";

		#region Public Methods
		/// <summary>
		/// Maps by numeric value, not by name. The int value of the logic setting is kept only if
		/// DASettings defines the same number, whatever that member is called. For example, a logic
		/// setting whose value is 3 becomes DASettings value 3 only if DASettings has a member
		/// equal to 3. Otherwise the result stays (DASettings)(-1), which callers must treat as "no
		/// match" and which need not be a named member. Enum.IsDefined throws if the boxed int does
		/// not match the enum's underlying type; the catch then logs the exception and -1 is
		/// returned.
		/// </summary>
		public TORBETOR.IPDirector.DataAccess.DAUserManager.DASettings ConvertSetting(TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings _setting)
		{
			// set invalid value
			TORBETOR.IPDirector.DataAccess.DAUserManager.DASettings eOSDMode = (TORBETOR.IPDirector.DataAccess.DAUserManager.DASettings)(-1);

			// prevent exception
			try
			{
				// is it a valid type?
				if (System.Enum.IsDefined(
					typeof(TORBETOR.IPDirector.DataAccess.DAUserManager.DASettings),
					(int)_setting))
				{
					// set setting value
					eOSDMode = (TORBETOR.IPDirector.DataAccess.DAUserManager.DASettings)_setting;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			// return
			return eOSDMode;
		}
		/// <summary>
		/// Mirror of the method above: it checks the data-access value's int against LogicSettings
		/// and casts it unchanged when defined. Any unmatched value returns (LogicSettings)(-1),
		/// and callers must handle that value explicitly.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings ConvertSetting(TORBETOR.IPDirector.DataAccess.DAUserManager.DASettings _setting)
		{
			// set invalid value
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings eOSDMode = (TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings)(-1);

			// prevent exception
			try
			{
				// is it a valid type?
				if (System.Enum.IsDefined(
					typeof(TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings),
					(int)_setting))
				{
					// set setting value
					eOSDMode = (TORBETOR.IPDirector.Logic.LogicUserManager.LogicSettings)_setting;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			// return
			return eOSDMode;
		}

		/// <summary>
		/// Maps data-access elements to logic elements strictly by member name through the switch
		/// below; the numeric values of the two enums are never compared. A switch on an enum value
		/// cannot throw, so the catch only guards and the result is always either a named match or
		/// eNoElement.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements ConvertLogicElements(TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements _DAElement)
		{
			// set invalid value for element
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements eElement =
				TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eNoElement;

			// prevent exception
			try
			{
				// switch on DAElement
				switch (_DAElement)
				{
					// Each case pairs members with the same name. A member added to DAElements
					// needs a case here, otherwise it silently converts to eNoElement.
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eUtility:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eUtility;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eArchives:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eArchives;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eUsers:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eUsers;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eShortcuts_Import_export:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eShortcuts_Import_export;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eShortcuts_Tools:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eShortcuts_Tools;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eBrowser:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eBrowser;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePlaylist:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePlaylist;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eRecordMode:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eRecordMode;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eTransport:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eTransport;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePreview:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePreview;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSeeOutput:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSeeOutput;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eQuickAccess:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eQuickAccess;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePlayer:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePlayer;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePlayer_Search_range:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePlayer_Search_range;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePlayer_blinder:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePlayer_blinder;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePlayer_Clip_info:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePlayer_Clip_info;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eRecorder:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eRecorder;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Server_configuration:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Server_configuration;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_On_air_play_lists_settings:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_On_air_play_lists_settings;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Archive_database_config_admin_:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Archive_database_config_admin_;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Remote_utility_accesses:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Remote_utility_accesses;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Archive_Utility_options:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Archive_Utility_options;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Import_and_Export_default_directories:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Import_and_Export_default_directories;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Temp_directories:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Temp_directories;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_TSM_Codec_Settings:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_TSM_Codec_Settings;
						break;
					// Any DA element without a case above lands here, including undefined numeric
					// values and any element the reverse method converts only through TryParse.
					// Those elements therefore do not round-trip: they return as eNoElement.
					default:
						eElement = TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eNoElement;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			// return
			return eElement;
		}
		/// <summary>
		/// Reverse mapping with a different fallback. There is no "no element" member on the
		/// data-access side, so eNoElement and anything unmatched become eUtility. Callers cannot
		/// tell a real eUtility from a failed conversion by the result alone.
		/// </summary>
		public TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements ConvertLogicElements(TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements _LogicElement)
		{
			// set default value for element
			TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements eElement =
				TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eUtility;

			// prevent exception
			try
			{
				// switch on LogicElement
				switch (_LogicElement)
				{
					// The explicit cases match the forward method's list name for name, so these
					// elements round-trip exactly.
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eUtility:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eUtility;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eArchives:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eArchives;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eUsers:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eUsers;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eShortcuts_Import_export:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eShortcuts_Import_export;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eShortcuts_Tools:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eShortcuts_Tools;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eBrowser:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eBrowser;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePlaylist:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePlaylist;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eRecordMode:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eRecordMode;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eTransport:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eTransport;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePreview:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePreview;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSeeOutput:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSeeOutput;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eQuickAccess:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eQuickAccess;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePlayer:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePlayer;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePlayer_Search_range:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePlayer_Search_range;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePlayer_blinder:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePlayer_blinder;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.ePlayer_Clip_info:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.ePlayer_Clip_info;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eRecorder:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eRecorder;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Server_configuration:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Server_configuration;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_On_air_play_lists_settings:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_On_air_play_lists_settings;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Archive_database_config_admin_:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Archive_database_config_admin_;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Remote_utility_accesses:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Remote_utility_accesses;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Archive_Utility_options:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Archive_Utility_options;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Import_and_Export_default_directories:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Import_and_Export_default_directories;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_Temp_directories:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_Temp_directories;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicElements.eSettings_TSM_Codec_Settings:
						eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eSettings_TSM_Codec_Settings;
						break;
					// The elements both enums name (Bin, Asset, Asset_Item...) convert by name; eNoElement and any
					// other logic element without a data-access namesake become eUtility.
					default:
						// Enum.TryParse reads the logic member's name, which is case-sensitive
						// here. For an undefined logic value such as 99, ToString yields "99", and
						// TryParse accepts numeric strings, so the result is (DAElements)99 even
						// if DAElements defines no such member. When parsing fails, TryParse
						// leaves the default DAElements value, which this line then replaces with
						// eUtility.
						if (!System.Enum.TryParse(_LogicElement.ToString(), out eElement))
							eElement = TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements.eUtility;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			// return
			return eElement;
		}
		/// <summary>
		/// Maps the four right levels by name. Any other value, such as an int cast to
		/// LogicRightLevel, yields eForbidden, the same value as the initial fallback.
		/// </summary>
		public TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel ConvertLogicRightLevel(TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel _LogicRightLevel)
		{
			// set default value
			TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel _DARightLevel =
				TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.eForbidden;

			// prevent exception
			try
			{
				// switch on _LogicRightLevel
				switch (_LogicRightLevel)
				{
					// The cases list the right levels explicitly, so the numeric values of
					// LogicRightLevel and DARightLevel may differ without affecting the result.
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel.eEnabled:
						_DARightLevel = TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.eEnabled;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel.eProtected:
						_DARightLevel = TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.eProtected;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel.eForbidden:
						_DARightLevel = TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.eForbidden;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel.eHidden:
						_DARightLevel = TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.eHidden;
						break;
					// Unmatched input falls back to eForbidden, the same value the method starts
					// with, so the result is identical whether the switch misses or the try block
					// fails.
					default:
						_DARightLevel = TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.eForbidden;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			// return
			return _DARightLevel;
		}
		/// <summary>
		/// Mirror of the method above, from data-access to logic right levels. Unknown data-access
		/// values also become eForbidden, so a stored level that the logic enum does not name is
		/// read as eForbidden.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel ConvertLogicRightLevel(TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel _DARightLevel)
		{
			// set default value
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel _LogicRightLevel =
				TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel.eForbidden;

			// prevent exception
			try
			{
				// switch on _DARightLevel
				switch (_DARightLevel)
				{
					// Each case pairs members with the same name; a new right level needs cases in
					// both methods or it will be read and written as eForbidden.
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.eEnabled:
						_LogicRightLevel = TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel.eEnabled;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.eProtected:
						_LogicRightLevel = TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel.eProtected;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.eForbidden:
						_LogicRightLevel = TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel.eForbidden;
						break;
					case TORBETOR.IPDirector.DataAccess.DAUserManager.DARightLevel.eHidden:
						_LogicRightLevel = TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel.eHidden;
						break;
					default:
						_LogicRightLevel = TORBETOR.IPDirector.Logic.LogicUserManager.LogicRightLevel.eForbidden;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			// return
			return _LogicRightLevel;
		}

		/// <summary>
		/// Converts the stored aux-clip output setting to the logic enum by name. The switch has no
		/// default, so any undefined value keeps the initial eInvalid instead of being cast
		/// through.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput ConvertDAConfigAuxClipOutput(
			TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT _configAuxclipOutput
			)
		{
			// set invalid value
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput _LConfigAuxClipOutput
				= TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput.eInvalid;

			// prevent exception
			try
			{
				// switch on _configAuxClipOutput
				switch (_configAuxclipOutput)
				{
					// eINVALID is mapped explicitly even though it equals the fallback, so all
					// four named members appear in the switch.
					case TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT.eINVALID:
						_LConfigAuxClipOutput = TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput.eInvalid;
						break;
					case TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT.AS_MASTER_OUT:
						_LConfigAuxClipOutput = TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput.AsMasterOut;
						break;
					case TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT.AS_DUB_OUT:
						_LConfigAuxClipOutput = TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput.AsDubOut;
						break;
					case TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT.MASTER:
						_LConfigAuxClipOutput = TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput.Master;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			// return
			return _LConfigAuxClipOutput;
		}
		/// <summary>
		/// Reverse of the method above, with the same four name pairs. An unmatched logic value is
		/// left as eINVALID because there is no default case, so the two methods round-trip for
		/// named members only.
		/// </summary>
		public TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT ConvertLogicConfigAuxClipOutput(
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput _configAuxclipOutput
			)
		{
			// set invalid value
			TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT _DAConfigAuxClipOutput
				= TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT.eINVALID;

			// prevent exception
			try
			{
				// switch on _configAuxClipOutput
				switch (_configAuxclipOutput)
				{
					// Keep this case list in step with the one in ConvertDAConfigAuxClipOutput; a
					// member present in only one of them round-trips to the invalid value.
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput.eInvalid:
						_DAConfigAuxClipOutput = TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT.eINVALID;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput.AsMasterOut:
						_DAConfigAuxClipOutput = TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT.AS_MASTER_OUT;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput.AsDubOut:
						_DAConfigAuxClipOutput = TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT.AS_DUB_OUT;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicConfigAuxClipOutput.Master:
						_DAConfigAuxClipOutput = TORBETOR.IPDirector.DataAccess.DADataObject.DACONFIG_AUXCLIP_OUTPUT.MASTER;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

			// return
			return _DAConfigAuxClipOutput;
		}

		/// <summary>
		/// Reinterprets the stored byte directly as a LogicGPIAction by numeric value, with no
		/// check that the member exists. For example, a byte 7 becomes (LogicGPIAction)7 whether or
		/// not that value is named.
		/// </summary>
		public LogicUserManager.LogicGPIAction ConvertDAGPIAction(byte action)
		{
			// None is returned only if the cast below throws, and an integer-to-enum cast does not
			// throw, so in practice the result is always the cast value.
			LogicUserManager.LogicGPIAction result = LogicUserManager.LogicGPIAction.None;
			try
			{
				// No validation happens here, so a byte that LogicGPIAction does not name reaches
				// callers as an unnamed enum value.
				result = (LogicUserManager.LogicGPIAction)action;
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}

		/// <summary>
		/// Stores the action's numeric value in one byte. In the default unchecked context a value
		/// above 255 keeps only its low eight bits, for example 256 gives 0 and 300 gives 44. In a
		/// checked context the same input would throw, and the catch would leave 0.
		/// </summary>
		public byte ConvertLogicGPIAction(LogicUserManager.LogicGPIAction action)
		{
			// Zero is the fallback returned when the cast fails, so a failed conversion cannot be
			// told apart from an action whose value is 0.
			byte result = 0;
			try
			{
				result = (byte)action;
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}

		/// <summary>
		/// Same numeric cast as ConvertDAGPIAction, applied to the trigger byte. A byte 5 becomes
		/// (LogicGPITrigger)5 whether or not that member exists.
		/// </summary>
		public LogicUserManager.LogicGPITrigger ConvertDAGPITrigger(byte trigger)
		{
			// PushRewind is only the value used when the cast throws, which an integer-to-enum
			// cast does not do. In practice a trigger always comes out as its numeric cast.
			LogicUserManager.LogicGPITrigger result = LogicUserManager.LogicGPITrigger.PushRewind;
			try
			{
				// No check against the defined triggers is made, so an undefined byte passes
				// through as an unnamed enum value instead of falling back to PushRewind.
				result = (LogicUserManager.LogicGPITrigger)trigger;
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}

		/// <summary>
		/// Byte encoding of the trigger, with the same truncation rule as ConvertLogicGPIAction: in
		/// an unchecked context only the low eight bits of the value survive.
		/// </summary>
		public byte ConvertLogicGPITrigger(LogicUserManager.LogicGPITrigger trigger)
		{
			byte result = 0;
			try
			{
				// Paired with ConvertDAGPITrigger, this cast round-trips any trigger whose numeric
				// value fits in 0 to 255.
				result = (byte)trigger;
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}

		/// <summary>
		/// Decodes the stored global OSD mode byte: 0 means Relative and any other byte means
		/// Absolute. For example, 1, 2 and 255 all decode to Absolute.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicGlobalOSDMode ConvertDAGlobalOSDMode(byte mode)
		{
			LogicUserManager.LogicGlobalOSDMode result = LogicUserManager.LogicGlobalOSDMode.Relative;
			try
			{
				switch (mode)
				{
					// Only an exact 0 selects Relative; no other byte value does.
					case 0:
						result = LogicUserManager.LogicGlobalOSDMode.Relative;
						break;
					// Every nonzero byte, including values the encoder never writes, is read as
					// Absolute rather than rejected.
					default:
						result = LogicUserManager.LogicGlobalOSDMode.Absolute;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		/// <summary>
		/// Encodes Relative as 0 and Absolute as 1, the only two bytes this method writes.
		/// </summary>
		public byte ConvertLogicGlobalOSDMode(TORBETOR.IPDirector.Logic.LogicUserManager.LogicGlobalOSDMode mode)
		{
			byte result = 0;
			try
			{
				// There is no default case, so a mode other than Relative or Absolute keeps the
				// initial 0 and reads back as Relative.
				switch (mode)
				{
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicGlobalOSDMode.Relative:
						result = 0;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicGlobalOSDMode.Absolute:
						result = 1;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		/// <summary>
		/// Same decoding rule as the global OSD mode, applied to the playlist OSD mode: 0 means
		/// Relative and any nonzero byte means Absolute.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicPLOSDMode ConvertDAPLOSDMode(byte mode)
		{
			LogicUserManager.LogicPLOSDMode result = LogicUserManager.LogicPLOSDMode.Relative;
			try
			{
				switch (mode)
				{
					// Only a zero byte gives Relative; values 1 through 255 all reach the default
					// branch below.
					case 0:
						result = LogicUserManager.LogicPLOSDMode.Relative;
						break;
					default:
						result = LogicUserManager.LogicPLOSDMode.Absolute;
						break;
				}
			}
			catch (System.Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		/// <summary>
		/// Writes 1 for Absolute and 0 for Relative. An unnamed enum value is not in the switch, so
		/// it keeps 0 and reads back as Relative.
		/// </summary>
		public byte ConvertLogicPLOSDMode(TORBETOR.IPDirector.Logic.LogicUserManager.LogicPLOSDMode mode)
		{
			byte result = 0;
			try
			{
				switch (mode)
				{
					case LogicUserManager.LogicPLOSDMode.Absolute:
						result = 1;
						break;
					case LogicUserManager.LogicPLOSDMode.Relative:
						result = 0;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		/// <summary>
		/// The clip-info byte uses 1 for Duration. Every other byte, including 0, decodes to
		/// TotalDuration; for example, 0, 2 and 9 all give TotalDuration.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicPLOSDClipInfo ConvertDAPLOSDClipInfo(byte info)
		{
			LogicUserManager.LogicPLOSDClipInfo result = LogicUserManager.LogicPLOSDClipInfo.Duration;
			try
			{
				switch (info)
				{
					// Only an exact 1 selects Duration; other bit patterns that happen to include
					// bit 0x01, such as 3, still fall to TotalDuration.
					case 1:
						result = LogicUserManager.LogicPLOSDClipInfo.Duration;
						break;
					// All bytes except 1 are read as TotalDuration, so it is the default reading
					// for unexpected stored values.
					default:
						result = LogicUserManager.LogicPLOSDClipInfo.TotalDuration;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		/// <summary>
		/// Encodes Duration as 1 and TotalDuration as 0, matching the decoder so both members
		/// round-trip. An unnamed value keeps 0 and therefore reads back as TotalDuration.
		/// </summary>
		public byte ConvertLogicPLOSDClipInfo(TORBETOR.IPDirector.Logic.LogicUserManager.LogicPLOSDClipInfo info)
		{
			byte result = 0;
			try
			{
				switch (info)
				{
					case LogicUserManager.LogicPLOSDClipInfo.Duration:
						result = 1;
						break;
					case LogicUserManager.LogicPLOSDClipInfo.TotalDuration:
						result = 0;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		/// <summary>
		/// Reads only bit 0x04 of the transition byte and ignores all other bits. For example, 6
		/// (binary 110) decodes to Frames and 3 (binary 011) decodes to None. This method never
		/// returns Seconds.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicPLOSDDisplayRemainingTime ConvertDAPLOSDDisplayRemainingTimeTransition(byte _displayRemainingTime)
		{
			LogicUserManager.LogicPLOSDDisplayRemainingTime result = LogicUserManager.LogicPLOSDDisplayRemainingTime.None;
			try
			{
				// Bit 0x04 set means Frames. The bits that the playlist-element decoder reads,
				// 0x01 and 0x02, play no part here.
				if ((_displayRemainingTime & (byte)4) != 0)
				{
					result = LogicUserManager.LogicPLOSDDisplayRemainingTime.Frames;
				}
				else
				{
					// Every byte with bit 0x04 clear decodes to None, whatever its other bits
					// hold.
					result = LogicUserManager.LogicPLOSDDisplayRemainingTime.None;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		/// <summary>
		/// Encodes the transition setting as a byte holding either 0 or 4. Seconds is written as 0,
		/// the same as None, so Seconds reads back through
		/// ConvertDAPLOSDDisplayRemainingTimeTransition as None. The result carries no other bits.
		/// </summary>
		public byte ConvertLogicPLOSDDisplayRemainingTimeTransition(TORBETOR.IPDirector.Logic.LogicUserManager.LogicPLOSDDisplayRemainingTime _displayRemainingTime)
		{
			byte result = 0;
			try
			{
				switch (_displayRemainingTime)
				{
					case LogicUserManager.LogicPLOSDDisplayRemainingTime.None:
						result = 0;
						break;
					// Seconds shares the byte value 0 with None, so this case is indistinguishable
					// from None once stored.
					case LogicUserManager.LogicPLOSDDisplayRemainingTime.Seconds:
						result = 0;
						break;
					// Frames sets only bit 0x04, the single bit the transition decoder tests.
					case LogicUserManager.LogicPLOSDDisplayRemainingTime.Frames:
						result = 4;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		/// <summary>
		/// Decodes the low two bits of the playlist-element byte: 0 is None, 1 is Seconds, 2 is
		/// Frames. A value of 3 has no case and keeps the initial Frames. Higher bits are masked
		/// off. For example, 5 gives Seconds, 6 gives Frames, and 4 gives None even though the
		/// transition decoder reads Frames from that same byte.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicPLOSDDisplayRemainingTime ConvertDAPLOSDDisplayRemainingTimePlaylistElement(byte _displayRemainingTime)
		{
			LogicUserManager.LogicPLOSDDisplayRemainingTime result = LogicUserManager.LogicPLOSDDisplayRemainingTime.Frames;
			try
			{
				// The mask keeps bits 0x01 and 0x02 only, so the switch value is always between 0
				// and 3.
				switch (_displayRemainingTime & (byte)3)
				{
					case 0:
						result = LogicUserManager.LogicPLOSDDisplayRemainingTime.None;
						break;
					case 1:
						result = LogicUserManager.LogicPLOSDDisplayRemainingTime.Seconds;
						break;
					// Both 2 and the unmatched 3 end up as Frames, 3 through the initial value
					// rather than through a case.
					case 2:
						result = LogicUserManager.LogicPLOSDDisplayRemainingTime.Frames;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		/// <summary>
		/// Writes 0, 1 or 2 for None, Seconds or Frames, the exact inverse of the playlist-element
		/// decoder, so all three named values round-trip. Unnamed values keep 0 and read back as
		/// None.
		/// </summary>
		public byte ConvertLogicPLOSDDisplayRemainingTimePlaylistElement(TORBETOR.IPDirector.Logic.LogicUserManager.LogicPLOSDDisplayRemainingTime _displayRemainingTime)
		{
			byte result = 0;
			try
			{
				// Unlike the transition encoder, Seconds gets its own code here, so it survives
				// the round trip.
				switch (_displayRemainingTime)
				{
					case LogicUserManager.LogicPLOSDDisplayRemainingTime.None:
						result = 0;
						break;
					case LogicUserManager.LogicPLOSDDisplayRemainingTime.Seconds:
						result = 1;
						break;
					case LogicUserManager.LogicPLOSDDisplayRemainingTime.Frames:
						result = 2;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}

		/// <summary>
		/// Maps the data-access shortcut target to the logic enum by member name, case by case. Any
		/// value without a case, including an undefined number, becomes None.
		/// </summary>
		public LogicUserManager.LogicShortcutApplicationTarget ConvertDAShortcutApplicationTarget(TORBETOR.IPDirector.DataAccess.DAUserManager.DAShortcutApplicationTarget _shortcutApplicationTarget)
		{
			// set value
			LogicUserManager.LogicShortcutApplicationTarget result = LogicUserManager.LogicShortcutApplicationTarget.None;
			try
			{
				switch (_shortcutApplicationTarget)
				{
					// The pairs rely on identical member names in both enums, including the
					// lower-case timeline and blinder; the numeric values are never compared.
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.Playlist:
						result = LogicUserManager.LogicShortcutApplicationTarget.Playlist;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.TitleEditor:
						result = LogicUserManager.LogicShortcutApplicationTarget.TitleEditor;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.ClipEditor:
						result = LogicUserManager.LogicShortcutApplicationTarget.ClipEditor;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.BG_Editor:
						result = LogicUserManager.LogicShortcutApplicationTarget.BG_Editor;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.CheckedOutClip:
						result = LogicUserManager.LogicShortcutApplicationTarget.CheckedOutClip;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.timeline:
						result = LogicUserManager.LogicShortcutApplicationTarget.timeline;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.RecordMode:
						result = LogicUserManager.LogicShortcutApplicationTarget.RecordMode;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.Browser:
						result = LogicUserManager.LogicShortcutApplicationTarget.Browser;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.OnAir:
						result = LogicUserManager.LogicShortcutApplicationTarget.OnAir;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.blinder:
						result = LogicUserManager.LogicShortcutApplicationTarget.blinder;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.Transcoder:
						result = LogicUserManager.LogicShortcutApplicationTarget.Transcoder;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.QuickAccess:
						result = LogicUserManager.LogicShortcutApplicationTarget.QuickAccess;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.CheckedOutProxy:
						result = LogicUserManager.LogicShortcutApplicationTarget.CheckedOutProxy;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.ImportExport:
						result = LogicUserManager.LogicShortcutApplicationTarget.ImportExport;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.CurrentEvent:
						result = LogicUserManager.LogicShortcutApplicationTarget.CurrentEvent;
						break;
					case DataAccess.DAUserManager.DAShortcutApplicationTarget.CutEditor:
						result = LogicUserManager.LogicShortcutApplicationTarget.CutEditor;
						break;

					// A data-access target added without a matching case here converts to None
					// instead of failing.
					default:
						result = LogicUserManager.LogicShortcutApplicationTarget.None;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		/// <summary>
		/// Reverse of ConvertDAShortcutApplicationTarget with the same name pairs. Each listed
		/// target therefore round-trips, and anything unmatched becomes the data-access None.
		/// </summary>
		public TORBETOR.IPDirector.DataAccess.DAUserManager.DAShortcutApplicationTarget ConvertLogicShortcutApplicationTarget(LogicUserManager.LogicShortcutApplicationTarget _shortcutApplicationTarget)
		{
			// set value
			TORBETOR.IPDirector.DataAccess.DAUserManager.DAShortcutApplicationTarget result = DataAccess.DAUserManager.DAShortcutApplicationTarget.None;
			try
			{
				switch (_shortcutApplicationTarget)
				{
					// The case list must stay in step with the one in
					// ConvertDAShortcutApplicationTarget, or a target will round-trip to None.
					case LogicUserManager.LogicShortcutApplicationTarget.Playlist:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.Playlist;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.TitleEditor:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.TitleEditor;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.ClipEditor:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.ClipEditor;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.BG_Editor:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.BG_Editor;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.CheckedOutClip:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.CheckedOutClip;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.timeline:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.timeline;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.RecordMode:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.RecordMode;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.Browser:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.Browser;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.OnAir:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.OnAir;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.blinder:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.blinder;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.Transcoder:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.Transcoder;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.QuickAccess:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.QuickAccess;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.CheckedOutProxy:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.CheckedOutProxy;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.ImportExport:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.ImportExport;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.CurrentEvent:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.CurrentEvent;
						break;
					case LogicUserManager.LogicShortcutApplicationTarget.CutEditor:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.CutEditor;
						break;
					// An unmatched logic target, including the logic None itself, lands here and
					// is stored as the data-access None.
					default:
						result = DataAccess.DAUserManager.DAShortcutApplicationTarget.None;
						break;
				}

			}
			catch (System.Exception ex)
			{
				// Log
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return result;
		}
		#endregion
	}
}
