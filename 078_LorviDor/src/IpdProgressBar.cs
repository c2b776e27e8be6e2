using System.ComponentModel;
using System.Windows.Forms;

namespace LorviDor
{
	/// <summary>
	/// This contrtol ensures that the Text member can be shown only when specified
	/// </summary>
	public class IpdProgressBar : ProgressBar
	{
		private System.Windows.Forms.Label m_Text;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public IpdProgressBar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Starts false because InitializeComponent hides the label, so the text stays hidden until
		/// this is set to true.
		/// </summary>
		public bool DisplayCurrentValue
		{
			get{return m_Text.Visible;}
			set{m_Text.Visible=value;}
		}

		/// <summary>
		/// The text is held by the label rather than the base control, so setting it leaves the
		/// bar's own text unchanged.
		/// </summary>
		public override string Text
		{
			get{return m_Text.Text;}
			set{m_Text.Text=value;}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			m_Text = new System.Windows.Forms.Label();
			// 
			// m_Text
			// 
			m_Text.Dock = DockStyle.Fill;
			m_Text.Visible = false;

			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
