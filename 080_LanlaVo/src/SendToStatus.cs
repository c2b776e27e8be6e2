/*
 * Records the outcome of a send-to check for one target: a target id, a storage id, a gigabit id
 * and a status value. Callers pick the constructor matching how much they know. Ids they don't
 * supply are set to -1, except the gigabit id, which stays at 0 unless the four-argument
 * constructor sets it.
 */
namespace LanlaVo
{
	public class SendToStatus
	{
		private int m_TargetId;
		private int m_StorageID;
		private int m_gigabitID;
		public enum eSendToStatus
		{
			None,
			CannotDeleteCannotTransferCurrently,
			CannotDeliverCannotTransferCurrently,
			CannotSendToCannotTransferCurrently,
			ClosingNewTaskForbidden,
			CouldNotConnect_ErrorInDeliveryInfo,
			CouldNotGetTaskInfos,
			CouldNotSetDeliveryInfo,
			DeliveryMandatoryWithDestComplete,
			MachineUnavailableForDelivery,
			MachineUnavailableForTransfert,
			MaxPacketsOnDestNetwork,
			MaxPacketsOnLocalNetwork,
			NoSlot,
			NoSourceSelectedForDelivery,
			NoValidTargetForDelivery,
			NoValidTargetForSendTo,
			NoValidTargetForTransfert,
			NotEnoughFreeSpaceOnDelivery,
			OnlyIMInSource,
			sendToDb_Error,
			SourceForbidden,
			SourceWhithoutStorageDisk,
			SucceededScanSending,
			TargetForbidden,
			NotEnoughSpace,
			NoResolutionSelectedForDelivery,
			additionalDiskSelectionRequested
		}

		/// <summary>
		/// Field and property are typed as the namespace-level LanlaVo.eSendToStatus, not the enum
		/// nested in this class, so nested values need a cast to be stored here.
		/// </summary>
		private LanlaVo.eSendToStatus m_eSendToStatus;
		/// <summary>The statuses searched, as flags of LanlaVo.eSendToStatus (merged with |).</summary>
		public LanlaVo.eSendToStatus ESendToStatus
		{
			get { return m_eSendToStatus; }
			set { m_eSendToStatus = value; }
		}

		public int TargetId
		{
			get { return m_TargetId; }
			set { m_TargetId = value; }
		}

		public int StorageID
		{
			get { return m_StorageID; }
			set { m_StorageID = value; }
		}

		public int GigabitID
		{
			get { return m_gigabitID; }
			set { m_gigabitID = value; }
		}

		public SendToStatus()
		{
			m_TargetId = -1;
			m_StorageID = -1;
			m_eSendToStatus = LanlaVo.eSendToStatus.None;
		}

		public SendToStatus(int _targetId, LanlaVo.eSendToStatus _eSendToStatus)
		{
			m_TargetId = _targetId;
			m_StorageID = -1;
			m_eSendToStatus = _eSendToStatus;
		}

		public SendToStatus(int _targetId, LanlaVo.eSendToStatus _eSendToStatus, int _DirectoryId, int _gigabitTargetId)
		{
			m_TargetId = _targetId;
			// The directory id argument becomes StorageID.
			m_StorageID = _DirectoryId;
			m_eSendToStatus = _eSendToStatus;
			m_gigabitID = _gigabitTargetId;
		}
	}
}
