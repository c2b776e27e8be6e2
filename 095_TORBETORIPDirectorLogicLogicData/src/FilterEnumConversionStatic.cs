/*
 * Translates enum values between the data-access side (DAFilter types,
 * DADataObject.DADataGridDisplayMode and the CIPRemoteConstants enums) and the logic side
 * (LogicFilter and LogicUserManager enums), with one method for each direction of each pair of
 * types. Plain enums go through a switch that pairs members one by one and falls back to a fixed
 * value for anything unmatched. Flag enums are rebuilt bit by bit: each known flag is tested in
 * the input and the matching flag on the other side is ORed into a result that starts empty or at
 * a base value. The only shared state is the log category string, so the methods can be called in
 * any order and each call stands alone. Exceptions raised inside each try block are logged through
 * InfraStaticPublic.Instance.Log rather than passed on, and the method then returns whatever value
 * it had reached.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using DADataObject = TORBETOR.IPDirector.DataAccess.DADataObject;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implements ILogicFilterEnumConversionStatic with instance methods only, so callers need an
    /// instance of this class to convert anything. Each Convert method takes one enum value and
    /// returns one value of the paired type. No method reads or writes anything except its
    /// argument, its local result and the shared log category. LogicFilter.LogicColumnOrigin takes
    /// part in two pairs: one with DAColumnOrigin and one with CIPRemoteConstants.ColumnSavedType.
    /// </summary>
    class FilterEnumConversionStatic : ILogicFilterEnumConversionStatic
    {
        #region Private members
        /// <summary>
        /// Category string passed as the first argument to every AddException and AddError call in
        /// this class, so all conversion failures here are logged under one name. It is assigned
        /// only at its declaration, so changing this literal moves every log entry from these
        /// methods to a new category at once.
        /// </summary>
        private string m_LogType = "LogicData";
        #endregion Private members

        #region Public methods

        /// <summary>
        /// Converts the data-access date/time detect mode to the logic-side general date format
        /// with a two-case switch. Any input that matches neither case, including an integer cast
        /// to DADetectFormatMode outside its defined members, returns the zero value of
        /// LogicGeneralDateFormat. There is no error log for that case, unlike the display-mode and
        /// column-name converters below.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicUserManager.LogicGeneralDateFormat ConvertLogicGeneralDateFormat(DADetectFormatMode _enum)
        {
            // new on an enum type gives its zero value, whichever member that is. This is the
            // result for any unmatched input and also the result if an exception is caught before
            // the switch assigns anything.
            TORBETOR.IPDirector.Logic.LogicUserManager.LogicGeneralDateFormat returnValue = new TORBETOR.IPDirector.Logic.LogicUserManager.LogicGeneralDateFormat();

            try
            {
                switch (_enum)
                {
                    // DADateMode pairs with LogicTimeMode here and DATimeMode with LogicDateMode
                    // in the next case. ConvertDAGeneralDateFormat uses the same two pairs in the
                    // opposite direction, so converting a value there and back returns the value
                    // you started with. If either pairing is changed, the other method must change
                    // with it, or round trips will stop matching.
                    case TORBETOR.IPDirector.DataAccess.DAFilter.DADetectFormatMode.DADateMode:
                        returnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicGeneralDateFormat.LogicTimeMode;
                        break;
                    case DADetectFormatMode.DATimeMode:
                        returnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicGeneralDateFormat.LogicDateMode;
                        break;
                    // An unmatched value keeps the zero value set above and is not logged, so a
                    // caller cannot tell an unknown input from an input that maps to the zero
                    // member.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under m_LogType and execution continues to the return
                // below, so the caller gets the value reached so far instead of an exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Reverse of ConvertLogicGeneralDateFormat, built from the same two pairs read the other
        /// way. An unmatched LogicGeneralDateFormat value returns the zero value of
        /// DADetectFormatMode, without any log entry.
        /// </summary>
        public DADetectFormatMode ConvertDAGeneralDateFormat(TORBETOR.IPDirector.Logic.LogicUserManager.LogicGeneralDateFormat _enum)
        {
            DADetectFormatMode returnValue = new DADetectFormatMode();

            try
            {
                switch (_enum)
                {
                    // LogicDateMode goes to DATimeMode and LogicTimeMode to DADateMode. These
                    // pairs match the forward method, so a value converted to the data-access side
                    // and back comes out unchanged.
                    case TORBETOR.IPDirector.Logic.LogicUserManager.LogicGeneralDateFormat.LogicDateMode:
                        returnValue = DADetectFormatMode.DATimeMode;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicUserManager.LogicGeneralDateFormat.LogicTimeMode:
                        returnValue = DADetectFormatMode.DADateMode;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        #region Grids enum
        /// <summary>
        /// Maps the data-access grid container kind to the logic one. Two members are matched
        /// explicitly, and every other value, defined or not, ends up as LogicGridEngineKey because
        /// that case shares its body with default. So unlike most converters in this class, this
        /// one never returns the zero value of the target type unless an exception is caught.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType ConvertLogicGridContainerType(DAGridContainerType _enum)
        {
            // Every switch path below overwrites this, so the zero value only survives if an
            // exception is thrown before the switch assigns a result.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType returnValue = new TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType();

            try
            {
                switch (_enum)
                {
                    case DAGridContainerType.InfraCursorEngineKey:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType.LogicCursorEngineKey;
                        break;
                    case DAGridContainerType.InfraFilterKey:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType.LogicFilterKey;
                        break;
                    // InfraGridEngineKey is stacked on default, so both run the same body. For
                    // example, (DAGridContainerType)42 with no member behind it returns
                    // LogicGridEngineKey, the same as InfraGridEngineKey does. Adding a new
                    // DAGridContainerType member without a case here silently maps it to
                    // LogicGridEngineKey.
                    case DAGridContainerType.InfraGridEngineKey:
                    default:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType.LogicGridEngineKey;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Reverse of ConvertLogicGridContainerType with the same fallback. Two members are matched
        /// explicitly and anything else becomes InfraGridEngineKey, so the two methods round-trip
        /// the three named members and send every other value to the grid-engine key.
        /// </summary>
        public DAGridContainerType ConvertDAGridContainerType(TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType _enum)
        {
            DAGridContainerType returnValue = new DAGridContainerType();

            try
            {
                switch (_enum)
                {
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType.LogicCursorEngineKey:
                        returnValue = DAGridContainerType.InfraCursorEngineKey;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType.LogicFilterKey:
                        returnValue = DAGridContainerType.InfraFilterKey;
                        break;
                    // Stacked on default in the same way as the forward method, so unknown logic
                    // values land on InfraGridEngineKey instead of the zero value of
                    // DAGridContainerType.
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType.LogicGridEngineKey:
                    default:
                        returnValue = DAGridContainerType.InfraGridEngineKey;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Maps each of the twelve named DADataGridDisplayMode members to the Logic member with the
        /// matching suffix. An unknown value is logged as an error and becomes
        /// LogicDataGridDisplayModeNone, and so does any value whose conversion raises an
        /// exception. This method and its reverse are the only converters in this class that set a
        /// fallback inside the catch block.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode ConvertLogicDataGridDisplayMode(DADataObject.DADataGridDisplayMode _enum)
        {
            // Declared without a value. C# definite assignment then requires every path to assign
            // it before the return, which is why both the default case and the catch block set
            // LogicDataGridDisplayModeNone.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode returnValue;

            try
            {
                switch (_enum)
                {
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeContainer:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeContainer;
                        break;
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeEntity:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeEntity;
                        break;
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeHospital:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeHospital;
                        break;
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeMOM:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeMOM;
                        break;
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeNewsDesk:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeNewsDesk;
                        break;
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeProgramme:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeProgramme;
                        break;
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeProject:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeProject;
                        break;
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeRecipient:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeRecipient;
                        break;
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeStatus:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeStatus;
                        break;
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeStoryType:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeStoryType;
                        break;
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeItem:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeItem;
                        break;
                    // The explicit None case maps straight across without logging, so only values
                    // with no case at all reach the error branch below.
                    case DADataObject.DADataGridDisplayMode.DataGridDisplayModeNone:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeNone;
                        break;
                    default:
                        // Enum.GetName returns null when the value has no named member, and
                        // concatenating null adds nothing. So for an undefined value such as
                        // (DADataGridDisplayMode)99 the logged message is just "Enum conversion
                        // failed:" with no name after it. The error is logged before the fallback
                        // is assigned, and if the log call throws, the catch below assigns the
                        // same fallback anyway.
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Enum conversion failed:" + Enum.GetName(_enum.GetType(), _enum));
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeNone;
                        break;
                }
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
                // Assigning None here means a caught exception always yields None, even if a case
                // had already set another value before the throw.
                returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeNone;
            }
            return returnValue;
        }

        /// <summary>
        /// Reverse of ConvertLogicDataGridDisplayMode, with the same twelve pairs read the other
        /// way. An unknown value is logged and becomes DataGridDisplayModeNone, and the catch block
        /// forces the same value, so every named member round-trips and everything else collapses
        /// to None on either side.
        /// </summary>
        public DADataObject.DADataGridDisplayMode ConvertDADataGridDisplayMode(TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode _enum)
        {
            // Left unassigned for the same definite-assignment reason as in the forward method, so
            // every branch below, including default and catch, must set a value.
            DADataObject.DADataGridDisplayMode returnValue;

            try
            {
                switch (_enum)
                {
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeContainer:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeContainer;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeEntity:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeEntity;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeHospital:
                        returnValue =   DADataObject.DADataGridDisplayMode.DataGridDisplayModeHospital;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeMOM:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeMOM;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeNewsDesk:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeNewsDesk;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeProgramme:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeProgramme;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeProject:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeProject;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeRecipient:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeRecipient;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeStatus:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeStatus;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeStoryType:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeStoryType;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeItem:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeItem;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode.LogicDataGridDisplayModeNone:
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeNone;
                        break;
                    default:
                        // This takes the type from typeof instead of _enum.GetType(), but both
                        // name the same enum type, so the message is built the same way. It is
                        // also empty after the colon when the value has no name.
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Enum conversion failed:" + Enum.GetName(typeof(TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode), _enum));
                        returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeNone;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Forces the None member on any caught exception, matching the forward method so
                // both directions fail to the same value.
                returnValue = DADataObject.DADataGridDisplayMode.DataGridDisplayModeNone;
            }
            

            return returnValue;
        }
        #endregion Grids enum

        #region Send enum
        /// <summary>
        /// Rebuilds a DASendToStatus flag set as a LogicSendToStatus flag set, one named flag at a
        /// time. Each of the four flags is tested on its own and the matching logic flag is ORed
        /// in. For example, InfraNotSent | InfraReady comes out as LogicNotSent | LogicReady. Bits
        /// in the input that belong to none of the four tested flags are dropped, because nothing
        /// copies them across.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus ConvertLogicSendToStatus(DASendToStatus _daFilter)
        {
            // The result starts at LogicNone and only ever gains bits through |=. So an input with
            // none of the four flags set returns LogicNone, plus whatever bits LogicNone itself
            // carries.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicNone;
            try
            {
                // The pattern (x & F) == F is true only when every bit of F is set in x. If a flag
                // constant were zero, its test would pass for every input and ORing in the
                // matching zero flag would add nothing. The checks are independent of each other,
                // so their order does not change the result.
                if ((_daFilter & DASendToStatus.InfraNotSent) == DASendToStatus.InfraNotSent)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicNotSent;
                }
                if ((_daFilter & DASendToStatus.InfraPrePublish) == DASendToStatus.InfraPrePublish)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicPrePublish;
                }
                if ((_daFilter & DASendToStatus.InfraReady) == DASendToStatus.InfraReady)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicReady;
                }
                if ((_daFilter & DASendToStatus.InfraPreview) == DASendToStatus.InfraPreview)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicPreview;
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return logicTypeToReturn;
        }
        /// <summary>
        /// Reverse of ConvertLogicSendToStatus over the same four flags. Matching is done by name
        /// and not by numeric value, so the two enums do not need to share bit values. Bits outside
        /// the four tested logic flags are not carried into the DASendToStatus result.
        /// </summary>
        public DASendToStatus ConvertDASendToStatus(TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus _daFilter)
        {
            // Starts from InfraNone and gains bits only through the four tests below. A LogicNone
            // input therefore yields InfraNone with nothing added.
            DASendToStatus logicTypeToReturn = DASendToStatus.InfraNone;
            try
            {
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicNotSent) == TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicNotSent)
                {
                    logicTypeToReturn |= DASendToStatus.InfraNotSent;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicPrePublish) == TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicPrePublish)
                {
                    logicTypeToReturn |= DASendToStatus.InfraPrePublish;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicReady) == TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicReady)
                {
                    logicTypeToReturn |= DASendToStatus.InfraReady;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicPreview) == TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus.LogicPreview)
                {
                    logicTypeToReturn |= DASendToStatus.InfraPreview;
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return logicTypeToReturn;
        }

        /// <summary>
        /// Maps each of the ten named DAElementType members to the Logic member with the same
        /// suffix. There is no default case and no error log, so an unmatched value,
        /// DAElementType.NONE included, returns the zero value of LogicElementType.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType ConvertLogicElementType(DAElementType _daFilter)
        {
            // The zero value of LogicElementType is what unmatched inputs return. The reverse
            // method falls back to DAElementType.NONE instead, so the two directions handle
            // unknown values differently.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType logicTypeToReturn = new TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType();
            try
            {
                switch (_daFilter)
                {
                    case DAElementType.DAClip:
                        logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicClip;
                        break;
                    case DAElementType.DAContainer:
                        logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicContainer;
                        break;
                    case DAElementType.DAGroup:
                        logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicGroup;
                        break;
                    case DAElementType.DAMOB:
                        logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicMOB;
                        break;
                    case DAElementType.DAMOBU:
                        logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicMOBU;
                        break;
                    case DAElementType.DAProgramme:
                        logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicProgramme;
                        break;
                    case DAElementType.DAStill:
                        logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicStill;
                        break;
                    case DAElementType.DATape:
                        logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicTape;
                        break;
                    case DAElementType.DATransfert:
                        logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicTransfert;
                        break;
                    case DAElementType.DAWeb:
                        logicTypeToReturn = TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicWeb;
                        break;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return logicTypeToReturn;
        }
        /// <summary>
        /// Reverse of ConvertLogicElementType over the same ten pairs. An unmatched logic value
        /// returns DAElementType.NONE, with no log entry.
        /// </summary>
        public DAElementType ConvertDAElementType(TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType _daFilter)
        {
            // This initial value is the fallback for any logic value without a case, and also the
            // result if an exception is caught before a case assigns anything.
            DAElementType byDefault = DAElementType.NONE;
            try
            {
                switch (_daFilter)
                {
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicClip:
                        byDefault = DAElementType.DAClip; ;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicContainer:
                        byDefault = DAElementType.DAContainer;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicGroup:
                        byDefault = DAElementType.DAGroup;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicMOB:
                        byDefault = DAElementType.DAMOB;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicMOBU:
                        byDefault = DAElementType.DAMOBU; ;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicProgramme:
                        byDefault = DAElementType.DAProgramme;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicStill:
                        byDefault = DAElementType.DAStill;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicTape:
                        byDefault = DAElementType.DATape;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicTransfert:
                        byDefault = DAElementType.DATransfert;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType.LogicWeb:
                        byDefault = DAElementType.DAWeb;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return byDefault;
        }
        #endregion Send enum

        #region Tri enum
        /// <summary>
        /// Maps each DAColumnName member to its LogicColumnName counterpart. Most pairs differ only
        /// in prefix, for example DA_AUDIOFORMAT becomes LogicAUDIOFORMAT. An unmatched value is
        /// logged as an error and becomes LogicNone, while DANone maps to LogicNone silently. A new
        /// DAColumnName member needs a case here and one in ConvertDAColumnName, or it falls into
        /// the logged default.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName ConvertLogicColumnName(DAColumnName _enum)
        {
            // Initialised to LogicNone so that the value returned after a caught exception is
            // defined even if no case has run yet.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNone;

            try
            {
                switch (_enum)
                {
                    case DAColumnName.DAAUDIO:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO;
                        break;
                    case DAColumnName.DAAUDIO_CHANNELS:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_CHANNELS;
                        break;
                    case DAColumnName.DAAUDIO_L1:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L1;
                        break;
                    case DAColumnName.DAAUDIO_L2:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L2;
                        break;
                    case DAColumnName.DAAUDIO_L3:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L3;
                        break;
                    case DAColumnName.DAAUDIO_L4:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L4;
                        break;
                    case DAColumnName.DAAUDIO_L5:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L5;
                        break;
                    case DAColumnName.DAAUDIO_L6:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L6;
                        break;
                    case DAColumnName.DAAUDIO_RMS1:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS1;
                        break;
                    case DAColumnName.DAAUDIO_RMS2:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS2;
                        break;
                    case DAColumnName.DAAUDIO_RMS3:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS3;
                        break;
                    case DAColumnName.DAAUDIO_RMS4:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS4;
                        break;
                    case DAColumnName.DAAUDIO_RMS5:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS5;
                        break;
                    case DAColumnName.DAAUDIO_RMS6:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS6;
                        break;
                    case DAColumnName.DAAudioChannelsPort:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAudioChannelsPort;
                        break;
                    // Underscore placement differs between the two sides for many columns:
                    // DA_AUDIOFORMAT has an underscore after the prefix, but LogicAUDIOFORMAT does
                    // not. So pairs can only be found by reading the cases, not by a mechanical
                    // rename.
                    case DAColumnName.DA_AUDIOFORMAT:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIOFORMAT;
                        break;
                    case DAColumnName.DA_AUDIO_LANGUAGE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_LANGUAGE;
                        break;
                    case DAColumnName.DABackUp:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicBackUp;
                        break;
                    case DAColumnName.DABckgrndHighRes:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicBckgrndHighRes;
                        break;
                    case DAColumnName.DABckgrndLowRes:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicBckgrndLowRes;
                        break;
                    case DAColumnName.DACATEGORY:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCATEGORY;
                        break;
                    case DAColumnName.DACdate:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCdate;
                        break;
                    case DAColumnName.DACd_rom:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCd_rom;
                        break;
                    case DAColumnName.DAClipType:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicClipType;
                        break;
                    case DAColumnName.DACOLOR_TEXTURE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCOLOR_TEXTURE;
                        break;
                    case DAColumnName.DA_CONFORM_SOURCE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCONFORM_SOURCE;
                        break;
                    case DAColumnName.DA_CONFORMED:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCONFORMED;
                        break;
                    case DAColumnName.DACONTRIBUTOR:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCONTRIBUTOR;
                        break;
                    case DAColumnName.DA_CREATED_DATE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCREATED_DATE;
                        break;
                    case DAColumnName.DA_CREATED_TIME:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCREATED_TIME;
                        break;
                    case DAColumnName.DA_CUE_SHEET:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCUE_SHEET;
                        break;
                    case DAColumnName.DA_CUE_SHEET_INFO:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCUE_SHEET_INFO;
                        break;
                    case DAColumnName.DADescription:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDescription;
                        break;
                    case DAColumnName.DA_DISK_SIZE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDISK_SIZE;
                        break;
                    case DAColumnName.DA_DTA_UMID:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDTA_UMID;
                        break;
                    case DAColumnName.DADuration:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDuration;
                        break;
                    case DAColumnName.DA_DV_BIT_RATE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDV_BIT_RATE;
                        break;
                    case DAColumnName.DA_dwFileNumber:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicdwFileNumber;
                        break;
                    case DAColumnName.DA_DRAFT:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDRAFT;
                        break;
                    case DAColumnName.DAEntityState:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicEntityState;
                        break;
                    case DAColumnName.DAEntityStateDate:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicEntityStateDate;
                        break;
                    case DAColumnName.DA_EVENT_ID:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicEVENT_ID;
                        break;
                    case DAColumnName.DAExternalType:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicExternalType;
                        break;
                    case DAColumnName.DAFilm:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicFilm;
                        break;
                    case DAColumnName.DAGUID:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicGUID;
                        break;
                    case DAColumnName.DAITEM:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicITEM;
                        break;
                    case DAColumnName.DAKeyword:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicKeyword;
                        break;
                    case DAColumnName.DALToCPath:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicLToCPath;
                        break;
                    case DAColumnName.DAMediaFileName:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicMediaFileName;
                        break;
                    case DAColumnName.DAModifiedDate:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicModifiedDate;
                        break;
                    case DAColumnName.DAModifiedTime:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicModifiedTime;
                        break;
                    case DAColumnName.DA_NETWORK_ID:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNETWORK_ID;
                        break;
                    case DAColumnName.DANotes:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNotes;
                        break;
                    case DAColumnName.DA_NTSC:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNTSC;
                        break;
                    case DAColumnName.DAOBJECT_ID:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOBJECT_ID;
                        break;
                    case DAColumnName.DA_OBJECT_PATH:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOBJECT_PATH;
                        break;
                    case DAColumnName.DA_OBJID:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOBJID;
                        break;
                    case DAColumnName.DA_OFFLINE_SOURCE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOFFLINE_SOURCE;
                        break;
                    case DAColumnName.DAOFFLINEURL:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOFFLINEURL;
                        break;
                    case DAColumnName.DA_ONLINE_SOURCE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicONLINE_SOURCE;
                        break;
                    case DAColumnName.DAOWNER:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOWNER;
                        break;
                    case DAColumnName.DAPARENT:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPARENT;
                        break;
                    case DAColumnName.DA_PARENT_CLIP_UMID:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPARENT_CLIP_UMID;
                        break;
                    case DAColumnName.DA_PIX_ASPECT_RATIO:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPIX_ASPECT_RATIO;
                        break;

                    // The play command columns use different names on each side, for example
                    // DA_play_braveren_cmd becomes LogicPlayBraverenCommand. Pair the cases by position,
                    // not by spelling.
                    case DAColumnName.DA_play_braveren_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayBraverenCommand;
                        break;
                    case DAColumnName.DA_play_pix_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayPixelCommand;
                        break;
                    case DAColumnName.DA_play_xml_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayXmlCommand;
                        break;

                    case DAColumnName.DA_play_mxf_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayMxfCommand;
                        break;
                    case DAColumnName.DA_play_wav_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayWavCommand;
                        break;

                    case DAColumnName.DA_play_mov_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayMovCommand;
                        break;
                        
                    case DAColumnName.DA_play_mpg_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayMpgCommand;
                        break;
                    case DAColumnName.DA_play_mp3_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayMp3Command;
                        break;
                    case DAColumnName.DA_play_file_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayFileCommand;
                        break;
                    case DAColumnName.DA_play_folder_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayFolderCommand;
                        break;
                    case DAColumnName.DA_play_xdcam_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayXdcamCommand;
                        break;
                    case DAColumnName.DA_play_re_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayReCommand;
                        break;
                    case DAColumnName.DA_play_exc_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayExcCommand;
                        break;
                    case DAColumnName.DA_play_quicktime_cmd:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayQuickTimeCommand;
                        break;
                    case DAColumnName.DAMEDIA_CREATION:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicMEDIA_CREATION;
                        break;

                    case DAColumnName.DAMEDIA_CREATION_HOUR:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicMEDIA_CREATION_HOUR;
                        break;

                    case DAColumnName.DAProxy:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicProxy;
                        break;
                    case DAColumnName.DA_PROXY_SOURCE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPROXY_SOURCE;
                        break;
                    case DAColumnName.DA_RUN_TIME:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicRUN_TIME;
                        break;
                    case DAColumnName.DA_SCRIPT:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSCRIPT;
                        break;
                    case DAColumnName.DA_SIGN_PATH:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSIGN_PATH;
                        break;
                    case DAColumnName.DA_SIGN_TYPE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSIGN_TYPE;
                        break;
                    case DAColumnName.DA_SIZE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSIZE;
                        break;
                    case DAColumnName.DA_STATUS:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSTATUS;
                        break;

                    case DAColumnName.DA_SYNCHRO_LOSS_COUNT:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSYNCHRO_LOSS_COUNT;
                        break;
                    case DAColumnName.DA_SYNCHRO_LOSS_DURATION:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSYNCHRO_LOSS_DURATION;
                        break;

                    // DATC_IN and DA_TC_IN further down both map to LogicTcIn. ConvertDAColumnName
                    // sends LogicTcIn back to DATC_IN only, so DATC_IN round-trips unchanged while
                    // DA_TC_IN comes back as DATC_IN.
                    case DAColumnName.DATC_IN:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicTcIn;
                        break;
                    case DAColumnName.DATEXTURE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicTEXTURE;
                        break; 
					
                    // Second source for LogicTcIn. Removing either of these two cases would send
                    // that DA value into the logged default and turn it into LogicNone.
                    case DAColumnName.DA_TC_IN:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicTcIn;
                        break;
					
                    case DAColumnName.DA_TC_TYPE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicTC_TYPE;
                        break;
                    case DAColumnName.DATimeCreated:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicTimeCreated;
                        break;
                    case DAColumnName.DAUserCreated:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicUserCreated;
                        break;
                    case DAColumnName.DAUserModified:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicUserModified;
                        break;
                    case DAColumnName.DAEVENT:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicEVENT;
                        break;
                    case DAColumnName.DAVERSION:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVERSION;
                        break;
                    case DAColumnName.DA_VIDEO_CH1:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVIDEO_CH1;
                        break;
                    case DAColumnName.DA_VIDEO_CH2:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVIDEO_CH2;
                        break;
                    case DAColumnName.DA_VIDEO_CHANNELS:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVIDEO_CHANNELS;
                        break;
                    case DAColumnName.DA_VIDEO_FORMAT:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVIDEO_FORMAT;
                        break;
                    case DAColumnName.DA_VOICEOVER_TEXT:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVOICEOVER_TEXT;
                        break;
                    case DAColumnName.DA_VTI:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVTI;
                        break;
                    case DAColumnName.DA_VTI_UMID:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVTI_UMID;
                        break;

                    // The explicit None pair keeps DANone out of the default branch, so no error
                    // is logged for it. The result is the same LogicNone that the fallback
                    // produces.
                    case DAColumnName.DANone:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNone;
                        break;
                    // DASelectAll and the identifier and icon-type columns after it map one to
                    // one, and their logic counterparts are all matched in ConvertDAColumnName, so
                    // each of them round-trips.
                    case DAColumnName.DASelectAll:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSelectAll;
                        break;
                    case DAColumnName.DAIdentifier:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicIdentifier;
                        break;
                    case DAColumnName.DAIconType:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicIconType;
                        break;

                    // On the logic side, several members in this block carry a My prefix
                    // (MyLogicCORRECTED_SOURCE, MyLogicCORRECTED and so on), while the DA names do
                    // not. LogicBROADCAST_SOURCE has no such prefix. Match these pairs by the case
                    // list, not by name pattern.
                    case DAColumnName.DA_CORRECTED_SOURCE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicCORRECTED_SOURCE;
                        break;
                    case DAColumnName.DA_BROADCAST_SOURCE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicBROADCAST_SOURCE;
                        break;
                    case DAColumnName.DA_CORRECTED:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicCORRECTED;
                        break;
                    case DAColumnName.DA_BROADCAST:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicBROADCAST;
                        break;

                    // The four location columns pair one to one with their MyLogic counterparts,
                    // and ConvertDAColumnName has the same four pairs in reverse.
                    case DAColumnName.DA_LOCATION_CORRECTED_SOURCE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicLOCATION_CORRECTED_SOURCE;
                        break;
                    case DAColumnName.DA_LOCATION_BROADCAST_SOURCE:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicLOCATION_BROADCAST_SOURCE;
                        break;
                    case DAColumnName.DA_LOCATION_CORRECTED:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicLOCATION_CORRECTED;
                        break;
                    case DAColumnName.DA_LOCATION_BROADCAST:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicLOCATION_BROADCAST;
                        break;

                    // DA_NOTES_BTS maps to a plain Logic name, while DA_BILL, DA_CREDIT and
                    // DA_TAKEN_BTS_CLIP map to My-prefixed names. Each of these pairs has a
                    // matching case in the reverse method.
                    case DAColumnName.DA_NOTES_BTS:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNOTES_BTS;
                        break;
                    case DAColumnName.DA_BILL:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicBILL;
                        break;
                    case DAColumnName.DA_CREDIT:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicCREDIT;
                        break;

                    case DAColumnName.DA_TAKEN_BTS_CLIP:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicTAKEN_BTS_CLIP;
                        break;
                    case DAColumnName.DA_NOTES_ASSOCIATED_FILMS:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNOTES_ASSOCIATED_FILMS;
                        break;


                    default:
                        // The fallback is assigned before the error is logged. If the log call
                        // throws, the catch below leaves LogicNone in place, so the method still
                        // returns LogicNone.
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNone;
                        // Enum.GetName yields null for a value with no named member, so the
                        // message for such a value ends right after the colon. For a named member
                        // that has no case here, the member name appears in the log.
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Enum conversion failed:" + Enum.GetName(_enum.GetType(), _enum));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Unlike the display-mode converters, the catch does not reset returnValue. The
                // method returns whatever was assigned before the throw, which is LogicNone if
                // nothing was assigned yet.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Reverse of ConvertLogicColumnName. Each LogicColumnName member with a case returns its
        /// DA counterpart, LogicNone returns DANone silently, and anything else is logged and
        /// becomes DANone. The forward method has two DA sources for LogicTcIn, but this method has
        /// a single target for it, so the two switches are not exact mirrors.
        /// </summary>
        public DAColumnName ConvertDAColumnName(TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName _enum)
        {
            // Starts at DANone, so a value caught mid-conversion or never matched still returns a
            // defined member.
            DAColumnName returnValue = DAColumnName.DANone;

            try
            {
                switch (_enum)
                {
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO:
                        returnValue = DAColumnName.DAAUDIO;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_CHANNELS:
                        returnValue = DAColumnName.DAAUDIO_CHANNELS;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L1:
                        returnValue = DAColumnName.DAAUDIO_L1;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L2:
                        returnValue = DAColumnName.DAAUDIO_L2;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L3:
                        returnValue = DAColumnName.DAAUDIO_L3;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L4:
                        returnValue = DAColumnName.DAAUDIO_L4;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L5:
                        returnValue = DAColumnName.DAAUDIO_L5;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_L6:
                        returnValue = DAColumnName.DAAUDIO_L6;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS1:
                        returnValue = DAColumnName.DAAUDIO_RMS1;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS2:
                        returnValue = DAColumnName.DAAUDIO_RMS2;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS3:
                        returnValue = DAColumnName.DAAUDIO_RMS3;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS4:
                        returnValue = DAColumnName.DAAUDIO_RMS4;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS5:
                        returnValue = DAColumnName.DAAUDIO_RMS5;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_RMS6:
                        returnValue = DAColumnName.DAAUDIO_RMS6;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAudioChannelsPort:
                        returnValue = DAColumnName.DAAudioChannelsPort;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIOFORMAT:
                        returnValue = DAColumnName.DA_AUDIOFORMAT;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicAUDIO_LANGUAGE:
                        returnValue = DAColumnName.DA_AUDIO_LANGUAGE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicBackUp:
                        returnValue = DAColumnName.DABackUp;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicBckgrndHighRes:
                        returnValue = DAColumnName.DABckgrndHighRes;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicBckgrndLowRes:
                        returnValue = DAColumnName.DABckgrndLowRes;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCATEGORY:
                        returnValue = DAColumnName.DACATEGORY;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCdate:
                        returnValue = DAColumnName.DACdate;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCd_rom:
                        returnValue = DAColumnName.DACd_rom;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicClipType:
                        returnValue = DAColumnName.DAClipType;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCOLOR_TEXTURE:
                        returnValue = DAColumnName.DACOLOR_TEXTURE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCONFORM_SOURCE:
                        returnValue = DAColumnName.DA_CONFORM_SOURCE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCONFORMED:
                        returnValue = DAColumnName.DA_CONFORMED;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCONTRIBUTOR:
                        returnValue = DAColumnName.DACONTRIBUTOR;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCREATED_DATE:
                        returnValue = DAColumnName.DA_CREATED_DATE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCREATED_TIME:
                        returnValue = DAColumnName.DA_CREATED_TIME;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCUE_SHEET:
                        returnValue = DAColumnName.DA_CUE_SHEET;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicCUE_SHEET_INFO:
                        returnValue = DAColumnName.DA_CUE_SHEET_INFO;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDescription:
                        returnValue = DAColumnName.DADescription;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDISK_SIZE:
                        returnValue = DAColumnName.DA_DISK_SIZE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDTA_UMID:
                        returnValue = DAColumnName.DA_DTA_UMID;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDuration:
                        returnValue = DAColumnName.DADuration;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDV_BIT_RATE:
                        returnValue = DAColumnName.DA_DV_BIT_RATE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicdwFileNumber:
                        returnValue = DAColumnName.DA_dwFileNumber;
                        break;
                    
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicDRAFT:
                        returnValue = DAColumnName.DA_DRAFT;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicEntityState:
                        returnValue = DAColumnName.DAEntityState;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicEntityStateDate:
                        returnValue = DAColumnName.DAEntityStateDate;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicEVENT_ID:
                        returnValue = DAColumnName.DA_EVENT_ID;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicExternalType:
                        returnValue = DAColumnName.DAExternalType;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicFilm:
                        returnValue = DAColumnName.DAFilm;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicGUID:
                        returnValue = DAColumnName.DAGUID;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicITEM:
                        returnValue = DAColumnName.DAITEM;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicKeyword:
                        returnValue = DAColumnName.DAKeyword;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicLToCPath:
                        returnValue = DAColumnName.DALToCPath;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicMediaFileName:
                        returnValue = DAColumnName.DAMediaFileName;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicModifiedDate:
                        returnValue = DAColumnName.DAModifiedDate;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicModifiedTime:
                        returnValue = DAColumnName.DAModifiedTime;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNETWORK_ID:
                        returnValue = DAColumnName.DA_NETWORK_ID;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNotes:
                        returnValue = DAColumnName.DANotes;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNTSC:
                        returnValue = DAColumnName.DA_NTSC;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOBJECT_ID:
                        returnValue = DAColumnName.DAOBJECT_ID;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOBJECT_PATH:
                        returnValue = DAColumnName.DA_OBJECT_PATH;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOBJID:
                        returnValue = DAColumnName.DA_OBJID;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOFFLINE_SOURCE:
                        returnValue = DAColumnName.DA_OFFLINE_SOURCE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOFFLINEURL:
                        returnValue = DAColumnName.DAOFFLINEURL;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicONLINE_SOURCE:
                        returnValue = DAColumnName.DA_ONLINE_SOURCE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicOWNER:
                        returnValue = DAColumnName.DAOWNER;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPARENT:
                        returnValue = DAColumnName.DAPARENT;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPARENT_CLIP_UMID:
                        returnValue = DAColumnName.DA_PARENT_CLIP_UMID;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPIX_ASPECT_RATIO:
                        returnValue = DAColumnName.DA_PIX_ASPECT_RATIO;
                        break;

                    // The play command cases mirror the forward block in the same order, so each
                    // Logic…Command member returns to the DA_play_…_cmd member it came from.
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayBraverenCommand:
                        returnValue = DAColumnName.DA_play_braveren_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayPixelCommand:
                        returnValue = DAColumnName.DA_play_pix_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayXmlCommand:
                        returnValue = DAColumnName.DA_play_xml_cmd;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayMxfCommand:
                        returnValue = DAColumnName.DA_play_mxf_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayWavCommand:
                        returnValue = DAColumnName.DA_play_wav_cmd;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayMovCommand:
                        returnValue = DAColumnName.DA_play_mov_cmd;
                        break;
                        
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayMpgCommand:
                        returnValue = DAColumnName.DA_play_mpg_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayMp3Command:
                        returnValue = DAColumnName.DA_play_mp3_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayFileCommand:
                        returnValue = DAColumnName.DA_play_file_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayFolderCommand:
                        returnValue = DAColumnName.DA_play_folder_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayXdcamCommand:
                        returnValue = DAColumnName.DA_play_xdcam_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayReCommand:
                        returnValue = DAColumnName.DA_play_re_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayExcCommand:
                        returnValue = DAColumnName.DA_play_exc_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPlayQuickTimeCommand:
                        returnValue = DAColumnName.DA_play_quicktime_cmd;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicMEDIA_CREATION:
                        returnValue = DAColumnName.DAMEDIA_CREATION;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicMEDIA_CREATION_HOUR:
                        returnValue = DAColumnName.DAMEDIA_CREATION_HOUR;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicProxy:
                        returnValue = DAColumnName.DAProxy;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicPROXY_SOURCE:
                        returnValue = DAColumnName.DA_PROXY_SOURCE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicRUN_TIME:
                        returnValue = DAColumnName.DA_RUN_TIME;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSCRIPT:
                        returnValue = DAColumnName.DA_SCRIPT;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSIGN_PATH:
                        returnValue = DAColumnName.DA_SIGN_PATH;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSIGN_TYPE:
                        returnValue = DAColumnName.DA_SIGN_TYPE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSIZE:
                        returnValue = DAColumnName.DA_SIZE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSTATUS:
                        returnValue = DAColumnName.DA_STATUS;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSYNCHRO_LOSS_COUNT:
                        returnValue = DAColumnName.DA_SYNCHRO_LOSS_COUNT;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSYNCHRO_LOSS_DURATION:
                        returnValue = DAColumnName.DA_SYNCHRO_LOSS_DURATION;
                        break;
                    // LogicTcIn always goes to DATC_IN. A column read in as DA_TC_IN therefore
                    // comes back as DATC_IN, not DA_TC_IN.
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicTcIn:
                        returnValue = DAColumnName.DATC_IN;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicTEXTURE:
                        returnValue = DAColumnName.DATEXTURE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicTC_TYPE:
                        returnValue = DAColumnName.DA_TC_TYPE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicTimeCreated:
                        returnValue = DAColumnName.DATimeCreated;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicUserCreated:
                        returnValue = DAColumnName.DAUserCreated;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicUserModified:
                        returnValue = DAColumnName.DAUserModified;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicEVENT:
                        returnValue = DAColumnName.DAEVENT;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVERSION:
                        returnValue = DAColumnName.DAVERSION;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVIDEO_CH1:
                        returnValue = DAColumnName.DA_VIDEO_CH1;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVIDEO_CH2:
                        returnValue = DAColumnName.DA_VIDEO_CH2;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVIDEO_CHANNELS:
                        returnValue = DAColumnName.DA_VIDEO_CHANNELS;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVIDEO_FORMAT:
                        returnValue = DAColumnName.DA_VIDEO_FORMAT;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVOICEOVER_TEXT:
                        returnValue = DAColumnName.DA_VOICEOVER_TEXT;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVTI:
                        returnValue = DAColumnName.DA_VTI;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicVTI_UMID:
                        returnValue = DAColumnName.DA_VTI_UMID;
                        break;
            
                    // LogicNone is matched explicitly so that it returns DANone without writing an
                    // error. Only values with no case reach the logged default.
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNone:
                        returnValue = DAColumnName.DANone;
                        break;


                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicSelectAll:
                        returnValue = DAColumnName.DASelectAll;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicIdentifier:
                        returnValue = DAColumnName.DAIdentifier;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicIconType:
                        returnValue = DAColumnName.DAIconType;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicCORRECTED_SOURCE:
                        returnValue = DAColumnName.DA_CORRECTED_SOURCE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicBROADCAST_SOURCE:
                        returnValue = DAColumnName.DA_BROADCAST_SOURCE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicCORRECTED:
                        returnValue = DAColumnName.DA_CORRECTED;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicBROADCAST:
                        returnValue = DAColumnName.DA_BROADCAST;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicLOCATION_CORRECTED_SOURCE:
                        returnValue = DAColumnName.DA_LOCATION_CORRECTED_SOURCE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicLOCATION_BROADCAST_SOURCE:
                        returnValue = DAColumnName.DA_LOCATION_BROADCAST_SOURCE;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicLOCATION_CORRECTED:
                        returnValue = DAColumnName.DA_LOCATION_CORRECTED;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicLOCATION_BROADCAST:
                        returnValue = DAColumnName.DA_LOCATION_BROADCAST;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNOTES_BTS:
                        returnValue = DAColumnName.DA_NOTES_BTS;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicBILL:
                        returnValue = DAColumnName.DA_BILL;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicCREDIT:
                        returnValue = DAColumnName.DA_CREDIT;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.MyLogicTAKEN_BTS_CLIP:
                        returnValue = DAColumnName.DA_TAKEN_BTS_CLIP;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName.LogicNOTES_ASSOCIATED_FILMS:
                        returnValue = DAColumnName.DA_NOTES_ASSOCIATED_FILMS;
                        break;



                    // The fallback is set before the log call, so DANone is returned even if
                    // logging throws. The message names the member when it exists and ends at the
                    // colon otherwise, because Enum.GetName returns null for unnamed values.
                    default:
                        returnValue = DAColumnName.DANone;
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Enum conversion failed:" + Enum.GetName(typeof(TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName), _enum));
                        break;
                }
            }
            catch (Exception ex)
            {
                // As in the forward method, the catch keeps whatever returnValue already holds
                // instead of forcing DANone.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }
        #endregion Tri enum

        #region Filter enum
        /// <summary>
        /// Maps the three DAColumnOrigin members (event, locator, media) to their Logic
        /// counterparts. The default case does nothing and logs nothing, so any other value returns
        /// the zero value of LogicColumnOrigin.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin ConvertLogicColumnOrigin(DAColumnOrigin _daFilter)
        {
            // This zero value is the fallback for unmatched input. It is whichever
            // LogicColumnOrigin member has the value 0, not a dedicated unknown member.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin returnValue = new TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin();

            try
            {
                switch (_daFilter)
                {
                    case DAColumnOrigin.DAEvent:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin.LogicEvent;
                        break;
                    case DAColumnOrigin.DALocator:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin.LogicLocator;
                        break;
                    case DAColumnOrigin.DAMedia:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin.LogicMedia;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Reverse of ConvertLogicColumnOrigin over the same three pairs. Unmatched logic values
        /// return the zero value of DAColumnOrigin, without any log entry.
        /// </summary>
        public DAColumnOrigin ConvertDAColumnOrigin(TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin _daFilter)
        {
            DAColumnOrigin returnValue = new DAColumnOrigin();

            try
            {
                switch (_daFilter)
                {
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin.LogicEvent:
                        returnValue = DAColumnOrigin.DAEvent;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin.LogicLocator:
                        returnValue = DAColumnOrigin.DALocator;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin.LogicMedia:
                        returnValue = DAColumnOrigin.DAMedia;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Maps each of the thirteen named DAColumnType members to the Logic member with the same
        /// suffix. The result starts at LogicString, so a value with no case, for example an
        /// integer cast to DAColumnType outside its members, is treated as a string column instead
        /// of a zero value.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType ConvertLogicColumnType(DAColumnType _daFilter)
        {
            // LogicString is both the DAString mapping and the fallback, so the caller cannot tell
            // a string column from an unknown column type by looking at the result.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicString;

            try
            {
                switch (_daFilter)
                {
                    case DAColumnType.DABoolean:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicBoolean;
                        break;
                    case DAColumnType.DADate:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicDate;
                        break;
                    case DAColumnType.DADateOnly:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicDateOnly;
                        break;
                    case DAColumnType.DAString:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicString;
                        break;
                    case DAColumnType.DATime:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicTime;
                        break;
                    case DAColumnType.DATimeCode:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicTimeCode;
                        break;
                    case DAColumnType.DATimeCreated:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicTimeCreated;
                        break;
                    case DAColumnType.DATimeOnly:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicTimeOnly;
                        break;

                    case DAColumnType.DAAudioChannel:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicAudioChannel;
                        break;

                    case DAColumnType.DAAudioLevel:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicAudioLevel;
                        break;
                    case DAColumnType.DACategory:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicCategory;
                        break;
                    case DAColumnType.DAEnum:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicEnum;
                        break;
                    case DAColumnType.DANumeric:
                        returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicNumeric;
                        break;


                    // Empty default: unmatched values keep the LogicString start value, and
                    // nothing is logged.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Reverse of ConvertLogicColumnType over the same thirteen pairs. It falls back to
        /// DAString for any logic value without a case, so the fallback matches the forward method
        /// in both directions.
        /// </summary>
        public DAColumnType ConvertDAColumnType(TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType _daFilter)
        {
            DAColumnType returnValue = DAColumnType.DAString;

            try
            {
                switch (_daFilter)
                {
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicBoolean:
                        returnValue = DAColumnType.DABoolean;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicDate:
                        returnValue = DAColumnType.DADate;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicDateOnly:
                        returnValue = DAColumnType.DADateOnly;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicString:
                        returnValue = DAColumnType.DAString;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicTime:
                        returnValue = DAColumnType.DATime;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicTimeCode:
                        returnValue = DAColumnType.DATimeCode;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicTimeCreated:
                        returnValue = DAColumnType.DATimeCreated;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicTimeOnly:
                        returnValue = DAColumnType.DATimeOnly;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicAudioChannel:
                        returnValue = DAColumnType.DAAudioChannel;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicAudioLevel:
                        returnValue = DAColumnType.DAAudioLevel;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicCategory:
                        returnValue = DAColumnType.DACategory;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicEnum:
                        returnValue = DAColumnType.DAEnum;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType.LogicNumeric:
                        returnValue = DAColumnType.DANumeric;
                        break;


                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Rebuilds a DATokenOperator flag set as a LogicTokenOperator flag set, testing nine named
        /// operators one by one and ORing in the matching logic flag for each one that is present.
        /// For example, DAEqual | DAIsNull gives LogicEqual | LogicIsNull. Bits that belong to none
        /// of the nine tested flags are dropped.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator ConvertLogicTokenOperator(DATokenOperator _daFilter)
        {
            // The literal 0 converts to any enum type, so this starts from an empty set without
            // naming a None member. The reverse method starts from DATokenOperator.DANone instead.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator logicTypeToReturn = 0;
            try
            {
                // Each test requires all bits of the flag to be present in the input. So if one
                // operator constant were defined as a combination of others' bits, an input
                // holding that combination would also pass the tests of its parts and gain each of
                // their logic flags.
                if ((_daFilter & DATokenOperator.DAEqual) == DATokenOperator.DAEqual)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicEqual;
                }
                if ((_daFilter & DATokenOperator.DAGreaterThan) == DATokenOperator.DAGreaterThan)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicGreaterThan;
                }
                if ((_daFilter & DATokenOperator.DAGreaterThanIsNull) == DATokenOperator.DAGreaterThanIsNull)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicGreaterThanIsNull;
                }
                // The ...OrIsNull and ...IsNull operators are tested separately from plain
                // GreaterThan and IsNull. Whether an input sets one or several of them depends on
                // how DATokenOperator assigns their bits, and the result simply mirrors whichever
                // tests pass.
                if ((_daFilter & DATokenOperator.DAGreaterThanOrIsNull) == DATokenOperator.DAGreaterThanOrIsNull)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicGreaterThanOrIsNull;
                }
                if ((_daFilter & DATokenOperator.DAIsNotNull) == DATokenOperator.DAIsNotNull)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicIsNotNull;
                }
                if ((_daFilter & DATokenOperator.DALessThan) == DATokenOperator.DALessThan)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicLessThan;
                }
                if ((_daFilter & DATokenOperator.DALessThanIsNull) == DATokenOperator.DALessThanIsNull)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicLessThanIsNull;
                }
                if ((_daFilter & DATokenOperator.DALessThanOrIsNull) == DATokenOperator.DALessThanOrIsNull)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicLessThanOrIsNull;
                }
                // Last of the nine tests. Since every test only ORs bits in, adding another
                // operator means one more test here and one in ConvertDATokenOperator, in any
                // position.
                if ((_daFilter & DATokenOperator.DAIsNull) == DATokenOperator.DAIsNull)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicIsNull;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return logicTypeToReturn;
        }

        /// <summary>
        /// Reverse of ConvertLogicTokenOperator over the same nine operators, matched by name so
        /// the bit values on the two sides may differ. Logic bits outside these nine are not
        /// carried over.
        /// </summary>
        public DATokenOperator ConvertDATokenOperator(TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator _daFilter)
        {
            // Starting at DANone means an empty logic set returns DANone, plus whatever bits
            // DANone carries, with no flags added.
            DATokenOperator logicTypeToReturn = DATokenOperator.DANone;

            try
            {
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicEqual) == TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicEqual)
                {
                    logicTypeToReturn |= DATokenOperator.DAEqual;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicGreaterThan) == TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicGreaterThan)
                {
                    logicTypeToReturn |= DATokenOperator.DAGreaterThan;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicGreaterThanIsNull) == TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicGreaterThanIsNull)
                {
                    logicTypeToReturn |= DATokenOperator.DAGreaterThanIsNull;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicGreaterThanOrIsNull) == TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicGreaterThanOrIsNull)
                {
                    logicTypeToReturn |= DATokenOperator.DAGreaterThanOrIsNull;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicIsNotNull) == TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicIsNotNull)
                {
                    logicTypeToReturn |= DATokenOperator.DAIsNotNull;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicLessThan) == TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicLessThan)
                {
                    logicTypeToReturn |= DATokenOperator.DALessThan;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicLessThanIsNull) == TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicLessThanIsNull)
                {
                    logicTypeToReturn |= DATokenOperator.DALessThanIsNull;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicLessThanOrIsNull) == TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicLessThanOrIsNull)
                {
                    logicTypeToReturn |= DATokenOperator.DALessThanOrIsNull;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicIsNull) == TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator.LogicIsNull)
                {
                    logicTypeToReturn |= DATokenOperator.DAIsNull;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return logicTypeToReturn;
        }

        /// <summary>
        /// Rebuilds a DADetectFormatType flag set as a LogicDetectFormatType flag set over eleven
        /// named flags: creation and start dates and times, timecode in and out, frame rate, drop
        /// and PAL. For example, DATCIN | DAPAL becomes LogicTCIN | LogicPAL. Untested bits are
        /// dropped.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType ConvertLogicDetectFormatType(DADetectFormatType _daFilter)
        {
            // Starts from the zero value through the literal 0, so an input with none of the
            // eleven flags returns an empty logic set.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType logicTypeToReturn = 0;

            try
            {
                if ((_daFilter & DADetectFormatType.DADateCreating) == DADetectFormatType.DADateCreating)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicDateCreating;
                }
                if ((_daFilter & DADetectFormatType.DADateStart) == DADetectFormatType.DADateStart)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicDateStart;
                }
                if ((_daFilter & DADetectFormatType.DATCIN) == DADetectFormatType.DATCIN)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCIN;
                }
                if ((_daFilter & DADetectFormatType.DATCInStart) == DADetectFormatType.DATCInStart)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCInStart;
                }
                if ((_daFilter & DADetectFormatType.DATCOutEnd) == DADetectFormatType.DATCOutEnd)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCOutEnd;
                }
                if ((_daFilter & DADetectFormatType.DATCOUT) == DADetectFormatType.DATCOUT)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCOUT;
                }
                if ((_daFilter & DADetectFormatType.DATimeCreating) == DADetectFormatType.DATimeCreating)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTimeCreating;
                }
                if ((_daFilter & DADetectFormatType.DATimeStart) == DADetectFormatType.DATimeStart)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTimeStart;
                }
                // Frame rate, drop and PAL are tested the same way as the date and timecode flags,
                // so any mix of them can appear together in the result, exactly as they appear in
                // the input.
                if ((_daFilter & DADetectFormatType.DAFrameRate) == DADetectFormatType.DAFrameRate)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicFrameRate;
                }
                if ((_daFilter & DADetectFormatType.DADrop) == DADetectFormatType.DADrop)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicDrop;
                }
                if ((_daFilter & DADetectFormatType.DAPAL) == DADetectFormatType.DAPAL)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicPAL;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return logicTypeToReturn;
        }

        /// <summary>
        /// Reverse of ConvertLogicDetectFormatType over the same eleven flags, starting from
        /// DADetectFormatType.DANone. The tests run in the same order as the forward method,
        /// although order does not affect the ORed result.
        /// </summary>
        public DADetectFormatType ConvertDADetectFormatType(TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType _daFilter)
        {
            DADetectFormatType logicTypeToReturn = DADetectFormatType.DANone;

            try
            {
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicDateCreating) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicDateCreating)
                {
                    logicTypeToReturn |= DADetectFormatType.DADateCreating;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicDateStart) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicDateStart)
                {
                    logicTypeToReturn |= DADetectFormatType.DADateStart;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCIN) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCIN)
                {
                    logicTypeToReturn |= DADetectFormatType.DATCIN;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCInStart) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCInStart)
                {
                    logicTypeToReturn |= DADetectFormatType.DATCInStart;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCOutEnd) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCOutEnd)
                {
                    logicTypeToReturn |= DADetectFormatType.DATCOutEnd;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCOUT) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTCOUT)
                {
                    logicTypeToReturn |= DADetectFormatType.DATCOUT;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTimeCreating) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTimeCreating)
                {
                    logicTypeToReturn |= DADetectFormatType.DATimeCreating;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTimeStart) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicTimeStart)
                {
                    logicTypeToReturn |= DADetectFormatType.DATimeStart;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicFrameRate) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicFrameRate)
                {
                    logicTypeToReturn |= DADetectFormatType.DAFrameRate;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicDrop) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicDrop)
                {
                    logicTypeToReturn |= DADetectFormatType.DADrop;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicPAL) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType.LogicPAL)
                {
                    logicTypeToReturn |= DADetectFormatType.DAPAL;
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return logicTypeToReturn;
        }

        /// <summary>
        /// Converts the two DAStringOption flags, begin-with and contains, to their logic
        /// counterparts. Both can be set at once, and an input with neither returns 0.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption ConvertLogicStringOption(DAStringOption _daFilter)
        {
            // Starts empty through the literal 0. If DAbeginWith or DAcontains were zero-valued,
            // its test would always pass and its zero logic flag would add nothing.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption logicTypeToReturn = 0;

            try
            {
                if ((_daFilter & DAStringOption.DAbeginWith) == DAStringOption.DAbeginWith)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption.LogicbeginWith;
                }
                if ((_daFilter & DAStringOption.DAcontains) == DAStringOption.DAcontains)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption.Logiccontains;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return logicTypeToReturn;
        }

        /// <summary>
        /// Reverse of ConvertLogicStringOption over the same two flags, also starting from 0. Any
        /// other logic bits are not carried across.
        /// </summary>
        public DAStringOption ConvertDAStringOption(TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption _daFilter)
        {
            DAStringOption logicTypeToReturn = 0;

            try
            {
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption.LogicbeginWith) == TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption.LogicbeginWith)
                {
                    logicTypeToReturn |= DAStringOption.DAbeginWith;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption.Logiccontains) == TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption.Logiccontains)
                {
                    logicTypeToReturn |= DAStringOption.DAcontains;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return logicTypeToReturn;
        }

        /// <summary>
        /// Converts the DELETED and NONE resume-status flags from the data-access side to the logic
        /// side, starting from an empty set. A member named NONE is often zero; if it is, its test
        /// here passes for every input and ORs in nothing, so it does not change the result.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus ConvertLogicAssetItemResumeStatus(DAAssetItemResumeStatus _daFilter)
        {
            TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus logicTypeToReturn = 0;

            try
            {
                if ((_daFilter & DAAssetItemResumeStatus.DAAssetItemResumeStatusDELETED) == DAAssetItemResumeStatus.DAAssetItemResumeStatusDELETED)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus.LogicAssetItemResumeStatusDELETED;
                }
                // The NONE test is independent of the DELETED test, so an input can yield both
                // logic flags at once when both bit patterns are present.
                if ((_daFilter & DAAssetItemResumeStatus.DAAssetItemResumeStatusNONE) == DAAssetItemResumeStatus.DAAssetItemResumeStatusNONE)
                {
                    logicTypeToReturn |= TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus.LogicAssetItemResumeStatusNONE;
                }
                
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return logicTypeToReturn;
        }

        /// <summary>
        /// Reverse of ConvertLogicAssetItemResumeStatus over the same two flags, also starting from
        /// 0 and testing each flag with the all-bits-present check.
        /// </summary>
        public DAAssetItemResumeStatus ConvertDAAssetItemResumeStatus(TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus _daFilter)
        {
            DAAssetItemResumeStatus logicTypeToReturn = 0;

            try
            {
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus.LogicAssetItemResumeStatusDELETED) == TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus.LogicAssetItemResumeStatusDELETED)
                {
                    logicTypeToReturn |= DAAssetItemResumeStatus.DAAssetItemResumeStatusDELETED;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus.LogicAssetItemResumeStatusNONE) == TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus.LogicAssetItemResumeStatusNONE)
                {
                    logicTypeToReturn |= DAAssetItemResumeStatus.DAAssetItemResumeStatusNONE;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return logicTypeToReturn;
        }

        /// <summary>
        /// Rebuilds a DADateConstant flag set as a LogicDateConstant flag set over twenty named
        /// flags: between variants (plain, ext and int, each with All/From/To time forms), date,
        /// time, cinema time, dateTime, open start and end, timecode and time-only. Every flag
        /// found in the input is ORed onto a base value.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant ConvertLogicDateConstant(DADateConstant _daFilter)
        {
            // The result starts at LogicDateToDate, not at zero, and only gains bits after that.
            // So whatever bits LogicDateToDate carries are in every result, even for an input with
            // no flags set.
            TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant returnValue = TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicDateToDate;
            try
            {
                // Because each test needs all bits of the flag, an input holding a flag whose bits
                // overlap another flag's bits also passes the test for the other flag. The output
                // then carries both logic flags.
                if ((_daFilter & DADateConstant.DAbtwn) == DADateConstant.DAbtwn)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.Logicbtwn;
                }                
                if ((_daFilter & DADateConstant.DAbtwnDateToPlusTimeAll) == DADateConstant.DAbtwnDateToPlusTimeAll)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicbtwnDateToPlusTimeAll;
                }
                if ((_daFilter & DADateConstant.DAbtwnDateToPlusTimeFrom) == DADateConstant.DAbtwnDateToPlusTimeFrom)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicbtwnDateToPlusTimeFrom;
                }
                if ((_daFilter & DADateConstant.DAbtwnDateToPlusTimeTo) == DADateConstant.DAbtwnDateToPlusTimeTo)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicbtwnDateToPlusTimeTo;
                }
                if ((_daFilter & DADateConstant.DADate) == DADateConstant.DADate)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicDate;
                }                
                if ((_daFilter & DADateConstant.DAextBtwn) == DADateConstant.DAextBtwn)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwn;
                }
                if ((_daFilter & DADateConstant.DAextBtwnDateToPlusTimeAll) == DADateConstant.DAextBtwnDateToPlusTimeAll)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwnDateToPlusTimeAll;
                }
                if ((_daFilter & DADateConstant.DAextBtwnDateToPlusTimeFrom) == DADateConstant.DAextBtwnDateToPlusTimeFrom)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwnDateToPlusTimeFrom;
                }
                if ((_daFilter & DADateConstant.DAextBtwnDateToPlusTimeTo) == DADateConstant.DAextBtwnDateToPlusTimeTo)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwnDateToPlusTimeTo;
                }                
                if ((_daFilter & DADateConstant.DAintBtwn) == DADateConstant.DAintBtwn)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwn;
                }
                if ((_daFilter & DADateConstant.DAintBtwnDateToPlusTimeAll) == DADateConstant.DAintBtwnDateToPlusTimeAll)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwnDateToPlusTimeAll;
                }
                if ((_daFilter & DADateConstant.DAintBtwnDateToPlusTimeFrom) == DADateConstant.DAintBtwnDateToPlusTimeFrom)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwnDateToPlusTimeFrom;
                }
                if ((_daFilter & DADateConstant.DAintBtwnDateToPlusTimeTo) == DADateConstant.DAintBtwnDateToPlusTimeTo)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwnDateToPlusTimeTo;
                }                
                if ((_daFilter & DADateConstant.DATime) == DADateConstant.DATime)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTime;
                }                
                if ((_daFilter & DADateConstant.DATimeCinema) == DADateConstant.DATimeCinema)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTimeCinema;
                }                
                if ((_daFilter & DADateConstant.DAdateTime) == DADateConstant.DAdateTime)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicdateTime;
                }                
                if ((_daFilter & DADateConstant.DAopenEnd) == DADateConstant.DAopenEnd)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicopenEnd;
                }                
                if ((_daFilter & DADateConstant.DAopenStart) == DADateConstant.DAopenStart)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicopenStart;
                }                
                if ((_daFilter & DADateConstant.DATimecode) == DADateConstant.DATimecode)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTimecode;
                }
                

                
                // Last test in this direction. The reverse method checks the same twenty flags,
                // but in a different order, which does not change the ORed result.
                if ((_daFilter & DADateConstant.DATimeOnly) == DADateConstant.DATimeOnly)
                {
                    returnValue |= TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTimeOnly;
                }                
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return returnValue;
        }        

        /// <summary>
        /// Reverse of ConvertLogicDateConstant. It tests the same twenty logic flags and ORs the
        /// matching DA flags onto DADateToDate, so every result keeps the bits of that base value.
        /// The forward method checks the plain between and date flags before their time variants,
        /// while this one checks them after, and both orders give the same set.
        /// </summary>
        public DADateConstant ConvertDADateConstant(TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant _daFilter)
        {
            // The same base-value rule as the forward method: DADateToDate is present in every
            // result, and only flags found in the input are added on top.
            DADateConstant returnValue = DADateConstant.DADateToDate;
            try
            {
                // The variants with the DateToPlusTime suffix come first here, before plain
                // Logicbtwn, LogicextBtwn and LogicintBtwn. OR is order-independent, so this
                // ordering has no effect on the value returned.
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicbtwnDateToPlusTimeAll) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicbtwnDateToPlusTimeAll)
                {
                    returnValue |= DADateConstant.DAbtwnDateToPlusTimeAll;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicbtwnDateToPlusTimeFrom) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicbtwnDateToPlusTimeFrom)
                {
                    returnValue |= DADateConstant.DAbtwnDateToPlusTimeFrom;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicbtwnDateToPlusTimeTo) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicbtwnDateToPlusTimeTo)
                {
                    returnValue |= DADateConstant.DAbtwnDateToPlusTimeTo;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwnDateToPlusTimeAll) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwnDateToPlusTimeAll)
                {
                    returnValue |= DADateConstant.DAextBtwnDateToPlusTimeAll;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwnDateToPlusTimeFrom) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwnDateToPlusTimeFrom)
                {
                    returnValue |= DADateConstant.DAextBtwnDateToPlusTimeFrom;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwnDateToPlusTimeTo) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwnDateToPlusTimeTo)
                {
                    returnValue |= DADateConstant.DAextBtwnDateToPlusTimeTo;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwnDateToPlusTimeAll) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwnDateToPlusTimeAll)
                {
                    returnValue |= DADateConstant.DAintBtwnDateToPlusTimeAll;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwnDateToPlusTimeFrom) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwnDateToPlusTimeFrom)
                {
                    returnValue |= DADateConstant.DAintBtwnDateToPlusTimeFrom;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwnDateToPlusTimeTo) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwnDateToPlusTimeTo)
                {
                    returnValue |= DADateConstant.DAintBtwnDateToPlusTimeTo;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTimeCinema) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTimeCinema)
                {
                    returnValue |= DADateConstant.DATimeCinema;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.Logicbtwn) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.Logicbtwn)
                {
                    returnValue |= DADateConstant.DAbtwn;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicDate) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicDate)
                {
                    returnValue |= DADateConstant.DADate;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwn) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicextBtwn)
                {
                    returnValue |= DADateConstant.DAextBtwn;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwn) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicintBtwn)
                {
                    returnValue |= DADateConstant.DAintBtwn;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTime) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTime)
                {
                    returnValue |= DADateConstant.DATime;
                }
                
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicdateTime) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicdateTime)
                {
                    returnValue |= DADateConstant.DAdateTime;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicopenEnd) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicopenEnd)
                {
                    returnValue |= DADateConstant.DAopenEnd;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicopenStart) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicopenStart)
                {
                    returnValue |= DADateConstant.DAopenStart;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTimecode) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTimecode)
                {
                    returnValue |= DADateConstant.DATimecode;
                }
                if ((_daFilter & TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTimeOnly) == TORBETOR.IPDirector.Logic.LogicFilter.LogicDateConstant.LogicTimeOnly)
                {
                    returnValue |= DADateConstant.DATimeOnly;
                }
                          
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return returnValue;
        }
        #endregion Filter enum

        #region Relation enum
        /// <summary>
        /// Converts a CIPRemoteConstants.ColumnSavedType to a LogicColumnOrigin, despite the method
        /// name. Event and Media are matched explicitly, and any other value, including Locator,
        /// becomes LogicLocator, so this direction never falls back to a zero value.
        /// </summary>
        public LogicFilter.LogicColumnOrigin ConvertLogicColumnTypeToSave(CIPRemoteConstants.ColumnSavedType _daFilter)
        {
            // Every switch path overwrites this zero value. It only survives if an exception is
            // caught before a case runs.
            LogicFilter.LogicColumnOrigin returnValue = new LogicFilter.LogicColumnOrigin();

            try
            {
                switch (_daFilter)
                {
                    case CIPRemoteConstants.ColumnSavedType.Event:
                        returnValue = LogicFilter.LogicColumnOrigin.LogicEvent;
                        break;
                    case CIPRemoteConstants.ColumnSavedType.Media:
                        returnValue = LogicFilter.LogicColumnOrigin.LogicMedia;
                        break;
                    // Locator has no case of its own and reaches LogicLocator through default,
                    // along with any undefined value. For example, (ColumnSavedType)7 with no
                    // member behind it also returns LogicLocator.
                    default:
                        returnValue = LogicFilter.LogicColumnOrigin.LogicLocator;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Converts a LogicColumnOrigin to a CIPRemoteConstants.ColumnSavedType over the three
        /// named origins. Unlike the opposite method, there is no catch-all target: an unmatched
        /// value returns the zero value of ColumnSavedType, with no log entry.
        /// </summary>
        public CIPRemoteConstants.ColumnSavedType ConvertSaveColumnTypeToLogic(LogicFilter.LogicColumnOrigin _daFilter)
        {
            CIPRemoteConstants.ColumnSavedType returnValue = new CIPRemoteConstants.ColumnSavedType();

            try
            {
                switch (_daFilter)
                {
                    case LogicFilter.LogicColumnOrigin.LogicEvent:
                        returnValue = CIPRemoteConstants.ColumnSavedType.Event;
                        break;
                    case LogicFilter.LogicColumnOrigin.LogicLocator:
                        returnValue = CIPRemoteConstants.ColumnSavedType.Locator;
                        break;
                    case LogicFilter.LogicColumnOrigin.LogicMedia:
                        returnValue = CIPRemoteConstants.ColumnSavedType.Media;
                        break;

                    // Empty default: unmatched origins keep the zero value set by new above, so
                    // Locator is returned only for an actual LogicLocator input.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Converts a CIPRemoteConstants.PluginGridType to a LogicFilter.LogicFilterType over nine
        /// named members, despite the method name. Any value without a case becomes
        /// LogicUnknownFilter, the same result as an explicit UnknownFilter input.
        /// </summary>
        public LogicFilter.LogicFilterType ConvertLogicFilterTypeToPluginGridType(CIPRemoteConstants.PluginGridType _daFilter)
        {
            LogicFilter.LogicFilterType returnValue = new LogicFilter.LogicFilterType();

            try
            {
                switch (_daFilter)
                {
                    case CIPRemoteConstants.PluginGridType.EventFilter:
                        returnValue = LogicFilter.LogicFilterType.LogicEventFilter;
                        break;
                    case CIPRemoteConstants.PluginGridType.MediaFilter:
                        returnValue = LogicFilter.LogicFilterType.LogicMediaFilter;
                        break;
                    case CIPRemoteConstants.PluginGridType.MediaSearchInEventFilter:
                        returnValue = LogicFilter.LogicFilterType.LogicMediaSearchInEventFilter;
                        break;
                    case CIPRemoteConstants.PluginGridType.NoFilter:
                        returnValue = LogicFilter.LogicFilterType.LogicNoFilter;
                        break;
                    case CIPRemoteConstants.PluginGridType.OnAirLibraryEventFilter:
                        returnValue = LogicFilter.LogicFilterType.LogicOnAirLibraryEventFilter;
                        break;
                    case CIPRemoteConstants.PluginGridType.OnAirLibraryMediaFilter:
                        returnValue = LogicFilter.LogicFilterType.LogicOnAirLibraryMediaFilter;
                        break;
                    case CIPRemoteConstants.PluginGridType.UnknownFilter:
                        returnValue = LogicFilter.LogicFilterType.LogicUnknownFilter;
                        break;
                    case CIPRemoteConstants.PluginGridType.OnAirLibraryMediaSearchInEventFilter:
                        returnValue = LogicFilter.LogicFilterType.LogicOnAirLibraryMediaSearchInEventFilter;
                        break;
                    case CIPRemoteConstants.PluginGridType.OnAirMediaSearchInEventFilter:
                        returnValue = LogicFilter.LogicFilterType.LogicOnAirMediaSearchInEventFilter;
                        break;
                    // The fallback goes to LogicUnknownFilter rather than the zero value, so a new
                    // PluginGridType member without a case here is reported as an unknown filter.
                    // Nothing is logged.
                    default:
                        returnValue = LogicFilter.LogicFilterType.LogicUnknownFilter;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Converts a LogicFilter.LogicFilterType back to a CIPRemoteConstants.PluginGridType over
        /// the same nine pairs as ConvertLogicFilterTypeToPluginGridType. Unmatched values become
        /// UnknownFilter, so both directions share the same fallback and every named member
        /// round-trips.
        /// </summary>
        public CIPRemoteConstants.PluginGridType ConvertPluginGridTypeToLogicFilterType(LogicFilter.LogicFilterType _daFilter)
        {
            CIPRemoteConstants.PluginGridType returnValue = new CIPRemoteConstants.PluginGridType();

            try
            {
                switch (_daFilter)
                {
                    case LogicFilter.LogicFilterType.LogicEventFilter:
                        returnValue = CIPRemoteConstants.PluginGridType.EventFilter;
                        break;
                    case LogicFilter.LogicFilterType.LogicMediaFilter:
                        returnValue = CIPRemoteConstants.PluginGridType.MediaFilter;
                        break;
                    case LogicFilter.LogicFilterType.LogicMediaSearchInEventFilter:
                        returnValue = CIPRemoteConstants.PluginGridType.MediaSearchInEventFilter;
                        break;
                    case LogicFilter.LogicFilterType.LogicNoFilter:
                        returnValue = CIPRemoteConstants.PluginGridType.NoFilter;
                        break;
                    case LogicFilter.LogicFilterType.LogicOnAirLibraryEventFilter:
                        returnValue = CIPRemoteConstants.PluginGridType.OnAirLibraryEventFilter;
                        break;
                    case LogicFilter.LogicFilterType.LogicOnAirLibraryMediaFilter:
                        returnValue = CIPRemoteConstants.PluginGridType.OnAirLibraryMediaFilter;
                        break;
                    case LogicFilter.LogicFilterType.LogicUnknownFilter:
                        returnValue = CIPRemoteConstants.PluginGridType.UnknownFilter;
                        break;
                    case LogicFilter.LogicFilterType.LogicOnAirLibraryMediaSearchInEventFilter:
                        returnValue = CIPRemoteConstants.PluginGridType.OnAirLibraryMediaSearchInEventFilter;
                        break;
                    case LogicFilter.LogicFilterType.LogicOnAirMediaSearchInEventFilter:
                        returnValue = CIPRemoteConstants.PluginGridType.OnAirMediaSearchInEventFilter;
                        break;

                    // Mirrors the fallback of the opposite method: anything unmatched is sent to
                    // UnknownFilter instead of the zero value set by new, and nothing is logged.
                    default:
                        returnValue = CIPRemoteConstants.PluginGridType.UnknownFilter;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }
        #endregion Relation enum
        #endregion Public methods
    }
}
