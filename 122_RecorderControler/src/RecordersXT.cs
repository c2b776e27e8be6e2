/*
 * Gives each client a handle on one recorder channel: LinkToChannel obtains the channel's
 * XTStateMachine from the shared static RecorderList, which several handles may share, and
 * UnlinkToChannel gives it back. While the handle is linked, properties read through to that
 * machine, and its StateRecorderChanged event is relayed to subscribers. While unlinked, guarded
 * properties return neutral defaults and the lock checks report the recorder as unavailable.
 * Transport and mark commands go to the main machine and to every machine sharing its MSListID, so
 * a whole group acts together. The static constructor builds the shared list, the registry of
 * handles and the LinkedRecorderXTManager handle used as caller for group members.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using BatchCommand;
using IpdDataObject;
using Log;
using TorvoLinReturnCode;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace RecorderControler
{
	/// <summary>
	/// Contiens toutes les fonctions necessaires pour piloter un Recorder
	/// </summary>
	internal class RecordersXT
	{
		/// <summary>
		/// Shared by every handle; holds one XTStateMachine per channel.
		/// </summary>
		internal static RecorderList s_RecorderXTs;
		/// <summary>
		/// Registry of handles, filled by the constructor and emptied by Destroy.
		/// </summary>
		private static List<RecordersXT> s_RecorderXTManagers;
		/// <summary>
		/// Controller-less handle that stands in as caller for machines linked only because they
		/// belong to another channel's group.
		/// </summary>
		private static RecordersXT s_LinkedRecorderXTManager;
		/// <summary>
		/// Set only after a successful link and cleared only after a successful unlink. The guarded
		/// properties rely on this flag rather than on m_MainRecorderXT being null.
		/// </summary>
		private bool m_IsLinkedToRec = false;
		private XTStateMachine m_MainRecorderXT;
		/// <summary>
		/// Copies of the linked channel, reset to 0 on unlink; the public getters read the machine
		/// instead.
		/// </summary>
		private byte m_RecorderChannelNumber;
		private uint m_RecorderChannelMachineID;
		private BatchCommand.BatchCommand m_BatchCommand;

		private CRecorderControler m_RecorderControler;

		public delegate void StateRecorderChangedHandler(StateRecorder _OldState, StateRecorder _NewState);
		public event StateRecorderChangedHandler StateRecorderChanged;
		
		internal static RecordersXT LinkedRecorderXTManager
		{
			get
			{
				return s_LinkedRecorderXTManager;
			}
		}
		
		/// <summary>
		/// Retourne si le recorder est lié à un channel hardware lecteur, suivant la fonction client appellée => LinkToChannel /UnlinkToChannel
		/// </summary>
		public bool IsLinkedToRec
		{
			get
			{
				return m_IsLinkedToRec;
			}
		}
		/// <summary>
		/// Guarded getters like this one forward to the shared machine while linked; otherwise they
		/// return 0, REC_NOK, an empty value or a new object.
		/// </summary>
		public uint RecorderMachineID
		{
			get
			{
				if (m_IsLinkedToRec)
				{
					return m_MainRecorderXT.RecorderMachineID;
				}

				return 0;
			}
		}
		public byte RecorderChannelNumberIndex
		{
			get
			{
				if (m_IsLinkedToRec)
				{
					return m_MainRecorderXT.RecorderChannelNumberIndex;
				}

				return 0;
			}
		}
		public byte RecorderChannelNumber
		{
			get
			{
				if (m_IsLinkedToRec)
				{
					return m_MainRecorderXT.RecorderChannelNumber;
				}

				return 0;
			}
		}
		public StateRecorder StateRecorder
		{
			get
			{
				if (m_IsLinkedToRec)
				{
					return m_MainRecorderXT.StateRecorder;
				}
				return StateRecorder.REC_NOK;
			}
		}

        public TimeCodeGlobalInfo TimeCodeGlobalInfo
        {
            get
            {
                if (m_IsLinkedToRec)
                {
                    return m_MainRecorderXT.TimeCodeGlobalInfo;
                }
                return TimeCodeGlobalInfo.Empty;
            }
        }

		public InfoRecorder InfoRecorder
		{
			get
			{
				if (m_IsLinkedToRec)
				{
					return m_MainRecorderXT.InfoRecorder;
				}
				return new InfoRecorder();
			}
		}

		/// <summary>
		/// Unguarded: reads m_MainRecorderXT directly, which is null after an unlink, so it needs a
		/// linked handle; the same holds for RecState through TCToDisplay below.
		/// </summary>
		public CChannelInfos ChannelInfo
		{
			get
			{
					return m_MainRecorderXT.ChannelInfo;
			}
		}
		public TimeCode TcIn
		{
			get
			{
				if (IsLinkedToRec)
				{
                    return m_MainRecorderXT.TcIn;
				}
				return new TimeCode();
			}
		}
		public TimeCode TcOut
		{
			get
			{
				if (m_IsLinkedToRec)
				{
					return m_MainRecorderXT.TcOut;
				}
				return new TimeCode();
			}
		}
		public TimeCode Capacity
		{
			get
			{
				if (m_IsLinkedToRec)
				{
					return m_MainRecorderXT.Capacity;
				}
				return new TimeCode();
			}
		}
		/// <summary>
		/// An unlinked handle counts as locked; a linked one is locked only when some lock is
		/// active and this user does not hold it.
		/// </summary>
		public bool Locked
		{
			get
			{
				return !m_IsLinkedToRec || m_MainRecorderXT.IsOneLockActive && !m_MainRecorderXT.IsLockUserByMe;
			}
		}
        public int LockUserID
        {
            get
            {
                if (m_IsLinkedToRec)
                {
                    return m_MainRecorderXT.LockUserID;
                }
                else
                {
                    return 0;
                }
            }
        }
		/// <summary>
		/// IsOneLockActive and IsLockUserByOther answer true when unlinked, while IsLockUserByMe
		/// answers false, so an unlinked handle never looks free to use.
		/// </summary>
		public bool IsOneLockActive
		{
			get
			{
				return !m_IsLinkedToRec || m_MainRecorderXT.IsOneLockActive;
			}
		}
		public bool IsLockUserByOther
		{
			get
			{
				return !m_IsLinkedToRec || m_MainRecorderXT.IsLockUserByOther;
			}
		}
		public bool IsLockUserByMe
		{
			get
			{
				return m_IsLinkedToRec && m_MainRecorderXT.IsLockUserByMe;
			}
		}
		public StateRecorder RecState
		{
			get
			{
				return m_MainRecorderXT.StateRecorder;
			}
		}
		public uint MachineID
		{
			get
			{
				return m_MainRecorderXT.RecorderMachineID;
			}
		}
		public byte ChannelNum
		{
			get
			{
				return m_MainRecorderXT.RecorderChannelNumber;
			}
		}
		public TimeCodeGlobalInfo TC_Calculated
		{
			get
			{
				return m_MainRecorderXT.TimeCodeGlobalInfo;
			}
		}
		public TimeCode RecCapacity
		{
			get
			{
				return m_MainRecorderXT.Capacity;
			}
		}
		public RenlaNix.CIPRemoteConstants.TC_PRIMARY TCToDisplay
		{
			get
			{
				return m_MainRecorderXT.TCToDisplay;
			}
		}
		public uint PasserelleRecorderMachineID
		{
			get
			{
				if (m_IsLinkedToRec)
				{
					return m_MainRecorderXT.PasserelleRecorderMachineID;
				}

				return 0;
			}
		}

		/// <summary>
		/// s_RecorderXTManagers must exist before the linked handle is built, because the instance
		/// constructor adds itself to it, so the linked handle is in the registry too. A failure is
		/// logged and leaves the later statics unset.
		/// </summary>
		static RecordersXT()
		{
			try
			{
				s_RecorderXTs = new RecorderList();
				s_RecorderXTManagers = new List<RecordersXT>();
				s_LinkedRecorderXTManager = new RecordersXT(null,false);
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(117, Exp);
			}
		}

		/// <summary>
		/// Instance initializers run before the constructor body despite their position, so the
		/// constructor then overwrites m_CalculateInfo.
		/// </summary>
		private int m_LogType = 123;
		private bool m_CalculateInfo = true;

		/// <summary>
		/// Registers the handle. A BatchCommand is built only when a controller is given, so the
		/// linked handle gets none.
		/// </summary>
		public RecordersXT(CRecorderControler _RecorderControler, bool _CalculateInfo)
		{
			try
			{
				m_CalculateInfo = _CalculateInfo;

				m_RecorderControler = _RecorderControler;

				s_RecorderXTManagers.Add(this);


				

				if (_RecorderControler != null)
				{
					m_BatchCommand = new BatchCommand.BatchCommand(_RecorderControler.Avsp);
				}
				else
				{
					m_BatchCommand = null;

				}
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}
		}
		/// <summary>
		/// Gives back the shared machine, then leaves the registry. Separate try blocks ensure the
		/// registry removal is attempted even if the first part throws.
		/// </summary>
		public void Destroy()
		{
			try
			{
				UnlinkToChannel();
				
				m_RecorderControler = null;
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}
			try
			{
				s_RecorderXTManagers.Remove(this);
				
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}
			
		}
		/// <summary>
		/// Called after each successful link and undone by UnlinkToEvents before the machine
		/// reference is dropped.
		/// </summary>
		private void LinkToEvents()
		{
			try
			{
                if (m_MainRecorderXT != null)
                {
                    m_MainRecorderXT.StateRecorderChanged += m_MainRecorderXT_StateRecorderChanged;
                }
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}
		}

		private void UnlinkToEvents()
		{
			try
			{
				if (m_MainRecorderXT != null)
				{
					m_MainRecorderXT.StateRecorderChanged -= m_MainRecorderXT_StateRecorderChanged;
				}
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}
		}

		/// <summary>
		/// Relays the shared machine's state change, with its old and new state, to this handle's
		/// own subscribers.
		/// </summary>
		void m_MainRecorderXT_StateRecorderChanged(StateRecorder _OldState, StateRecorder _NewState)
		{
			try
			{
				if (StateRecorderChanged != null)
				{
					StateRecorderChanged(_OldState, _NewState);
				}
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}
		}

		/// <summary>
		/// Lie les commandes reçues par l'objet à un channel CEncoder sur le réseau.
		/// </summary>
		/// <param name="_RecorderChannelNumber">Channel du machine CEncoder</param>
		/// <param name="_RecorderChannelMachineID">Machine ID du CEncodeur</param>
		/// <returns>OK/NOT_OK</returns>
		public TorvoLinCode LinkToChannel(byte _RecorderChannelNumber, UInt32 _RecorderChannelMachineID)
		{
			// A linked handle first releases its old channel; if that fails, it stays linked, the
			// new link is skipped and NOT_OK is returned. The shared list writes straight into
			// m_MainRecorderXT through ref, even on failure, but m_IsLinkedToRec then stays false,
			// so guarded properties still report defaults.
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				if (m_IsLinkedToRec)
				{
					UnlinkToChannel();
				}

				if (!m_IsLinkedToRec)
				{
                    
                    eRet = s_RecorderXTs.LinkToChannel(_RecorderChannelNumber, _RecorderChannelMachineID, this, ref m_MainRecorderXT, m_CalculateInfo);

					if (eRet == TorvoLinReturnCode.General.Default.OK)
					{
						m_RecorderChannelNumber = _RecorderChannelNumber;
						m_RecorderChannelMachineID = _RecorderChannelMachineID;

						LinkToEvents();

						// Set last, after the event subscription, so the handle reports linked
						// only once fully set up.
						m_IsLinkedToRec = true;

					}

				}
			}
			catch (Exception Exp)
			{
                CLog.Log.AddException(m_LogType, Exp);
			}
			return eRet;
		}

		
		/// <summary>
		/// Deconnecte l'objet du channel CEncodeur avec lequel il est lié.
		/// </summary>
		/// <returns>OK/NOT_OK</returns>
		public TorvoLinCode UnlinkToChannel()
		{
			// Returns NOT_OK when not linked or when the shared list finds no machine listing this
			// handle; state is cleared only on OK.
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				if (m_IsLinkedToRec)
				{
					eRet = s_RecorderXTs.UnlinkToChannel(this);

					if (eRet == TorvoLinReturnCode.General.Default.OK)
					{
						// Unsubscribes before dropping the reference; otherwise the shared
						// machine, which other handles may still use, would keep calling this
						// handle.
						UnlinkToEvents();

						m_RecorderChannelNumber = 0;
						m_RecorderChannelMachineID = 0;
                        m_MainRecorderXT = null;

						m_IsLinkedToRec = false;
					}

				}
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}
			return eRet;
		}
		//-------------------------------------------------------------------------*
		/// <summary>
		/// Démarre l'enregistrement sur les recorders liés
		/// </summary>
		//-------------------------------------------------------------------------*
		public void StartRec()
		{
			// Like each command below, this does nothing when unlinked. Otherwise it sends the
			// command to the main machine first, then to each machine sharing its MSListID,
			// iterating a list copied under the shared list's lock.
			try
			{
				if (m_IsLinkedToRec)
				{
					List<XTStateMachine> LinkedRecorders = s_RecorderXTs.GetLinkedRecorders(m_MainRecorderXT, false);

					foreach (XTStateMachine RecorderXT in LinkedRecorders)
					{
						RecorderXT.StartRec();
					}
				}
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}

		}
		//-------------------------------------------------------------------------*
		/// <summary>
		/// Arrête l'enregistrement sur les recorders liés
		/// </summary>
		//-------------------------------------------------------------------------*
		public void StopRec()
		{
			try
			{
				if (m_IsLinkedToRec)
				{
					List<XTStateMachine> LinkedRecorders = s_RecorderXTs.GetLinkedRecorders(m_MainRecorderXT, false);

					foreach (XTStateMachine RecorderXT in LinkedRecorders)
					{
						RecorderXT.StopRec();
					}
				}
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}

		}
		//-------------------------------------------------------------------------*
		/// <summary>
		/// Commande MarkIn au recroder actuel
		/// </summary>
		//-------------------------------------------------------------------------*
		public void MarkIn()
		{
			try
			{
				if (m_IsLinkedToRec)
				{
					List<XTStateMachine> LinkedRecorders = s_RecorderXTs.GetLinkedRecorders(m_MainRecorderXT, false);

					foreach (XTStateMachine RecorderXT in LinkedRecorders)
					{
						RecorderXT.MarkIn();
					}
				}
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}

		}
		//-------------------------------------------------------------------------*
		/// <summary>
		/// Commande MarkOut au recroder actuel
		/// </summary>
		//-------------------------------------------------------------------------*
		public void MarkOut()
		{
			try
			{
				if (m_IsLinkedToRec)
				{
					List<XTStateMachine> LinkedRecorders = s_RecorderXTs.GetLinkedRecorders(m_MainRecorderXT, false);

					foreach (XTStateMachine RecorderXT in LinkedRecorders)
					{
						RecorderXT.MarkOut();
					}
				}
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}

		}
		//-------------------------------------------------------------------------*
		/// <summary>
		/// Fixe le TC dès qu'il est atteind.
		/// </summary>
		//-------------------------------------------------------------------------*
		public void SetIn(TimeCode _TcIn)
		{
			// Every group member receives the same timecode.
			try
			{
				if (m_IsLinkedToRec)
				{
					List<XTStateMachine> LinkedRecorders = s_RecorderXTs.GetLinkedRecorders(m_MainRecorderXT, false);

					foreach (XTStateMachine RecorderXT in LinkedRecorders)
					{
						RecorderXT.SetIn(_TcIn);
					}
				}
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}


		}
		//-------------------------------------------------------------------------*
		/// <summary>
		/// Set out at TC index instantly
		/// </summary>
		//------------------------------------------------------------------------
		public void SetOut(TimeCode _TcOut)
		{
			try
			{
				if (m_IsLinkedToRec)
				{
					List<XTStateMachine> LinkedRecorders = s_RecorderXTs.GetLinkedRecorders(m_MainRecorderXT, false);

					foreach (XTStateMachine RecorderXT in LinkedRecorders)
					{
						RecorderXT.SetOut(_TcOut);
					}
				}
			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}


		}
		//-------------------------------------------------------------------------*
		/// <summary>
		/// Efface le Mark IN
		/// </summary>
		//-------------------------------------------------------------------------*
		public void ClearIn()
		{
			try
			{
				if (m_IsLinkedToRec)
				{
					List<XTStateMachine> LinkedRecorders = s_RecorderXTs.GetLinkedRecorders(m_MainRecorderXT, false);

					foreach (XTStateMachine RecorderXT in LinkedRecorders)
					{
						RecorderXT.ClearIn();
					}
				}

			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}

		}
		//-------------------------------------------------------------------------*
		/// <summary>
		/// Clear Out point
		/// </summary>
		//------------------------------------------------------------------------
		public void ClearOut()
		{
			try
			{
				if (m_IsLinkedToRec)
				{
					List<XTStateMachine> LinkedRecorders = s_RecorderXTs.GetLinkedRecorders(m_MainRecorderXT, false);

					foreach (XTStateMachine RecorderXT in LinkedRecorders)
					{
						RecorderXT.ClearOut();
					}
				}

			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}

		}

		public bool HasControlInMulticamConfig()
		{
			// Asks only the main machine, not the group; returns false when unlinked or when an
			// exception is logged.
			bool bHasControlInMulticamConfig = false;
			try
			{
				if (m_IsLinkedToRec)
				{
					bHasControlInMulticamConfig = m_MainRecorderXT.HasControlInMulticamConfig();
				}

			}
			catch (Exception Exp)
			{
				CLog.Log.AddException(m_LogType, Exp);
			}

			return bHasControlInMulticamConfig;
		}

	}
}
