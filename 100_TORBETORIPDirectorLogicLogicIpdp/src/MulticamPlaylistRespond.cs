/*
 * Decodes incoming create-playlist replies of the multicam playlist family and reports them as
 * events through the MulticamPlaylistRespondStatic hub of LogicStaticInternal. DataReceived picks
 * a decoder descriptor by the buffer's command byte and calls the inherited Decode. It then raises
 * either the data event with the decoded objects or the error event with the status. The parent
 * passed to the constructor goes to the base encoder and is also stored in m_LogicIpdp_Parent.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    internal class MulticamPlaylistRespond : IpdpEncoder, ILogicMulticamPlaylistRespond
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class IpdpCmdSetType
        {
            /// <summary>
            /// Only 1 and 4 are recognised, so a reply with command 2 or 3 is reported as
            /// IPDP_UNKNOWN_REPLY_TYPE.
            /// </summary>
            internal const byte CMD_REPLY_CREATE_PLAYLIST_V1 = 1, CMD_REPLY_CREATE_PLAYLIST_V2 = 4;
        }

        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent = null;

        public MulticamPlaylistRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #region Sending data method

        #endregion

        #region Receiving data method
        /// <summary>
        /// Returns true when nobody listens, skipping decoding, or when the reply was published.
        /// Returns false after an unknown command or a failed decode, even when no error listener
        /// is registered.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> retCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK);
            object[] rParam = null;

            if (LogicStaticInternal.Instance.MulticamPlaylistRespondStatic.IsSomeoneListeningDataReceived() == false)
            {
                return true;
            }

            byte cmd = _CDataBufferIn.Commande;

            switch (cmd)
            {
                case (byte)IpdpCmdSetType.CMD_REPLY_CREATE_PLAYLIST_V1:
                    // A version 1 reply is decoded with the playlists descriptor, and zeros are
                    // passed for machine, application and ticket.
                    retCode = Decode(0, 0, 0, false, _CDataBufferIn,
                                     Ipdp_Playlists);
                    rParam = retCode.ReturnValue;
                    break;

                case (byte)IpdpCmdSetType.CMD_REPLY_CREATE_PLAYLIST_V2:
                    // Version 2 carries a single UInt16 instead of playlist objects, so listeners
                    // tell the two payload shapes apart by the command byte carried in the event
                    // data.
                    retCode = Decode(0, 0, 0, false, _CDataBufferIn,
                                     Ipdp_UInt16);
                    rParam = retCode.ReturnValue;
                    break;

                default:
                    // Leaves rParam null, and this code ends up in the error event.
                    retCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            if (LogicStaticInternal.Instance.MulticamPlaylistRespondStatic.IsSomeoneListeningDataReceived() && retCode == ReturnCode.OK)
            {
                // Message info is rebuilt from the buffer itself, so it holds the real machine,
                // converted application ID, timestamp and ticket even though Decode was given
                // zeros.
                LogicStaticInternal.Instance.MulticamPlaylistRespondStatic.RaiseEventDataReceived(
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                       LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                                                                       rParam)
                    );

                return true;
            }
            else if (LogicStaticInternal.Instance.MulticamPlaylistRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // -- build error infomation
                rParam = new object[1];
                // The error listener gets the ReturnCodeGeneric itself as the single element and
                // reads the failing code from it.
                rParam[0] = retCode;

                // -- raise error
                LogicStaticInternal.Instance.MulticamPlaylistRespondStatic.RaiseEventDataReceivedError(
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                       LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                                                                       rParam)
                );

            }

            return false;
        }
        #endregion

        /// <summary>
        /// Builds the parameter list for a create-playlist reply: family byte, ticket, then the
        /// command whose reply the decoder reads as a UInt16 (4), and the count of created
        /// playlists.
        /// </summary>
        private void MakeFrame_CMD_REPLY_CREATE_PLAYLIST_V1(out Object[] _rParam, 
                                                             UInt32 _Ticket,
                                                             UInt16 _numPlaylistCreated
                                                             )
        {
            _rParam = new Object[4];

            _rParam[0] = (Byte)LogicIpdpFamily.MulticamPlaylistRespond;
            _rParam[1] = (UInt32)_Ticket;
            _rParam[2] = (Byte)IpdpCmdSetType.CMD_REPLY_CREATE_PLAYLIST_V2;
            _rParam[3] = (UInt16)_numPlaylistCreated;
         }
    }
}
