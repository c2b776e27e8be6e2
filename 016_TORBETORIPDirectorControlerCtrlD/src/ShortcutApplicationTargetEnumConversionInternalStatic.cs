/*
 * Translates shortcut application targets between the logic layer's LogicShortcutApplicationTarget
 * and the controller layer's ShortcutApplicationTarget, one direction per method. Each method maps
 * the sixteen named targets to the member of the same name in the other enum, and sends every
 * other input to e_None. The two switches list the same sixteen names, so a round trip returns
 * each named value unchanged. Any exception inside a conversion is logged under m_LogType instead
 * of reaching the caller.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Controler.CtrlUserManager;

using TORBETOR.IPDirector.Infrastructure;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Holds no state except the log category, so one instance can serve any number of conversions
    /// in either direction, in any order.
    /// </summary>
    internal class ShortcutApplicationTargetEnumConversionInternalStatic : ICtrlShortcutApplicationTargetEnumConversionInternalStatic
    {
        /// <summary>
        /// Category string passed to the logger whenever a conversion catches an exception, so both
        /// methods' failures are recorded under the same label.
        /// </summary>
        protected string m_LogType = "ShortcutApplicationTargetInternalStatic";

        /// <summary>
        /// Converts a logic-layer target to its controller counterpart by matching names; for
        /// example, LogicShortcutApplicationTarget.e_Job returns ShortcutApplicationTarget.e_Job.
        /// </summary>
        public ShortcutApplicationTarget ConvertLogicShortcutApplicationTarget(LogicShortcutApplicationTarget _shortcutApplicationTarget)
        {
            // Starts as the enum's default (zero) value, which is what gets returned if the try
            // block throws before any case assigns a result.
            ShortcutApplicationTarget l_ShortcutApplicationTarget = new ShortcutApplicationTarget();
            try
            {
                // Each case assigns the same-named member; a member added to either enum must be
                // added here and in the reverse switch, or it silently falls through to e_None.
                switch (_shortcutApplicationTarget)
                {
                    case LogicShortcutApplicationTarget.e_AssetTree:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_AssetTree;
                        break;
                    case LogicShortcutApplicationTarget.e_CADPool:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_CADPool;
                        break;
                    case LogicShortcutApplicationTarget.e_CADProject:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_CADProject;
                        break;
                    case LogicShortcutApplicationTarget.e_CheckInOut:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_CheckInOut;
                        break;
                    case LogicShortcutApplicationTarget.e_CommunityEditor:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_CommunityEditor;
                        break;
                    case LogicShortcutApplicationTarget.e_Properties:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_Properties;
                        break;
                    case LogicShortcutApplicationTarget.e_Source:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_Source;
                        break;
                    case LogicShortcutApplicationTarget.e_ScriptProject:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_ScriptProject;
                        break;
                    case LogicShortcutApplicationTarget.e_TransferProject:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_TransferProject;
                        break;
                    case LogicShortcutApplicationTarget.e_Archive:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_Archive;
                        break;
                    case LogicShortcutApplicationTarget.e_Job:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_Job;
                        break;
                    case LogicShortcutApplicationTarget.e_Monitor:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_Monitor;
                        break;
                    case LogicShortcutApplicationTarget.e_File:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_File;
                        break;
                    case LogicShortcutApplicationTarget.e_MedWeb:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_MedWeb;
                        break;
                    case LogicShortcutApplicationTarget.e_IPDSystem:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_IPDSystem;
                        break;
                    case LogicShortcutApplicationTarget.e_UMFolderLogic:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_UMFolderLogic;
                        break;

                    // Catches e_None itself, any logic value not listed above, and any integer
                    // cast to the enum that matches no member, so unknown input never throws and
                    // always yields e_None.
                    default:
                        l_ShortcutApplicationTarget = ShortcutApplicationTarget.e_None;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown, so the caller cannot tell a failed
                // conversion from a successful one by the return value alone.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // After a normal switch, this is the mapped value or e_None; after a caught exception,
            // it is whatever value was held when the exception occurred.
            return l_ShortcutApplicationTarget;
        }
        /// <summary>
        /// Inverse of ConvertLogicShortcutApplicationTarget: maps a controller target back to the
        /// logic-layer member of the same name, for example ShortcutApplicationTarget.e_MedWeb to
        /// LogicShortcutApplicationTarget.e_MedWeb.
        /// </summary>
        public LogicShortcutApplicationTarget ConvertCtrlShortcutApplicationTarget(ShortcutApplicationTarget _shortcutApplicationTarget)
        {
            // Default (zero) value of the logic enum, returned unchanged only if the switch is
            // interrupted by an exception.
            LogicShortcutApplicationTarget l_ShortcutApplicationTarget = new LogicShortcutApplicationTarget();
            try
            {
                // Lists the same sixteen names as the forward switch, which is what makes a
                // logic-to-controller-to-logic round trip give back the original named value.
                switch (_shortcutApplicationTarget)
                {
                    case ShortcutApplicationTarget.e_AssetTree:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_AssetTree;
                        break;
                    case ShortcutApplicationTarget.e_CADPool:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_CADPool;
                        break;
                    case ShortcutApplicationTarget.e_CADProject:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_CADProject;
                        break;
                    case ShortcutApplicationTarget.e_CheckInOut:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_CheckInOut;
                        break;
                    case ShortcutApplicationTarget.e_CommunityEditor:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_CommunityEditor;
                        break;
                    case ShortcutApplicationTarget.e_Properties:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_Properties;
                        break;
                    case ShortcutApplicationTarget.e_Source:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_Source;
                        break;
                    case ShortcutApplicationTarget.e_ScriptProject:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_ScriptProject;
                        break;
                    case ShortcutApplicationTarget.e_TransferProject:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_TransferProject;
                        break;
                    case ShortcutApplicationTarget.e_Archive:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_Archive;
                        break;
                    case ShortcutApplicationTarget.e_Job:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_Job;
                        break;
                    case ShortcutApplicationTarget.e_Monitor:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_Monitor;
                        break;
                    case ShortcutApplicationTarget.e_File:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_File;
                        break;
                    case ShortcutApplicationTarget.e_MedWeb:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_MedWeb;
                        break;
                    case ShortcutApplicationTarget.e_IPDSystem:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_IPDSystem;
                        break;
                    case ShortcutApplicationTarget.e_UMFolderLogic:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_UMFolderLogic;
                        break;

                    // Covers e_None, controller members without a case here and undefined numeric
                    // values, all of which become LogicShortcutApplicationTarget.e_None.
                    default:
                        l_ShortcutApplicationTarget = LogicShortcutApplicationTarget.e_None;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logged under the same category as the forward conversion, and swallowed in the
                // same way, so the method still returns normally.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Returns the mapped logic value, e_None for unmatched input, or the value held when
            // an exception was caught.
            return l_ShortcutApplicationTarget;
        }

    }
}
