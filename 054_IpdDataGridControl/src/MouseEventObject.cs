/*
 * Carries a mouse event kind together with its WinForms MouseEventArgs, so both travel as one
 * object.
 */
using System.Windows.Forms;

namespace IpdDataGridControl
{
	public class MouseEventObject
	{
		#region Variables

		public enumMouseEventType MouseEventObjectType;
		public MouseEventArgs MouseEventObjectArgs;

		#endregion

		#region Constructor

		public MouseEventObject(enumMouseEventType _MouseEventType,MouseEventArgs _MouseEventArgs)
		{
			MouseEventObjectType = _MouseEventType;
			MouseEventObjectArgs = _MouseEventArgs;
		}

		#endregion
	}
}
