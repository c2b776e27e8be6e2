/*
 * Contract for a dialog that updates a timeline, or creates one from metadata, bin IDs and publish
 * groups.
 */
using System.Collections.Generic;
using IpdDataObject;
using MetadataII;

namespace TimeLineObjects
{
	public interface ITimelineControllerDialog
	{
		void UpdateTimeline(Timeline _timeline);

		void CreateTimeline(Timeline _newTimeline, MetadataController _metaCtrl, List<int> _binID, int[] _publishGroupID);
	}
}
