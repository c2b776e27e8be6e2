/*
 * Holds a control-layer copy of a logic-layer error code: its message level, numeric code and
 * retry flag. From fills the fields, converting the level enum and copying the other two values.
 * Each property setter raises a change notification only when the stored value actually differs.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicErrorServer;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class ErrorCode : DataBase<ICtrlErrorCode,ILogicErrorCode>, ICtrlErrorCodeInternal
    {
        #region members
        private CtrlUserMessageType m_Level;
        private int m_CodeNumber;
        private bool m_CanRetry;
        #endregion

        #region properties

        public bool CanRetry
        {
            get
            {
                return (m_CanRetry);
            }
            set
            {
                // Comparing before assigning means repeated loads of the same value don't fire
                // PropertyChanged; setting CanRetry to true twice notifies once.
                if (m_CanRetry != value)
                {
                    m_CanRetry = value; OnPropertyChanged("CanRetry");
                }
            }
        }

        public int CodeNumber
        {
            get
            {
                return (m_CodeNumber);
            }
            set
            {
                if (m_CodeNumber != value)
                {
                    m_CodeNumber = value; OnPropertyChanged("CodeNumber");
                }
            }
        }

        public CtrlUserMessageType Level
        {
            get
            {
                return (m_Level);
            }
            set
            {
                if (m_Level != value)
                {
                    m_Level = value; OnPropertyChanged("Level");
                }
            }
        }
        #endregion

        #region methods

        public override void From(ILogicErrorCode _obj)
        {
            try
            {
                // Level is converted first. If the conversion or a null _obj throws, the remaining
                // fields keep their earlier values and the exception is only logged, not rethrown.
                Level = CtrlStaticInternal.Instance.ErrorManagerEnumConversion.ConvertLogicLogicUserMessageType(_obj.Level);
                CodeNumber = _obj.CodeNumber;
                CanRetry = _obj.CanRetry;
            }
            catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(c, ex); }
        }


        #endregion
    }
}
