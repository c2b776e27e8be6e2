using System;
using MMEPlayerOCXLib;

namespace AxMMEPlayerOCXLib
{
	/// <summary>
	/// Sink of the control's COM events: each event is handed to the AxMMEPlayerOCX that owns it,
	/// which raises it to its .NET subscribers.
	/// </summary>
	public class AxMMEPlayerOCXEventMulticaster : _DMMEPlayerOCXEvents
	{
		private AxMMEPlayerOCX parent;

		public AxMMEPlayerOCXEventMulticaster(AxMMEPlayerOCX parent)
		{
			this.parent = parent;
		}

		public virtual void StateChanged(int state)
		{
			parent.RaiseOnStateChanged(parent, new _DMMEPlayerOCXEvents_StateChangedEvent(state));
		}

		public virtual void ClipInChanged(int tc)
		{
			parent.RaiseOnClipInChanged(parent, new _DMMEPlayerOCXEvents_ClipInChangedEvent(tc));
		}

		public virtual void ClipOutChanged(int tc)
		{
			parent.RaiseOnClipOutChanged(parent, new _DMMEPlayerOCXEvents_ClipOutChangedEvent(tc));
		}

		public virtual void LimitsChanged(int tcin, int tcout_excl)
		{
			parent.RaiseOnLimitsChanged(parent, new _DMMEPlayerOCXEvents_LimitsChangedEvent(tcin, tcout_excl));
		}

		public virtual void CueChanged()
		{
			parent.RaiseOnCueChanged(parent, EventArgs.Empty);
		}
	}
}
