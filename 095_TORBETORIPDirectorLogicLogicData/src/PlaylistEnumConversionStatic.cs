/*
 * Translates playlist start modes and still modes between the CIPRemoteConstants enums and the
 * Logic-layer enums, with one method for each direction. Each method first sets a fallback result,
 * absolute start or default still mode, then overwrites it in a switch on the input and returns
 * it. Any input that matches no case keeps the fallback. A caught exception is logged under the
 * "LogicData" category and the value held at that moment is returned rather than rethrown. Every
 * named value maps to its counterpart in both directions, so a round trip returns the value it
 * started with.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;

    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    using TORBETOR.IPDirector.Logic.LogicUserManager;

    internal class PlaylistEnumConversionStatic : ILogicPlaylistEnumConversionStatic
    {
        /// <summary>
        /// This category string is passed to the log with each exception caught in this class.
        /// </summary>
        protected string m_LogType = "LogicData"; //$codepro.audit.disable staticFieldNamingConvention

        #region PlaylistStartMode Convert 

        public LogicPlayListStartMode ConvertToLogicPlaylistStartMode(CIPRemoteConstants.ElemPlsStartMode _datype)
        {
            // This fallback is returned for an unmatched input and also if an exception is caught.
            LogicPlayListStartMode blStartMode = LogicPlayListStartMode.StartModeAbsolute;

            try
            {
                switch (_datype)
                {
                    case CIPRemoteConstants.ElemPlsStartMode.eStartModeAbsolute:
                        blStartMode = LogicPlayListStartMode.StartModeAbsolute;
                        break;
                    case CIPRemoteConstants.ElemPlsStartMode.eStartModeNext:
                        blStartMode = LogicPlayListStartMode.StartModeNext;
                        break;
                    case CIPRemoteConstants.ElemPlsStartMode.eStartModeMultiCams:
                        blStartMode = LogicPlayListStartMode.StartModeMultiCams;
                        break;
                    case CIPRemoteConstants.ElemPlsStartMode.eStartModeOffset:
                        blStartMode = LogicPlayListStartMode.StartModeOffset;
                        break;
                    case CIPRemoteConstants.ElemPlsStartMode.eStartModeSequential:
                        blStartMode = LogicPlayListStartMode.StartModeSequential;
                        break;

                    // An integer cast to the enum outside its named values ends up here. For
                    // example, (ElemPlsStartMode)99 becomes StartModeAbsolute.
                    default:
                        blStartMode = LogicPlayListStartMode.StartModeAbsolute;
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the caller always gets a start mode
                // back.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return blStartMode;
        }

        public CIPRemoteConstants.ElemPlsStartMode ConvertToElemPlsStartMode(LogicPlayListStartMode _datype)
        {
            // Because this is the initial value, the empty default branch below still yields
            // eStartModeAbsolute.
            CIPRemoteConstants.ElemPlsStartMode blStartMode = CIPRemoteConstants.ElemPlsStartMode.eStartModeAbsolute;

            try
            {
                switch (_datype)
                {
                    case LogicPlayListStartMode.StartModeAbsolute:
                        blStartMode = CIPRemoteConstants.ElemPlsStartMode.eStartModeAbsolute;
                        break;
                    case LogicPlayListStartMode.StartModeMultiCams:
                        blStartMode = CIPRemoteConstants.ElemPlsStartMode.eStartModeMultiCams;
                        break;
                    case LogicPlayListStartMode.StartModeOffset:
                        blStartMode = CIPRemoteConstants.ElemPlsStartMode.eStartModeOffset;
                        break;
                    case LogicPlayListStartMode.StartModeNext:
                        blStartMode = CIPRemoteConstants.ElemPlsStartMode.eStartModeNext;
                        break;
                    case LogicPlayListStartMode.StartModeSequential:
                        blStartMode = CIPRemoteConstants.ElemPlsStartMode.eStartModeSequential;
                        break;

                    // Leaves the absolute start mode set above, so this matches the other
                    // direction's fallback.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return blStartMode;
        }
        #endregion

        #region OptionalStillMode Convert 

        public LogicPlayListDefTransport ConvertToLogicPlaylistStillMode(CIPRemoteConstants.ElemPlsStillMode _datype)
        {
            // Unmatched inputs keep StillModeDefault, because the default branch below assigns
            // nothing.
            LogicPlayListDefTransport blStillMode = LogicPlayListDefTransport.StillModeDefault;

            try
            {
                switch (_datype)
                {
                    case CIPRemoteConstants.ElemPlsStillMode.eStillModeDefault:
                        blStillMode = LogicPlayListDefTransport.StillModeDefault;
                        break;
                    case CIPRemoteConstants.ElemPlsStillMode.eStillModeShot:
                        blStillMode = LogicPlayListDefTransport.StillModeShot;
                        break;
                    case CIPRemoteConstants.ElemPlsStillMode.eStillModeFromAsset:
                        blStillMode = LogicPlayListDefTransport.StillModeFromAsset;
                        break;
                    case CIPRemoteConstants.ElemPlsStillMode.eStillModeFromFile:
                        blStillMode = LogicPlayListDefTransport.StillModeFromFile;
                        break;

                    // For example, an undefined ElemPlsStillMode value returns StillModeDefault.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return blStillMode;
        }

        public CIPRemoteConstants.ElemPlsStillMode ConvertToElemPlsStillMode(LogicPlayListDefTransport _datype)
        {
            // This is the fallback for unmatched inputs and caught exceptions, the same as the
            // reverse conversion.
            CIPRemoteConstants.ElemPlsStillMode blStillMode = CIPRemoteConstants.ElemPlsStillMode.eStillModeDefault;

            try
            {
                switch (_datype)
                {
                    case LogicPlayListDefTransport.StillModeDefault:
                        blStillMode = CIPRemoteConstants.ElemPlsStillMode.eStillModeDefault;
                        break;
                    case LogicPlayListDefTransport.StillModeShot:
                        blStillMode = CIPRemoteConstants.ElemPlsStillMode.eStillModeShot;
                        break;
                    case LogicPlayListDefTransport.StillModeFromAsset:
                        blStillMode = CIPRemoteConstants.ElemPlsStillMode.eStillModeFromAsset;
                        break;
                    case LogicPlayListDefTransport.StillModeFromFile:
                        blStillMode = CIPRemoteConstants.ElemPlsStillMode.eStillModeFromFile;
                        break;

                    // An unnamed LogicPlayListDefTransport value keeps eStillModeDefault.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and the current still mode is returned instead.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return blStillMode;
        }

        #endregion
    }
}
