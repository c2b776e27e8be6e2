namespace LanlaVo
{
	/// <summary>
	/// States of a send job as stored in TargetHistoryJob.Status, which the send-to status filter
	/// (Token2SQL) groups into in progress, failed and succeeded. The values are those the
	/// transfer jobs write (CIPRemoteConstants.TargetJobHistoryStatus).
	/// </summary>
	public static class StatusSending
	{
		public enum BDD : byte
		{
			Creation = RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.PENDING,
			Processing = RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.PROCESSING,
			ProcessingConfirm = RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.IN_PROGRESS,
			CreationError = RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.ERROR,
			ProcessingError = RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.FAILED,
			Ok = RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.COMPLETED
		}
	}
}
