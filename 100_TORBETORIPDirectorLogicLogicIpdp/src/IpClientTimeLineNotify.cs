/*
 * Translates one family of IPDP timeline notification messages in both directions. Incoming frames
 * are decoded into typed value arrays and raised as events; outgoing notifications are packed into
 * parameter arrays, encoded and queued for sending. DataReceived masks the command byte down to a
 * message number, picks the field layout for that number, decodes the frame through the inherited
 * Decode and reports the result to the listeners on the shared IpClientTimeLineNotifyStatic object
 * of LogicStaticInternal.Instance. Each outgoing notification has a sender addressed to one
 * machine and application, a Broadcast twin that builds an unaddressed buffer, and one private
 * MakeFrame builder shared by both. Every builder writes 0x9A in slot 0 and the message number in
 * slot 1, so the field order a builder writes has to stay in step with the type list the matching
 * switch case passes to Decode. All senders hand finished buffers to the parent supplied at
 * construction, which owns the send queue.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

using TORBETOR.IPDirector.DataAccess.DADataObject;

/***********************************************************************
	DESCRIPTION
 ---------------------------------------------------------------------
	Logic IP Control IpClientTimeLineNotify.cs
  *********************************************************************/
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	#region IpClientTimeLineNotify class definition

	/// <summary>
	/// Encodes and decodes the ipdp timeline notification messages.
	/// </summary>
	[Serializable]
	internal class IpClientTimeLineNotify : IpdpEncoder, ILogicIpClientTimeLineNotify
	{

    #region Members
		/// <summary>
		/// Parent given to the constructor. In this class it is used only to queue encoded buffers
		/// through EnqueueData. The same object is also passed to the IpdpEncoder base constructor,
		/// so the encoder and the senders share one parent.
		/// </summary>
		private TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        #endregion

		#region Constructors and destructors

		/// <summary>
		/// Takes the parent once and gives it to both the base encoder and the private field. This
		/// constructor does not check for null; a null parent would only surface in a sender at
		/// EnqueueData, where the exception is caught and turned into NOT_OK.
		/// </summary>
		public IpClientTimeLineNotify(TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpdpStaticPrivate LogicIpdp_Parent)
			: base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Decodes one received frame and reports it to listeners. It returns true only in two
		/// cases: nobody listens for data on entry, or a data listener received a successfully
		/// decoded message. Unknown message numbers, decode failures and a failed listener test
		/// after decoding all end in false, after the error event is raised if anyone listens for
		/// errors. The input buffer must expose the command byte, machine and application IDs,
		/// timestamp data and ticket, because every one of them is copied into the raised event.
		/// </summary>
		public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{

			// Starts as OK with a null value. Each known case replaces it with the decoder's
			// result; the default case only overwrites its return code, leaving the value null.
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< object[] > _rc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< object[] >(TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK, null);
			// Decoded field values handed to the data event. They stay null for unknown message
			// numbers and are replaced by a one-element error array on the failure path.
			object [] _params = null;

			// Skips all decoding when no data listener is registered, so unwanted frames cost no
			// decoding. Error listeners are not told either in that case, even for an unknown
			// message number.
			if( LogicStaticInternal.Instance.IpClientTimeLineNotifyStatic.IsSomeoneListeningDataReceived() == false)
			{
				// True here means the frame was consumed, not that it was decoded or delivered to
				// anyone.
				return true;
			}

			//On retire le 7ème bit qui pour IPDP veut dire que c'est une commande à retourner
			int _msgId = _CDataBufferIn.Commande & 0x7F;

			//Selon le type de messge, on va le décoder
			switch( _msgId )
			{
				// Message numbers 1 and 2 share one layout, a single LSM serial number, so both
				// fall through to the same Decode call. Listeners tell them apart by the command
				// byte carried in the event. Example: command 0x82 masks to 2 and lands here with
				// the same field list as 1.
				case 1: //Start managing LSM
				case 2: //Stop managing LSM
					// The first three arguments are the same fixed zero and none values in every
					// case of this switch. The fourth is true for messages 1 to 20 and false for
					// 21 to 27. The whole received frame is passed, and the remaining arguments
					// list the field types to read, in order.
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum 	);
					
					// The decoded values come back in the order of the type list, so index 0 is
					// the serial number. If decoding failed the value is still copied here, but
					// the return-code test after the switch keeps it away from the data event.
					_params = _rc.ReturnValue;


					break;


				// Message 3 carries six fields in the order MakeFrame_CMD_ELEM_INSERTED_V1 writes
				// them after its two header slots: serial number, 16-bit timeline number, 32-bit
				// IRQ, signed element ID, 16-bit track and 32-bit ticket.
				case 3: //Elem inserted
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 4 has no serial-number object. The serial travels as a plain 32-bit
				// field in second place, after a 16-bit timeline number, matching the UInt16 then
				// UInt32 written by MakeFrame_CMD_TIMELINE_LSM_CREATED_V1.
				case 4: //Timeline LSM created
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 5 ends with three strings, read in the order the creation builder writes
				// them: name, description, variable ID.
				case 5: //Timeline IP created
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_String,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_String,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_String 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 6 is the only layout here with a Guid field, placed between the numeric
				// timeline ID and the two strings for name and variable ID.
				case 6: //Timeline IP deleted
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Guid,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_String,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_String 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 7 is the longest layout: two 64-bit checksums and a ticket come before
				// three strings. The sending builder writes those strings as name, variable ID,
				// description, so the third decoded string holds the description.
				case 7: //Timeline IP updated
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt64,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt64,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_String,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_String,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_String 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 8 carries a single composite timeline status value. Its inner layout is
				// handled entirely by the encoder's Ipdp_TimelineStatus type.
				case 8: //Timeline IP desynchronized
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_TimelineStatus 	);
					
					_params = _rc.ReturnValue;


					break;


				// Message 9 has three consecutive 16-bit fields after the serial number. The
				// builder fills them with the timeline number, return code and error code, in that
				// order.
				case 9: //Timeline IP error
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 10 places a string between the 16-bit timeline number and the 32-bit
				// ticket.
				case 10: //Timeline IP end replace
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_String,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 11 reads a single type byte before the composite info-copy value, the
				// same order the builder uses.
				case 11: //Timeline IP info copy
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_byte,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_TimelineInfoCopy,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 12 reads the clip identifier as an array of exactly 8 characters instead
				// of an Ipdp_String field. That is why the sender cuts the identifier with
				// ToCharArray(0, 8).
				case 12: //Timeline IP clip deleted
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										new IpdpType(	TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.IpdpEncoderType.Ipdp_achar, 8) 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 13 has no serial number. It starts with a signed timeline ID and a
				// composite operation number, followed by type byte, user, ticket, 16-bit error
				// code and two 32-bit user values.
				case 13: //TL operation failed
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_IpNumOpDB,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_byte,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 14 wraps the element change in one composite notify value between the
				// serial number and the ticket.
				case 14: //Timeline elem updated
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_TimelineNotify,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 15 layout: serial number, signed 16-bit timeline number, signed 32-bit
				// error code and 32-bit ticket.
				case 15: //Timeline preload error
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 16 carries two LSM serial numbers as plain signed 32-bit fields, which
				// is why the builder casts its UInt32 serials to Int32 before encoding. Playlist
				// and timeline numbers follow as two 16-bit values.
				case 16: //Timeline convert playlist done
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 17 reads the flag as a byte. The builder converts its bool with
				// Convert.ToByte, so 1 arrives when the sender's undo flag was true and 0
				// otherwise.
				case 17: //Timeline undo redo done
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_byte,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 18 layout: serial number, 16-bit timeline number, then two 32-bit values
				// that the builder fills with the merged IRQ and the ticket.
				case 18: //Timeline refresh GUI
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 19 holds only IDs and a ticket: new timeline ID, old timeline ID,
				// ticket.
				case 19: //TL made online
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;


				// Message 20 puts the ticket between the error code and the timeline ID, mirroring
				// MakeFrame_CMD_TL_MADE_ONLINE_FAILLED_V1.
				case 20: //TL made online failed
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										true,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32 			);
					
					_params = _rc.ReturnValue;


					break;


				// From message 21 onward the fourth Decode argument is false instead of true. The
				// field list here is a serial number followed by one composite progress value.
				case 21: //Notify GC progress
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										false,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_LsmSerialNum,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_TimelineGCNotify 	);
					
					_params = _rc.ReturnValue;


					break;


				// Message 22 carries only the ticket.
				case 22: //End multiple command
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										false,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt32 			);
					
					_params = _rc.ReturnValue;


					break;

				// Message 23 alternates 16-bit timeline numbers and 32-bit serials for the local
				// and master sides. The serials arrive as Int32 because the builder casts them
				// before encoding.
				case 23: //E2A pull done
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										false,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32 	);
					
					_params = _rc.ReturnValue;


					break;

				// Message 24: signed 32-bit serial followed by a 16-bit timeline number.
				case 24: //E2A start
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										false,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int16 	);
					
					_params = _rc.ReturnValue;


					break;

				// Message 25 reads the commit flag with the encoder's Boolean type, matching the
				// boxed bool its builder stores.
				case 25: //E2A sync slave asked
					_rc = this.Decode(	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										false,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Boolean );
									
					
					_params = _rc.ReturnValue;


					break;


				// Message 26: signed 32-bit serial and a 16-bit error code.
				case 26: //E2A sync failed
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										false,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt16 		);
									
					
					_params = _rc.ReturnValue;


					break;

				// Message 27: signed 32-bit serial, 16-bit channel number and a Boolean lock flag.
				case 27: //E2A lock TLO
					_rc = this.Decode( 	(UInt32)	0,
										(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_APP_NONE,
										(UInt32)	(int)TORBETOR.IPDirector.Logic.LogicIpdp.LogicIpdpDefines.IPDP_MACHINE_NONE,
										false,
										_CDataBufferIn, //Full frame received
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Int32,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_UInt16,
										TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.Ipdp_Boolean 	);
					
					_params = _rc.ReturnValue;


					break;

				// Any other masked number, such as 0 or anything from 28 to 127, is rejected here.
				// The result keeps its null value and gets IPDP_UNKNOWN_REPLY_TYPE, which sends it
				// to the error branch below.
				default:
					_rc.ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
					break;
			}//switch( _msgId )

			//Y a-t-il des clients qui ont besoin d'etre informé d'un evenement envoyé par le lsm
			if( LogicStaticInternal.Instance.IpClientTimeLineNotifyStatic.IsSomeoneListeningDataReceived() &&
				(TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode)_rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
			{
				// Builds the event payload from three parts: the unmasked command byte, a
				// message-info object tagged "LogicIpdp", and the decoded values. The message-info
				// object copies the sender's machine ID, converted application ID, timestamp flag,
				// timestamp and ticket. Listeners therefore see bit 7 of the command byte even
				// though the switch ignored it; for example, 0x83 is reported as 0x83, not 3.
				LogicStaticInternal.Instance.IpClientTimeLineNotifyStatic.RaiseEventDataReceived( this, FactoryPrivate.Instance.CreateILogicEventData( (byte)(_CDataBufferIn.Commande), TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), _params) );
				return true;
			}
			else
			if( LogicStaticInternal.Instance.IpClientTimeLineNotifyStatic.IsSomeoneListeningDataReceivedError() )
			{
				// On failure the decoded values are dropped and replaced by a one-element array
				// holding the result object. Error listeners thus receive the return code rather
				// than partial fields.
				_params = new object[1] ;
				_params[0] = _rc;
				
				// The error event reuses the same message-info construction as the data event, so
				// listeners can match a failure to its machine, application and ticket.
				LogicStaticInternal.Instance.IpClientTimeLineNotifyStatic.RaiseEventDataReceivedError( this, FactoryPrivate.Instance.CreateILogicEventData( (byte)(_CDataBufferIn.Commande), TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),_params)  );
				
			}

			// Reached after raising the error event, and also when neither branch ran, for example
			// a failed decode with no error listener. In both cases the caller sees false.
			return false;

		}//DataReceived( IInfraDataBufferIn _CDataBufferIn )


		/// <summary>
		/// Sends message 1 to one machine and application. Every addressed sender in this class
		/// follows the same steps: build the parameter array, encode it, and only on an OK encoder
		/// result wrap the bytes in a buffer addressed by machine ID and converted application
		/// type, then queue it on the parent. OK means queued, not delivered. An encoder error is
		/// returned as is, and any exception becomes NOT_OK.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode StartManagingLsm(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				// Fills slot 0 with 0x9A, slot 1 with 1 and slot 2 with the serial number. Nothing
				// is validated here, so a null serial reaches the encoder unchanged.
				this.MakeFrame_CMD_START_MANAGING_LSM_TL_V1( out _params, _LsmSerialNum );
				
				// Every sender in this class passes true as the first Encode argument. The encoder
				// turns the parameter array into frame bytes and reports its outcome through the
				// return code, which is checked before anything is queued.
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				// Converts the generic result to its plain return code for the test below; the
				// encoded bytes stay in the generic object.
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					// Only read once the encoder has reported OK, so a failed encode never
					// produces a buffer.
					_outBuffer = _rcg.ReturnValue;

					 // The application type is converted from the logic enum to the socket enum
					 // the infrastructure layer expects before the outgoing buffer is created with
					 // the "LogicIpdp" owner name.
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					// Returned as soon as the buffer is handed to the queue; actual transmission
					// happens later.
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				// Passes the encoder's failure code through unchanged; nothing is queued in this
				// case.
				return _rc;
			}
			catch(System.Exception) 
			{
				// Any exception from building, encoding, buffer creation or queuing is reported
				// only as NOT_OK, and the exception itself is discarded.
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//StartManagingLsm( ... )


		/// <summary>
		/// Sends the same frame as StartManagingLsm, but creates the outgoing buffer with only the
		/// owner name and the bytes, without a machine ID or application type. Where such a buffer
		/// goes is left to the parent's queue. Return codes follow the addressed sender: encoder
		/// errors pass through, exceptions map to NOT_OK.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastStartManagingLsm( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum)
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				// Uses the same builder as the addressed sender, so both paths hand identical
				// parameter arrays to the encoder.
				this.MakeFrame_CMD_START_MANAGING_LSM_TL_V1( out _params, _LsmSerialNum );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				// Same conversion and test as in the addressed sender; a failed encode leaves the
				// queue untouched.
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch(System.Exception) 
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastStartManagingLsm( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum) 


		/// <summary>
		/// Produces the three-slot parameter array for message 1: leading byte 0x9A, message number
		/// 1, serial number. The slot order must match case 1 in DataReceived, which reads only
		/// Ipdp_LsmSerialNum after the header.
		/// </summary>
		private void MakeFrame_CMD_START_MANAGING_LSM_TL_V1(	out object[]							_rParam,
																TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LsmSerialNum)
		{
			_rParam = new object[3] ;
			
			// Every builder in this class writes this same first value. The cast makes the boxed
			// value a byte rather than an int.
			_rParam[0] = (byte)0x9A;
			// Message number 1, the value handled by case 1 of the DataReceived switch.
			_rParam[1] = (byte)1;
			_rParam[2] = _LsmSerialNum; //LsmSerialNum
		}
		
	
		/// <summary>
		/// Addressed sender for message 2. Its flow is the same as StartManagingLsm and only the
		/// builder differs, so a receiver tells start from stop solely by the message number in
		/// slot 1.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode StopManagingLsm(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				// Builds the message 2 array; a null serial is not checked and goes to the encoder
				// as is.
				this.MakeFrame_CMD_STOP_MANAGING_LSM_TL_V1( out _params, _LsmSerialNum );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch(System.Exception) 
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//StopManagingLsm( ... )


		/// <summary>
		/// Unaddressed counterpart of StopManagingLsm, queuing the message 2 frame without machine
		/// or application addressing.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastStopManagingLsm( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum)
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_STOP_MANAGING_LSM_TL_V1( out _params, _LsmSerialNum );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch(System.Exception) 
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastStopManagingLsm( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum) 


		/// <summary>
		/// Three-slot array for message 2: 0x9A, 2, serial number. It differs from the start
		/// builder only in slot 1, matching the shared case 1 and 2 layout in DataReceived.
		/// </summary>
		private void MakeFrame_CMD_STOP_MANAGING_LSM_TL_V1(	out object[]							_rParam, 
																TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LsmSerialNum) 
		{
			_rParam = new object[3] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)2;
			_rParam[2] = _LsmSerialNum; //LsmSerialNum
		}


		/// <summary>
		/// Addressed sender for message 3. The six payload values are forwarded untouched to the
		/// builder, and their C# types fix the encoded widths. Changing a parameter type here
		/// therefore also changes the frame that case 3 of DataReceived must decode.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode ElemInserted( UInt32 _MachineID, LogicSocketStaticType _ApplicationID, TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, UInt32 _IRQIn, Int32 _IPElemSQLID, UInt16 _Track, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				// Argument order follows the builder's slots 2 to 7: serial, timeline number, IRQ,
				// element ID, track, ticket.
				this.MakeFrame_CMD_ELEM_INSERTED_V1( out _params, _LSMSerialNumber, _LSMTimelineNum, _IRQIn, _IPElemSQLID, _Track, _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				// This sender uses a bare catch instead of catch(System.Exception); either way
				// every failure becomes NOT_OK and nothing is queued.
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//ElemInserted( ... )


		/// <summary>
		/// Unaddressed variant of ElemInserted: same payload, but no machine ID or application type
		/// on the buffer.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastElemInserted( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, UInt32 _IRQIn, Int32 _IPElemSQLID, UInt16 _Track, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_ELEM_INSERTED_V1( out _params, _LSMSerialNumber, _LSMTimelineNum, _IRQIn, _IPElemSQLID, _Track, _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastElemInserted


		/// <summary>
		/// Eight slots for message 3: two header slots, then the six payload values. Boxing keeps
		/// each value's exact type (UInt16, UInt32, Int32), and those boxed types are what the
		/// encoder receives. Passing an int variable for the track would box an Int32 instead of a
		/// UInt16.
		/// </summary>
		private void MakeFrame_CMD_ELEM_INSERTED_V1(	out object[]										_rParam, 
														TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber,
														UInt16													_LSMTimelineNum, 
														UInt32													_IRQIn, 
														Int32													_IPElemSQLID, 
														UInt16													_Track, 
														UInt32													_ticket) 
		{
			// The array length is header plus payload. Adding a field means growing this size and
			// the Decode type list of case 3 together.
			_rParam = new object[8] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)3;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNum
			_rParam[3] = _LSMTimelineNum; //LSMTimelineNum
			_rParam[4] = _IRQIn; //IRQIn
			_rParam[5] = _IPElemSQLID; //IPElemSQLID
			_rParam[6] = _Track; //Track
			_rParam[7] = _ticket; //ticket
		}
		


		/// <summary>
		/// Addressed sender for message 4. Unlike most senders it takes the LSM serial number as a
		/// plain UInt32 instead of a serial-number object, and encodes it as an ordinary 32-bit
		/// field.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineLSMCreated( UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt16 _LSMTimelineNum, UInt32 _LSMSerialNum, Int32 _userID, UInt32 _Ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				// Note the argument order: the timeline number is passed before the serial, the
				// opposite of the senders that take a serial-number object.
				this.MakeFrame_CMD_TIMELINE_LSM_CREATED_V1( out _params, _LSMTimelineNum, _LSMSerialNum, _userID, _Ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineLsmCreated( ... )


		/// <summary>
		/// Unaddressed variant of TimelineLSMCreated, with the same four payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineLSMCreated( UInt16 _LSMTimelineNum, UInt32 _LSMSerialNum, Int32 _userID, UInt32 _Ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_LSM_CREATED_V1( out _params, _LSMTimelineNum, _LSMSerialNum, _userID, _Ticket );

				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );

					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineLSMCreated( ... )


		/// <summary>
		/// Six slots for message 4. The timeline number comes before the serial here, the reverse
		/// of the builders that use a serial-number object, so the order must stay aligned with
		/// case 4 of DataReceived: 16-bit, 32-bit, Int32, UInt32.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_LSM_CREATED_V1(	out object[]	_rParam, 
															UInt16			_LSMTimelineNum, 
															UInt32			_LSMSerialNum,
															Int32			_userID,
															UInt32			_Ticket ) 
		{
			_rParam = new object[6] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)4;
			_rParam[2] = _LSMTimelineNum; //LSMTimelineNum
			_rParam[3] = _LSMSerialNum;   //LSMSerialNum
			_rParam[4] = _userID;
			_rParam[5] = _Ticket;
		}
		



		/// <summary>
		/// Addressed sender for message 5, which carries three strings after the numeric IDs. Null
		/// strings are passed to the encoder as they are, so how they encode depends on Encode.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineIPCreated(	UInt32													_MachineID, 
																						LogicSocketStaticType									_ApplicationID,
																						TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																						UInt16													_LSMTimelineNum, 
																						Int32													_IPTimelineID, 
																						string													_name, 
																						string													_description, 
																						string													_varID )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_CREATED_V1( out _params, _LSMSerialNumber, _LSMTimelineNum, _IPTimelineID, _name, _description, _varID );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineIPCreated( ... )


		/// <summary>
		/// Unaddressed variant of TimelineIPCreated, with the same six payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineIPCreated( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, Int32 _IPTimelineID, string _name, string _description, string _varID )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_CREATED_V1( out _params, _LSMSerialNumber, _LSMTimelineNum, _IPTimelineID, _name, _description, _varID );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineIPCreated(  ) 


		/// <summary>
		/// Eight slots for message 5. The strings go in the order name, description, variable ID,
		/// the same order as the method parameters.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_CREATED_V1(	out object[]										_rParam,  
															TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
															UInt16													_LSMTimelineNum, 
															Int32													_IPTimelineID, 
															string													_name, 
															string													_description, 
															string													_varID) 
		{
			_rParam = new object[8] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)5;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _LSMTimelineNum; //LSMTimelineNum
			_rParam[4] = _IPTimelineID; //_IPTimelineID
			_rParam[5] = _name; //_name
			_rParam[6] = _description; //_description
			_rParam[7] = _varID; //_varID
		}
		


		/// <summary>
		/// Addressed sender for message 6. It identifies the removed timeline by numeric ID, Guid,
		/// name and variable ID.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineIPDeleted(	UInt32													_MachineID, 
																						LogicSocketStaticType									_ApplicationID,
																						TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																						UInt16													_LSMTimelineNum, 
																						Int32													_IPTimelineID, 
																						Guid													_IPTimelineGuid, 
																						string													_IPTimelineName, 
																						string													_IPTimelineVarID )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_DELETED_V1( out _params, _LSMSerialNumber, _LSMTimelineNum, _IPTimelineID, _IPTimelineGuid, _IPTimelineName, _IPTimelineVarID );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineIPDeleted( ... )


		/// <summary>
		/// Unaddressed variant of TimelineIPDeleted, with the same six payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineIPDeleted( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, Int32 _IPTimelineID, Guid _IPTimelineGuid, string _IPTimelineName, string _IPTimelineVarID )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_DELETED_V1( out _params, _LSMSerialNumber, _LSMTimelineNum, _IPTimelineID, _IPTimelineGuid, _IPTimelineName, _IPTimelineVarID );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineIPDeleted(  )


		/// <summary>
		/// Eight slots for message 6. The Guid is boxed as a Guid value and sits in slot 5, the
		/// position that case 6 reads with Ipdp_Guid.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_DELETED_V1(	out object[]										_rParam, 
															TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
															UInt16													_LSMTimelineNum, 
															Int32													_IPTimelineID, 
															Guid													_IPTimelineGuid,
															string													_IPTimelineName, 
															string													_IPTimelineVarID ) 
		{
			_rParam = new object[8] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)6;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _LSMTimelineNum; //LSMTimelineNum
			_rParam[4] = _IPTimelineID; //_IPTimelineID
			_rParam[5] = _IPTimelineGuid; //_IPTimelinGuid
			_rParam[6] = _IPTimelineName; //_IPTimelinName
			_rParam[7] = _IPTimelineVarID; //_IPTimelineVarID
		}
		


		/// <summary>
		/// Addressed sender for message 7, the widest payload in this class: nine values, including
		/// two 64-bit checksums.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineIPUpdated(	UInt32													_MachineID, 
																						LogicSocketStaticType									_ApplicationID,
																						TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																						UInt16													_LSMTimelineNum, 
																						Int32													_IPTimelineID, 
																						UInt64													_CheckSumXT, 
																						UInt64													_CheckSumDiff, 
																						UInt32													_ticket, 
																						string													_name, 
																						string													_description, 
																						string													_varID )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				// Passes the strings in parameter order (name, description, variable ID); the
				// builder reorders them when filling its slots.
				this.MakeFrame_CMD_TIMELINE_IP_UPDATED_V1( out _params, _LSMSerialNumber, _LSMTimelineNum, _IPTimelineID, _CheckSumXT, _CheckSumDiff, _ticket, _name, _description, _varID );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineIPUpdated( ... )


		/// <summary>
		/// Unaddressed variant of TimelineIPUpdated, with the same nine payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineIPUpdated( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, Int32 _IPTimelineID, UInt64 _CheckSumXT, UInt64 _CheckSumDiff, UInt32 _ticket, string _name, string _description, string _varID )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_UPDATED_V1( out _params, _LSMSerialNumber, _LSMTimelineNum, _IPTimelineID, _CheckSumXT, _CheckSumDiff, _ticket, _name, _description, _varID );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineIPUpdated(  )


		/// <summary>
		/// Eleven slots for message 7. The strings are written as name, variable ID, description,
		/// which differs from the parameter order of name, description, variable ID.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_UPDATED_V1(	out object[]										_rParam, 
															TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
															UInt16													_LSMTimelineNum, 
															Int32													_IPTimelineID, 
															UInt64													_CheckSumXT,
															UInt64													_CheckSumDiff, 
															UInt32													_ticket, 
															string													_name, 
															string													_description,
															string													_varID ) 
		{
			_rParam = new object[11] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)7;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _LSMTimelineNum; //LSMTimelineNum
			_rParam[4] = _IPTimelineID; //_IPTimelineID
			// The two checksums are boxed as UInt64, matching the two Ipdp_UInt64 fields that case
			// 7 reads in this position.
			_rParam[5] = _CheckSumXT; //_CheckSumXT
			_rParam[6] = _CheckSumDiff; //_CheckSumDiff
			_rParam[7] = _ticket; //_ticket
			_rParam[8] = _name; //_name
			// Slot 9 takes the variable ID and slot 10 the description. Anything reading the three
			// strings of case 7 has to follow this slot order, not the parameter order.
			_rParam[9] = _varID; //_varID
			_rParam[10] = _description; //_description
		}
		

		/// <summary>
		/// Addressed sender for message 8. Its whole payload is one timeline status object,
		/// serialized by the encoder.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineIPDesynchronized(	UInt32													_MachineID, 
																								LogicSocketStaticType									_ApplicationID,
																								TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineStatus	_timelineStatus )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_DESYNCHRONIZED(out  _params, _timelineStatus );			
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineIPDesynchronized( ... )


		/// <summary>
		/// Unaddressed variant of TimelineIPDesynchronized, with the same status object as its only
		/// payload.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineIPDesynchro( TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineStatus _timelineStatus )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_DESYNCHRONIZED(out  _params, _timelineStatus );			
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );

					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineIPDesynchro(  )


		/// <summary>
		/// Builds the message 8 array: 0x9A, 8, then the status object in slot 2.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_DESYNCHRONIZED(	out object[]									_rParam, 
																TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineStatus	_timelineStatus ) 
		{
			_rParam = new object[4] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)8;
			_rParam[2] = _timelineStatus; //_timelineStatus
		}
		

		/// <summary>
		/// Addressed sender for message 9. The return code and error code are plain 16-bit numbers
		/// here, not ReturnCode values, and are copied into the frame as given.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineIPError(	UInt32													_MachineID, 
																						LogicSocketStaticType									_ApplicationID,
																						TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																						UInt16													_LSMTimelineNum, 
																						UInt16													_returnCode, 
																						UInt16													_errorCode, 
																						UInt32													_ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_ERROR(out  _params,  _LSMSerialNumber,  _LSMTimelineNum,  _returnCode,  _errorCode,  _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineIPError( ... )


		/// <summary>
		/// Unaddressed variant of TimelineIPError, with the same five payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineIPError( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, UInt16 _returnCode, UInt16 _errorCode, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_ERROR(out  _params,  _LSMSerialNumber,  _LSMTimelineNum,  _returnCode,  _errorCode,  _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineIPError(  )


		/// <summary>
		/// Seven slots for message 9: header, serial, timeline number, return code, error code,
		/// ticket. The three UInt16 values are adjacent, so swapping two of the arguments compiles
		/// without complaint and changes their meaning on the wire.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_ERROR(	out object[]										_rParam, 
														TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
														UInt16													_LSMTimelineNum, 
														UInt16													_returnCode, 
														UInt16													_errorCode, 
														UInt32													_ticket ) 
		{
			_rParam = new object[7] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)9;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _LSMTimelineNum; //LSMTimelineNum
			_rParam[4] = _returnCode; //_returnCode
			_rParam[5] = _errorCode; //_errorCode
			_rParam[6] = _ticket; //_ticket
		}
		

		/// <summary>
		/// Addressed sender for message 10. It reports the replaced clip's identifier as an
		/// ordinary string, unlike message 12, which fixes the clip identifier to 8 characters.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineIPEndReplace(	UInt32													_MachineID, 
																							LogicSocketStaticType									_ApplicationID,
																							TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																							UInt16													_LSMTimelineNum, 
																							string													_replacedClipLouthId, 
																							UInt32													_ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_END_REPLACE(out  _params,  _LSMSerialNumber,  _LSMTimelineNum,  _replacedClipLouthId,  _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineIPEndReplace( ... )


		/// <summary>
		/// Unaddressed variant of TimelineIPEndReplace, with the same four payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineIPEndReplace( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, UInt16 _LSMTimelineNum, string _replacedClipLouthId, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_END_REPLACE(out  _params,  _LSMSerialNumber,  _LSMTimelineNum,  _replacedClipLouthId,  _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineIPEndReplace(  )


		/// <summary>
		/// Six slots for message 10: header, serial, timeline number, replaced clip identifier,
		/// ticket.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_END_REPLACE(	out object[]										_rParam, 
															TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
															UInt16													_LSMTimelineNum, 
															string													_replacedClipLouthId, 
															UInt32													_ticket) 
		{
			_rParam = new object[6] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)10;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _LSMTimelineNum; //LSMTimelineNum
			_rParam[4] = _replacedClipLouthId; //_replacedClipLouthId
			_rParam[5] = _ticket; //_ticket
		}
		

		/// <summary>
		/// Addressed sender for message 11. The type byte and the info-copy object are passed to
		/// the builder as given.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineIPInfoCopy(	UInt32													_MachineID, 
																							LogicSocketStaticType									_ApplicationID,
																							TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																							byte                                                    _Type,
																							TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineInfoCopy _InfoCopy,
																							Int32													_userID,
																							UInt32													_ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_INFO_COPY(out  _params,  _LSMSerialNumber,  _Type,  _InfoCopy,  _userID,  _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineIPInfoCopy( ... )


		/// <summary>
		/// Unaddressed variant of TimelineIPInfoCopy, with the same five payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineIPInfoCopy( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, byte _Type, TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineInfoCopy _InfoCopy, Int32 _userID, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_INFO_COPY(out  _params,  _LSMSerialNumber,  _Type,  _InfoCopy,  _userID,  _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineIPInfoCopy(  )


		/// <summary>
		/// Seven slots for message 11. The type byte comes before the composite info-copy value,
		/// matching the byte then Ipdp_TimelineInfoCopy order of case 11.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_INFO_COPY(	out object[]										_rParam, 
															TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
															byte													_Type, 
															TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineInfoCopy	_InfoCopy,
															Int32													_userID,
															UInt32													_ticket) 
		{
			_rParam = new object[7] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)11;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _Type; //_Type
			_rParam[4] = _InfoCopy; //_InfoCopy
			_rParam[5] = _userID; //_userID
			_rParam[6] = _ticket; //_ticket
		}
		
	
		/// <summary>
		/// Addressed sender for message 12. The clip identifier must have at least 8 characters,
		/// because the builder keeps exactly the first 8. A shorter or null string throws inside
		/// the builder, which the catch turns into NOT_OK with nothing queued.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineIPClipDeleted(	UInt32													_MachineID, 
																							LogicSocketStaticType									_ApplicationID,
																							TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber,
																							string													_clipLouthID )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				// The builder runs inside the try block, so an identifier that is too short fails
				// here, before Encode is ever called.
				this.MakeFrame_CMD_TIMELINE_IP_CLIP_DELETED(out  _params,  _LSMSerialNumber,  _clipLouthID );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineIPClipDeleted( ... )


		/// <summary>
		/// Unaddressed variant of TimelineIPClipDeleted, with the same 8-character requirement on
		/// the clip identifier.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineIPClipDeleted( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, string _clipLouthID )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_IP_CLIP_DELETED(out  _params,  _LSMSerialNumber,  _clipLouthID );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineIPClipDeleted(  )


		/// <summary>
		/// Four slots for message 12. Slot 3 holds a char array, not a string, so the value
		/// reaching the encoder is a length-8 array, the same shape that case 12 decodes as
		/// IpdpType(Ipdp_achar, 8).
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_CLIP_DELETED(	out object[]									_rParam, 
																TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber,
																string													_clipLouthID ) 
		{
			_rParam = new object[4] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)12;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			// ToCharArray(0, 8) copies characters 0 to 7. "ABCDEFGHIJ" becomes A through H, while
			// "ABC" throws ArgumentOutOfRangeException because fewer than 8 characters exist.
			_rParam[3] = _clipLouthID.ToCharArray(0,8); //_clipLouthID
		}
		

		/// <summary>
		/// Addressed sender for message 13, one of the notifications without an LSM serial number.
		/// It identifies the operation by timeline ID, operation number, operation type byte, user
		/// and ticket, then adds an error code and two user info words.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TLOperationFailed(	UInt32												_MachineID, 
																						LogicSocketStaticType								_ApplicationID,
																						Int32												_IPTimelineID, 
																						TORBETOR.IPDirector.DataAccess.DADataObject.IDAIpNumOpDB	_IPNumOpDB, 
																						byte												_typeOp, 
																						Int32												_userID, 
																						UInt32												_Ticket, 
																						UInt16												_erreurCode, 
																						UInt32												_userInfo1, 
																						UInt32												_userInfo2 )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TL_OPERATION_FAILED(out  _params,  _IPTimelineID,  _IPNumOpDB,  _typeOp,  _userID,  _Ticket,  _erreurCode,  _userInfo1,  _userInfo2 );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TLOperationFailed( ... )


		/// <summary>
		/// Unaddressed variant of TLOperationFailed, with the same eight payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTLOperationFailed( Int32 _IPTimelineID, TORBETOR.IPDirector.DataAccess.DADataObject.IDAIpNumOpDB _IPNumOpDB, byte _typeOp, Int32 _userID, UInt32 _Ticket, UInt16 _erreurCode, UInt32 _userInfo1, UInt32 _userInfo2 )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TL_OPERATION_FAILED(out  _params,  _IPTimelineID,  _IPNumOpDB,  _typeOp,  _userID,  _Ticket,  _erreurCode,  _userInfo1,  _userInfo2 );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTLOperationFailed(  )


		/// <summary>
		/// Ten slots for message 13: header, timeline ID, operation number, type, user, ticket,
		/// error code, user info 1 and user info 2, in the positions that case 13 reads them.
		/// </summary>
		private void MakeFrame_CMD_TL_OPERATION_FAILED(	out object[]										_rParam, 
														Int32													_IPTimelineID, 
														TORBETOR.IPDirector.DataAccess.DADataObject.IDAIpNumOpDB	_IPNumOpDB, 
														byte													_typeOp, 
														Int32													_userID, 
														UInt32													_Ticket, 
														UInt16													_erreurCode, 
														UInt32													_userInfo1, 
														UInt32													_userInfo2) 
		{
			_rParam = new object[10] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)13;
			_rParam[2] = _IPTimelineID; //_IPTimelineID
			_rParam[3] = _IPNumOpDB; //_IPNumOpDB
			_rParam[4] = _typeOp; //_typeOp
			_rParam[5] = _userID; //_userID
			_rParam[6] = _Ticket; //_Ticket
			_rParam[7] = _erreurCode; //_erreurCode
			_rParam[8] = _userInfo1; //_userInfo1
			_rParam[9] = _userInfo2; //_userInfo2
		}
		

		/// <summary>
		/// Addressed sender for message 14. The element change is described entirely by the notify
		/// object, with the serial number before it and the ticket after it.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineElemUpdated(	UInt32													_MachineID, 
																							LogicSocketStaticType									_ApplicationID,
																							TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																							TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineNotify	_timelineNotify, 
																							UInt32													_ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_ELEM_UPDATED_V1( out _params, _LSMSerialNumber, _timelineNotify, _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineElemUpdated( ... )


		/// <summary>
		/// Unaddressed variant of TimelineElemUpdated, with the same three payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineElemUpdated( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineNotify _timelineNotify, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_ELEM_UPDATED_V1( out _params, _LSMSerialNumber, _timelineNotify, _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineElemUpdated(  )


		/// <summary>
		/// Five slots for message 14: header, serial, notify object, ticket.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_ELEM_UPDATED_V1(	out object[]											_rParam, 
																TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum		_LSMSerialNumber, 
																TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineNotify	_timelineNotify, 
																UInt32														_ticket ) 
		{
			_rParam = new object[5] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)14;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _timelineNotify; //_timelineNotify
			_rParam[4] = _ticket; //_ticket
		}
		

		/// <summary>
		/// Addressed sender for message 15. Here the timeline number is a signed Int16 and the
		/// error code a signed Int32, unlike the UInt16 values used by message 9.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelinePreloadError(	UInt32												_MachineID, 
																							LogicSocketStaticType								_ApplicationID,
																							TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																							Int16												_numTL, 
																							Int32												_errorCode, 
																							UInt32												_ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_PRELOAD_ERROR_V1( out _params, _LSMSerialNumber, _numTL, _errorCode, _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelinePreloadError( ... )


		/// <summary>
		/// Unaddressed variant of TimelinePreloadError, with the same four payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelinePreloadError( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, Int16 _numTL, Int32 _errorCode, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_PRELOAD_ERROR_V1( out _params, _LSMSerialNumber, _numTL, _errorCode, _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelinePreloadError(  )


		/// <summary>
		/// Six slots for message 15: header, serial, timeline number, error code, ticket.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_PRELOAD_ERROR_V1(	out object[]										_rParam, 
																TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																Int16													_numTL, 
																Int32													_errorCode, 
																UInt32													_ticket ) 
		{
			_rParam = new object[6] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)15;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _numTL; //_numTL
			_rParam[4] = _errorCode; //_errorCode
			_rParam[5] = _ticket; //_ticket
		}
		

		/// <summary>
		/// Addressed sender for message 16. Source and destination serials are plain UInt32 values,
		/// and the builder reinterprets them as Int32 for the frame. Serials above Int32.MaxValue
		/// therefore arrive at the receiver as negative numbers.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TimelineConvertPlaylistDone(	UInt32 _MachineID,
																									LogicSocketStaticType _ApplicationID,
																									UInt32 _LSMSerialNumberSource, 
																									UInt32 _LSMSerialNumberDest, 
																									Int16 _numPL, 
																									Int16 _numTL, 
																									Int32 _userID, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1( out _params, _LSMSerialNumberSource, _LSMSerialNumberDest, _numPL, _numTL, _userID, _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TimelineConvertPlaylistDone( ... )


		/// <summary>
		/// Unaddressed variant of TimelineConvertPlaylistDone, with the same six payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTimelineConvertPlaylistDone( UInt32 _LSMSerialNumberSource, UInt32 _LSMSerialNumberDest, Int16 _numPL, Int16 _numTL, Int32 _userID, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1( out _params, _LSMSerialNumberSource, _LSMSerialNumberDest, _numPL, _numTL, _userID, _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTimelineConvertPlaylistDone( ... )


		/// <summary>
		/// Eight slots for message 16: header, source serial, destination serial, playlist number,
		/// timeline number, user, ticket.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1(	out object[]										_rParam, 
																		UInt32													_LSMSerialNumberSource, 
																		UInt32													_LSMSerialNumberDest, 
																		Int16													_numPL, 
																		Int16													_numTL, 
																		Int32													_userID, 
																		UInt32													_ticket) 
		{
			_rParam = new object[8] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)16;
			// In the default unchecked context this cast keeps the bit pattern: 3000000000 becomes
			// -1294967296 (3000000000 - 4294967296). Under checked arithmetic it would throw
			// OverflowException, which the sender's catch reports as NOT_OK.
			_rParam[2] = (Int32)_LSMSerialNumberSource; //_LSMSerialNumberSource
			_rParam[3] = (Int32)_LSMSerialNumberDest; //_LSMSerialNumberDest
			_rParam[4] = _numPL; //_numPL
			_rParam[5] = _numTL; //_numTL
			_rParam[6] = _userID; //_userID
			_rParam[7] = _ticket; //_ticket
		}
		

		/// <summary>
		/// Addressed sender for message 17; its frame is built by
		/// MakeFrame_CMD_TIMELINE_UNDO_REDO_DONE_V1. The builder narrows the bool flag to a byte.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode AirEditUndoRedoDone(	UInt32													_MachineID, 
																							LogicSocketStaticType									_ApplicationID,
																							TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																							Int16													_numTL, 
																							bool													_undo, 
																							UInt32													_ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_UNDO_REDO_DONE_V1( out _params, _LSMSerialNumber, _numTL, _undo, _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//AirEditUndoRedoDone( ... )


		/// <summary>
		/// Unaddressed variant of AirEditUndoRedoDone, with the same four payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastAirEditUndoRedoDone( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, Int16 _numTL, bool _undo, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_UNDO_REDO_DONE_V1( out _params, _LSMSerialNumber, _numTL, _undo, _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastAirEditUndoRedoDone(  )


		/// <summary>
		/// Six slots for message 17: header, serial, timeline number, flag byte, ticket.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_UNDO_REDO_DONE_V1(	out object[]										_rParam, 
																TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																Int16													_numTL, 
																bool													_undo, 
																UInt32													_ticket) 
		{
			_rParam = new object[6] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)17;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _numTL; //_numTL
			// Convert.ToByte turns true into 1 and false into 0, producing the byte that case 17
			// decodes with Ipdp_byte.
			_rParam[4] = Convert.ToByte( _undo ); //_undo
			_rParam[5] = _ticket; //_ticket
		}
		

		/// <summary>
		/// Addressed sender for message 18, built by MakeFrame_CMD_TIMELINE_REFRESH_GUI from
		/// serial, timeline number, merged IRQ and ticket.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode AirEditRefreshGUI(	UInt32													_MachineID, 
																						LogicSocketStaticType									_ApplicationID,
																						TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																						Int16													_numTL, 
																						UInt32													_mergedIRQ, 
																						UInt32													_ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_REFRESH_GUI(out  _params,  _LSMSerialNumber,  _numTL,  _mergedIRQ,  _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//AirEditRefreshGUI( ... )


		/// <summary>
		/// Unaddressed variant of AirEditRefreshGUI, with the same four payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastAirEditRefreshGUI( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, Int16 _numTL, UInt32 _mergedIRQ, UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TIMELINE_REFRESH_GUI(out  _params,  _LSMSerialNumber,  _numTL,  _mergedIRQ,  _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastAirEditRefreshGUI(  )


		/// <summary>
		/// Six slots for message 18. The merged IRQ and the ticket are both UInt32 and adjacent, so
		/// only their position tells them apart.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_REFRESH_GUI(	out object[]										_rParam, 
															TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
															Int16													_numTL, 
															UInt32													_mergedIRQ, 
															UInt32													_ticket ) 
		{
			_rParam = new object[6] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)18;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _numTL; //_numTL
			_rParam[4] = _mergedIRQ; //_mergeIRQ
			_rParam[5] = _ticket; //_ticket
		}
		

		/// <summary>
		/// Addressed sender for message 19. It carries the new and old timeline IDs and the ticket;
		/// no serial number or timeline number is involved.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TLMadeOnline(	UInt32					_MachineID, 
																					LogicSocketStaticType	_ApplicationID,
																					Int32					_IPTimelineID, 
																					Int32					_IPOldTimelineID, 
																					UInt32					_Ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TL_MADE_ONLINE_V1(out  _params,  _IPTimelineID,  _IPOldTimelineID,  _Ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TLMadeOnline( ... )


		/// <summary>
		/// Unaddressed variant of TLMadeOnline, with the same three payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTLMadeOnline( Int32 _IPTimelineID, Int32 _IPOldTimelineID, UInt32 _Ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TL_MADE_ONLINE_V1(out  _params,  _IPTimelineID,  _IPOldTimelineID,  _Ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTLMadeOnline(  )


		/// <summary>
		/// Five slots for message 19: header, new timeline ID, old timeline ID, ticket.
		/// </summary>
		private void MakeFrame_CMD_TL_MADE_ONLINE_V1(	out object[]	_rParam, 
														Int32			_IPTimelineID, 
														Int32			_IPOldTimelineID, 
														UInt32			_Ticket ) 
		{
			_rParam = new object[5] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)19;
			_rParam[2] = _IPTimelineID; //_IPTimelineID
			_rParam[3] = _IPOldTimelineID; //_IPOldTimelineID
			_rParam[4] = _Ticket; //_Ticket
		}
		

		/// <summary>
		/// Addressed sender for message 20. The ticket sits between the error code and the timeline
		/// ID in both the parameter list and the frame.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode TLMadeOnlineFailled(	UInt32					_MachineID, 
																							LogicSocketStaticType	_ApplicationID,
																							Int32					_ErrorCode, 
																							UInt32					_Ticket, 
																							Int32					_tlID )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TL_MADE_ONLINE_FAILLED_V1(out  _params,  _ErrorCode,  _Ticket,  _tlID );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//TLMadeOnlineFailled( ... )


		/// <summary>
		/// Unaddressed variant of TLMadeOnlineFailled, with the same three payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastTLMadeOnlineFailled( Int32 _ErrorCode, UInt32 _Ticket, Int32 _tlID )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_TL_MADE_ONLINE_FAILLED_V1(out  _params,  _ErrorCode,  _Ticket,  _tlID );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastTLMadeOnlineFailled(  )


		/// <summary>
		/// Five slots for message 20, in parameter order: error code, ticket, timeline ID.
		/// </summary>
		private void MakeFrame_CMD_TL_MADE_ONLINE_FAILLED_V1(	out object[]	_rParam, 
																Int32			_ErrorCode, 
																UInt32			_Ticket, 
																Int32			_tlID ) 
		{
			_rParam = new object[5] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)20;
			_rParam[2] = _ErrorCode; //_ErrorCode
			_rParam[3] = _Ticket; //_Ticket
			_rParam[4] = _tlID; //_tlID
		}
		

		/// <summary>
		/// Addressed sender for message 21, the first of the messages that DataReceived decodes
		/// with its fourth Decode argument false. Sending still uses Encode(true, ...) like every
		/// other sender here.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode NotifyGCProgress(	UInt32													_MachineID, 
																						LogicSocketStaticType									_ApplicationID,
																						TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum	_LSMSerialNumber, 
																						TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineGCNotify _GCNotify )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_NOTIFY_GC_PROGRESS(out  _params,  _LSMSerialNumber,  _GCNotify );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//NotifyGCProgress( ... )


		/// <summary>
		/// Unaddressed variant of NotifyGCProgress, with the same serial and progress object.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastNotifyGCProgress( TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LSMSerialNumber, TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineGCNotify _GCNotify )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_NOTIFY_GC_PROGRESS(out  _params,  _LSMSerialNumber,  _GCNotify );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastNotifyGCProgress(  )


		/// <summary>
		/// Four slots for message 21: header, serial, progress object.
		/// </summary>
		private void MakeFrame_CMD_NOTIFY_GC_PROGRESS(	out object[]											_rParam, 
														TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum		_LSMSerialNumber, 
														TORBETOR.IPDirector.DataAccess.DADataObject.IDATimelineGCNotify	_GCNotify) 
		{
			_rParam = new object[4] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)21;
			_rParam[2] = _LSMSerialNumber; //LSMSerialNumber
			_rParam[3] = _GCNotify; //_GCNotify
		}
		

		/// <summary>
		/// Addressed sender for message 22, whose only payload is the ticket.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode EndMultipleCommand(	UInt32					_MachineID, 
																							LogicSocketStaticType	_ApplicationID, 
																							UInt32					_ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_NOTIFY_END_MULTIPLE_COMMAND(out  _params,  _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//EndMultipleCommand( ... )


		/// <summary>
		/// Unaddressed variant of EndMultipleCommand, carrying only the ticket.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastEndMultipleCommand( UInt32 _ticket )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_NOTIFY_END_MULTIPLE_COMMAND(out  _params,  _ticket );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastEndMultipleCommand(  )


		/// <summary>
		/// The smallest payload in the class: three slots, header plus ticket.
		/// </summary>
		private void MakeFrame_CMD_NOTIFY_END_MULTIPLE_COMMAND(	out object[]										_rParam, 
																UInt32												_ticket) 
		{
			_rParam = new object[3] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)22;
			_rParam[2] = _ticket; //_ticket
		}
		

		/// <summary>
		/// Addressed sender for message 23. It pairs a local timeline number and serial with the
		/// master's; both serials are UInt32 parameters that the builder narrows to Int32.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode E2APullDone(	UInt32					_MachineID, 
																					LogicSocketStaticType	_ApplicationID,
																					Int16					_numTL, 
																					UInt32					_serialNum, 
																					Int16					_numTLMaster, 
																					UInt32					_serialNumMaster )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_E2A_PULL_DONE(out  _params,  _numTL,  _serialNum,  _numTLMaster,  _serialNumMaster );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//E2APullDone( ... )


		/// <summary>
		/// Unaddressed variant of E2APullDone, with the same four payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastE2APullDone( Int16 _numTL, UInt32 _serialNum, Int16 _numTLMaster, UInt32 _serialNumMaster )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_E2A_PULL_DONE(out  _params,  _numTL,  _serialNum,  _numTLMaster,  _serialNumMaster );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastE2APullDone(  )


		/// <summary>
		/// Six slots for message 23: local timeline number, local serial, master timeline number,
		/// master serial.
		/// </summary>
		private void MakeFrame_CMD_E2A_PULL_DONE(	out object[]											_rParam, 
													Int16														_numTL, 
													UInt32														_serialNum, 
													Int16														_numTLMaster, 
													UInt32														_serialNumMaster) 
		{
			_rParam = new object[6] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)23;
			_rParam[2] = _numTL; //_numTL
			// Unchecked reinterpretation as in message 16: values up to 2147483647 keep their
			// sign, and larger ones become negative.
			_rParam[3] = (Int32)_serialNum; //_serialNum
			_rParam[4] = _numTLMaster; //_numTLMaster
			_rParam[5] = (Int32)_serialNumMaster; //_serialNumMaster
		}
		

		/// <summary>
		/// Addressed sender for message 24. Its parameter order is serial then timeline number, the
		/// reverse of E2APullDone.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode E2AStart(	UInt32					_MachineID, 
																				LogicSocketStaticType	_ApplicationID,
																				UInt32					_serialNum, 
																				Int16					_numTL )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_E2A_START(out  _params,  _serialNum,  _numTL );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//E2AStart( ... )


		/// <summary>
		/// Unaddressed variant of E2AStart, with the same serial and timeline number.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastE2AStart( UInt32 _serialNum, Int16 _numTL )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_E2A_START(out  _params,  _serialNum,  _numTL );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastE2AStart(  )


		/// <summary>
		/// Four slots for message 24: header, serial as Int32, timeline number.
		/// </summary>
		private void MakeFrame_CMD_E2A_START(	out object[]											_rParam, 
												UInt32														_serialNum, 
												Int16														_numTL) 
		{
			_rParam = new object[4] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)24;
			_rParam[2] = (Int32)_serialNum; //_serialNum
			_rParam[3] = _numTL; //_numTL
		}
		

		/// <summary>
		/// Addressed sender for message 25, carrying a serial and a commit flag.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode E2ASyncSlave(	UInt32					_MachineID, 
																					LogicSocketStaticType	_ApplicationID,
																					UInt32					_serialNum, 
																					bool					_commit )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_E2A_SYNC_SLAVE_ASKED(out  _params,  _serialNum,  _commit );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//E2ASyncSlave( ... )


		/// <summary>
		/// Unaddressed variant of E2ASyncSlave, with the same serial and commit flag.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastE2ASyncSlave( UInt32 _serialNum, bool _commit )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_E2A_SYNC_SLAVE_ASKED(out  _params,  _serialNum,  _commit );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastE2ASyncSlave(  )


		/// <summary>
		/// Four slots for message 25. Unlike message 17, the flag is stored as a boxed bool,
		/// matching the Ipdp_Boolean read in case 25.
		/// </summary>
		private void MakeFrame_CMD_E2A_SYNC_SLAVE_ASKED(	out object[]											_rParam, 
															UInt32														_serialNum, 
															bool														_commit) 
		{
			_rParam = new object[4] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)25;
			_rParam[2] = (Int32)_serialNum; //_serialNum
			_rParam[3] = _commit; //_commit
		}
		

		/// <summary>
		/// Addressed sender for message 26, carrying a serial plus a 16-bit error code.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode E2ASyncSlaveFailed(	UInt32					_MachineID, 
																							LogicSocketStaticType	_ApplicationID,
																							UInt32					_serialNum, 
																							UInt16					_errorCode )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_E2A_SYNC_FAILED(out  _params,  _serialNum,  _errorCode );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//E2ASyncSlaveFailed( ... )


		/// <summary>
		/// Unaddressed variant of E2ASyncSlaveFailed, with the same serial and error code.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastE2ASyncSlaveFailed( UInt32 _serialNum, UInt16 _errorCode )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_E2A_SYNC_FAILED(out  _params,  _serialNum,  _errorCode );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastE2ASyncSlaveFailed(  )


		/// <summary>
		/// Four slots for message 26: header, serial as Int32, error code.
		/// </summary>
		private void MakeFrame_CMD_E2A_SYNC_FAILED(	out object[]											_rParam, 
													UInt32														_serialNum, 
													UInt16														_errorCode) 
		{
			_rParam = new object[4] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)26;
			_rParam[2] = (Int32)_serialNum; //_serialNum
			_rParam[3] = _errorCode; //_errorCode
		}
		

		/// <summary>
		/// Addressed sender for message 27, carrying serial, channel number and lock flag.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode E2ALockTLO(	UInt32					_MachineID, 
																					LogicSocketStaticType	_ApplicationID,
																					UInt32					_serialNum, 
																					UInt16					_channelNum, 
																					bool					_locked )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_E2A_LOCK_TLO(out  _params,  _serialNum,  _channelNum,  _locked );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), _outBuffer ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//E2ALockTLO( ... )


		/// <summary>
		/// Unaddressed variant of E2ALockTLO, with the same three payload values.
		/// </summary>
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode BroadcastE2ALockTLO( UInt32 _serialNum, UInt16 _channelNum, bool _locked )
		{
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode _rc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
			object[] _params = null;
			byte[] _outBuffer = null;
			
			try 
			{
				this.MakeFrame_CMD_E2A_LOCK_TLO(out  _params,  _serialNum,  _channelNum,  _locked );
				
				TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric< byte[] > _rcg = this.Encode( true, _params ); //Encod message
				
				_rc = _rcg;
				if( _rc == TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK )
				{
					_outBuffer = _rcg.ReturnValue;

					//On met le message dans la queue pour qu'il soit envoyé ensuite
					 m_LogicIpdp_Parent.EnqueueData( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _outBuffer  ) );
					
					return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
				}
				
				return _rc;
			}
			catch
			{
				return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
			}
		}//BroadcastE2ALockTLO(  )


		/// <summary>
		/// Five slots for message 27: header, serial as Int32, channel number, and the lock flag as
		/// a boxed bool.
		/// </summary>
		private void MakeFrame_CMD_E2A_LOCK_TLO(	out object[]											_rParam, 
													UInt32													_serialNum, 
													UInt16													_channelNum, 
													bool													_locked) 
		{
			_rParam = new object[5] ;
			
			_rParam[0] = (byte)0x9A;
			_rParam[1] = (byte)27;
			_rParam[2] = (Int32)_serialNum; //_serialNum
			_rParam[3] = _channelNum; //_channelNum
			_rParam[4] = _locked; //_locked
		}
		#endregion
	}
	#endregion
}
