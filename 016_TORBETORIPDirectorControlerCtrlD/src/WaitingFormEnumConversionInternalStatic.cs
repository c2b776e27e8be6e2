/*
 * Converts waiting-form operation status and operation type values between the controller and
 * logic layers in both directions. The four methods form mirror pairs: for every member listed in
 * a switch, converting one way and back returns the starting value. For example,
 * CtrlOperationStatus.kCanceling becomes LogicOperationStatus.kCanceling and then kCanceling
 * again. Values outside the listed members fall to kStatusUnknown or kTypeUnknown, which are also
 * the starting results. Exceptions are logged under this class's own log category, and the
 * starting result is returned.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using TORBETOR.IPDirector.Logic.LogicWaitingForm;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class WaitingFormEnumConversionInternalStatic : ICtrlWaitingFormEnumConversionInternalStatic
    {
        public LogicOperationStatus ConvertCtrlOperationStatus(CtrlOperationStatus _status)
        {
            // The result is set before the try, so the method still has a value to return if the
            // catch runs; an undefined input such as (CtrlOperationStatus)99 reaches the default
            // and also yields kStatusUnknown.
            LogicOperationStatus lRes = LogicOperationStatus.kStatusUnknown;
            try
            {
                switch (_status)
                {
                    case CtrlOperationStatus.kFailed: lRes = LogicOperationStatus.kFailed; break;
                    case CtrlOperationStatus.kFinished: lRes = LogicOperationStatus.kFinished; break;
                    case CtrlOperationStatus.kInProgress: lRes = LogicOperationStatus.kInProgress; break;
                    case CtrlOperationStatus.kStatusUnknown: lRes = LogicOperationStatus.kStatusUnknown; break;
                    case CtrlOperationStatus.kWaiting: lRes = LogicOperationStatus.kWaiting; break;
                    case CtrlOperationStatus.kCanceling: lRes = LogicOperationStatus.kCanceling; break;
                    default: lRes = LogicOperationStatus.kStatusUnknown; break;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lRes;
        }

        /// <summary>
        /// Mirrors ConvertLogicOperationType. A member added to only one of the two switches would
        /// convert one way and come back as kTypeUnknown, so the two must be edited together.
        /// </summary>
        public LogicOperationType ConvertCtrlOperationType(CtrlOperationType _type)
        {
            LogicOperationType lRes = LogicOperationType.kTypeUnknown;
            try
            {
                switch (_type)
                {
                    case CtrlOperationType.kTypeUnknown: lRes = LogicOperationType.kTypeUnknown; break;
                    case CtrlOperationType.kWritingFile: lRes = LogicOperationType.kWritingFile; break;
                    case CtrlOperationType.kReadingFile: lRes = LogicOperationType.kReadingFile; break;
                    case CtrlOperationType.kSync: lRes = LogicOperationType.kSync; break;
                    case CtrlOperationType.kMoveWhithEditVersions: lRes = LogicOperationType.kMoveWhithEditVersions; break;
                    case CtrlOperationType.kDelWhithEditVersions: lRes = LogicOperationType.kDelWhithEditVersions; break;
                    case CtrlOperationType.kRevert: lRes = LogicOperationType.kRevert; break;
                    default: lRes = LogicOperationType.kTypeUnknown; break;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lRes;
        }


        /// <summary>
        /// Inverse of ConvertCtrlOperationStatus. Both switches list the same six members, from
        /// kFailed to kCanceling, so the pair must be changed together to stay reversible.
        /// </summary>
        public CtrlOperationStatus ConvertLogicOperationStatus(LogicOperationStatus _status)
        {
            CtrlOperationStatus lRes = CtrlOperationStatus.kStatusUnknown;
            try
            {
                switch (_status)
                {
                    case LogicOperationStatus.kFailed: lRes = CtrlOperationStatus.kFailed; break;
                    case LogicOperationStatus.kFinished: lRes = CtrlOperationStatus.kFinished; break;
                    case LogicOperationStatus.kInProgress: lRes = CtrlOperationStatus.kInProgress; break;
                    case LogicOperationStatus.kStatusUnknown: lRes = CtrlOperationStatus.kStatusUnknown; break;
                    case LogicOperationStatus.kWaiting: lRes = CtrlOperationStatus.kWaiting; break;
                    case LogicOperationStatus.kCanceling: lRes = CtrlOperationStatus.kCanceling; break;
                    default: lRes = CtrlOperationStatus.kStatusUnknown; break;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lRes;
        }

        /// <summary>
        /// Inverse of ConvertCtrlOperationType over the same seven members, from kTypeUnknown to
        /// kRevert; member names are used exactly as the enums spell them.
        /// </summary>
        public CtrlOperationType ConvertLogicOperationType(LogicOperationType _type)
        {
            CtrlOperationType lRes = CtrlOperationType.kTypeUnknown;
            try
            {
                switch (_type)
                {
                    case LogicOperationType.kTypeUnknown: lRes = CtrlOperationType.kTypeUnknown; break;
                    case LogicOperationType.kWritingFile: lRes = CtrlOperationType.kWritingFile; break;
                    case LogicOperationType.kReadingFile: lRes = CtrlOperationType.kReadingFile; break;
                    case LogicOperationType.kSync: lRes = CtrlOperationType.kSync; break;
                    case LogicOperationType.kMoveWhithEditVersions: lRes = CtrlOperationType.kMoveWhithEditVersions; break;
                    case LogicOperationType.kDelWhithEditVersions: lRes = CtrlOperationType.kDelWhithEditVersions; break;
                    case LogicOperationType.kRevert: lRes = CtrlOperationType.kRevert; break;
                    default: lRes = CtrlOperationType.kTypeUnknown; break;

                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lRes;
        }

        /// <summary>
        /// Log category used by all four catch blocks. It is set by the field initializer before
        /// any method is called.
        /// </summary>
        protected string m_LogType = "WaitingFormEnumConversionInternalStatic";

      
    }

   
}
