/*
 * Serializable record of one job's id, status message and thread state, matching the read-only
 * values IJob exposes; each defaults to 0 or empty.
 */
using System;
namespace IpSchedulerRemote
{
	[Serializable]
	public class CJobData
	{
		private int m_JobID             =0;
		private string m_Message        ="";
		private string m_ThreadState    ="";

		public int JobID
		{
			get{return m_JobID;}
			set{m_JobID=value;}
		}

		public string Message
		{
			get{return m_Message;}
			set{m_Message=value;}
		}

		public string ThreadState
		{
			get{return m_ThreadState;}
			set{m_ThreadState=value;}
		}
		
		public CJobData()
		{
			m_JobID = 0;
			m_Message="";
			m_ThreadState="";
		}
	}
}
