/*
 * Shows a borderless form that hosts one user control filling its client area, hides itself when
 * it loses activation, and keeps itself inside the screen area after each move. The static
 * ActiveFormComboBox tracks which instance is currently visible, so that other code can find it.
 * Setting userControl swaps the hosted control. Deactivate hides the form, which raises
 * VisibleChanged, which clears the static field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CLog = Log.CLog;


namespace LorviDor
{
	/// <summary>
	/// Summary description for FormComboBox.
	/// </summary>
	public class FormComboBox : System.Windows.Forms.Form
	{
		private UserControl m_UserControl=null;
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) , Browsable(false) , EditorBrowsable(EditorBrowsableState.Never)]
		public UserControl  userControl 
		{
			get{ return m_UserControl;}
			// A null value is ignored, so the current control stays. Otherwise the previous
			// control is removed before the new one is docked to fill the form, so only one hosted
			// control is in Controls at a time.
			set
			{
				if (value!=null) 
				{
					if (m_UserControl!=null)
					{
						Controls.Remove(m_UserControl);
					}
					m_UserControl=value;
					m_UserControl.Dock=DockStyle.Fill;				
					Controls.Add(m_UserControl);
				}

			}
		}

		public static FormComboBox ActiveFormComboBox;
		private int m_LogType = 70;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FormComboBox()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			}
			catch(Exception excp) { CLog.Log.AddException(m_LogType,excp); }
		}

		/// <summary>
		/// Hiding instead of closing keeps the form and its hosted control alive, so it can be
		/// shown again.
		/// </summary>
		private void FormComboBox_Deactivate(object sender, System.EventArgs e)
		{
			try
			{
				Visible=false;
			}
			catch(Exception excp) { CLog.Log.AddException(m_LogType,excp); }
		}

		private void FormComboBox_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// The clamp area is as wide as all screens side by side and as high as the first screen.
		/// For example, screens 1920x1080 and 1280x1024 give 3200x1080, so a 300-wide form moved to
		/// X=3000 is put back at X=2900. Setting Location here raises LocationChanged again, but
		/// that second pass finds the form in bounds.
		/// </summary>
		private void FormComboBox_LocationChanged(object sender, System.EventArgs e)
		{
			try
			{

				Size sz=Screen.AllScreens[0].Bounds.Size;					
				for (int i=1;i<Screen.AllScreens.Length;i++)
				{
					sz=new Size(sz.Width+Screen.AllScreens[i].Bounds.Width,sz.Height);
				}
				if (Location.X+Width>sz.Width)
				{
					Location =new Point(sz.Width-Width,Location.Y);
				}

				if (Location.Y+Height>sz.Height)
				{
					Location =new Point(Location.X,sz.Height-Height);
				}
			}
			catch(Exception excp) { CLog.Log.AddException(m_LogType,excp); }
		}

		private void FormComboBox_VisibleChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (Visible)
				{
					ActiveFormComboBox=this;
				}
				else
				{
					// The reference test keeps a hidden form from clearing the field when another
					// visible instance has since taken it.
					if (object.ReferenceEquals(ActiveFormComboBox,this))
					{
						ActiveFormComboBox=null;
					}
				}
			}
			catch(Exception excp) { CLog.Log.AddException(m_LogType,excp); }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// 
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormComboBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "FormComboBox";
			this.Deactivate += new System.EventHandler(this.FormComboBox_Deactivate);
			this.VisibleChanged += new System.EventHandler(this.FormComboBox_VisibleChanged);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormComboBox_FormClosing);
			this.LocationChanged += new System.EventHandler(this.FormComboBox_LocationChanged);
			this.BackColorChanged += new System.EventHandler(this.FormComboBox_BackColorChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormComboBox_BackColorChanged(object sender, System.EventArgs e)
		{
            
		}
	}
}
