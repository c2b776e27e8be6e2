/*
 * Declares delegate types, nested in one class, that timeline callers use to pass callbacks for
 * mouse-up, full-track mode, rendering into a Graphics, clip replacement, copy progress, and
 * updates to scroll, zoom and timecode controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TimeLineObjects;
using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
	/// <summary>
	/// The class has no fields or methods, so code refers to each signature as a nested type, such
	/// as Delegates.m_RenderDel.
	/// </summary>
	public class Delegates
	{
		public delegate void m_MouseUpDelegate(Point p, MouseButtons _buttons);
		public delegate bool m_FullTrackDel(Int32 _val, TleFullTrackMode _mode);
		public delegate bool m_VoidBoolDel();
		public delegate bool m_IntBoolDel(Int32 _a);
		public delegate bool m_RenderDel(Graphics _g);
		public delegate void m_ReplaceClip(string _louthIDSource, string _louthIDDestination, TimelineElem _elem);
        public delegate void m_ReplaceClip2(uint _IrqIn, ushort _track, TimelineElem _elem);
		public delegate void m_UpdateCopyClipPercentage(string _louthID, UInt16 _percentage);
        public delegate void m_UpdateCopyClipPercentage2(uint _IrqIn, UInt16 _track);
		public delegate void m_UpdScrollDlg(Int32 _in, Int32 _out, Int32 _largeIncrement, Int32 _smallIncrement);
		public delegate void m_UpdTC(TimeCode _value, Control _control);
		public delegate void m_UpdZoomDlg(Int32 _max, bool _reset);
		public delegate void m_VoidTCDel();
		public delegate void m_trackBar1_Scroll(object sender, EventArgs e);
	}
}
