/*
 * Wraps a SyncFrom request as a batch item. The constructor stores a clip identifier, field, speed
 * fraction and bound type with in and out values, and Send passes them to SyncFrom on the multicam
 * play interface. It does not touch m_CanBeGrouped, so grouping follows the base class setting.
 * Send chooses between the immediate and timestamped overload from m_TimeStamp and logs the result
 * code or a success line.
 */
using System;
using CLog = Log.CLog;

namespace BatchCommand
{
/// <summary>
/// Summary description for BatchCommandSyncFrom.
/// </summary>
public class BatchCommandSyncFrom : BatchCommandItemPlayer
{
		private IpdDataObject.IDLSMEx m_IdLSM;
		private UInt32	m_Field;
		/// <summary>
		/// Both speed parts are unsigned here, unlike the preload commands whose numerator is a
		/// signed Int16, so a negative numerator cannot be stored.
		/// </summary>
		private UInt16	m_SpeedN;
		private UInt16	m_SpeedD;
		private byte	m_BorneType;
		private UInt32	m_BorneIn;
		private UInt32	m_BorneOut;

        /// <summary>
        /// Speed comes before the bounds in this constructor, and the calls in Send use the same
        /// order.
        /// </summary>
        public BatchCommandSyncFrom(UInt32 _MachineID, byte _MaskPlayer, IpdDataObject.IDLSMEx _IdLSM, UInt32 _Field, UInt16 _SpeedN
            , UInt16 _SpeedD, byte _BorneType, UInt32 _BorneIn, UInt32 _BorneOut):base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = BatchCommandItem.CommandWeight.BatchCommandSyncFrom;
                m_IdLSM = _IdLSM;
                m_Field = _Field;
                m_SpeedN = _SpeedN;
                m_SpeedD = _SpeedD;
                m_BorneType = _BorneType;
                m_BorneIn = _BorneIn;
                m_BorneOut = _BorneOut;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
		}

        // Send the command to the player
        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint errorValue;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnValue;
                // If the timestamp is not set, the command is send immediatly
                if (m_TimeStamp == null)
                {
                    returnValue = _Avsp.MulticamPlayCommand.SyncFrom(m_MachineID, m_ApplicationID, m_MaskPlayer, m_IdLSM, m_Field, m_SpeedN,
                        m_SpeedD, m_BorneType, m_BorneIn, m_BorneOut, out errorValue);
                }
                else
                {   // If the timestamp is set, the command is send at the specified timestamp
                    returnValue = _Avsp.MulticamPlayCommand.SyncFrom(m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, m_IdLSM, m_Field, m_SpeedN,
                        m_SpeedD, m_BorneType, m_BorneIn, m_BorneOut, out errorValue);
                }
                // Any code other than OK is logged as an error; the field value appears under the
                // label SField in both messages.
                if (returnValue != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Could not send command SyncFrom on " + m_MachineID + " with mask " + m_MaskPlayer + " because " + returnValue +
                        " - IdLSM : " + m_IdLSM + " - SField : " + m_Field + " - Speed : " + m_SpeedN + "/" + m_SpeedD +
                        " - BorneType : " + m_BorneType + " - BorneIn : " + m_BorneIn + " - BorneOut : " + m_BorneOut);
                }
                else
                    try
                    {
                        // A success with speed 1 over 1 shows "Speed : 1/1" in this line.
                        CLog.Log.AddLog(m_LogType, "Send command SyncFrom on " + m_MachineID + " with mask " + m_MaskPlayer + " - IdLSM : " + m_IdLSM + " - SField : " + m_Field + " - Speed : " + m_SpeedN + "/" + m_SpeedD +
                            " - BorneType : " + m_BorneType + " - BorneIn : " + m_BorneIn + " - BorneOut : " + m_BorneOut);
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
            }
            catch (Exception e)
            {
                // The outer handler also covers an exception from the SyncFrom call itself.
                CLog.Log.AddException(m_LogType, e);
            }
		}
	}
}
