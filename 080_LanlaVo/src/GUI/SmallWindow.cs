using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanlaVo.GUI
{
	/// <summary>
	/// Borderless host for the drop-down filter control. It remembers the size it was given.
	/// </summary>
	public class SmallWindow : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Drawing.Size my_Size = new Size(300,300);

		public SmallWindow()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// This hides Form.Size and is not an override. Only assignments through a
		/// SmallWindow-typed reference update my_Size.
		/// </summary>
		public System.Drawing.Size Size
		{
			get { return base.Size; }
			set 
			{
				my_Size = value;
				base.Size = value;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			try
			{
				// Restores the remembered size if the window changed it before loading. If no size
				// was ever set through this property, the window is forced to 300 x 300.
				if ((my_Size.Width != Size.Width) || (my_Size.Height != Size.Height))
				{
					Size = my_Size;
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "SmallWindow";
		}
		#endregion
	}
}
