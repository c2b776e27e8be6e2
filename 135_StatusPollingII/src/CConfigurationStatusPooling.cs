/*
 * Records in the StatusPollingRequest table which status the running application asks to have
 * polled, and keeps matching state in memory. XtCConfigurationStatusPooling holds three channel
 * bit masks for one target machine. Its constructor inserts the request row and keeps the new
 * row's ID in SqlID, and each later register or unregister call changes a mask in memory and then
 * rewrites that row's column by that ID. The collection classes keep lists of per-source entries,
 * each of which inserts its own row when built, and share a caller-supplied dictionary of polling
 * clients that they also lock on. A client is created when a source is first added, and is closed
 * and dropped only once no collection passed to the remove call still lists that source.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using TorvoLinReturnCode;
using IpdDataObject.Classes;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace StatusPollingII
{
	using CAVSP;
	using CIpRemoteDb;
	using Log.CLog;

	/// <summary>
	/// One object per target machine. The abln fields are bit masks in which each set bit is one
	/// requested channel. The register and unregister methods here keep each ToCalculate mask a
	/// subset of its registering mask.
	/// </summary>
	[Serializable]
	public class XtCConfigurationStatusPooling
	{
		#region Définition
		/// <summary>
		/// Play mask as written to MaskPlay. Callers pass bit values, not channel indexes: 0x05
		/// asks for the channels on bits 0 and 2.
		/// </summary>
		public byte ablnPlayChannelRegistering;
		/// <summary>
		/// Play bits that were registered with _Calculate true. This class reads it only in memory
		/// and never writes it to the database.
		/// </summary>
		public byte ablnPlayChannelRegisteringToCalculate;
		/// <summary>
		/// Rec mask, 16 bits wide, handled like the play mask and written to MaskRec.
		/// </summary>
		public ushort ablnRecChannelRegistering;
		public ushort ablnRecChannelRegisteringToCalculate;
		public byte ablnVtrChannelRegistering;
		public const int NbrPlayChannel = 32;
		public const int NbrRecChannel = 128;
		public const int NbrVtrChannel = 4;
		/// <summary>
		/// Log category passed to every Log and CIpRemoteDb call in the class.
		/// </summary>
		private static int s_LogType = 31;
		public uint IdMachine;
		/// <summary>
		/// ID of this object's StatusPollingRequest row, which every Update targets. It is -1 if
		/// the insert reported failure, and stays at 0 if the insert threw.
		/// </summary>
		public int SqlID;
		#endregion

		/// <summary>
		/// Inserts the request row with all three masks at 0 and keeps the new row ID. Errors are
		/// logged rather than thrown, so callers learn of a failure only through SqlID.
		/// </summary>
		public XtCConfigurationStatusPooling(uint _IdMachine)
		{
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				// Each call opens its own connection, and the finally block destroys it whether
				// the insert succeeds, fails or throws.
				CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);

				IdMachine = _IdMachine;
				// The masks start empty, matching the zeros inserted for MaskPlay, MaskRec and
				// MaskVTR below.
				ablnPlayChannelRegistering = 0;
				ablnRecChannelRegistering = 0;
				ablnVtrChannelRegistering = 0;

				string l_str_Q = "INSERT INTO StatusPollingRequest (RequestByMachine,RequestByApplication,RequestForMachine,MaskPlay,MaskRec,MaskVTR) VALUES (@1 ,@2 ,@3 ,@4, @5, @6)";
				int l_i_Id;
				// The first two values identify the requesting machine and application from CAVSP,
				// and the third is the machine to poll. The out value receives the new row's ID.
				if (CIpRemoteDb.Insert(out l_i_Id, l_str_Q, (int)CAVSP.MachineID, CAVSP.CurrentSocketStatic, 
					(int)_IdMachine, 0, 0, 0) != TorvoLinReturnCode.General.Default.OK)
				{
					Log.AddError(s_LogType,"Error to insert new machine in StatusPollingRequest table");
					SqlID = -1;
					// Returning here still runs the finally block, so the connection is destroyed.
					return;
				}
				else SqlID = l_i_Id;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
			}
			finally
			{
				// Destroy is wrapped on its own so that a failure while tearing down is logged and
				// does not escape the constructor.
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}

		#region Play
		/// <summary>
		/// Adds the given bits to the play mask, and also to the calculate mask when _Calculate is
		/// true, then writes the whole play mask to the row. With _Calculate false, bits already in
		/// the calculate mask stay set. It returns NOT_OK when the update fails or throws, but by
		/// then the in-memory masks have already changed.
		/// </summary>
		public TorvoLinCode RegisterPlayChannel(byte PlayChannelNumber, bool _Calculate)
		{ 
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);

				// OR keeps earlier registrations: mask 0x01 with argument 0x04 gives 0x05.
				// Registering a bit twice changes nothing.
				ablnPlayChannelRegistering |= PlayChannelNumber;
				if (_Calculate)
					ablnPlayChannelRegisteringToCalculate |= PlayChannelNumber;
				string l_str_Q = "UPDATE StatusPollingRequest SET MaskPlay = @1 WHERE ID = @2";
				int l_i_Res;
				// The full mask is written, not just the new bits, so after a successful call the
				// row mirrors ablnPlayChannelRegistering.
				if (CIpRemoteDb.Update(out l_i_Res, l_str_Q, ablnPlayChannelRegistering, SqlID) != TorvoLinReturnCode.General.Default.OK)
				{
					Log.AddError(s_LogType,"Error to update StatusPollingRequest table");
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			finally
			{
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}
		/// <summary>
		/// Clears the given bits from both the play mask and its calculate mask, then writes the
		/// play mask back. Bits that were not set are ignored.
		/// </summary>
		public TorvoLinCode UnregisterPlayChannel(byte PlayChannelNumber)
		{
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);

				// XOR with 0xFF inverts the argument so that the AND below clears exactly those
				// bits. For mask 0x07 and argument 0x02, the argument becomes 0xFD, and 0x07 &
				// 0xFD gives 0x05.
				PlayChannelNumber ^= 0xFF;
                ablnPlayChannelRegistering = (byte)(ablnPlayChannelRegistering & PlayChannelNumber);
                ablnPlayChannelRegisteringToCalculate = (byte)(ablnPlayChannelRegisteringToCalculate & PlayChannelNumber);
				string l_str_Q = "UPDATE StatusPollingRequest SET MaskPlay = @1 WHERE ID = @2";
				int l_i_Res;
				if (CIpRemoteDb.Update(out l_i_Res, l_str_Q, ablnPlayChannelRegistering, SqlID) != TorvoLinReturnCode.General.Default.OK)
				{
					Log.AddError(s_LogType,"Error to update StatusPollingRequest table");
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}

				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			finally
			{
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}
		/// <summary>
		/// Returns true when any bit of the argument is registered, so a multi-bit argument does
		/// not need all of its bits set. An argument of 0 always returns false.
		/// </summary>
		public bool GetPlayChannel(byte PlayChannelNumber)
		{
			try
			{
				if ((ablnPlayChannelRegistering & PlayChannelNumber) != 0)
					return true;
				return false;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return false;
			}
		}
		/// <summary>
		/// Same any-bit test against the calculate mask. It reads only memory and makes no database
		/// call.
		/// </summary>
		public bool GetCalculatePlayChannel(byte PlayChannelNumber)
		{
			try
			{
				if ((ablnPlayChannelRegisteringToCalculate & PlayChannelNumber) != 0)
					return true;
				return false;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return false;
			}
		}
		#endregion

		#region Rec
		/// <summary>
		/// Rec counterpart of RegisterPlayChannel: it uses the 16-bit rec masks and updates the
		/// MaskRec column.
		/// </summary>
		public TorvoLinCode RegisterRecChannel(ushort RecChannelNumber, bool _Calculate)
		{
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);

				ablnRecChannelRegistering |= RecChannelNumber;
				if (_Calculate)
					ablnRecChannelRegisteringToCalculate |= RecChannelNumber;
				string l_str_Q = "UPDATE StatusPollingRequest SET MaskRec = @1 WHERE ID = @2";
				int l_i_Res;
				if (CIpRemoteDb.Update(out l_i_Res, l_str_Q, (byte)ablnRecChannelRegistering, SqlID) != TorvoLinReturnCode.General.Default.OK)
				{
					Log.AddError(s_LogType,"Error to update StatusPollingRequest table");
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			finally
			{
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}
		public TorvoLinCode UnregisterRecChannel(ushort RecChannelNumber)
		{
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);

				// XOR with 0xFFFF inverts all 16 bits. For example, argument 0x0100 becomes
				// 0xFEFF, which clears only bit 8 from both rec masks.
				RecChannelNumber ^= 0xFFFF;
                ablnRecChannelRegistering = (ushort)(ablnRecChannelRegistering & RecChannelNumber);
                ablnRecChannelRegisteringToCalculate = (ushort)(ablnRecChannelRegisteringToCalculate & RecChannelNumber);
				string l_str_Q = "UPDATE StatusPollingRequest SET MaskRec = @1 WHERE ID = @2";
				int l_i_Res;
				if (CIpRemoteDb.Update(out l_i_Res, l_str_Q, (byte)ablnRecChannelRegistering, SqlID) != TorvoLinReturnCode.General.Default.OK)
				{
					Log.AddError(s_LogType,"Error to update StatusPollingRequest table");
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}

				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			finally
			{
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}
		/// <summary>
		/// Returns true if any of the given bits is in the rec mask.
		/// </summary>
		public bool GetRecChannel(ushort RecChannelNumber)
		{
			try
			{
				if ((ablnRecChannelRegistering & RecChannelNumber) != 0)
					return true;
				return false;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return false;
			}
		}
		public bool GetCalculateRecChannel(ushort RecChannelNumber)
		{
			try
			{
				if ((ablnRecChannelRegisteringToCalculate & RecChannelNumber) != 0)
					return true;
				return false;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return false;
			}
		}
		#endregion

		#region Vtr
		/// <summary>
		/// Vtr has no calculate mask, so only ablnVtrChannelRegistering changes before MaskVtr is
		/// rewritten.
		/// </summary>
		public TorvoLinCode RegisterVtrChannel(byte _vtrChannelNumber)
		{ 
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);

				ablnVtrChannelRegistering |= _vtrChannelNumber;
				string l_str_Q = "UPDATE StatusPollingRequest SET MaskVtr = @1 WHERE ID = @2";
				int l_i_Res;
				if (CIpRemoteDb.Update(out l_i_Res, l_str_Q, ablnVtrChannelRegistering, SqlID) != TorvoLinReturnCode.General.Default.OK)
				{
					Log.AddError(s_LogType,"Error to update StatusPollingRequest table");
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			finally
			{
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}
		public TorvoLinCode UnregisterVtrChannel(byte _vtrChannelNumber)
		{ 
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);

				// Same inversion as the play case. For mask 0x03 and argument 0x01, 0x01 ^ 0xFF
				// gives 0xFE, and 0x03 & 0xFE leaves 0x02.
				_vtrChannelNumber ^= 0xFF;
                ablnVtrChannelRegistering = (byte)(ablnVtrChannelRegistering & _vtrChannelNumber);
				string l_str_Q = "UPDATE StatusPollingRequest SET MaskVtr = @1 WHERE ID = @2";
				int l_i_Res;
				if (CIpRemoteDb.Update(out l_i_Res, l_str_Q, ablnVtrChannelRegistering, SqlID) != TorvoLinReturnCode.General.Default.OK)
				{
					Log.AddError(s_LogType,"Error to update StatusPollingRequest table");
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}

				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
			finally
			{
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}
		/// <summary>
		/// Any-bit test on the vtr mask, read from memory only.
		/// </summary>
		public bool GetVtrChannel(byte _vtrChannelNumber)
		{ 
			try
			{
				if ((ablnVtrChannelRegistering & _vtrChannelNumber) != 0)
					return true;
				return false;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
				return false;
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Holds the per-source request entries of one configuration. The polling-client dictionary is
	/// passed in, so several collections can share it and use it as their common lock.
	/// </summary>
	[Serializable]
	public class CydaRiaCConfigurationStatusPoolings
	{
		#region Definition
		private static int s_LogType = 31;
		/// <summary>
		/// Holds CydaRiaCConfigurationStatusPooling items. The same source can appear more than
		/// once, because AddCydaRia does not check for duplicates.
		/// </summary>
		public ArrayList aOC;
		/// <summary>
		/// Shared with the caller and used as the lock object for every add and remove here.
		/// </summary>
		Dictionary<int, OCInfoPollingClient> m_InfoPolling;
		#endregion

		/// <summary>
		/// Keeps the caller's dictionary by reference. A null dictionary is accepted here, but it
		/// makes the lock in Add and Remove throw.
		/// </summary>
		public CydaRiaCConfigurationStatusPoolings(Dictionary<int, OCInfoPollingClient> _InfoPolling)
		{
			try
			{
				aOC = new ArrayList();
				m_InfoPolling = _InfoPolling;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
			}
		}

		/// <summary>
		/// Makes sure a polling client exists for the source, resetting the record status of one
		/// that already exists, then appends a new entry, which inserts its own database row.
		/// Returns the entry's index in aOC, or -1 if anything threw.
		/// </summary>
		public int AddCydaRia(int _SourceItem)
		{
			int l_Index = -1;
			try
			{
				// Locking the shared dictionary serializes this call with the Add and Remove calls
				// of every collection that shares it.
				lock (m_InfoPolling)
				{
					if (!m_InfoPolling.ContainsKey(_SourceItem))
					{
						m_InfoPolling.Add(_SourceItem, new OCInfoPollingClient(_SourceItem));
					}
					else
					{
						// Force clear OCRecStatus
						m_InfoPolling[_SourceItem].OCRecStatus = new CydaRiaRecStatus();
					}

					// Building the entry runs its row insert inside the lock. A failed insert is
					// only logged, and the entry is still added with SqlID -1.
					l_Index = aOC.Add(new CydaRiaCConfigurationStatusPooling(_SourceItem));
				}
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
			}
			return l_Index;
		}

		/// <summary>
		/// Removes this collection's first entry for the source, along with its request rows. It
		/// then closes and drops the polling client only if no collection in _Configuration still
		/// lists the source.
		/// </summary>
		public void RemoveCydaRia(ArrayListEx _Configuration, int _SourceItem)
		{
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				lock (m_InfoPolling)
				{
					CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);
					for (int l_Index = 0; l_Index < aOC.Count; l_Index++)
					{
						if (((CydaRiaCConfigurationStatusPooling)aOC[l_Index]).SourceItemId == _SourceItem)
						{

							// The delete matches machine, application and source rather than the
							// entry's SqlID, so it removes every matching row of this application
							// for that source.
							string l_str_Q = "DELETE FROM StatusPollingRequest WHERE RequestByMachine = @1 AND RequestByApplication = @2 AND RequestForCydaRia = @3";
							int l_i_Res;
                            if (CIpRemoteDb.Delete(out l_i_Res, l_str_Q, CAVSP.MachineID, CAVSP.CurrentSocketStatic, 
                                ((CydaRiaCConfigurationStatusPooling)aOC[l_Index]).SourceItemId) != TorvoLinReturnCode.General.Default.OK)
							{
								Log.AddError(s_LogType,"Error to delete machine in StatusPollingRequest table");
							}
							// The entry leaves the list even when the delete failed. The break
							// stops at the first match, so any duplicate entry stays in aOC.
							aOC.RemoveAt(l_Index);
							break;
						}
					}

					// This scan runs after the removal, so the entry just removed no longer
					// counts. If this collection is not in _Configuration, its remaining entries
					// are not checked at all.
					bool l_b_Found = false;
					foreach (CydaRiaCConfigurationStatusPoolings Configuration in _Configuration)
					{
						foreach (CydaRiaCConfigurationStatusPooling l_OC in Configuration.aOC)
						{
							if (_SourceItem == l_OC.SourceItemId)
							{
								l_b_Found = true;
								break;
							}
						}
						if (l_b_Found)
						{
							break;
						}
					}
					// With no remaining user, the client is closed and then dropped. A source that
					// has no client is skipped by ContainsKey.
					if (!l_b_Found && m_InfoPolling.ContainsKey(_SourceItem))
					{
						m_InfoPolling[_SourceItem].Close();
						m_InfoPolling.Remove(_SourceItem);
					}
				}
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
			}
			finally
			{
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}
	}

	/// <summary>
	/// One request row for one source item. The constructor inserts the row, and RemoveCydaRia
	/// deletes it by source id rather than by SqlID.
	/// </summary>
	[Serializable]
	public class CydaRiaCConfigurationStatusPooling
	{
		#region Definition
		private static int s_LogType = 31;
		public int SourceItemId;
		public int SqlID;
		#endregion

		/// <summary>
		/// Stores the source id before inserting, so it is set even if the insert fails. SqlID
		/// becomes -1 on a reported failure and stays 0 if the insert throws.
		/// </summary>
		public CydaRiaCConfigurationStatusPooling(int _SourceItem)
		{
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);

				SourceItemId = _SourceItem;

				string l_str_Q = "INSERT INTO StatusPollingRequest (RequestByMachine,RequestByApplication,RequestForCydaRia) VALUES (@1 ,@2 ,@3)";
				int l_i_Id;
                if (CIpRemoteDb.Insert(out l_i_Id, l_str_Q, CAVSP.MachineID, CAVSP.CurrentSocketStatic, _SourceItem) != TorvoLinReturnCode.General.Default.OK)
				{
					Log.AddError(s_LogType,"Error to insert new machine in StatusPollingRequest table");
					SqlID = -1;
					return;
				}
				else SqlID = l_i_Id;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
			}
			finally
			{
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}
	}
	
	/// <summary>
	/// Same structure as the CydaRia collection, but for Cdm sources; AddCdm leaves an existing
	/// client's state untouched.
	/// </summary>
	[Serializable]
	public class CdmCConfigurationStatusPoolings
	{
		#region Definition
		private static int s_LogType = 31;
		public ArrayList aCdm;
		Dictionary<int, CdmInfoPollingClient> m_InfoPolling;
		#endregion

		public CdmCConfigurationStatusPoolings(Dictionary<int, CdmInfoPollingClient> _InfoPolling)
		{
			try
			{
				aCdm = new ArrayList();
				m_InfoPolling = _InfoPolling;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
			}
		}

		/// <summary>
		/// Returns the new entry's index, or -1 on an exception. An existing client is reused as it
		/// is.
		/// </summary>
		public int AddCdm(int _SourceItem)
		{
			int l_Index = -1;
			try
			{
				lock (m_InfoPolling)
				{
					if (!m_InfoPolling.ContainsKey(_SourceItem))
					{
						m_InfoPolling.Add(_SourceItem, new CdmInfoPollingClient(_SourceItem));
					}

					l_Index = aCdm.Add(new CdmCConfigurationStatusPooling(_SourceItem));
				}
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
			}
			return l_Index;
		}
		/// <summary>
		/// Follows the same steps as RemoveCydaRia against the RequestForCdm column. It removes the
		/// first matching entry and its rows, and closes the client only when no listed collection
		/// still holds the source.
		/// </summary>
		public void RemoveCdm(ArrayListEx _Configuration, int _SourceItem)
		{
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				lock (m_InfoPolling)
				{
					CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);
					for (int l_Index = 0; l_Index < aCdm.Count; l_Index++)
					{
						if (((CdmCConfigurationStatusPooling)aCdm[l_Index]).SourceItemId == _SourceItem)
						{

							// Deletes by machine, application and source, so the rows of any
							// duplicate entries for the source are removed too.
							string l_str_Q = "DELETE FROM StatusPollingRequest WHERE RequestByMachine = @1 AND RequestByApplication = @2 AND RequestForCdm = @3";
							int l_i_Res;
							if (CIpRemoteDb.Delete(out l_i_Res, l_str_Q, CAVSP.MachineID, CAVSP.CurrentSocketStatic, 
                                ((CdmCConfigurationStatusPooling)aCdm[l_Index]).SourceItemId) != TorvoLinReturnCode.General.Default.OK)
							{
								Log.AddError(s_LogType,"Error to delete machine in StatusPollingRequest table");
							}
							aCdm.RemoveAt(l_Index);
							break;
						}
					}

					// The scan runs after the removal, so the entry just removed is not counted.
					bool l_b_Found = false;
					foreach (CdmCConfigurationStatusPoolings Configuration in _Configuration)
					{
						foreach (CdmCConfigurationStatusPooling l_Cdm in Configuration.aCdm)
						{
							if (_SourceItem == l_Cdm.SourceItemId)
							{
								l_b_Found = true;
								break;
							}
						}
						if (l_b_Found)
						{
							break;
						}
					}
					if (!l_b_Found && m_InfoPolling.ContainsKey(_SourceItem))
					{
						m_InfoPolling[_SourceItem].Close();
						m_InfoPolling.Remove(_SourceItem);
					}
				}
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
			}
			finally
			{
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}
	}

	/// <summary>
	/// One Cdm request row. SqlID is -1 when the insert reports failure and 0 if it throws, and
	/// deletion goes by source id.
	/// </summary>
	[Serializable]
	public class CdmCConfigurationStatusPooling
	{
		#region Definition
		private static int s_LogType = 31;
		public int SourceItemId;
		public int SqlID;
		#endregion

		public CdmCConfigurationStatusPooling(int _SourceItem)
		{
			CIpRemoteDb CIpRemoteDb = null;
			try
			{
				CIpRemoteDb = new CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);

				SourceItemId = _SourceItem;

				string l_str_Q = "INSERT INTO StatusPollingRequest (RequestByMachine,RequestByApplication,RequestForCdm) VALUES (@1 ,@2 ,@3)";
				int l_i_Id;
                if (CIpRemoteDb.Insert(out l_i_Id, l_str_Q, CAVSP.MachineID, CAVSP.CurrentSocketStatic, _SourceItem) != TorvoLinReturnCode.General.Default.OK)
                {
					Log.AddError(s_LogType,"Error to insert new machine in StatusPollingRequest table");
					SqlID = -1;
					return;
				}
				else
					SqlID = l_i_Id;
			}
			catch(Exception ex)
			{
				Log.AddException(s_LogType,ex);	
			}
			finally
			{
				try
				{
					if (CIpRemoteDb != null)
					{
						CIpRemoteDb.Destroy();
						CIpRemoteDb = null;
					}
				}
				catch(Exception ex)
				{
					Log.AddException(s_LogType,ex);
				}
			}
		}
	}
}
