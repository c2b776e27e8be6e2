/*
 * Holds one error message on the controller side as a bindable object and fills it from the
 * logic-layer ILogicErrorMsg. Each setter raises a change notification only when the new value
 * differs from the stored one. From copies every field, converting the level enum and filling the
 * nested error code in place. Equals compares against a logic message by date, error key code,
 * parameter array and text. Exceptions in From and Equals are logged rather than rethrown.
 */
using System;

using ILogicErrorServer = TORBETOR.IPDirector.Logic.LogicErrorServer;
using ILogicErrorCode = TORBETOR.IPDirector.Logic.LogicErrorServer.ILogicErrorCode;
using ILogicError = TORBETOR.IPDirector.Logic.LogicErrorServer.ILogicErrorMsg;

using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement;

using TORBETOR.IPDirector.Infrastructure;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// The second DataBase type argument is the logic message type that From accepts and that
    /// Equals compares against.
    /// </summary>
    internal class ErrorMsg : DataBase<ICtrlErrorMsg, ILogicErrorServer.ILogicErrorMsg>, ICtrlErrorMsgInternal
    { 
        #region [Accessor properties]
        bool m_AcceptBroacast;
        public bool AcceptBroacast 
        {
            get
            {
                return m_AcceptBroacast;
            }
            set
            {
                if (m_AcceptBroacast != value)
                {
                    m_AcceptBroacast = value;
                    OnPropertyChanged("AcceptBroacast");
                }
            }
        }

        string m_Caption;
        public string Caption 
        {
            get
            {
                return m_Caption;
            }
            set
            {
                if (m_Caption != value)
                {
                    m_Caption = value;
                    OnPropertyChanged("Caption");
                }
            }
        }

        DateTime m_Date;
        public DateTime Date 
        {
            get
            {
                return m_Date;
            }
            set
            {
                if (m_Date != value)
                {
                    m_Date = value;
                    OnPropertyChanged("Date");
                }
            }
        }

        /// <summary>
        /// Equals reads KeyCode from this value on both sides, so a null Error on either message
        /// makes Equals return false through its catch.
        /// </summary>
        InfraLibrary.IInfraErrorMessage m_Error;
        public InfraLibrary.IInfraErrorMessage Error 
        {
            get
            {
                return m_Error;
            }
            set
            {
                if (m_Error != value)
                {
                    m_Error = value;
                    OnPropertyChanged("Error");
                }
            }
        }

        string m_ErrorMessage;
        public string ErrorMessage 
        {
            get
            {
                return m_ErrorMessage;
            }
            set
            {
                if (m_ErrorMessage != value)
                {
                    m_ErrorMessage = value;
                    OnPropertyChanged("ErrorMessage");
                }
            }
        }

        /// <summary>
        /// Kept as the internal interface so From can fill it through the internal From contract.
        /// </summary>
        ICtrlErrorCodeInternal m_ErrorCode;
        public ICtrlErrorCode ErrorCode 
        {
            get
            {
                return m_ErrorCode;
            }
            set
            {
                if (m_ErrorCode != value)
                {
                    // The cast means assigning an ICtrlErrorCode that lacks the internal interface
                    // throws InvalidCastException; null passes the cast and clears the field.
                    m_ErrorCode = (ICtrlErrorCodeInternal)value;
                    OnPropertyChanged("ErrorCode");
                }
            }
        }

        CtrlUserMessageType m_Level;
        public CtrlUserMessageType Level
        {
            get
            {
                return m_Level;
            }
            set
            {
                if (m_Level != value)
                {
                    m_Level = value;
                    OnPropertyChanged("Level");
                }
            }
        }

        /// <summary>
        /// The field name differs from the property: LogType reads and writes m_LogTypeSource.
        /// </summary>
        string m_LogTypeSource;
        public string LogType 
        {
            get
            {
                return m_LogTypeSource;
            }
            set
            {
                if (m_LogTypeSource != value)
                {
                    m_LogTypeSource = value;
                    OnPropertyChanged("LogType");
                }
            }
        }

        int m_MulticamErrorCode;
        public int MulticamErrorCode 
        {
            get
            {
                return m_MulticamErrorCode;
            }
            set
            {
                if (m_MulticamErrorCode != value)
                {
                    m_MulticamErrorCode = value;
                    OnPropertyChanged("MulticamErrorCode");
                }
            }
        }

        /// <summary>
        /// Change detection compares array references, so a new array with the same items still
        /// notifies, while editing items of the current array does not.
        /// </summary>
        object[] m_Params;
        public object[] Params 
        {
            get 
            { 
                return m_Params;
            }
            set
            {
                if (m_Params != value)
                {
                    m_Params = value;
                    OnPropertyChanged("Params");
                }
            }
        }

        Guid m_Source;
        public Guid Source 
        {
            get
            {
                return m_Source;
            }
            set
            {
                if (m_Source != value)
                {
                    m_Source = value;
                    OnPropertyChanged("Source");
                }
            }
        }

        bool m_IsAcked;
        public bool IsAcked 
        {
            get 
            {
                return m_IsAcked;
            }
            set 
            {
                if (m_IsAcked != value)
                {
                    m_IsAcked = value;
                    OnPropertyChanged("IsAcked");
                }
            }
        }
        #endregion

        #region [Constructor/Destructor]
        /// <summary>
        /// Constructor 
        /// </summary>
        public ErrorMsg()
        {
            // Create sub-class
            ErrorCode = CtrlFactory.Instance.CreateICtrlErrorCode(c);
        }
        #endregion

        #region [Public methods]
        /// <summary>
        /// Convert an ILogicErrorMsg into an ICtrlErrorMsgInternal
        /// </summary>
        /// <param name="_obj">ILogicErrorMsg object to convert</param>
        public override void From(ILogicErrorServer.ILogicErrorMsg _obj)
        {
            // Fields are copied in this order. If one step throws, the exception is logged and the
            // later fields keep their previous values.
            try
            {
                // Copy properties
                Source = _obj.Source;
                Params = _obj.Params;
                MulticamErrorCode = _obj.MulticamErrorCode;
                LogType = _obj.LogType;
                // Level is not copied as is: the logic value passes through the shared conversion
                // helper to become a CtrlUserMessageType.
                Level = CtrlStaticInternal.Instance.ErrorManagerEnumConversion.ConvertLogicLogicUserMessageType(_obj.Level);
                // if errorCode != null i send it into sub-class internal data
                if (_obj.ILogicErrorCode != null)
                {
                    // Reuses the existing error code object and creates one only when it was
                    // cleared earlier; the logic error code is then copied into it in place. When
                    // the source has none, the field is cleared directly, so no "ErrorCode" change
                    // notification is raised for that case.
                    if (m_ErrorCode == null)
                        ErrorCode = CtrlFactory.Instance.CreateICtrlErrorCode(c);
                    ((ICtrlDataBaseInternal<ILogicErrorCode>)m_ErrorCode).From(_obj.ILogicErrorCode);
                }
                else
                    m_ErrorCode = null;
                ErrorMessage = _obj.ErrorMessage;
                Error = _obj.Error;
                Date = _obj.Date;
                Caption = _obj.Caption;
                AcceptBroacast = _obj.AcceptBroacast;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(c, ex);
            }
        }
        #endregion

        #region [Methods IEquatable]
        /// <summary>
        /// Equal only when Date, Error.KeyCode, the Params array reference and ErrorMessage all
        /// match; Caption, Level, Source, LogType and the other fields are ignored. Params uses
        /// reference equality, so two messages whose parameter values match but sit in different
        /// arrays compare unequal. Any exception is logged and the result is false.
        /// </summary>
        public bool Equals(ILogicErrorServer.ILogicErrorMsg other)
        {
            try
            {
                return m_Date == other.Date && this.Error.KeyCode == other.Error.KeyCode  && this.Params == (object[])other.Params && this.ErrorMessage == other.ErrorMessage;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(c, ex);
            }
            // Default value to false
            return false;
        }
        #endregion
    }
}
