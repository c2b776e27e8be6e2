/*
 * Converts the small-config tab and warning identifiers between the controller's Ctrl enums and
 * the logic layer's LogicSmallConfig enums, in both directions. Each of the four public methods
 * seeds its result with the TC member and maps the listed members through an explicit switch. Any
 * other value goes to ByName, which copies a member across only when the target enum defines one
 * with exactly the same name. An exception inside the try is logged under m_LogType and not
 * rethrown, so the method returns the TC seed instead. The only field is the log tag string, and
 * the System import supplies the Enum type that ByName uses.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Implements ICtrlSmallConfigWarningEnumConversionInternalStatic. The only state is the log
    /// tag, and the generic helper at the bottom is static and shared by all four conversions.
    /// </summary>
    internal class SmallConfigWarningEnumConversionInternalStatic : ICtrlSmallConfigWarningEnumConversionInternalStatic
    {
        /// <summary>
        /// Category string passed with each logged exception so that entries point back to this
        /// converter. It is protected and not readonly, so a subclass may replace it.
        /// </summary>
        protected string m_LogType = "SmallConfigWarningEnumConversionInternalStatic";

        /// <summary>
        /// Converts a Ctrl tab to a Logic tab, with nine tabs paired explicitly; for example,
        /// eCtrlSmallConfigTabID_Routing yields eSmallConfigTabID_Routing. The explicit cases are
        /// needed because the two enums use different prefixes (eCtrlSmallConfigTabID_ versus
        /// eSmallConfigTabID_), so matching by name alone would not find these members.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID ConvertCtrlSmallConfigTabID(CtrlSmallConfigTabID _tabID)
        {
            // TC is both the seed and the result of the TC case. A tab that ByName cannot place,
            // or whose conversion throws, is therefore indistinguishable from a real TC tab.
            TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_TC;
            try
            {
                // The default branch maps a member by its name; the fallback set above is the result for
                // anything else. Keep this list in step with the reverse method so that a
                // round trip returns the original tab.
                switch (_tabID)
                {
                    case CtrlSmallConfigTabID.eCtrlSmallConfigTabID_General:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_General;
                        break;
                    case CtrlSmallConfigTabID.eCtrlSmallConfigTabID_TORBETORDevice:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_TORBETORDevice;
                        break;
                    case CtrlSmallConfigTabID.eCtrlSmallConfigTabID_Peripherics:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_Peripherics;
                        break;
                    case CtrlSmallConfigTabID.eCtrlSmallConfigTabID_Routing:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_Routing;
                        break;
                    case CtrlSmallConfigTabID.eCtrlSmallConfigTabID_Monitoring:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_Monitoring;
                        break;
                    case CtrlSmallConfigTabID.eCtrlSmallConfigTabID_License:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_License;
                        break;
                    case CtrlSmallConfigTabID.eCtrlSmallConfigTabID_Source:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_Source;
                        break;
                    case CtrlSmallConfigTabID.eCtrlSmallConfigTabID_Media:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_Media;
                        break;
                    case CtrlSmallConfigTabID.eCtrlSmallConfigTabID_TC:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_TC;
                        break;
                    default:
                        ByName(_tabID, ref loc_ConvergenceMode);
                        break;
                }
            }
            catch (System.Exception exc)
            {
                 // Logs the exception with this class's tag, then falls through to return whatever
                 // loc_ConvergenceMode held at that point. That value is the TC seed, because
                 // ByName writes its result only after both of its checks succeed.
                 Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return loc_ConvergenceMode;
        }


        /// <summary>
        /// Converts a Ctrl warning to a Logic warning, with sixteen explicit pairs and the TC
        /// warning as the seed. Several pairs differ by more than the prefix:
        /// eCtrlSmallConfigWarningID_MediaFormatDesc maps to
        /// eSmallConfigWarningID_MediaFormatDescriptor, and eCtrlSmallConfigWarningID_TcSystem maps
        /// to eSmallConfigWarningID_tcSystem. These must stay as written cases.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID ConvertCtrlSmallConfigWarningID(CtrlSmallConfigWarningID _ID)
        {
            TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_TC;
            try
            {
                switch (_ID)
                {
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TC:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_TC;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_Source:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_Source;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_Media:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_Media;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_License:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_License;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_Routing:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_Routing;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_Peripherics:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_Peripherics;
                        break;

                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_Monitoring:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_Monitoring;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TORBETORDevices:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_TORBETORDevices;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_General:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_General;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_IPCCSource:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_IPCCSource;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_IPCCAssociation:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_IPCCAssociation;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_MediaFormatDesc:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_MediaFormatDescriptor;
                        break;
                    // The Logic side writes tc in lower case here and in the next case.
                    // Enum.TryParse, as ByName calls it, is case-sensitive, so only these explicit
                    // cases connect the two spellings.
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TcLtcRouting:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_tcLtcRouting;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TcSystem:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_tcSystem;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TimecodeSource:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_TimecodeSource;
                        break;
                    case CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_AnnotationSource:
                        loc_ConvergenceMode = TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_AnnotationSource;
                        break;
                    default:
                        // Reached only by a value that none of the sixteen cases lists, such as an
                        // integer cast to the Ctrl enum or a member given no case here. ByName
                        // then keeps the TC seed unless the Logic enum has a member with the same
                        // name.
                        ByName(_ID, ref loc_ConvergenceMode);
                        break;
                }
            }
            catch (System.Exception exc)
            {
                 // Uses the same log-and-continue handling as the tab conversion, after which the
                 // method returns the TC warning seed.
                 Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return loc_ConvergenceMode;
        }


        /// <summary>
        /// Converts a Logic tab to a Ctrl tab, the inverse of ConvertCtrlSmallConfigTabID: the same
        /// nine pairs read the other way. A listed tab converted there and back therefore returns
        /// its starting value; for example, eSmallConfigTabID_License becomes
        /// eCtrlSmallConfigTabID_License and then eSmallConfigTabID_License again.
        /// </summary>
        public CtrlSmallConfigTabID ConvertLogicSmallConfigTabID(TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID _tabID)
        {
            // Seeds with the Ctrl TC tab, mirroring the Logic TC seed of the other direction, so
            // unmatched tabs on either side land on TC.
            CtrlSmallConfigTabID loc_ConvergenceMode = CtrlSmallConfigTabID.eCtrlSmallConfigTabID_TC;
            try
            {
                switch (_tabID)
                {
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_General:
                        loc_ConvergenceMode = CtrlSmallConfigTabID.eCtrlSmallConfigTabID_General;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_TORBETORDevice:
                        loc_ConvergenceMode = CtrlSmallConfigTabID.eCtrlSmallConfigTabID_TORBETORDevice;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_Peripherics:
                        loc_ConvergenceMode = CtrlSmallConfigTabID.eCtrlSmallConfigTabID_Peripherics;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_Routing:
                        loc_ConvergenceMode = CtrlSmallConfigTabID.eCtrlSmallConfigTabID_Routing;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_Monitoring:
                        loc_ConvergenceMode = CtrlSmallConfigTabID.eCtrlSmallConfigTabID_Monitoring;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_License:
                        loc_ConvergenceMode = CtrlSmallConfigTabID.eCtrlSmallConfigTabID_License;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_Source:
                        loc_ConvergenceMode = CtrlSmallConfigTabID.eCtrlSmallConfigTabID_Source;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_Media:
                        loc_ConvergenceMode = CtrlSmallConfigTabID.eCtrlSmallConfigTabID_Media;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigTabID.eSmallConfigTabID_TC:
                        loc_ConvergenceMode = CtrlSmallConfigTabID.eCtrlSmallConfigTabID_TC;
                        break;
                    default:
                        // T is inferred from the ref argument as CtrlSmallConfigTabID, and _tabID
                        // is boxed to Enum for the call.
                        ByName(_tabID, ref loc_ConvergenceMode);
                        break;
                }
            }
            catch (System.Exception exc)
            {
                 Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return loc_ConvergenceMode;
        }

        /// <summary>
        /// Converts a Logic warning to a Ctrl warning, the inverse of
        /// ConvertCtrlSmallConfigWarningID, with the same sixteen pairs. For instance,
        /// eSmallConfigWarningID_tcLtcRouting returns eCtrlSmallConfigWarningID_TcLtcRouting.
        /// </summary>
        public CtrlSmallConfigWarningID ConvertLogicSmallConfigWarningID(TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID _ID)
        {
            CtrlSmallConfigWarningID loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TC;
            try
            {
                switch (_ID)
                {
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_TC:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TC;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_Source:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_Source;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_Media:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_Media;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_License:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_License;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_Routing:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_Routing;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_Peripherics:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_Peripherics;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_Monitoring:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_Monitoring;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_TORBETORDevices:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TORBETORDevices;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_General:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_General;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_IPCCSource:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_IPCCSource;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_IPCCAssociation:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_IPCCAssociation;
                        break;
                    // The Logic member's longer name, Descriptor, pairs with the Ctrl member's
                    // Desc. Without this case the value would go to ByName, which cannot match the
                    // two names and would leave the TC seed.
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_MediaFormatDescriptor:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_MediaFormatDesc;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_tcLtcRouting:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TcLtcRouting;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_tcSystem:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TcSystem;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_TimecodeSource:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_TimecodeSource;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicData.LogicSmallConfigWarningID.eSmallConfigWarningID_AnnotationSource:
                        loc_ConvergenceMode = CtrlSmallConfigWarningID.eCtrlSmallConfigWarningID_AnnotationSource;
                        break;
                    default:
                        // In this direction, the Logic value's name must exist in
                        // CtrlSmallConfigWarningID for ByName to replace the TC seed.
                        ByName(_ID, ref loc_ConvergenceMode);
                        break;
                }
            }
            catch (System.Exception exc)
            {
                 Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return loc_ConvergenceMode;
        }

        /// <summary>
        /// The setup checks and their tabs carry the same names on both sides: a named member finds its namesake.
        /// </summary>
        private static void ByName<T>(Enum _value, ref T _result) where T : struct
        {
            // Receives the parse result; its value matters only when TryParse returns true.
            T named;
            // ToString gives the member name for a defined value but the decimal number for an
            // undefined one: a value cast from 42 prints "42". TryParse also accepts numeric
            // strings and would yield (T)42, so IsDefined rejects a number only when T does not
            // define it. If T does define 42, the value is copied by number rather than by name.
            // The name parse is case-sensitive and needs the whole name, prefix included, to exist
            // in T.
            if (Enum.TryParse(_value.ToString(), out named) && Enum.IsDefined(typeof(T), named))
            {
                // This is the only place the caller's seed is overwritten; if either check fails,
                // _result stays as the caller set it.
                _result = named;
            }
        }
    }
}
