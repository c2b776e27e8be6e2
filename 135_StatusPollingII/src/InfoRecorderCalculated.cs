using System;
using System.Collections.Generic;
using System.Threading;

using RenlaNix;

namespace StatusPollingII
{
	#region INFO RECORDER CALCULATED CLASS
	[Serializable()]
	public class 
		InfoRecorderCalculcated
	{
		#region CONSTANTS MEMBERS
		
		#endregion
		#region ENUM
		#endregion
		#region STATIC MEMBERS
		private static int s_LogType = 31;
		internal static List<InfoRecorderCalculcated> s_CInfoRecorderCalculcateds = new List<InfoRecorderCalculcated>();
		public static List<string> s_CInfoRecorderCalculcatedsLooker = new List<string>();

		private static Thread s_RefreshThread;
		private static IpdDataObject.TimeCodeGlobalInfo s_CurrentTimeCode;
		#endregion
		#region MEMBER
		private string m_CallingClass;			// info sur lka classe qui a instancie

		private CCounter m_Counter;
        private CCounter m_CounterValue;
        private bool m_Recalibrate;
        private bool m_Increase;
        private double m_SpeedFraction;		// fraction of a frame not yet applied by the steps
		private string m_Name;
		
		private int m_CounterInfoReceived;

		internal bool m_PerformCalculated;
		
		private IpdDataObject.TimeCodeGlobalInfo			m_TC_Calculated = new IpdDataObject.TimeCodeGlobalInfo();
		public IpdDataObject.TimeCodeGlobalInfo				TC_Calculated				{ get{ return m_TC_Calculated; } }
		
		private IpdDataObject.TimeCodeGlobalInfo			m_TimeCodeValue = new IpdDataObject.TimeCodeGlobalInfo();
		private IpdDataObject.TimeCodeGlobalInfo			m_OldTimeCodeValue = new IpdDataObject.TimeCodeGlobalInfo();
		private IpdDataObject.TimeCodeGlobalInfo			m_CurrentTimeCodeValue = new IpdDataObject.TimeCodeGlobalInfo();

		private DateTime m_LastSetValue = DateTime.Now;
		#endregion
		#region CONSTRUCTOR

		public InfoRecorderCalculcated(string _Name)
		{
			try
			{
				this.m_Recalibrate = false;
				this.m_Name = _Name;
				
				this.m_Counter = new CCounter();
				this.m_CounterValue = new CCounter();

				// The list lock covers registration and the thread start, so two constructors
				// cannot both see Count == 1. The refresh loop reads the list under this lock too.
				lock (InfoRecorderCalculcated.s_CInfoRecorderCalculcateds)
				{
					InfoRecorderCalculcated.s_CInfoRecorderCalculcateds.Add(this);
					
					this.m_CallingClass = RenlaNix.CUtilities.CUtil.GetStackTrace();
					
					s_CInfoRecorderCalculcatedsLooker.Add(m_CallingClass);


					// The refresh thread is started only for the first registered instance, and
					// only when StatusPollingClient.s_CalculateInfo is set; it serves all
					// instances.
					if (InfoRecorderCalculcated.s_CInfoRecorderCalculcateds.Count == 1)
					{
						if (StatusPollingClient.s_CalculateInfo == true)
						{
							s_RefreshThread = new Thread(new ThreadStart(this.DoCalculateForAllInfoRecorder), 10240);
							s_RefreshThread.Name = "StatusPolling - Calculate Info Recorder";
							s_RefreshThread.Start();
						}
					}	
				}
			}
			catch (Exception exception)
			{
				Log.CLog.Log.AddException(s_LogType, exception);
			}
		}
		#endregion
		#region METHODES
		public void Dispose(bool Disposing)
		{
			try
			{
				lock (InfoRecorderCalculcated.s_CInfoRecorderCalculcateds)
				{
					InfoRecorderCalculcated.s_CInfoRecorderCalculcateds.Remove(this);

					s_CInfoRecorderCalculcatedsLooker.Remove(m_CallingClass);

					
					// The thread is stopped only when the last instance leaves the list; a later
					// constructor then sees Count == 1 and starts a new one.
					if (InfoRecorderCalculcated.s_CInfoRecorderCalculcateds.Count == 0)
					{
						if (s_RefreshThread != null)
						{
							RenlaNix.CUtilities.CUtil.StopThread(s_RefreshThread); 
							s_RefreshThread = null; 
						}
					}
				}
			}
			catch (Exception exception)
			{
				Log.CLog.Log.AddException(s_LogType, exception);
			}
		}
	
		public void SetValue(IpdDataObject.TimeCodeGlobalInfo _TimeCodeValue, Boolean _DoCalculate)
		{

			try
			{		
				this.m_PerformCalculated = _DoCalculate;
				m_LastSetValue = DateTime.Now;
				// on sauvegarde ce que l'on vient de recupere
				this.m_TimeCodeValue = (IpdDataObject.TimeCodeGlobalInfo)_TimeCodeValue.Clone();

				// TOD
				this.m_CurrentTimeCodeValue.TOD.Value.SetVideoFormat((byte)this.m_TimeCodeValue.TOD.Value.VideoFormat);
				this.m_TC_Calculated.TOD.Value.SetVideoFormat((byte)this.m_TimeCodeValue.TOD.Value.VideoFormat);
				
				// USR
				this.m_CurrentTimeCodeValue.USR.Value.SetVideoFormat((byte)this.m_TimeCodeValue.USR.Value.VideoFormat);
				this.m_TC_Calculated.USR.Value.SetVideoFormat((byte)this.m_TimeCodeValue.USR.Value.VideoFormat);
				
				// m_Increase is true when the reported TOD differs from the last one DoCalculate
				// recorded, meaning the recorder's timecode is moving.
				if (this.m_OldTimeCodeValue.TOD.Value == this.m_TimeCodeValue.TOD.Value)
				{
					this.m_Increase = false;
				}
				else
				{
					this.m_Increase = true;
				}


				// With estimation off, the reported timecode is published directly.
				if (this.m_PerformCalculated == false)
				{
					this.m_TC_Calculated.TOD.Value.SetValue(this.m_TimeCodeValue.TOD.Value);
					this.m_TC_Calculated.USR.Value.SetValue(this.m_TimeCodeValue.USR.Value);
				}

				this.m_TC_Calculated.PrimaryTcType.Value = this.m_TimeCodeValue.PrimaryTcType.Value;

				// Asks the next DoCalculate tick to snap back to this report.
				this.m_Recalibrate = true;
			}
			catch(Exception exception)
			{
				Log.CLog.Log.AddException(s_LogType, exception);
			}		
		}
		#endregion
		#region METHODES THREADS
			private void DoCalculateForAllInfoRecorder()
			{
				try
				{
					while (true)
					{
						try
						{
							// on attend 125 ms
							Thread.Sleep(125);

							lock (s_CInfoRecorderCalculcateds)
							{
								for (int i = 0; i < s_CInfoRecorderCalculcateds.Count; i++)
								{
									s_CInfoRecorderCalculcateds[i].DoCalculate();
								}
							}
						}
						catch (Exception exception)
						{
							Log.CLog.Log.AddException(s_LogType, exception);
						}
					}
				}
				catch (Exception exception) 
				{
					Log.CLog.Log.AddException(s_LogType, exception);					
				}
				return;
			}

			public void DoCalculate()
			{
				if (this.m_PerformCalculated == false)
				{
					return;
				}

				try
				{
					// This buffer is shared by every instance and is only used from the single
					// refresh thread, which calls DoCalculate for each recorder in turn.
					if (s_CurrentTimeCode == null)
					{
						s_CurrentTimeCode = new IpdDataObject.TimeCodeGlobalInfo();
					}
					s_CurrentTimeCode.Reset(true);

					// on n'actualise que lorsque l'on recoit des infos 
					// sinon cela veut dire que l'on n'a plus les infos de StatusPolling
					// dans ce cas on permet au TC d'etre actu par lui meme
					if ((DateTime.Now - m_LastSetValue).TotalSeconds > 30)
					{
						this.m_PerformCalculated = false;
						return;
					}

					if (this.m_OldTimeCodeValue.TOD.Value == this.m_TimeCodeValue.TOD.Value)
					{
						// An unchanged TOD counts as stale only under 5 or over 10 seconds since
						// the last report; between those, a slow polling period gets time for the
						// next value to arrive.
						if (((DateTime.Now - m_LastSetValue).TotalSeconds < 5)
							|| ((DateTime.Now - m_LastSetValue).TotalSeconds > 10))
						{
							this.m_CounterInfoReceived ++;
						}
						else
						{
							// on met a jour le compteur en fonction de la periode du StatusPolling
							// si la periode est superieur a 10 secondes, on autorise donc le temps que la mesure arrive.
							m_CounterInfoReceived = 0;
						}
					}
					else
					{
						// Records the new TOD and USR so later ticks can tell whether the recorder
						// reported the same value again.
						this.m_OldTimeCodeValue.TOD.Value.SetValue(this.m_TimeCodeValue.TOD.Value);
						this.m_OldTimeCodeValue.USR.Value.SetValue(this.m_TimeCodeValue.USR.Value);
						this.m_CounterInfoReceived = 0;
					}
					#region CONTROLE LA LIMITE
					// cela implique que l'on ait atteint le timeout
					if (this.m_CounterInfoReceived >= 125)
					{
						this.m_CounterInfoReceived = 125;

						this.m_TC_Calculated.TOD.Value.SetValue(this.m_TimeCodeValue.TOD.Value);
						this.m_TC_Calculated.USR.Value.SetValue(this.m_TimeCodeValue.USR.Value);
					}
					#endregion
					#region CALCULS VALEURS
					// on calcule seulement sur la valeur TOD
					else if (this.m_Increase == true)
					{
						// on calcule 
						int nbr;

						try
						{
							// on divise le temps ecoule par 10
							double milliSecondes = this.m_Counter.StopCounter();
							this.m_Counter.StartCounter();							
							// StopCounter gives tenths of a millisecond, so dividing by 10 gives
							// milliseconds, forced to at least 1 so a zero reading still advances;
							// with the 125 ms tick, nbr is about 125.
							nbr = Convert.ToInt32(milliSecondes / 10); 

							// on ne veut pas de 0 noir
							if (nbr == 0)
							{
								nbr = 1;
							}
						}
						catch (Exception)
						{
							nbr = 1;
						}

						double NbrImages;
					
						// Frames are nbr * rate / 1000: PAL with nbr 125 gives 50*125/1000 = 6.25,
						// other formats give 60*125/1000 = 7.5. The fraction the cast to long
						// below leaves is carried to the next step.
						if (this.m_TimeCodeValue.TOD.Value.VideoFormat == CIPRemoteConstants.LSM_Video.kLSM_VideoPal)
						{
							// le nombre d'image correspond au nombre de milliseconde/1000
							// soit le nombre de milliseconde converti en secondes
							// multiplie par 50 pour les images par secondes
							NbrImages = 50 * nbr;
							NbrImages = NbrImages / 1000;
						}
						else
						{
							// le nombre d'image correspond au nombre de milliseconde/1000
							// soit le nombre de milliseconde converti en secondes
							// multiplie par 60 pour les images par secondes
							NbrImages = 60 * nbr;
							NbrImages = NbrImages / 1000;
						}
						NbrImages += m_SpeedFraction;
						m_SpeedFraction = NbrImages - (long)NbrImages;

						// The frame step is added to both TOD and USR, so they always advance
						// together; only the TOD comparison decides whether this branch runs.
						this.m_CurrentTimeCodeValue.TOD.Value = this.m_CurrentTimeCodeValue.TOD.Value + (long)NbrImages;
						s_CurrentTimeCode.TOD.Value.SetValue(this.m_CurrentTimeCodeValue.TOD.Value);

						this.m_CurrentTimeCodeValue.USR.Value = this.m_CurrentTimeCodeValue.USR.Value + (long)NbrImages;
						s_CurrentTimeCode.USR.Value.SetValue(this.m_CurrentTimeCodeValue.USR.Value);

						// A new report since the last tick wins over the estimate: the running
						// value and the published value are both reset to the reported timecode.
						if (this.m_Recalibrate == true)
						{
							this.m_Recalibrate = false;

							this.m_CurrentTimeCodeValue.TOD.Value.SetValue(m_TimeCodeValue.TOD.Value);
							this.m_TC_Calculated.TOD.Value.SetValue(m_TimeCodeValue.TOD.Value);
							
							this.m_CurrentTimeCodeValue.USR.Value.SetValue(m_TimeCodeValue.USR.Value);
							this.m_TC_Calculated.USR.Value.SetValue(m_TimeCodeValue.USR.Value);
						}
						else
						{
							this.m_Recalibrate = false;

							this.m_TC_Calculated.TOD.Value.SetValue(s_CurrentTimeCode.TOD.Value);
							this.m_TC_Calculated.USR.Value.SetValue(s_CurrentTimeCode.USR.Value);
						}
					}
					else
					{
						// on est donc en predito
						this.m_TC_Calculated.TOD.Value = this.m_TimeCodeValue.TOD.Value;
						this.m_TC_Calculated.USR.Value = this.m_TimeCodeValue.USR.Value;
					}
					#endregion
				}
				catch (ThreadAbortException)
				{
				}
				catch (Exception exception)
				{
					Log.CLog.Log.AddException(s_LogType, exception);

					// When a tick fails, the reported timecode is restored so the published value
					// does not keep a half-updated estimate.
					try
					{
						this.m_CurrentTimeCodeValue.TOD.Value.SetValue(this.m_TimeCodeValue.TOD.Value);
						this.m_TC_Calculated.TOD.Value.SetValue(this.m_TimeCodeValue.TOD.Value);
						
						this.m_CurrentTimeCodeValue.USR.Value.SetValue(this.m_TimeCodeValue.USR.Value);
						this.m_TC_Calculated.USR.Value.SetValue(this.m_TimeCodeValue.USR.Value);
					}
					catch (Exception exception1)
					{
						Log.CLog.Log.AddException(s_LogType, exception1);
					}
				}
				return;
			}
		#endregion
	}
	#endregion 
		
	#region COMPARE CLASSES
	[Serializable()]
	public class 
		CompareCInfoPollingByCdmSearch : System.Collections.IComparer
	{
		private static int s_LogType = 31;

		public int Compare(object o1, object o2)
		{
			try
			{
				// o2 must be a boxed int source id, not a CdmInfoPollingClient; this comparer is
				// for searching a list sorted by CompareCInfoPollingCdmSort.
				CdmInfoPollingClient s1 = (CdmInfoPollingClient) o1;
				int nbr = (int) o2;
				
				if (s1.SourceItemId < nbr)
				{
					return - 1;
				}
				else if (s1.SourceItemId == nbr)
				{
					return 0;
				}
				else 
				{
					return 1;
				}
			}
			catch (Exception exception)
			{
				Log.CLog.Log.AddException(s_LogType, exception);
			}

			// Cast failures are logged and reported as "less than".
			return -1;
		}
	}
	#endregion
	#region COMPARE
	[Serializable()]
	public class CompareCInfoPollingCdmSort : System.Collections.IComparer
	{
		private static int s_LogType = 31;

		public int Compare(object o1, object o2)
		{
			try
			{
				// Orders polled items by SourceItemId ascending; equal ids compare as 0.
				CdmInfoPollingClient s1 = (CdmInfoPollingClient) o1;
				CdmInfoPollingClient s2 = (CdmInfoPollingClient) o2;
				
				if (s1.SourceItemId < s2.SourceItemId)
				{
					return - 1;
				}
				else if (s1.SourceItemId == s2.SourceItemId)
				{
					return 0;
				}
				else 
				{
					return 1;
				}
			}
			catch (Exception exception)
			{
				Log.CLog.Log.AddException(s_LogType, exception);
			}

			return -1;
		}
	}
	#endregion 
}
