/*
 * Shows a modal text-input dialog and returns the edited text. The constructor builds the icon,
 * prompt, text box and button panels inside pnlControls and records the combined width of all
 * screens. Each Show overload fills in defaults and forwards to ShowCore, turning any exception
 * into a logged Cancel. ShowCore validates the enums, rebuilds the buttons, sets the icon and
 * texts, sizes the form from the prompt label, picks a position, then shows the form modally. It
 * writes the text back through the ref parameter only when the result is OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using CLog = Log.CLog;
using JallaDex;

namespace TORVOLINMessageBox
{
	/// <summary>
	/// Summary description for TORBETORInputBox.
	/// </summary>
	public class TORBETORInputBox : IpdForm
	{
		/// <summary>
		/// ShowCore's switch handles both members; any other value fails the IsDefined check and
		/// ends as a logged Cancel.
		/// </summary>
		public enum InputBoxButtons
		{
			OK,
			OKCancel
		}

		/// <summary>
		/// Category number passed to CLog with every exception this class catches.
		/// </summary>
		private int m_LogType = 11;

		private PictureBox pbIcon = new PictureBox();
		private Panel pnlIcon;
		private Panel pnlText;
		private Label lblInvite;
		private TextBox txtText;
		private Panel pnlButtons;
		private Panel pnlSpacer1;
		private Panel pnlSpacerButton1;
		/// <summary>
		/// These first instances are replaced by new buttons in ShowCore before anything is added
		/// to pnlButtons.
		/// </summary>
		private IpdButton btnOk = new IpdButton();
		private IpdButton btnCancel = new IpdButton();

		// store screen parameters for multisceen layout
		private Size m_ScreenSize;
		/// <summary>
		/// Total screen width divided by 1280 with integer division, then cast to byte; ShowCore
		/// only tests its parity. A total of 2560 gives 2 (even, manual placement), 1920 gives 1
		/// (odd, CenterParent), and 1000 gives 0, which also counts as even.
		/// </summary>
		private byte m_NBScreen;

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetActiveWindow", ExactSpelling=true, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		public static extern IntPtr GetActiveWindow();
		/// <summary>
		/// The native RECT is left, top, right, bottom, so Width and Height receive the right and
		/// bottom edges; ShowCore subtracts X and Y to get a real size.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetWindowRect", ExactSpelling=true, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		public static extern bool GetWindowRect(IntPtr hWnd, ref Rectangle arect);

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public TORBETORInputBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This padding is added back into the form height that ShowCore computes.
			pnlControls.Padding = new Padding(10);

			// Create the panel for the icon
			pnlIcon = new Panel();
			pnlIcon.Dock = DockStyle.Left;
			pnlIcon.Controls.Add(pbIcon);
			
			// Configure the invite label
			lblInvite = new Label();
			lblInvite.Dock = DockStyle.Top;
			lblInvite.Height = 20;
			lblInvite.AutoSize = true;

			// Add a spacer for the invite label
			pnlSpacer1 = new Panel();
			pnlSpacer1.Dock = DockStyle.Top;
			pnlSpacer1.Height = 5;

			// Configure the edit box
			txtText = new TextBox();
			txtText.Dock = DockStyle.Top;
			txtText.Height = 20;

			// Add the invite label and edit box to the dislay panel
			pnlText = new Panel();
			pnlText.Dock = DockStyle.Fill;
			// Top docking lays out the last-added control first, so from the top down the order is
			// label, spacer, text box.
			pnlText.Controls.Add(txtText);
			pnlText.Controls.Add(pnlSpacer1);
			pnlText.Controls.Add(lblInvite);

			// Create the buttons panel
			pnlButtons = new Panel();
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Padding = new Padding(0, 5, 0, 0);
			pnlButtons.Height = 25;

			// Add all panels to the main container
			pnlControls.Controls.Add(pnlIcon);
			pnlControls.Controls.Add(pnlText);
			pnlControls.Controls.Add(pnlButtons);

			// store dimensions of all screen for multiscreen layout
			m_ScreenSize = new Size(0, Screen.PrimaryScreen.Bounds.Height);
			// Widths of all screens are summed, while the height is taken from the primary screen
			// only.
			for( int i=0; i < Screen.AllScreens.Length; i++ )
			{
				m_ScreenSize.Width += Screen.AllScreens[i].Bounds.Width;
			}
			m_NBScreen = (byte)(m_ScreenSize.Width / 1280);
		}
		/// <summary>
		/// Uses OKCancel, no icon and the first default button; with no owner, ShowCore positions
		/// against the active window.
		/// </summary>
		public DialogResult Show(string _invite, string _caption, ref string _text)
		{
			try
			{
				return ShowCore(null, _invite, _caption, ref _text, InputBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return DialogResult.Cancel;
			}
		}

		public DialogResult Show(IWin32Window _owner, string _invite, string _caption, ref string _text)
		{
			try
			{
				return ShowCore(_owner, _invite, _caption, ref _text, InputBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return DialogResult.Cancel;
			}
		}

		public DialogResult Show(IWin32Window _owner, string _invite, string _caption, ref string _text, MessageBoxIcon _icon)
		{
			try
			{
				return ShowCore(_owner, _invite, _caption, ref _text, InputBoxButtons.OKCancel, _icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return DialogResult.Cancel;
			}
		}

		/// <summary>
		/// ShowCore already catches its own exceptions, so this catch only sees failures outside
		/// that try block.
		/// </summary>
		public DialogResult Show(IWin32Window _owner, string _invite, string _caption, ref string _text, InputBoxButtons _buttons, MessageBoxIcon _icon, MessageBoxDefaultButton _defaultButton, MessageBoxOptions _options)
		{
			try
			{
				return ShowCore(_owner, _invite, _caption, ref _text, _buttons, _icon, _defaultButton, _options);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				return DialogResult.Cancel;
			}
		}

		public DialogResult ShowCore(IWin32Window _owner, string _invite, string _caption, ref string _text, InputBoxButtons _buttons, MessageBoxIcon _icon, MessageBoxDefaultButton _defaultButton, MessageBoxOptions _options)
		{
			try
			{
				// A form that is already showing cannot be reopened modally, so this instance is
				// closed and disposed and a fresh one handles the call. The using block disposes
				// that new form after its dialog returns, and its result and text pass straight
				// back.
				if (Visible == true)
				{
					try
					{
						Close();
						Dispose();
					}
					catch (Exception)
					{
					}
					using (TORBETORInputBox inputBox = new TORBETORInputBox())
					{
						return inputBox.ShowCore(_owner, _invite, _caption, ref _text, _buttons, _icon, _defaultButton, _options);
					}
				}

				// IsDefined accepts only named values, so flag combinations are rejected too; the
				// throw is caught below and becomes Cancel, and callers never see it.
				if (System.Enum.IsDefined(typeof(InputBoxButtons), _buttons) == false) 
				{
					// The Windows Forms validation exception reports the bad value and the enum
					// type it was checked against.
					throw new InvalidEnumArgumentException("buttons", (int) _buttons, typeof(InputBoxButtons));
				}

				if (System.Enum.IsDefined(typeof(MessageBoxIcon), _icon) == false) 
				{
					throw new InvalidEnumArgumentException("icon", (int) _icon, typeof(MessageBoxIcon));
				}

				if (System.Enum.IsDefined(typeof(MessageBoxDefaultButton), _defaultButton) == false) 
				{
					throw new InvalidEnumArgumentException("defaultButton", (int) _defaultButton, typeof(MessageBoxDefaultButton));
				}

				pnlControls.SuspendLayout();

				// Removes the buttons left from an earlier call before the new set is added.
				pnlButtons.Controls.Clear();

				switch (_buttons)
				{
					case InputBoxButtons.OK:
						// A new button is created on every call and added to pnlButtons, which is
						// cleared first, so reusing the same instance does not add more buttons.
						btnOk = new IpdButton();
						btnOk.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
						btnOk.DialogResult = DialogResult.OK;
						btnOk.Dock = DockStyle.Right;
						btnOk.Width = 50;
						pnlButtons.Controls.Add(btnOk);
						break;

					case InputBoxButtons.OKCancel:
						btnOk = new IpdButton();
						btnOk.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
						btnOk.DialogResult = DialogResult.OK;
						btnOk.Dock = DockStyle.Right;
						btnOk.Width = 50;
						pnlButtons.Controls.Add(btnOk);

						// Add a spacer for the buttons
						pnlSpacerButton1 = new Panel();
						pnlSpacerButton1.Dock = DockStyle.Right;
						pnlSpacerButton1.Width = 10;
						pnlButtons.Controls.Add(pnlSpacerButton1);

						// Right docking places the last-added control furthest right, so Cancel
						// ends up at the right edge, then the spacer, then OK.
						btnCancel = new IpdButton();
						btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("ABORT");
						btnCancel.DialogResult = DialogResult.Cancel;
						btnCancel.Dock = DockStyle.Right;
						btnCancel.Width = 50;
						pnlButtons.Controls.Add(btnCancel);
						break;
				}

				// Error, Stop, Warning and Information share their values with Hand, Exclamation
				// and Asterisk, so every defined non-None icon reaches one of these cases.
				if (_icon != MessageBoxIcon.None)
				{
					switch (_icon)
					{
						case MessageBoxIcon.Asterisk:
							pbIcon.Image = System.Drawing.SystemIcons.Asterisk.ToBitmap();
							break;
						case MessageBoxIcon.Hand:
							pbIcon.Image = System.Drawing.SystemIcons.Hand.ToBitmap();
							break;
						case MessageBoxIcon.Exclamation:
							pbIcon.Image = System.Drawing.SystemIcons.Exclamation.ToBitmap();
							break;
						case MessageBoxIcon.Question:
							pbIcon.Image = System.Drawing.SystemIcons.Question.ToBitmap();
							break;
					}
					// The icon column is as wide as the PictureBox, and that width is counted
					// again in the form width below.
					pnlIcon.Width = pbIcon.Width;
					pnlIcon.Visible = true;
				}
				else
				{
					pnlIcon.Visible = false;
				}

				lblInvite.Text = _invite;
				lblInvite.Refresh();
				Text = _caption;
				txtText.Text = _text;

				pnlControls.ResumeLayout();
				// The width follows the label's auto-sized width plus the icon panel, so long
				// prompts widen the box. This runs before Location is chosen, so the centring below
				// uses the final size.
				Width = pnlControls.Location.X*2 + lblInvite.Location.X + lblInvite.Width + pnlIcon.Width + 5;
				// With the designer values pnlControls.Y = 20, padding 10 + 10, label at Y 0 and
				// 20 high, this gives 20+10+10+0+20+5+20+25+5 = 115.
				Size = new Size(Width, pnlControls.Location.Y +
                                        pnlControls.Padding.Top +
                                          pnlControls.Padding.Bottom +
                                          lblInvite.Location.Y +
                                          lblInvite.Height +
                                          pnlSpacer1.Height +
                                          txtText.Height +
                                          pnlButtons.Height + 5);
				// calculate window position for multiscreen:
				//	number of monitors is even
				if( (m_NBScreen % 2) == 0 )
				{
					// The dialog is centred against this window: the owner when given, otherwise
					// whatever window is active now.
					IntPtr hwnd;
					if( _owner == null )
					{
						hwnd = GetActiveWindow();
					}
					else
					{
						hwnd = _owner.Handle;
					}
					StartPosition = FormStartPosition.Manual;
					Rectangle appwindowrect = new Rectangle(0,0,0,0);
					GetWindowRect(hwnd, ref appwindowrect);
					Point point = new Point(appwindowrect.X, appwindowrect.Y);
					Size size = new Size(appwindowrect.Width - appwindowrect.X, appwindowrect.Height - appwindowrect.Y);
					// Compares the squared horizontal distance between half the total width and
					// the window's centre with 1600, i.e. within 40 pixels. With a total of 2560
					// and a window from X 640 that is 1280 wide, the centre is 1280, the distance
					// is 0, and the first branch is taken.
					if( ((m_ScreenSize.Width/2-(point.X+size.Width/2))*(m_ScreenSize.Width/2-(point.X+size.Width/2)) < 1600) )
					{
						Location = new Point(640-Width/2, m_ScreenSize.Height/2-Height/2);
					}
					else
					{
						// Otherwise the box is centred on the reference window in both directions.
						Location = new Point(point.X+size.Width/2-Width/2, point.Y+size.Height/2-Height/2);
					}
					// is box out the screen, set box in the center of the central screen
					if( Location.X<0 || Location.Y<0 )
					{
						// Any negative coordinate from the two placements above is replaced by
						// this fixed point.
						Location = new Point(640-Width/2, 512-Height/2);
					}
				}
				else
				{
					// With an odd screen count, WinForms centres the form on its parent, and the
					// computed Location is not used.
					StartPosition = FormStartPosition.CenterParent;
				}

				// The dialog opens only when both coordinates are below 4000. Otherwise Cancel is
				// returned without showing anything, and _text is left unchanged.
				if( Location.X < 4000 )
				{
					if( Location.Y < 4000 )
					{
						TopMost = true;
						TopLevel = true;
						if (_owner == null)
						{
							DialogResult result = ShowDialog();
							if (result == DialogResult.OK)
							{
								// Only OK copies the edited text back; Cancel or closing the
								// window keeps the caller's original string.
								_text = txtText.Text;
							}
							return result;
						}
						else
						{
							DialogResult result = ShowDialog(_owner);
							if (result == DialogResult.OK)
							{
								_text = txtText.Text;
							}
							return result;
						}
					}
				}
				return DialogResult.Cancel;
			}
			catch (Exception e)
			{
				// Any failure while building, positioning or showing the dialog is logged and
				// reported as Cancel, never rethrown.
				CLog.Log.AddException(m_LogType, e);
				return DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(283, 103);
			// 
			// TORBETORInputBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(288, 126);
			this.Minimize = true;
			this.Name = "TORBETORInputBox";
			this.Text = "TORBETORInputBox";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
