/*
 * Defines application role codes and IJob, the start, stop and dispose contract CJob implements,
 * with read-only id, message and thread state.
 */
namespace IpSchedulerRemote
{
	public enum ApplicationTypeEnum : int
	{
		MASTER			=	1,
		STOP_MASTER		=	2,
		WAITING			=	3,
		NOT_DEFINED		=	4,
		START_MASTER    =   5
	};

	#region Interface IJob
	public interface IJob
	{
		void Start();
		void Stop();
		void Dispose();
		int JobID{get;}
		string Message{get;}
		string ThreadState { get; }
	}
	#endregion
}
