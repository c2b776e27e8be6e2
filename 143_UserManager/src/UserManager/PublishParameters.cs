/*
 * Bundles the inputs of one publish request: the element type, element IDs, target group IDs, a
 * CAVSP instance, a DeleteOldPublished flag and an optional notification target. The shorter
 * constructor chains to the full one with a null target, so code reading NotificationTarget must
 * allow null.
 */
namespace UserManager
{
	/// <summary>
	/// Summary description for CPublishParameters.
	/// </summary>
	internal class PublishParameters
	{
		public Elements Element;
		public int[] ElementIDs;
		public int[] GroupsPublished;
		public CAVSP.CAVSP Avsp;
		public bool DeleteOldPublished;
		public IPublicationNotificationTarget NotificationTarget;

		public PublishParameters(Elements _Element, int[] _ElementIDs, int[] _GroupsPublished, CAVSP.CAVSP _avsp, bool _DeleteOldPublished, IPublicationNotificationTarget _NotificationTarget)
		{
			Element = _Element;
			// Both arrays are kept by reference, so later changes the caller makes to them show
			// through here.
			ElementIDs = _ElementIDs;
			GroupsPublished = _GroupsPublished;
			Avsp = _avsp;
			DeleteOldPublished = _DeleteOldPublished;
			NotificationTarget = _NotificationTarget;
		}

		public PublishParameters(Elements _Element, int[] _ElementIDs, int[] _GroupsPublished, CAVSP.CAVSP _avsp, bool _DeleteOldPublished)
			: this(_Element, _ElementIDs, _GroupsPublished, _avsp, _DeleteOldPublished, null)
		{
		}
	}
}
