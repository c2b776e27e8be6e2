namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Timeline Array Constants.
	/// </summary>
	static internal class DATimelineConstants
	{
		/// <summary>
		/// Maximum tag parameters size.
		/// </summary>
		static public readonly byte TAG_MAX_PARAM_SIZE = 32;

		/// <summary>
		/// Extension at the beginning.
		/// </summary>
		static public readonly byte EXTEND_IN = 0;

		/// <summary>
		/// Extension at the end.
		/// </summary>
		static public readonly byte EXTEND_OUT = 1;

		/// <summary>
		/// Force reload.
		/// </summary>
		static public ushort TIMELINENOTIFY_TIMELINE_UPDATED_BUT_RELOAD_NEEDED = 0x1093;
		
		/// <summary>
		/// Track Mask: Video 1.
		/// </summary>
		static public readonly ushort MASK_VIDEO_1 = 0x0001;
		/// <summary>
		/// Track Mask: Audio 1.
		/// </summary>
		static public readonly ushort MASK_AUDIO_1 = 0x0002;
		/// <summary>
		/// Track Mask: Audio 2.
		/// </summary>
		static public readonly ushort MASK_AUDIO_2 = 0x0004;
		/// <summary>
		/// Track Mask: Audio 3.
		/// </summary>
		static public readonly ushort MASK_AUDIO_3 = 0x0008;
		/// <summary>
		/// Track Mask: Audio 4.
		/// </summary>
		static public readonly ushort MASK_AUDIO_4 = 0x0010;

		/// <summary>
		/// Maximum Audio tracks.
		/// </summary>
		static public readonly ushort MAX_AUDIO_TRACKS = 4;

		/// <summary>
		/// Timelines change type : timeline.
		/// </summary>
		static public readonly int TIMELINES_TYPE_TIMELINE = 0;
		/// <summary>
		/// Timelines change type : track.
		/// </summary>
		static public readonly int TIMELINES_TYPE_TRACK = 1;
		/// <summary>
		/// Timelines change type : element.
		/// </summary>
		static public readonly int TIMELINES_TYPE_ELEM = 2;
		/// <summary>
		/// Timelines change type : tag.
		/// </summary>
		static public readonly int TIMELINES_TYPE_TAG = 3;

		/// <summary>
		///  Constant that allows to force the debug infos.
		/// </summary>
		static public bool DEBUG_INFOS = false;
	}
}
