using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace TimeLine_Engine
{
	/// <summary>
	/// Summary description for AudioMatrix.
	/// </summary>
	public class AudioMatrix : System.Windows.Forms.UserControl
	{
		// Private data member declaration.
		private Font			m_TextFont;
		private Font			m_MatrixFont;
		private int				m_Sources;
		private int				m_Outputs;
		private int				m_Offset;
		private int				m_EffectiveWidth;
		private int				m_EffectiveHeight;
		private byte[]			m_Matrix;
		private int				m_LogType						= 22;// Enum LogType - ERRORMNGTLE.
		private int				m_VerticalOffset				= 40;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Accessors

		//----------------------------------------------------------------------------
		// Name: EffectiveWidth
		/// <summary>
		/// Gets the m_EffectiveWidth value.
		/// </summary>
		//----------------------------------------------------------------------------
		public int EffectiveWidth
		{
			get{return m_EffectiveWidth;}
		}
		//End EffectiveWidth

		//----------------------------------------------------------------------------
		// Name: EffectiveHeight
		/// <summary>
		/// Gets the m_EffectiveHeight value.
		/// </summary>
		//----------------------------------------------------------------------------
		public int EffectiveHeight
		{
			get{return m_EffectiveHeight;}
		}
		//End EffectiveHeight
		
		//----------------------------------------------------------------------------
		// Name: Matrix
		/// <summary>
		/// Gets the m_Matrix value.
		/// </summary>
		//----------------------------------------------------------------------------
		public byte[] Matrix
		{
			// Returns the live array; changes made through it show at the next repaint.
			get{return m_Matrix;}
		}
		//End Matrix

		//----------------------------------------------------------------------------
		// Name: Offset
		/// <summary>
		/// Gets the m_Offset value.
		/// </summary>
		//----------------------------------------------------------------------------
		public int Offset
		{
			get{return m_Offset;}
		}
		//End Offset

		#endregion Accessors

		#region Constructors

		//----------------------------------------------------------------------------
		// Name: AudioMatrix
		/// <summary>
		/// Constructor.
		/// </summary>
		//----------------------------------------------------------------------------
		public AudioMatrix()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		//End AudioMatrix

		#endregion Constructors

		#region Public Methods

		//----------------------------------------------------------------------------
		// Name: Init
		/// <summary>
		/// Initialize the audio matrix before to add it in the container.
		/// </summary>
		/// <param name="_sources">Number of sources of this matrix.</param>
		/// <param name="_outputs">Number of output tracks of this matrix.</param>
		/// <param name="_offset">The matrix is shared between all timelines. The offset
		/// is here to differenciate outputs belonging to this timeline.</param>
		//----------------------------------------------------------------------------
		internal void Init(int _sources, int _outputs, int _offset)
		{
			if(m_TextFont != null) m_TextFont.Dispose();
			if(m_MatrixFont != null) m_MatrixFont.Dispose();
			m_TextFont			= new Font("Arial", 12);
			m_MatrixFont		= new Font("Arial", 8);
			m_Sources			= _sources;
			m_Outputs			= _outputs;
			m_Offset			= _offset;

			// One entry per output of this timeline; the value is the 1-based source number and 0
			// means mute.
			m_Matrix = new byte[m_Outputs];
			for(int i = 0; i < m_Outputs; i++)
			{
				// Default routing is diagonal across the shared matrix: with offset 4, 6 sources
				// and 4 outputs the entries are 5, 6, 0, 0.
				m_Matrix[i] = (byte)(i + 1 + _offset);
				if(m_Matrix[i] > _sources)
					m_Matrix[i] = 0; // Mute by default.
			}
		
			// One 20 pixel column per source plus a left margin: 8 sources give 180 pixels.
			m_EffectiveWidth	= (m_Sources + 1) * 20;
			// One 20 pixel row per output plus two, below the header band: 4 outputs give 120 + 40
			// = 160 pixels.
			m_EffectiveHeight	= (m_Outputs + 2) * 20 + m_VerticalOffset;
		}
		//End Init

		//----------------------------------------------------------------------------
		// Name: Init
		/// <summary>
		/// An initializer with a predefined matrix set.
		/// </summary>
		//----------------------------------------------------------------------------
		internal void Init(byte[] _matrix, int _sources, int _outputs, int _offset)
		{
			if(m_TextFont != null) m_TextFont.Dispose();
			if(m_MatrixFont != null) m_MatrixFont.Dispose();
			m_TextFont			= new Font("Arial", 12);
			m_MatrixFont		= new Font("Arial", 8);
			m_Sources			= _sources;
			m_Outputs			= _outputs;
			m_Offset			= _offset;
			// The caller's array is kept as is, so clicks change it directly; it must hold at
			// least _outputs entries, each 0 or at most _sources.
			m_Matrix			= _matrix;
		
			m_EffectiveWidth	= (m_Sources + 1) * 20;
			m_EffectiveHeight	= (m_Outputs + 2) * 20 + m_VerticalOffset;
		}
		//End Init

		#endregion Public Methods

		#region Private Methods

		//----------------------------------------------------------------------------
		// Name: Render
		/// <summary>
		/// Draw the matrix.
		/// </summary>
		/// <param name="_g">Where to draw the matrix.</param>
		//----------------------------------------------------------------------------
		private void Render(Graphics _g)
		{
			try
			{
				int Width	= m_EffectiveWidth;
				int Height	= m_EffectiveHeight - m_VerticalOffset;

				_g.Clear(BackColor);
				_g.DrawString(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_AUDIOMATRIX_SOURCES"), m_TextFont, Brushes.White, 20, 2);
				using(StringFormat _format = new StringFormat(StringFormatFlags.DirectionVertical))
					_g.DrawString(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_AUDIOMATRIX_OUTPUTS"), m_TextFont, Brushes.White, Width + 25, 40, _format);

				for(int i = 0; i < m_Sources; i++)
				{
					_g.DrawString("A" + (i + 1), m_MatrixFont, Brushes.White, 20 * (i + 1) - 3 , m_VerticalOffset - 15);
					_g.DrawLine(Pens.Black, 20 * (i + 1), m_VerticalOffset, 20 * (i + 1), Height);
				}

				for(int i = 0; i < m_Outputs; i++)
				{
					// Output labels use the shared numbering, shifted by m_Offset.
					_g.DrawString("A" + (i + 1 + m_Offset), m_MatrixFont, Brushes.White, Width + 5, m_VerticalOffset + 20 * (i + 1) - 8);
					_g.DrawLine(Pens.Black, 20, m_VerticalOffset + 20 * (i + 1), Width, m_VerticalOffset + 20 * (i + 1));
				}

				int PointSize = 10;
				for(int i = 0; i < m_Outputs; i++)
				{
					// Source n is drawn on the vertical line at x = 20 * n, the same spacing used
					// to decode clicks.
					int PosX = 20 * m_Matrix[i];
					int PosY = m_VerticalOffset + 20 * (i + 1);

					if(m_Matrix[i] == 0)
						_g.DrawString("mute -> A" + (i + 1 + m_Offset).ToString(), m_MatrixFont, Brushes.White, Width + 50, PosY - 8);
					else
					{
						_g.FillEllipse(Brushes.White, (int)(PosX - PointSize / 2), 
							(int)(PosY - PointSize / 2), PointSize, PointSize);
						_g.DrawString("A" + m_Matrix[i] + "   -> A" + (i + 1 + m_Offset).ToString(), m_MatrixFont, Brushes.White, Width + 50, PosY - 8);
					}
				}

				Thread.Sleep(10);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		//End Render

		#endregion Private Methods

		#region Override Methods

		private void AudioMatrix_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Render(e.Graphics);
		}
		//End AudioMatrix_Paint

		private void AudioMatrix_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Round the click to the nearest grid line: lines sit every 20 pixels, so x = 47
				// gives (47 + 10) / 20 = 2, which is source 2 at x = 40.
				int Source		= (e.X + 10) / 20;
				// Rows start one grid step below m_VerticalOffset, hence the minus one: y = 78
				// gives (78 + 10 - 40) / 20 - 1 = 1, the output line at y = 80.
				int Output		= ((e.Y + 10 - m_VerticalOffset) / 20) - 1;

				// Clicks in the margins give source 0 or an output outside the range and are
				// ignored.
				if((Source > 0) && (Source <= m_Sources) && (Output >= 0) && (Output < m_Outputs))
				{
					// Clicking the source already routed to this output mutes it; any other source
					// replaces the current one.
					if(m_Matrix[Output] == Source)
						m_Matrix[Output] = 0;
					else
						m_Matrix[Output] = (byte)Source;

					// Only redraw when the routing changed.
					Invalidate();
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		//End AudioMatrix_MouseDown

		//----------------------------------------------------------------------------
		// Name: Dispose
		/// <summary>
		/// Dispose this form.
		/// </summary>
		//----------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null) components.Dispose();
				if(m_TextFont != null) m_TextFont.Dispose();
				if(m_MatrixFont != null) m_MatrixFont.Dispose();
			}

			base.Dispose(disposing);
		}
		//End Dispose

		#endregion Override Methods

		#region Designer Managed Methods

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AudioMatrix
			// 
			this.AutoScaleDimensions	= new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode			= System.Windows.Forms.AutoScaleMode.Font;
			this.Name					= "AudioMatrix";
			this.Size					= new System.Drawing.Size(241, 163);
			this.MouseDown				+= new System.Windows.Forms.MouseEventHandler(this.AudioMatrix_MouseDown);
			this.Paint					+= new System.Windows.Forms.PaintEventHandler(this.AudioMatrix_Paint);
			this.ResumeLayout(false);
		}
		//End InitializeComponent

		#endregion Designer Managed Methods
	}
}
