/*
 * Builds and parses metadata change notifications about columns, combos, values, user fields and
 * profiles. Outbound, each BroadCast method asks its MakeFrame helper for an object array: the
 * 0x9E byte, then the command code, then the arguments. It passes that array to the inherited
 * Encode and, when the result is OK, queues the bytes on the parent object given to the
 * constructor. Inbound, DataReceived masks the command byte, decodes the argument layout expected
 * for that command, and raises either a data event or an error event through the static
 * IpClientMetadataNotifyStatic notifier. The send and receive layouts must stay in step for each
 * command.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    internal class IpClientMetadataNotify : IpdpEncoder, ILogicIpClientMetadataNotify
    {
        // Command codes of this family (values as in the older CAVSP part 008; codes it lacks follow its last one).
        internal static class IpdpDefine
        {
            /// <summary>
            /// Each code is compared in DataReceived with the received command after masking with
            /// 0x7F, so every code must stay below 0x80 to be reachable. The same constants are
            /// written as the second array element by the MakeFrame helpers.
            /// </summary>
            internal const byte CMD_COLUMN_ADDED_V1 = 1, CMD_COLUMN_ALTERED_V1 = 2, CMD_COLUMN_REMOVED_V1 = 3,
                CMD_COMBO_UPDATED_V1 = 4, CMD_VALUES_UPDATED = 5, CMD_UF_ADDED_V1 = 6, CMD_PROFILE_ADDED_V1 = 7,
                CMD_PROFILE_DELETED_V1 = 8;
        }

        #region Memebers

        /// <summary>
        /// Set once in the constructor and used by every BroadCast method to queue encoded frames.
        /// If it were null, the EnqueueData call would throw inside the try block and the caller
        /// would get NOT_OK.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent = null;

        #endregion Memebers

        #region CTOR

        /// <summary>
        /// Constructeur
        /// </summary>
        public IpClientMetadataNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // The same parent is also handed to the IpdpEncoder base constructor, so encoding and
            // queuing share one object.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #endregion CTOR

        #region ILogicIpClientMetadataNotify

        #region Methods

        /// <summary>
        /// Returns true when nobody listens for data or when the data event was raised. Returns
        /// false when decoding failed or the command is unknown, whether or not an error listener
        /// received the failure.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> l_ReturnCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] l_ParametreReceive = null;

            // Without a data listener nothing is decoded and the buffer counts as handled, so
            // error listeners alone never see failures that arrive while no data listener is
            // attached.
            if (false == LogicStaticInternal.Instance.IpClientMetadataNotifyStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // The top bit of the command byte is cleared before matching, so a received 0x85
            // becomes 0x05 and is handled as CMD_VALUES_UPDATED.
            switch (_CDataBufferIn.Commande & 0x7F)
            {
                case IpdpDefine.CMD_COLUMN_ADDED_V1:
                case IpdpDefine.CMD_COLUMN_ALTERED_V1:
                case IpdpDefine.CMD_COLUMN_REMOVED_V1:
                                // Column added, altered and removed share one layout: an Int32
                                // followed by a String, in the same order that their MakeFrame
                                // helpers fill elements 2 and 3. The leading Decode arguments are
                                // identical in every case.
                                l_ReturnCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                                Ipdp_Int32,
                                Ipdp_String);
                        l_ParametreReceive = l_ReturnCode.ReturnValue;
                    break;
                case IpdpDefine.CMD_COMBO_UPDATED_V1:
                                // Combo updated carries two Int32 values, in the UFID then
                                // ProfileID order written by MakeFrame_CMD_COMBO_UPDATED_V1.
                                l_ReturnCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                                Ipdp_Int32,
                                Ipdp_Int32);
                        l_ParametreReceive = l_ReturnCode.ReturnValue;
                    break;
                case IpdpDefine.CMD_VALUES_UPDATED:
                                // The first Int32 is the profile type that
                                // MakeFrame_VALUES_UPDATED casts to int, so listeners receive a
                                // plain int, not the ProfileType enum.
                                l_ReturnCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                                Ipdp_Int32,
                                Ipdp_Int32);
                        l_ParametreReceive = l_ReturnCode.ReturnValue;
                    break;
                case IpdpDefine.CMD_UF_ADDED_V1:
                            // User field added, profile added and profile deleted each carry one
                            // Int32, the profile id their MakeFrame helpers place at index 2.
                            l_ReturnCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                        Ipdp_Int32);
                        l_ParametreReceive = l_ReturnCode.ReturnValue;
                        break;
                case IpdpDefine.CMD_PROFILE_ADDED_V1:
                            l_ReturnCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                        Ipdp_Int32);
                        l_ParametreReceive = l_ReturnCode.ReturnValue;
                        break;
                case IpdpDefine.CMD_PROFILE_DELETED_V1:
                            l_ReturnCode = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                        Ipdp_Int32);
                        l_ParametreReceive = l_ReturnCode.ReturnValue;
                        break;
				default:
					// The parameters stay null and the code is no longer OK, so only the error
					// path below can run for an unknown command.
					l_ReturnCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
					break;
			}
			// The data event is raised only after a successful decode. Its event data carries the
			// masked command, a message info built from the buffer's machine, application,
			// timestamp and ticket fields, and the decoded array.
			if (LogicStaticInternal.Instance.IpClientMetadataNotifyStatic.IsSomeoneListeningDataReceived() == true &&
				(ReturnCode)l_ReturnCode == ReturnCode.OK)
			{
				LogicStaticInternal.Instance.IpClientMetadataNotifyStatic.RaiseEventDataReceived(
					this, FactoryPrivate.Instance.CreateILogicEventData(
							(_CDataBufferIn.Commande & 0x7F),
							LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID,
							ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
							_CDataBufferIn.HasTimeStamp,
							FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
							_CDataBufferIn.Ticket),
						l_ParametreReceive));

				return true;
			}
			else if (LogicStaticInternal.Instance.IpClientMetadataNotifyStatic.IsSomeoneListeningDataReceivedError())
			{
				// The error event's payload is not the decoded values: it is a one-element array
				// holding the ReturnCodeGeneric result itself, so listeners read the failure code
				// from index 0.
				l_ParametreReceive = new object[] { l_ReturnCode };

				LogicStaticInternal.Instance.IpClientMetadataNotifyStatic.RaiseEventDataReceivedError(
					this, FactoryPrivate.Instance.CreateILogicEventData(
							(_CDataBufferIn.Commande & 0x7F),
							LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID,
							ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
							_CDataBufferIn.HasTimeStamp,
							FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
							_CDataBufferIn.Ticket),
					l_ParametreReceive));
			}

			// Reached on every failed decode or unknown command, whether or not the error event
			// was raised.
			return false;
		}

        /// <summary>
        /// Broadcast the Ip-Director server about column added.
        /// </summary>
        /// <param name="_UFID">The id of the column</param>
        /// <param name="_UFFieldName">The id of the user field to update (if ILgoic_Profile.ILogic_UF)</param>
        /// <returns>return OK if broadcast was)</returns>
        public ReturnCode BroadCastColumnAdded(int _UFID, string _UFFieldName)
        {
            // Each BroadCast method follows the same sequence: build the array, Encode it, then
            // enqueue. A non-OK Encode result is returned unchanged, and any exception becomes
            // NOT_OK without being logged.
            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] l_Parametre = null;
            byte[] l_TabOut = null;

            try
            {
                MakeFrame_CMD_COLUMN_ADDED_V1(out l_Parametre,
                    _UFID, _UFFieldName);
                // Remplissage de la trame logique
                ReturnCodeGeneric<byte[]> l_RetCode = Encode(true, l_Parametre);
                // Relies on the conversion from ReturnCodeGeneric<byte[]> to ReturnCode, so only
                // the status is compared below while l_RetCode keeps the encoded bytes.
                l_ReturnCode = l_RetCode;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    l_TabOut = l_RetCode.ReturnValue;

                    // OK here means the frame was passed to the parent's EnqueueData; this method
                    // waits for no reply.
                    m_LogicIpdp_Parent.EnqueueData(
                                InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", l_TabOut));
                    return ReturnCode.OK;
                }
                return l_ReturnCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        // The remote_procedure_id MIRS is 0x9E
        private void MakeFrame_CMD_COLUMN_ADDED_V1(out object[] _rParam,
            int _UFID, string _UFFieldName)
        {
            // Layout is [0x9E, CMD_COLUMN_ADDED_V1, UFID, field name]. The int must come before
            // the string to match the Int32 then String decode in DataReceived.
            _rParam = new object[4];

            _rParam[0] = (byte)0x9E;
            _rParam[1] = (byte)IpdpDefine.CMD_COLUMN_ADDED_V1;
            _rParam[2] = _UFID;
            _rParam[3] = _UFFieldName;
        }

        /// <summary>
        /// Broadcast the Ip-Director server about profile added.
        /// </summary>
        /// <param name="_ProfileID">The id of the profile</param>
        /// <returns>return OK if broadcast was)</returns>
        public ReturnCode BroadCastProfileAdded(int _ProfileID)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] l_Parametre = null;
            byte[] l_TabOut = null;

            try
            {
                // Profile added sends one argument, so its array has three elements and is decoded
                // as a single Int32.
                MakeFrame_CMD_PROFILE_ADDED_V1(out l_Parametre,
                    _ProfileID);
                // Remplissage de la trame logique
                ReturnCodeGeneric<byte[]> l_RetCode = Encode(true, l_Parametre);
                l_ReturnCode = l_RetCode;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    l_TabOut = l_RetCode.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                                InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", l_TabOut));
                    return ReturnCode.OK;
                }
                return l_ReturnCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        // The remote_procedure_id MIRS is 0x9E
        private void MakeFrame_CMD_PROFILE_ADDED_V1(out object[] _rParam,
            int _ProfileID)
        {
            // Layout is [0x9E, CMD_PROFILE_ADDED_V1, ProfileID]. For example, ProfileID 42 gives {
            // 0x9E, 7, 42 }.
            _rParam = new object[3];

            _rParam[0] = (byte)0x9E;
            _rParam[1] = (byte)IpdpDefine.CMD_PROFILE_ADDED_V1;
            _rParam[2] = _ProfileID;
        }

        /// <summary>
        /// Broadcast the Ip-Director server about profile deleted.
        /// </summary>
        /// <param name="_ProfileID">The id of the profile that was deleted</param>
        /// <returns>return OK if broadcast was)</returns>
        public ReturnCode BroadCastProfileDeleted(int _ProfileID)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] l_Parametre = null;
            byte[] l_TabOut = null;

            try
            {
                // Same sequence as the other broadcasts; only the command code written by the
                // helper differs from BroadCastProfileAdded.
                MakeFrame_CMD_PROFILE_DELETED_V1(out l_Parametre,
                    _ProfileID);
                // Remplissage de la trame logique
                ReturnCodeGeneric<byte[]> l_RetCode = Encode(true, l_Parametre);
                l_ReturnCode = l_RetCode;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    l_TabOut = l_RetCode.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                                InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", l_TabOut));
                    return ReturnCode.OK;
                }
                return l_ReturnCode;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        // The remote_procedure_id MIRS is 0x9E
        private void MakeFrame_CMD_PROFILE_DELETED_V1(out object[] _rParam,
            int _ProfileID)
        {
            // Layout is [0x9E, CMD_PROFILE_DELETED_V1, ProfileID], identical in shape to the
            // profile-added frame.
            _rParam = new object[3];

            _rParam[0] = (byte)0x9E;
            _rParam[1] = (byte)IpdpDefine.CMD_PROFILE_DELETED_V1;
            _rParam[2] = _ProfileID;
        }

		/// <summary>
		/// Broadcast the Ip-Director server about user field added to a profile.
		/// </summary>
		/// <returns>return OK if broadcast was)</returns>
		public ReturnCode BroadCastUFAddedToProfile(int _ProfileID)
		{
			ReturnCode l_ReturnCode = ReturnCode.OK;
			object[] l_Parametre = null;
			byte[] l_TabOut = null;

			try
			{
				// The one argument sent is the profile id; no user field id goes into this frame.
				MakeFrame_CMD_UF_ADDED_V1(out l_Parametre,
					_ProfileID);
				// Remplissage de la trame logique
				ReturnCodeGeneric<byte[]> l_RetCode = Encode(true, l_Parametre);
				l_ReturnCode = l_RetCode;
				if (l_ReturnCode == ReturnCode.OK)
				{
					l_TabOut = l_RetCode.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(
								InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", l_TabOut));
					return ReturnCode.OK;
				}
				return l_ReturnCode;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Builds [0x9E, CMD_UF_ADDED_V1, ProfileID]. The three elements match the single Int32
		/// decode for this command in DataReceived.
		/// </summary>
		private void MakeFrame_CMD_UF_ADDED_V1(out object[] _rParam,
			int _ProfileID)
		{
			_rParam = new object[3];

			_rParam[0] = (byte)0x9E;
			_rParam[1] = (byte)IpdpDefine.CMD_UF_ADDED_V1;
			_rParam[2] = _ProfileID;
		}

		/// <summary>
		/// Broadcast the Ip-Director server about column removed.
		/// </summary>
		/// <param name="_UFID">The id of the column</param>
		/// <param name="_UFFieldName">The id of the user field to update (if ILgoic_Profile.ILogic_UF)</param>
		/// <returns>return OK if broadcast was)</returns>
		public ReturnCode BroadCastColumnRemoved(int _UFID, string _UFFieldName)
		{
			ReturnCode l_ReturnCode = ReturnCode.OK;
			object[] l_Parametre = null;
			byte[] l_TabOut = null;

			try
			{
				// Sends the same int and string pair as the column-added broadcast, told apart
				// only by the command code.
				MakeFrame_CMD_COLUMN_REMOVED_V1(out l_Parametre,
					_UFID, _UFFieldName);
				// Remplissage de la trame logique
				ReturnCodeGeneric<byte[]> l_RetCode = Encode(true, l_Parametre);
				l_ReturnCode = l_RetCode;
				if (l_ReturnCode == ReturnCode.OK)
				{
					l_TabOut = l_RetCode.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(
								InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", l_TabOut));
					return ReturnCode.OK;
				}
				return l_ReturnCode;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		// The remote_procedure_id MIRS is 0x9E
		private void MakeFrame_CMD_COLUMN_REMOVED_V1(out object[] _rParam,
			int _UFID, string _UFFieldName)
		{
			// Layout is [0x9E, CMD_COLUMN_REMOVED_V1, UFID, field name], the same shape as the
			// added and altered frames.
			_rParam = new object[4];

			_rParam[0] = (byte)0x9E;
			_rParam[1] = (byte)IpdpDefine.CMD_COLUMN_REMOVED_V1;
			_rParam[2] = _UFID;
			_rParam[3] = _UFFieldName;
		}

		/// <summary>
		/// Broadcast the Ip-Director server about column altered.
		/// </summary>
		/// <param name="_UFID">The id of the column</param>
		/// <param name="_UFFieldName">The id of the user field to update (if ILgoic_Profile.ILogic_UF)</param>
		/// <returns>return OK if broadcast was)</returns>
		public ReturnCode BroadCastColumnAltered(int _UFID, string _UFFieldName)
		{
			ReturnCode l_ReturnCode = ReturnCode.OK;
			object[] l_Parametre = null;
			byte[] l_TabOut = null;

			try
			{
				// Sends the same pair as the other column broadcasts, with CMD_COLUMN_ALTERED_V1
				// as the code.
				MakeFrame_CMD_COLUMN_ALTERED_V1(out l_Parametre,
					_UFID, _UFFieldName);
				// Remplissage de la trame logique
				ReturnCodeGeneric<byte[]> l_RetCode = Encode(true, l_Parametre);
				l_ReturnCode = l_RetCode;
				if (l_ReturnCode == ReturnCode.OK)
				{
					l_TabOut = l_RetCode.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(
								InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", l_TabOut));
					return ReturnCode.OK;
				}
				return l_ReturnCode;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		// The remote_procedure_id MIRS is 0x9E
		private void MakeFrame_CMD_COLUMN_ALTERED_V1(out object[] _rParam,
			int _UFID, string _UFFieldName)
		{
			// Layout is [0x9E, CMD_COLUMN_ALTERED_V1, UFID, field name].
			_rParam = new object[4];

			_rParam[0] = (byte)0x9E;
			_rParam[1] = (byte)IpdpDefine.CMD_COLUMN_ALTERED_V1;
			_rParam[2] = _UFID;
			_rParam[3] = _UFFieldName;
		}

		/// <summary>
		/// Broadcast the Ip-Director server about column combo updated.
		/// </summary>
		/// <param name="_UFID">The id of the column</param>
		/// <returns>return OK if broadcast was)</returns>
		public ReturnCode BroadCastComboUpdated(int _UFID, int _ProfileID)
		{
			ReturnCode l_ReturnCode = ReturnCode.OK;
			object[] l_Parametre = null;
			byte[] l_TabOut = null;

			try
			{
				// UFID is written before ProfileID, and receivers get them at indexes 0 and 1 of
				// the decoded array in that order.
				MakeFrame_CMD_COMBO_UPDATED_V1(out l_Parametre, _UFID, _ProfileID);
				// Remplissage de la trame logique
				ReturnCodeGeneric<byte[]> l_RetCode = Encode(true, l_Parametre);
				l_ReturnCode = l_RetCode;
				if (l_ReturnCode == ReturnCode.OK)
				{
					l_TabOut = l_RetCode.ReturnValue;

					m_LogicIpdp_Parent.EnqueueData(
								InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", l_TabOut));
					return ReturnCode.OK;
				}
				return l_ReturnCode;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		// The remote_procedure_id MIRS is 0x9E
		private void MakeFrame_CMD_COMBO_UPDATED_V1(out object[] _rParam,
			int _UFID, int _ProfileID)
		{
			// Both arguments are ints, so the frame for UFID 3 and profile 8 is { 0x9E, 4, 3, 8 }.
			_rParam = new object[4];

			_rParam[0] = (byte)0x9E;
			_rParam[1] = (byte)IpdpDefine.CMD_COMBO_UPDATED_V1;
        _rParam[2] = _UFID;
        _rParam[3] = _ProfileID;
    }

    /// <summary>
    /// Broadcast the Ip-Director server about values updated.
    /// </summary>
    /// <param name="_Type">profile type</param>
    /// <param name="_ObjectID">the id of the object (profile , UF) </param>
    /// <returns>return OK if broadcast was)</returns>
    public ReturnCode BroadCastValuesUpdated(TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ProfileType _Type, int _ObjectID)
    {
        // Unlike the other broadcasts, this one logs exceptions and returns Encode's status after
        // enqueuing instead of returning OK directly.
        ReturnCode l_ReturnCode = ReturnCode.OK;

        try
        {
            object[] l_Parametre = null;
            byte[] l_TabOut = null;
            MakeFrame_VALUES_UPDATED(out l_Parametre, _Type, _ObjectID);
            // Remplissage de la trame logique
            ReturnCodeGeneric<byte[]> l_RetCode = Encode(true, l_Parametre);
            l_ReturnCode = l_RetCode;
            // The enqueue depends on the code's conversion to bool rather than on a direct
            // comparison with ReturnCode.OK.
            if ((bool)l_ReturnCode)
            {
                l_TabOut = l_RetCode.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(
                            InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", l_TabOut));
            }
        }
        catch (Exception _ex)
        {
            // Logged under the encoder's log type before the result is set to NOT_OK.
            TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, _ex);
            l_ReturnCode = ReturnCode.NOT_OK;
        }

        return l_ReturnCode;
    }

    // The remote_procedure_id MIRS is 0x9E
    private void MakeFrame_VALUES_UPDATED(out object[] _rParam,
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ProfileType _Type, int _ObjectID)
    {
        // The array is allocated before the try block, so _rParam is always assigned. If a later
        // step throws, the catch logs it and the elements not yet set stay null.
        _rParam = new object[4];

        try
        {
            _rParam[0] = (byte)0x9E;
            _rParam[1] = (byte)IpdpDefine.CMD_VALUES_UPDATED;
            // The enum is cast to int so the frame carries an Int32, which DataReceived decodes as
            // the first of two Int32 values.
            _rParam[2] = (int)_Type;
            _rParam[3] = _ObjectID;
        }
        catch (System.Exception _ex)
        {

            // The exception is logged and not rethrown, so BroadCastValuesUpdated still goes on to
            // call Encode with whatever the array holds.
            TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, _ex);

        }
    }

    #endregion Methods

    #endregion ILogicIpClientMetadataNotify
}
}
