/*
 * Wraps an ActiveX media player control in a Windows Forms AxHost so that a form can host it, call
 * it and handle its events. AxHost creates the COM object from the class id given to the base
 * constructor. It then calls AttachInterfaces, which stores the control's typed interface in ocx,
 * and CreateSink, which connects an event sink through a connection point; DetachSink later
 * disconnects that sink. Every property and method checks ocx, throws InvalidActiveXStateException
 * while it is null, and otherwise forwards the call and returns the control's result unchanged.
 * Events from the sink reach subscribers through the internal RaiseOn methods, and the small
 * classes at the end carry each event's arguments.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MMEPlayerOCXLib;

namespace AxMMEPlayerOCXLib
{
	/// <summary>
	/// This class id matches the string passed to the base constructor, and AxHost uses it to
	/// locate the COM control. DefaultEvent makes StateChanged the event the designer opens when
	/// the control is double-clicked.
	/// </summary>
	[AxHost.Clsid("{aa01fa55-9ff9-45d2-b6cc-717fa35f8eb4}")]
	[DesignTimeVisible(true)]
	[DefaultEvent("StateChanged")]
	public class AxMMEPlayerOCX : AxHost
	{
		/// <summary>
		/// The typed interface to the live control, assigned only in AttachInterfaces. It stays
		/// null until then, and also stays null if the cast there throws; every member tests for
		/// that null.
		/// </summary>
		private _DMMEPlayerOCX ocx;

		/// <summary>
		/// The sink object handed to the connection point, held in a field while the connection
		/// exists.
		/// </summary>
		private AxMMEPlayerOCXEventMulticaster eventMulticaster;

		/// <summary>
		/// The connection handle that DetachSink uses to disconnect. It stays null if CreateSink
		/// throws before assigning it.
		/// </summary>
		private ConnectionPointCookie cookie;

		/// <summary>
		/// Synchronized on the generated add and remove accessors makes them lock on this instance,
		/// so subscriptions from different threads do not overwrite each other. The other four
		/// events work the same way.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event _DMMEPlayerOCXEvents_StateChangedEventHandler StateChanged;

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event _DMMEPlayerOCXEvents_ClipInChangedEventHandler ClipInChanged;

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event _DMMEPlayerOCXEvents_ClipOutChangedEventHandler ClipOutChanged;

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event _DMMEPlayerOCXEvents_LimitsChangedEventHandler LimitsChanged;

		/// <summary>
		/// Unlike the other four events, this one carries plain EventArgs rather than a typed
		/// argument class.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event EventHandler CueChanged;

		/// <summary>
		/// DispId 12 ties this property to the control's dispatch member. Hidden keeps the designer
		/// from writing its value into generated code, so the value is set only at run time.
		/// </summary>
		[DispId(12)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int VideoAspectRatio
		{
			get
			{
				// This is the guard every member repeats: ocx is null until AxHost has created the
				// control and AttachInterfaces has succeeded. The exception names the member and
				// the access kind, here a property get.
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("VideoAspectRatio", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.VideoAspectRatio;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("VideoAspectRatio", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.VideoAspectRatio = value;
			}
		}

		/// <summary>
		/// This property uses dispatch member 13 and follows the same designer rule as
		/// VideoAspectRatio.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(13)]
		public virtual int AudioOutputChannel
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AudioOutputChannel", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AudioOutputChannel;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AudioOutputChannel", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AudioOutputChannel = value;
			}
		}

		/// <summary>
		/// Passing the class id lets AxHost create that COM object. Registering AboutBox makes the
		/// designer's About command call into the control.
		/// </summary>
		public AxMMEPlayerOCX()
			: base("aa01fa55-9ff9-45d2-b6cc-717fa35f8eb4")
		{
			SetAboutBoxDelegate(AboutBox);
		}

		public virtual void AboutBox()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AboutBox();
		}

		/// <summary>
		/// Returns the control's int status unchanged; no result code is interpreted anywhere in
		/// this wrapper.
		/// </summary>
		public virtual int Open(string path)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Open(path);
		}

		public virtual void Close()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Close();
		}

		public virtual int Play()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Play", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Play();
		}

		public virtual int Pause()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Pause", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Pause();
		}

		/// <summary>
		/// The speed is passed through as given, with no range check here; FastRewind behaves the
		/// same way.
		/// </summary>
		public virtual int FastForward(float speed)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("FastForward", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.FastForward(speed);
		}

		public virtual int FastRewind(float speed)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("FastRewind", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.FastRewind(speed);
		}

		public virtual int GetVideoSystem()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetVideoSystem", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetVideoSystem();
		}

		/// <summary>
		/// Time codes go into and come out of these calls as ulong, while the event argument
		/// classes below hold them as int.
		/// </summary>
		public virtual ulong GetTimeCode(int kind)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetTimeCode", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetTimeCode(kind);
		}

		public virtual int NextFrame(uint step)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("NextFrame", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.NextFrame(step);
		}

		public virtual int PreviousFrame(uint step)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("PreviousFrame", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.PreviousFrame(step);
		}

		public virtual int GotoTimeCode(ulong tc)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GotoTimeCode", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GotoTimeCode(tc);
		}

		public virtual int FetchtoTimeCode(ulong tc)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("FetchtoTimeCode", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.FetchtoTimeCode(tc);
		}

		public virtual int GetState()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetState", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetState();
		}

		/// <summary>
		/// The conversion happens entirely inside the control; nothing here rounds or validates tc,
		/// ms or sys.
		/// </summary>
		public virtual double ConvertTC2ms(ulong tc, int sys)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ConvertTC2ms", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.ConvertTC2ms(tc, sys);
		}

		public virtual ulong Convertms2TC(double ms, int sys)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Convertms2TC", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Convertms2TC(ms, sys);
		}

		/// <summary>
		/// Both bounds are forwarded unchecked, so any ordering rule between tcin and tcout_excl is
		/// enforced, if at all, by the control.
		/// </summary>
		public virtual int SetLimits(ulong tcin, ulong tcout_excl)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetLimits", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.SetLimits(tcin, tcout_excl);
		}

		public virtual int Cue_Insert(ulong tc)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Cue_Insert", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Cue_Insert(tc);
		}

		public virtual int Cue_Remove(ulong tc)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Cue_Remove", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Cue_Remove(tc);
		}

		public virtual int Cue_GotoPrevious()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Cue_GotoPrevious", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Cue_GotoPrevious();
		}

		public virtual int Cue_GotoNext()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Cue_GotoNext", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Cue_GotoNext();
		}

		public virtual int Clip_SetIn(ulong tcin)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Clip_SetIn", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Clip_SetIn(tcin);
		}

		public virtual int Clip_SetOut(ulong tcout_excl)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Clip_SetOut", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Clip_SetOut(tcout_excl);
		}

		public virtual void Clip_ClearIn()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Clip_ClearIn", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Clip_ClearIn();
		}

		public virtual void Clip_ClearOut()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Clip_ClearOut", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Clip_ClearOut();
		}

		public virtual ulong Clip_GetIn()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Clip_GetIn", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Clip_GetIn();
		}

		public virtual ulong Clip_GetOut()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Clip_GetOut", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Clip_GetOut();
		}

		public virtual void SetOffsetTC(int tc)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetOffsetTC", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetOffsetTC(tc);
		}

		public virtual int GetOffsetTC()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetOffsetTC", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetOffsetTC();
		}

		/// <summary>
		/// duration and name are ref parameters, so the control can write the measured values back
		/// into the caller's variables alongside the int result.
		/// </summary>
		public virtual int GetLastPerformanceMeasure(ref double duration, ref string name)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetLastPerformanceMeasure", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetLastPerformanceMeasure(ref duration, ref name);
		}

		public virtual void ResetFreezeFrameCounter()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ResetFreezeFrameCounter", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ResetFreezeFrameCounter();
		}

		public virtual int GetFreezeFrameCounter()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetFreezeFrameCounter", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetFreezeFrameCounter();
		}

		public virtual double GetDisplayFrameRate()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetDisplayFrameRate", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetDisplayFrameRate();
		}

		/// <summary>
		/// The name and value strings are forwarded as they stand; which names the control accepts
		/// is decided by the control.
		/// </summary>
		public virtual int SetConfig(string name, string value)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetConfig", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.SetConfig(name, value);
		}

		public virtual int OpenAtTC(string path, ulong tc)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("OpenAtTC", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.OpenAtTC(path, tc);
		}

		public virtual int SetTimeCodeKind(int kind)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetTimeCodeKind", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.SetTimeCodeKind(kind);
		}

		public virtual int GotoStart()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GotoStart", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GotoStart();
		}

		public virtual int GotoEnd()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GotoEnd", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GotoEnd();
		}

		public virtual int GetTimeCodeKind()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetTimeCodeKind", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetTimeCodeKind();
		}

		/// <summary>
		/// The only result arrives through versionString, which the control can overwrite through
		/// the ref parameter.
		/// </summary>
		public virtual void GetVersion(ref string versionString)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.GetVersion(ref versionString);
		}

		/// <summary>
		/// AxHost calls this after the control exists. It builds the multicaster for this host and
		/// connects it to the control's _DMMEPlayerOCXEvents connection point. Any failure is
		/// swallowed, which leaves cookie null and means no events are raised, while method calls
		/// keep working because they depend only on ocx.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxMMEPlayerOCXEventMulticaster(this);
				cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(_DMMEPlayerOCXEvents));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// If CreateSink never assigned cookie, the exception raised by this call is caught and
		/// ignored, so releasing the control still proceeds.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// GetOcx returns the underlying COM object, and casting it fills ocx. If the cast throws,
		/// the exception is swallowed and ocx stays null, so every later member call raises
		/// InvalidActiveXStateException instead.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (_DMMEPlayerOCX)GetOcx();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Passes the sender and argument object through to StateChanged subscribers and does
		/// nothing when there are none. The four RaiseOn methods below follow the same pattern for
		/// their own events.
		/// </summary>
		internal void RaiseOnStateChanged(object sender, _DMMEPlayerOCXEvents_StateChangedEvent e)
		{
			if (this.StateChanged != null)
			{
				this.StateChanged(sender, e);
			}
		}

		internal void RaiseOnClipInChanged(object sender, _DMMEPlayerOCXEvents_ClipInChangedEvent e)
		{
			if (this.ClipInChanged != null)
			{
				this.ClipInChanged(sender, e);
			}
		}

		internal void RaiseOnClipOutChanged(object sender, _DMMEPlayerOCXEvents_ClipOutChangedEvent e)
		{
			if (this.ClipOutChanged != null)
			{
				this.ClipOutChanged(sender, e);
			}
		}

		internal void RaiseOnLimitsChanged(object sender, _DMMEPlayerOCXEvents_LimitsChangedEvent e)
		{
			if (this.LimitsChanged != null)
			{
				this.LimitsChanged(sender, e);
			}
		}

		/// <summary>
		/// The EventArgs instance reaches subscribers exactly as received.
		/// </summary>
		internal void RaiseOnCueChanged(object sender, EventArgs e)
		{
			if (this.CueChanged != null)
			{
				this.CueChanged(sender, e);
			}
		}
	}
}
namespace AxMMEPlayerOCXLib
{
	/// <summary>
	/// Carries the new state as the control's raw int, with no mapping to named values.
	/// </summary>
	public class _DMMEPlayerOCXEvents_StateChangedEvent
	{
		public int state;

		public _DMMEPlayerOCXEvents_StateChangedEvent(int state)
		{
			this.state = state;
		}
	}
	/// <summary>
	/// This class and the ClipOut class below have the same shape, one int tc each, but they are
	/// distinct types, so a handler for one cannot be attached to the other.
	/// </summary>
	public class _DMMEPlayerOCXEvents_ClipInChangedEvent
	{
		public int tc;

		public _DMMEPlayerOCXEvents_ClipInChangedEvent(int tc)
		{
			this.tc = tc;
		}
	}
	public class _DMMEPlayerOCXEvents_ClipOutChangedEvent
	{
		public int tc;

		public _DMMEPlayerOCXEvents_ClipOutChangedEvent(int tc)
		{
			this.tc = tc;
		}
	}
	/// <summary>
	/// Carries both limits of a single change together, in the constructor's order: tcin first,
	/// then tcout_excl.
	/// </summary>
	public class _DMMEPlayerOCXEvents_LimitsChangedEvent
	{
		public int tcin;

		public int tcout_excl;

		public _DMMEPlayerOCXEvents_LimitsChangedEvent(int tcin, int tcout_excl)
		{
			this.tcin = tcin;
			this.tcout_excl = tcout_excl;
		}
	}
	/// <summary>
	/// These are the delegate shapes for the typed events; each takes the sender plus one argument
	/// class from above.
	/// </summary>
	public delegate void _DMMEPlayerOCXEvents_ClipInChangedEventHandler(object sender, _DMMEPlayerOCXEvents_ClipInChangedEvent e);
	public delegate void _DMMEPlayerOCXEvents_ClipOutChangedEventHandler(object sender, _DMMEPlayerOCXEvents_ClipOutChangedEvent e);
	public delegate void _DMMEPlayerOCXEvents_LimitsChangedEventHandler(object sender, _DMMEPlayerOCXEvents_LimitsChangedEvent e);
	public delegate void _DMMEPlayerOCXEvents_StateChangedEventHandler(object sender, _DMMEPlayerOCXEvents_StateChangedEvent e);
}
