/*
 * Decodes incoming client-logging messages and builds outgoing association queries. DataReceived
 * reads the command code of an incoming buffer and decodes one of two fixed field layouts into an
 * object array. It hands the result to the data or error event of the shared
 * IpClientLoggingCommandStatic hub, but only when that hub has listeners. The two CheckAssociation
 * overloads fill a five-field parameter array, encode it through the inherited Encode, and queue
 * the bytes on the parent. Each overload returns the ticket that was written into the frame.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicLogging;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Works with two collaborators: the IpdpEncoder base does the field-level encoding and
    /// decoding, and the parent interface supplies tickets and the outgoing queue.
    /// </summary>
    [Serializable]
    internal class IpClientLoggingCommand : IpdpEncoder, ILogicIpClientLoggingCommand
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        // CMD_CHECK_ASSOCIATION is the family byte the query frame starts with (LogicIpdpFamily.IpClientLoggingCommand).
        internal static class TransMessType
        {
            /// <summary>
            /// DataReceived dispatches on the first two codes. The third code is written as field 0
            /// of every outgoing frame.
            /// </summary>
            internal const byte CMD_CLICK_V1 = 1, CMD_CONNECT_V1 = 2, CMD_CHECK_ASSOCIATION = 0x42;
        }

        //--------------
        //- CONSTANTS --
        //--------------
        #region CONSTANTS

        #endregion
        //-----------
        //- FIELDS --
        //-----------
        #region FIELDS

        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;


        #endregion
        //--------------------
        //- CONSTRUCTOR-ETC. -
        //--------------------
        #region CONSTRUCTOR-ETC.

        public IpClientLoggingCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
        {
            // The same parent is given to the base class and kept here, because CheckAssociation
            // needs it for GetNextTicket and EnqueueData.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #endregion
        //----------
        //- PUBIC -
        //----------
        #region PUBIC

        public bool DataReceived(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.IInfraDataBufferIn _CDataBufferIn)
        {
            #region Declaration
            // Starts as OK with a null value, so the unknown-command branch only has to overwrite
            // the code.
            ReturnCodeGeneric<object[]> ErrorCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] lParam = null;
            #endregion Declaration

            // When neither event has a listener, the buffer is not decoded at all and the message
            // counts as handled.
            if (!LogicStaticInternal.Instance.IpClientLoggingCommandStatic.IsSomeoneListeningDataReceived() &&
                !LogicStaticInternal.Instance.IpClientLoggingCommandStatic.IsSomeoneListeningDataReceivedError()) return true;

            #region Decode
            // The command code alone selects the field layout. Any code other than the two known
            // ones goes to the error path.
            switch (_CDataBufferIn.Commande)
            {
                case TransMessType.CMD_CLICK_V1:
                    {
                        // A click message is read as a byte followed by an Int32. The decoded
                        // values keep that order in lParam.
                        ErrorCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn, new IpdpType[] { Ipdp_byte, Ipdp_Int32, });
                        // ReturnValue is taken even if decoding failed, because the error path
                        // below replaces lParam before it is used.
                        lParam = ErrorCode.ReturnValue;
                        break;
                    }
                case TransMessType.CMD_CONNECT_V1:
                    {
                        // A connect message is read as two Int32 values.
                        ErrorCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn, new IpdpType[] { Ipdp_Int32, Ipdp_Int32, });
                        lParam = ErrorCode.ReturnValue;                        
                        break;
                    }
                default:
                    // An unknown command skips the data event and reaches the error notification
                    // with this code.
                    ErrorCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }
            #endregion Decode

            #region Notify
            // The event payload is a two-element array. The first element is the message info,
            // built from the buffer's machine, converted application id, timestamp and ticket. The
            // second element is the decoded lParam.
            if (LogicStaticInternal.Instance.IpClientLoggingCommandStatic.IsSomeoneListeningDataReceived() &&
                ErrorCode == ReturnCode.OK)
            {
                LogicStaticInternal.Instance.IpClientLoggingCommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(
                (byte)_CDataBufferIn.Commande, new object[] { LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket)
                                , lParam }));
                // Returns true after notifying, so the caller sees the message as consumed.
                return true;
            }
            // A message decoded without error that no data listener takes is handled, not an error.
            if (ErrorCode == ReturnCode.OK) return true;
            #endregion Notify

            #region Notify Error
            // If no error listener exists, a failed decode is dropped and only the false result
            // reports it.
            if (LogicStaticInternal.Instance.IpClientLoggingCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // Listeners of the error event receive the ReturnCodeGeneric itself, not any
                // partially decoded values.
                lParam = new object[1];
                lParam[0] = ErrorCode;

                LogicStaticInternal.Instance.IpClientLoggingCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(
                (byte)_CDataBufferIn.Commande, new object[] { LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket)
                                , lParam }));
            }
            #endregion Notify Error
            // Returns false for both unknown commands and failed decodes, whether or not an error
            // event was raised.
            return false;
        }

        #region CheckAssociation

        /// <summary>
        /// Query asset and/or logsheet association
        /// </summary>
        /// <param name="_AssetID">Associated asset id, 0 if no association</param>
        /// <param name="_LogsheetID">Associated logsheet id, 0 if no association</param>
        /// <returns>ReturnCode.OK, otherwise something goes wrong.</returns>
        public ReturnCode CheckAssociation(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetID, int _LogsheetID, out uint _Ticket)
        {
            // The frame is built, encoded and queued in that order. The ticket is reported only
            // once the bytes have been handed to the parent.
            ReturnCode lRC = ReturnCode.OK;
            object[] lParam = null;
            byte[] lBytesOut = null;

            try
            {
                // Builds the frame through the V2 builder: the family byte, a fresh ticket,
                // version byte 2, then the asset id and the logsheet id as Int32 values.
                MakeFrame_CMD_CHECK_ASSOCIATION_V2(out lParam, _AssetID, _LogsheetID);
                ReturnCodeGeneric<byte[]> ErrorCode = Encode(true, lParam);
                // The ReturnCodeGeneric is assigned to a plain ReturnCode, keeping only the code
                // for the check below.
                lRC = ErrorCode;
                if (lRC == ReturnCode.OK)
                {
                    lBytesOut = ErrorCode.ReturnValue;

                    // Send the Command
                    m_LogicIpdp_Parent.EnqueueData(TORBETOR.IPDirector.Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lBytesOut));

                    // Returns the ticket from field 1 of the frame that was just encoded, so the
                    // caller holds the same value that was sent.
                    _Ticket = (uint)lParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // When encoding fails, nothing is queued and the ticket is reported as 0.
                    _Ticket = 0;
                    return lRC;
                }
            }
            catch (System.Exception)
            {
                // Any exception is turned into NOT_OK with ticket 0 instead of propagating to the
                // caller.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds a five-field frame for the typed overload. The layout is the family byte, a
        /// ticket, version byte 2, the association type narrowed to a byte, and one Int32 id.
        /// </summary>
        private void MakeFrame_CMD_CHECK_ASSOCIATION_V1(out object[] _rParam, LogicAssociationType _IdSqlType, int _IdSql)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)TransMessType.CMD_CHECK_ASSOCIATION;
            // Each call takes a new ticket from the parent, so two queries never share one ticket
            // from this builder.
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)2;           // Version V2 pour le moment
            _rParam[3] = (byte)_IdSqlType;  // Extension V2 pour le moment
            _rParam[4] = _IdSql;            // Extension V2 pour le moment
        }

        /// <summary>
        /// Has the same header as the V1 builder, but carries both ids as Int32 instead of a type
        /// byte and one id.
        /// </summary>
        private void MakeFrame_CMD_CHECK_ASSOCIATION_V2(out object[] _rParam, int _AssetID, int _LogsheetID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)TransMessType.CMD_CHECK_ASSOCIATION;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)2;
            _rParam[3] = _AssetID;
            _rParam[4] = _LogsheetID;
        }

        #endregion CheckAssociation

        /// <summary>
        /// Query asset and/or logsheet association
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IdSqlType">Indicates the type of Id Sql : Asset or Logsheet</param>
        /// <param name="_IdSql">_IdSqlType = 0 if no association ; otherwise this is the Id Sql Asset or Logsheet</param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public ReturnCode CheckAssociation(uint _MachineID, LogicSocketStaticType _ApplicationID, LogicAssociationType _IdSqlType, int _IdSql, out uint _Ticket)
        {
            // Follows the same encode, queue and ticket steps as the other overload. Only the
            // frame builder differs.
            ReturnCode lRC = ReturnCode.OK;
            object[] lParam = null;
            byte[] lBytesOut = null;

            try
            {
                // The association type is written as a single byte, so the frame holds only the
                // low eight bits of its value.
                MakeFrame_CMD_CHECK_ASSOCIATION_V1(out lParam, _IdSqlType, _IdSql);
                ReturnCodeGeneric<byte[]> ErrorCode = Encode(true, lParam);
                lRC = ErrorCode;
                if (lRC == ReturnCode.OK)
                {
                    lBytesOut = ErrorCode.ReturnValue;

                    // Send the Command
                    m_LogicIpdp_Parent.EnqueueData(TORBETOR.IPDirector.Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lBytesOut));

                    // Returns the ticket placed in field 1 of the frame, as in the other overload.
                    _Ticket = (uint)lParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return lRC;
                }
            }
            catch (System.Exception)
            {
                // Any exception gives NOT_OK with ticket 0, as in the other overload.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        #endregion PUBIC

        //-------------
        //- PROTECTED -
        //-------------
        #region PROTECTED

        #endregion PROTECTED

        //-----------
        //- PRIVATE -
        //-----------
        #region PRIVATE

        #endregion PRIVATE

        //-------------
        //- INTERNAL --
        //-------------
        #region INTERNAL

        #endregion INTERNAL

        //----------
        //- ENUMS --
        //----------
        #region ENUMS

        #endregion ENUMS

        //--------------
        //- PROPERTIES -
        //--------------
        #region PROPERTIES

        #endregion PROPERTIES

        //------------
        //- CLASSES -
        //------------
        #region CLASSES

        #endregion CLASSES
    }
}
