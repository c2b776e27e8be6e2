using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlTimelineEdit
{
	
	/// <summary>
	/// Stateless helpers shared by timeline editing: track bit masks, swap arrays, timecode parity,
	/// block sort comparisons, parameter byte packing and hit-test geometry.
	/// </summary>
	internal interface ICtrlTimelineEditStatic
	{
		#region Numeric values

		/// <summary>
		/// Gets the max param size for TAG
		/// </summary>
		byte TAG_MAX_PARAM_SIZE
		{
			// Upper bound on the size of a tag parameter byte array. It is a byte, so it cannot
			// exceed 255.
			get;
		}
		
		/// <summary>
		/// Gets the centered point
		/// </summary>
		Point EmptyPoint
		{
			get;
		}
		#endregion

		#region Method

		/// <summary>
		/// Check if given string is empty and it's empty it returns
		/// a TimeCode empty representation
		/// </summary>
		/// <param name="_s">String to be checked</param>
		/// <returns>The passed string or a TC empty in case it is</returns>
		string ReplaceNullTCString(string _s);
		
		/// <summary>
		/// Convert a ushort to tracks
		/// </summary>
		/// <param name="_flag">Ushort to Convert</param>
		/// <returns>Converted List<int></returns>
		List<int> FromTracks(ushort _flag);
		
		/// <summary>
		/// Convert a list of track in an ushort
		/// </summary>
		/// <param name="_tr">List<int> to convert</param>
		/// <returns>Converted Ushort</returns>
		[SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#", Justification = "In fact it's a output parameter")]
		ushort ToTracks(List<int> _tr);

		/// <summary>
		/// Convert a int to tracks
		/// </summary>
		/// <param name="_tr">Int to Convert</param>
		/// <returns>Converted Ushort</returns>
		ushort ToTracks(int _tr);

		/// <summary>
		/// Compare 2 arrays of bytes
		/// </summary>
		/// <param name="arr1">First array</param>
		/// <param name="arr2">Second array</param>
		/// <returns>True if equals each case</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            MessageId = "arr1", Justification = "For ICtrlTimelineEditStatic only.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            MessageId = "arr2", Justification = "For ICtrlTimelineEditStatic only.")]
		bool CompareArrays(byte[] arr1, byte[] arr2);
		
		/// <summary>
		/// Distance between 2 points
		/// </summary>
		/// <param name="p1">First point</param>
		/// <param name="p2">Second point</param>
		/// <returns>Distance between 2 points</returns>
		float GetDistanceBetweenPoints(Point p1, Point p2);

		/// <summary>
		/// Convert a format to main format
		/// </summary>
		/// <param name="_format">Format to convert</param>
		/// <returns>The main format version (always greater than or equal to the given one)</returns>
		/// Example: if SD_8B_16AUDIO returns SD_8B
        /// For more info, look at the CIPLCConstants.TRANSFER_FORMAT table
		byte GetMainFormat(byte _format);

		/// <summary>
		/// Determines whether are the compatible formats.
		/// </summary>
		/// <param name="_formatA">The _format A.</param>
		/// <param name="_formatB">The _format B.</param>
		/// <returns>true if [are the compatible formats] [the specified _format A]; otherwise, false.</returns>
		bool CheckFormats(byte _formatA, byte _formatB);

		/// <summary>
		/// Get List from Array
		/// </summary>
		/// <typeparam name="T">Type Element </typeparam>
		/// <param name="_array">Array you want return a list</param>
		List<T> ToList<T>(T[] _array);

		/// <summary>
		/// Get mono count, mono offset and total monos of a track with given configuration
		/// </summary>
		/// <param name="_track">Track</param>
		/// <param name="_monos">Monos count</param>
		/// <param name="_offset">Monos offset</param>
		/// <param name="_totalmonos">Total monos count</param>
		/// <param name="_config">Current configuration</param>
		void GetTrackMonos(int _track, out int _monos, out int _offset, out int _totalmonos, CtrlAudioConfiguration _config);
		
		
		/// <summary>
		///  Get Swap array which tell from which mono to which(s) mono audios should be copied
		/// </summary>
		/// <param name="_offset">Mono offset</param>
		/// <param name="_audios">Audios selected</param>
		/// <param name="_track">track</param>
		/// <param name="_config">Current Configuration</param>
		/// <param name="_trackCount">Track Count</param>
		/// <returns>Swap arrray</returns>
		byte[] GetSwapForInsert(int _offset, ushort _audios, int _track, CtrlAudioConfiguration _config, int _trackCount);

		/// <summary>
		/// Get the swap array correspond to a swap block.
		/// </summary>
		/// <param name="_monos">Common mono count</param>
		/// <param name="_offset">Monos offset</param>
		/// <returns>Swap array</returns>
		byte[] GetSwapElement(int _monos, int _offset);

		/// <summary>
		/// Get the default swap array
		/// </summary>
		/// <param name="_track">Track</param>
		/// <param name="_config">Current configuration</param>
		byte[] GetSwapDefault(int _track, CtrlAudioConfiguration _config);
		
		
		/// <summary>
		/// Modifies the timecode to have an even field
		/// </summary>
		void SetEven(TimeCode _timeCode);
		
		/// <summary>
		/// Modifies the irq to have an even field
		/// </summary>
		void SetEven(ref uint _IRQ);

		/// <summary>
		/// Used to sort blocks in start order
		/// </summary>
		/// <param name="_t1">First block</param>
		/// <param name="_t2">Second block</param>
		/// <returns>0 if equal, 1 if TCIN 1 > TCIn2, -1 otherwise</returns>
		int SortAscTleBlockComparison(ICtrlTleBlock _t1, ICtrlTleBlock _t2);

		/// <summary>
		/// Used to sort blocks in end order
		/// </summary>
		/// <param name="_t1">First block</param>
		/// <param name="_t2">Second block</param>
		/// <returns>0 if equal, 1 if TCOut 1 > TCOut2, -1 otherwise</returns>
		int SortDescTleBlockComparison(ICtrlTleBlock _t1, ICtrlTleBlock _t2);

		/// <summary>
		/// Used to sort tracks in number order
		/// </summary>
		/// <param name="_t1">First block</param>
		/// <param name="_t2">Second block</param>
		/// <returns>0 if equal, 1 if Nb 1 > Nb2, -1 otherwise</returns>
		int SortAscTrackComparison(ICtrlTleBlock _t1, ICtrlTleBlock _t2);
		
		/// <summary>
		/// Used to sort tracks in reverse number order
		/// </summary>
		/// <param name="_t1">First block</param>
		/// <param name="_t2">Second block</param>
		/// <returns>0 if equal, 1 if Nb 1 < Nb2, -1 otherwise</returns>
		int SortDescTrackComparison(ICtrlTleBlock _t1, ICtrlTleBlock _t2);

		/// <summary>
		/// Used to sort elements in end order
		/// </summary>
		/// <param name="_t1">First element</param>
		/// <param name="_t2">Second element</param>
		/// <returns>0 if equal, 1 if TCOut 1 > TCOut2, -1 otherwise</returns>
		int SortDescTimeLineElemComparison(ICtrlDataTimelineElem _t1, ICtrlDataTimelineElem _t2);
		
		/// <summary>
		/// Used to sort elements in start order
		/// </summary>
		/// <param name="_t1">First element</param>
		/// <param name="_t2">Second element</param>
		/// <returns>0 if equal, 1 if TCIN 1 > TCIn2, -1 otherwise</returns>
		int SortAscTimeLineElemComparison(ICtrlDataTimelineElem _t1, ICtrlDataTimelineElem _t2);
		
		/// <summary>
		/// Used to sort tags in the start order
		/// </summary>
		/// <param name="_t1">First tag</param>
		/// <param name="_t2">Second tag</param>
		/// <returns>0 if equal, 1 if Pos 1 > Pos2, -1 otherwise</returns>
		int SortAscTimelineTagComparison(ICtrlDataTimelineTag _t1, ICtrlDataTimelineTag _t2);
		
		/// <summary>
		/// Builds a timeline element from raw fields. A speed is given as the fraction _speedN /
		/// _speedD, so for example 1 and 2 mean half speed, and _speedD must not be 0.
		/// </summary>
		ICtrlDataTimelineElem CreateElem(
															bool _black,
															TimeCode _TCIn,
															TimeCode _TCOut,
															int _clipID,
                                                            int _mediaItemID,
															string _clipLouthID,
															TimeCode _limitIn,
															TimeCode _limitOut,
															uint _fieldIn,
															uint _fieldOut,
															CIPRemoteConstants.TC_PRIMARY _primaryTcType,
															TimeCode _IRQIn,
															short _speedN,
															ushort _speedD,
															int _trackNumber,
															string _label,
                                                            int _clipProtectIn,
                                                            string _lsmid,
                                                            uint _serialnum,
                                                            string _varID,
                                                            byte _diffStatus,
                                                            TimeCode _tcSourceTOD,
                                                            TimeCode _tcSourceUSR);

        /// <summary>
        /// Returns a new element carrying the fields of _elem. Changing the copy is not meant to
        /// touch the original.
        /// </summary>
        ICtrlDataTimelineElem DuplicateElem(ICtrlDataTimelineElem _elem);

		/// <summary>
		/// Convert float value to "SMPTE460" param, four bytes
		/// </summary>
		/// <param name="_value">Value to convert</param>
		/// <returns>Converted value</returns>
		byte[] FloatToByteParam(float _value);
		
		/// <summary>
		  /// Convert short value to "SMPTE460" param, two bytes
		/// </summary>
		/// <param name="_value">Value to convert</param>
		/// <returns>Converted value</returns>
		byte[] ShortToByteParam(short _value);
		
		/// <summary>
		/// Convert "SMPTE460" param to float, assuming that param's length is 4 at now
		/// </summary>
		/// <param name="_param">Param to Convert</param>
		/// <param name="_mono">Mono to read (0,1,2,3)</param>
		/// <returns>Converted value</returns>
		float ByteParamToFloat(byte[] _param, int _mono);
		
		/// <summary>
		/// Convert "SMPTE460" param to short, assuming that param's length is 2 at now
		/// </summary>
		/// <param name="_param">Param to convert</param>
		/// <param name="_mono">Mono to read (0,1)</param>
		/// <returns>Converted value</returns>
		short ByteParamToShort(byte[] _param, int _mono);

		/// <summary>
		/// Compute distance between two points
		/// </summary>
		/// <param name="p1">First point</param>
		/// <param name="p2">Second point</param>
		/// <returns>Distance</returns>
		float DistancePoints(PointF p1, PointF p2);

		/// <summary>
		/// Compute distance between a point and a line
		/// </summary>
		/// <param name="p1">Impact point</param>
		/// <param name="pline1">Line start</param>
		/// <param name="pline2">Line end</param>
		/// <returns>Distance between point and line</returns>
		float DistancePointLine(PointF p1, PointF pline1, PointF pline2);

		/// <summary>
		/// Check if a point is within the bounding box of a circle
		/// </summary>
		/// <param name="p1">Impact point</param>
		/// <param name="pline1">Circle start</param>
		/// <param name="pline2">Circle end</param>
		/// <returns>True if the impact point is within the bounding box of the circle</returns>
		bool IsPointWithinBoundingCircle(PointF p1, PointF pline1, PointF pline2);
		#endregion
	}
}

namespace TORBETOR.IPDirector.Controler.CtrlTimelineEdit
{
	/// <summary>
	/// Available Bitmaps
	/// </summary>
	internal enum LibraryBitmapTypes : int
	{
		/// <summary>
		/// Left block.
		/// </summary>
		LeftBlock = 0,

		/// <summary>
		/// Right block.
		/// </summary>
		RightBlock = 1,

		/// <summary>
		/// Left and the right block.
		/// </summary>
		LeftRightBlock = 2,

		/// <summary>
		/// Gradient block.
		/// </summary>
		GradientBlock = 3,

		/// <summary>
		/// Count of blocks.
		/// </summary>
		Count
	}

	/// <summary>
	/// available colors in library
	/// </summary>
	internal enum LibraryColors : int
	{
		/// <summary>
		/// Audio block color.
		/// </summary>
		AudioBlock = 0,

		/// <summary>
		/// Video block color.
		/// </summary>
		VideoBlock = 1,

		/// <summary>
		/// Red block color.
		/// </summary>
		RedBlock = 2,

		/// <summary>
		/// Fast video block color.
		/// </summary>
		FastVideoBlock = 3,

		/// <summary>
		/// Fast audio block color.
		/// </summary>
		FastAudioBlock = 4,

		/// <summary>
		/// Slow video block color.
		/// </summary>
		SlowVideoBlock = 5,

		/// <summary>
		/// Slow audio block color.
		/// </summary>
		SlowAudioBlock = 6,

		/// <summary>
		/// Uncommited video block color.
		/// </summary>
		UncommitedVideoBlock = 7,

		/// <summary>
		/// Uncommited audio block color.
		/// </summary>
		UncommitedAudioBlock = 8
	}

	/// <summary>
	/// Type of marker used in the progress bar
	/// </summary>
	internal enum TleMarkerType
	{
		/// <summary>
		/// Shape is triangle.
		/// </summary>
		TRIANGLE,

		/// <summary>
		/// Shape is inverted triangle.
		/// </summary>
		INVERTED_TRIANGLE,

		/// <summary>
		/// Shape is pentagon
		/// </summary>
		INVERTED_SQUARE_PENTAGON
	}
}
