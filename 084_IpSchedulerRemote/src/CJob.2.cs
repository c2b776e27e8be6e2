/*
 * Base for jobs that do their work on a worker thread. It holds the job id, permanence flag,
 * period, sleep time and a status message that the worker writes and callers read through the IJob
 * properties. Start is empty here; a subclass such as MoveFileTo creates m_Thread, and Stop and
 * Dispose shut that thread down through the shared m_StopThread flag. UpdateLastExec records each
 * run in the JobData table and refreshes the parent's cached job data.
 */
using System;
using System.Threading;
using System.Data.SqlClient;

namespace IpSchedulerRemote
{
	public abstract class CJob : IJob
	{
		protected CIpScheduler m_parent=null;
		protected string  m_PeriodUnit="DAILY";
		protected int   m_JobID          =0;
		protected int   m_PeriodValue     =0;
		protected bool  m_IsPermanent=false;
		protected int   m_SleepTime =300000;
		/// <summary>
		/// Set by Stop and polled by worker loops; a subclass clears it just before launching its
		/// thread.
		/// </summary>
		protected bool  m_StopThread=false;
		protected bool  m_TerminateWithError=false;
		protected bool  m_IsRunning=false;

		protected string m_Message="Not Started";
		
		protected System.Threading.Thread m_Thread=null;

		public CJob(CIpScheduler _parent,int _JobID,bool _IsPermanent,string _PeriodUnit,int _PeriodValue)
		{
			m_Thread=null;
			m_parent=_parent;
			m_JobID=_JobID;
			m_IsPermanent=_IsPermanent;
			m_PeriodUnit=_PeriodUnit;
			m_PeriodValue=_PeriodValue;
			m_IsRunning=false;
		}

		/// <summary>
		/// Writes the current time as this job's LastExec. A MAX result no later than the empty
		/// date means no row exists yet, so an INSERT is used instead of an UPDATE. Failures are
		/// swallowed, and the connection is destroyed in finally.
		/// </summary>
		protected void UpdateLastExec()
		{
			CIpRemoteDb.CIpRemoteDb Db=null;

			try 
			{
				Db=new CIpRemoteDb.CIpRemoteDb("UpdateLastExec");

				string sql="SELECT MAX(LastExec) FROM JobData WHERE JobID=@1";
				DateTime Today;
				Db.ExecuteScalar(sql,out Today,JobID);
				if(Today.CompareTo(RenlaNix.CDate.Date.GetEmpty())<=0)
				{
					sql="INSERT INTO JobData (JobID,LastExec) VALUES (@1,@2)";
				}
				else
				{
					sql="UPDATE JobData SET LastExec=@2 WHERE JobID=@1";
				}
			
				Db.ExecuteCommandText(sql,JobID,DateTime.Now);	

                TorvoLinErrorManager.TorvoLinResult Result;
                m_parent.JobDataByJobID.SetAllByID(m_JobID, out Result);
			}
			catch(Exception)
			{							
			}
			finally
			{
				try 
				{
					if(null!=Db) 
					{
						Db.Destroy();
						Db=null;
					}
				}
				catch(Exception) 
				{
				}				
			}
		}	

		virtual public bool IsRunning
		{
			get{return m_IsRunning;}
		}


		virtual public int JobID
		{
			get{return m_JobID;}
		}

		virtual public string Message
		{
			get{return m_Message;}
		}
		virtual public string ThreadState
		{
            get { return m_Thread != null ? m_Thread.ThreadState.ToString() : "NULL"; }
		}

		virtual public void Start()
		{
		}		
		
		/// <summary>
		/// A thread that is sleeping or waiting is interrupted so its wait ends. Otherwise it is
		/// aborted, joined for up to 300000 ms (5 min), aborted again after 1 s and joined for up
		/// to 5 s. Once m_StopThread is set, later calls do nothing.
		/// </summary>
		virtual public void Stop()
		{
			if(!m_StopThread)
			{
				if(null!=m_Thread)
				{
					m_StopThread=true;
					if(m_Thread.ThreadState==System.Threading.ThreadState.WaitSleepJoin)
					{
						m_Thread.Interrupt();
					}
					else 
					{
						m_Thread.Abort();
						m_Thread.Join(300000);

						Thread.Sleep(1000);
						m_Thread.Abort();

						m_Thread.Join(5000);						
						
					}
				}
				m_StopThread=true;
			}
		}


		public void Dispose()
		{
			try
			{				
				Stop();	
			}
			catch
			{

			}
			finally
			{
				m_parent=null;
				m_Thread=null;
			}
		}
		
	}
}
