/*
 * Pairs a numeric job identifier with its status text.
 */
using System;

namespace IpSchedulerRemote
{
	class CJobInfo
	{
		public Int32 JobID;
		public string JobStatus;

		public CJobInfo(Int32 _JobID, string _JobStatus)
		{
			JobID = _JobID;
			JobStatus = _JobStatus;
		}
	}
}
