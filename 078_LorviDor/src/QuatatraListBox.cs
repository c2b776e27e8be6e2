/*
 * A ListBox that passes its focus-chaining settings to a FocusControl helper built over it in each
 * constructor. The three properties read and write that helper, and leaving the box queues the
 * helper's ActivateNextControl. Dispose releases the designer container, then the base control,
 * then the helper.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace LorviDor
{
 namespace QuatatraListBox
{
	/// <summary>
	/// 説明 : ListBoxクラス
	/// </summary>
	public class QuatatraListBox : ListBox, IFocusControl
	{
		/// <summary>
		/// Created after InitializeComponent in both constructors; the properties dereference it,
		/// so they need construction finished and Dispose not yet run.
		/// </summary>
		private FocusControl m_focusControl;

		private System.ComponentModel.IContainer components;

		/// <summary>次にフォーカスを移すコントロール</summary>
		public Control NextControlToFocus
		{
			get
			{
				return m_focusControl.NextControlToFocus;
			}
			set
			{
				m_focusControl.NextControlToFocus = value;
			}
		}	/// <summary>前にフォーカスを移すコントロール</summary>
		public Control PreviousControlToFocus
		{
			get
			{
				return m_focusControl.PreviousControlToFocus;
			}
			set
			{
				m_focusControl.PreviousControlToFocus = value;
			}
		}	/// <summary>次にフォーカスを移すコントロールがアクティブな状態になるか</summary>
		public bool ActiveNextControlOnEnter
		{
			get
			{
				return m_focusControl.ActiveNextControlOnEnter;
			}
			set
			{
				m_focusControl.ActiveNextControlOnEnter = value;
			}
		}
		/// <summary>コンストラクタ</summary>
		public QuatatraListBox()
		{
			InitializeComponent();

			m_focusControl = new FocusControl(this);
		}
		public QuatatraListBox(System.ComponentModel.IContainer container)
		{
			// Registers this box with the container, which then disposes it along with its other
			// components.
			container.Add(this);

			InitializeComponent();

			m_focusControl = new FocusControl(this);
		}

		/// <summary>Leaveイベント</summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			// BeginInvoke posts the call to the message loop, so it runs after the Leave handling
			// finishes rather than inside it.
			BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(m_focusControl.ActivateNextControl));
		}

		/// <summary>Dispose</summary>
		/// <param name="disposing">除去完了フラグ</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);

			if (m_focusControl != null)
			{
				// Runs after base.Dispose; clearing the field makes a second Dispose skip this
				// step.
				m_focusControl.Dispose(true);
				m_focusControl = null;
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }
    }
}
}
