/*
 * A tool strip button that paints a rounded box, filled with a vertical gradient, showing a date
 * and a time code as text. SetValue formats the date and code into m_DisplayValue, stores a clone
 * of the code and requests a repaint, and StripTC_Paint draws that text, or the placeholder
 * m_EmptyValue while the stored code is null. DefineRectangles rebuilds the outline whenever size
 * or radius changes, so it must run before painting, which the constructor ensures. The style
 * setters repaint through StaticMatrixFunction.DoBeginInvoke when the button has a parent and call
 * Invalidate directly otherwise.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using RenlaNix;
using Log;
using IpdDataObject;
using LorviDor;

namespace LorviDor.TimeCodeEdit
	{
	public class StripTC : ToolStripButton
		{
		#region " Delegate "

		#region " Delegate Void "

		private delegate void DelegateVoidVoid();

		#endregion

		#region " Delegate Byte "

		private delegate void DelegateVoidByte( byte _Arg );

		#endregion

		#endregion

		/// <summary>
		/// Outline covering the whole button, rebuilt by DefineRectangles and both filled and
		/// stroked in StripTC_Paint.
		/// </summary>
		RoundedRectangle rectrond;
		RoundedRectangle HighLigthrectrond;
		Color m_ColorFrom = Color.FromArgb( 70, 70, 70 );
		Color m_ColorTo = Color.FromArgb( 40, 40, 40 );
		LinearGradientBrush linb;
		/// <summary>
		/// Size and style are kept apart so the FontTC setter can rebuild the font, whose family
		/// stays Courier New.
		/// </summary>
		float m_Size = 14.25F;
		FontStyle m_FontStyle = FontStyle.Bold;
		Font m_FontTC = new Font( "Courier New", 9.25F , FontStyle.Bold );
		Point m_LocationTC = new Point( 5, 5 );
		Color m_ForeColor = Color.Black;
		Form m_matrix = null;
		float m_RadiusRectangle = 2;
		int m_LogType = 81;
		/// <summary>
		/// Placeholder drawn while m_Value is null; SetLSMVideo replaces it with a shorter one for
		/// the formats it knows.
		/// </summary>
		string m_EmptyValue = "--/---/----   --:--:--";
		/// <summary>
		/// Text built by SetValue; it is drawn only while m_Value is not null.
		/// </summary>
		string m_DisplayValue = "";

		public TimeCode m_Value = TimeCode.Empty;
		byte m_LSM_Video = 0;
		bool m_Only24Hours = false;

		#region " Constructor "

		public StripTC()
			{
			Paint += new PaintEventHandler( StripTC_Paint );
			Text = "";
			AutoToolTip = false;
			Enabled = false;
			// Builds the outline from the base size so it exists before the first paint.
			DefineRectangles();
			// If Pal survives the TimeCodeMask in SetLSMVideo, this replaces the long initial
			// placeholder with the short one.
			SetLSMVideo( (byte)LSMVideo.Pal );

			}

		#endregion

		#region " Class'properties "

		public override System.Drawing.Size Size
			{
			get
				{
				return base.Size;
				}
			set
				{
				// Only a real change rebuilds the outline and repaints.
				if ( base.Size != value )
					{
					base.Size = value;
					DefineRectangles();
					if ( Parent != null )
						{
						StaticMatrixFunction.DoBeginInvoke( new DelegateVoidVoid( Invalidate ) , new object[] { } );
						}
					else
						{
						Invalidate();
						}
					}
				}
			}
		public System.Windows.Forms.Form Matrix
			{
			get
				{
				if ( !this.DesignMode )
					{
					if ( m_matrix == null )
						{
						// Walks up the Parent.Parent links, casting each to Form, until a form's
						// type full name matches the compared string or a form with no parent is
						// reached, and caches that form in m_matrix for later calls.
						m_matrix = (Form)this.Parent.Parent;

						while ( m_matrix != null && m_matrix.GetType().FullName != "IpDirector.FrmIpDirector" )
							{
							if ( m_matrix.Parent == null )
								break;
							m_matrix = (Form)m_matrix.Parent.Parent;
							}
						}
					return m_matrix;
					}
				else
					{
					// In design mode there is no search and no caching.
					return (Form)this.Parent.Parent;
					}
				}
			}
		[Category( "IpDirector Style" ) , Description( "Détermine la couleur du haut du bouton (utilisé pour faire un dégradé) " )]
		public Color ColorFrom
			{
			get
				{
				return m_ColorFrom;
				}
			set
				{
				try
					{
					m_ColorFrom = value;
					if ( Parent != null )
						{
						StaticMatrixFunction.DoBeginInvoke( new DelegateVoidVoid( Invalidate ) , new object[] { } );
						}
					else
						{
						Invalidate();
						}
					}
				catch ( Exception ex )
					{
					Log.CLog.Log.AddException( m_LogType , ex );
					}
				}
			}
		[Category( "IpDirector Style" ) , Description( "Détermine la couleur du bas du bouton (utilisé pour faire un dégradé) "  )]
		public Color ColorTo
			{
			get
				{
				return m_ColorTo;
				}
			set
				{
				try
					{
					m_ColorTo = value;
					if ( Parent != null )
						{
						StaticMatrixFunction.DoBeginInvoke( new DelegateVoidVoid( Invalidate ) , new object[] { } );
						}
					else
						{
						Invalidate();
						}
					}
				catch ( Exception ex )
					{
					Log.CLog.Log.AddException( m_LogType , ex );
					}
				}
			}
		[Category( "Time Code" )]
		public Color ForeColorTC
			{
			get
				{
				return m_ForeColor;
				}
			set
				{
				if ( m_ForeColor != value )
					{
					m_ForeColor = value;
					if ( Parent != null )
						{
						StaticMatrixFunction.DoBeginInvoke( new DelegateVoidVoid( Invalidate ) , new object[] { } );
						}
					else
						{
						Invalidate();
						}
					}
				}
			}
		[Category( "Time Code" )]
		public Font FontTC
			{
			get
				{
				return m_FontTC;
				}
			set
				{
				try
					{
					// Only the size and style are taken from the given font; a null value throws,
					// which is logged, and the previous font is kept.
					m_Size = value.Size;
					m_FontStyle = value.Style;
					m_FontTC = new Font( "Courier New" , m_Size ,m_FontStyle );
					if ( Parent != null )
						{
						StaticMatrixFunction.DoBeginInvoke( new DelegateVoidVoid( Invalidate ) , new object[] { } );
						}
					else
						{
						Invalidate();
						}
					}
				catch ( Exception ex )
					{
					Log.CLog.Log.AddException( m_LogType , ex );
					return;
					}
				}
			}
		public byte LSM_Video
			{
			get
				{
				return m_LSM_Video;
				}
			}
		public bool Only24Hours
			{
			get
				{
				return m_Only24Hours;
				}
			set
				{
				m_Only24Hours = value;
				}
			}
		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode Value
			{
			get {return m_Value;}
			// Stores a clone, or TimeCode.Empty for null, but leaves m_DisplayValue untouched;
			// only SetValue rebuilds the text.
			set
				{
				if ( value != null )
					m_Value = (TimeCode)value.Clone();
				else
					m_Value = TimeCode.Empty;
				}
			}
		[Category( "Time Code" ) , Description( "Détermine l'angle d'arrondi des boutons ! Valeurs possibles : de 1 à 50" ) ]
		public float RadiusRectangle
			{
			get
				{
				return m_RadiusRectangle;
				}
			set
				{
				try
					{
					m_RadiusRectangle = value;
					// Negative radii are clamped to 0, which makes the outline a plain rectangle;
					// no upper bound is applied.
					if ( m_RadiusRectangle < 0.0f ) m_RadiusRectangle = 0.0f;
					DefineRectangles();
					if ( Parent != null )
						{
						StaticMatrixFunction.DoBeginInvoke( new DelegateVoidVoid( Invalidate ) , new object[] { } );
						}
					else
						{
						Invalidate();
						}
					}
				catch ( Exception ex )
					{
					Log.CLog.Log.AddException( m_LogType , ex );
					return;
					}
				}
			}

		#endregion

		#region " Métodes "

		void StripTC_Paint( object sender , System.Windows.Forms.PaintEventArgs e )
			{
			// Any error while painting is caught and ignored without logging.
			try
				{
				Pen rectPen = new Pen( m_ForeColor );

				SizeF textSize = e.Graphics.MeasureString( m_DisplayValue , m_FontTC );

				Blend blend = new Blend();

				// Centers the text vertically with a 5 px left margin: for Height 22 and a
				// measured text height of 14, y = 11 - 7 = 4.
				m_LocationTC = new Point( 5, (int)( Size.Height / 2 - textSize.Height / 2) );

				// The color moves only 40% of the way from ColorFrom to ColorTo up to 98% of the
				// height, then reaches ColorTo at the bottom edge.
				blend.Factors = new float[] { 0.0f, 0.1f, 0.2f, 0.3f, 0.4f, 1f };
				blend.Positions = new float[] { 0.0f,0.20f,0.49f,0.65f , 0.98f, 1.0f };

				linb = new LinearGradientBrush( rectrond.ToRectangle() , m_ColorFrom
					, m_ColorTo
					, LinearGradientMode.Vertical );

				linb.Blend = blend;

				e.Graphics.FillPath( linb ,
					rectrond.ToGraphicsPath() );

				e.Graphics.DrawPath( new Pen( Color.Black , 0.20F ) , rectrond.ToGraphicsPath() );
				if ( !m_Value.IsNull )
					e.Graphics.DrawString( m_DisplayValue ,
						new Font( m_FontTC, m_FontTC.Style ) , rectPen.Brush , m_LocationTC.X , m_LocationTC.Y );
				else
					e.Graphics.DrawString( m_EmptyValue , 
						new Font( m_FontTC , m_FontTC.Style ) , rectPen.Brush , m_LocationTC.X , m_LocationTC.Y );
				}
			catch
				{
				}
			}

		public void SetLSMVideo( byte _value )
			{
			try
				{
				// Keeps only the TimeCodeMask bits; the three known formats all get the same short
				// placeholder, and any other masked value leaves the current one.
				m_LSM_Video = (byte)(_value & (byte)LSMVideo.TimeCodeMask);
				switch ( m_LSM_Video )
					{
					case (byte)LSMVideo.Pal:
						m_EmptyValue = "--:--:--";
						break;
					case (byte)LSMVideo.NTSCDropFrame:
						m_EmptyValue = "--:--:--";
						break;
					case (byte)LSMVideo.NTSCNoDropFrame:
						m_EmptyValue = "--:--:--";
						break;
					}
				}
			catch ( Exception ex )
				{
				Log.CLog.Log.AddException( m_LogType , ex );
				}
			}

		public void SetValue( DateTime _Date , TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _value )
			{
			try
				{
				// A null code changes nothing, neither the text nor the stored value.
				if ( _value != null )
					{
					//*** set display value
					if ( _value.IsNull )
						m_DisplayValue = m_EmptyValue;
					else
						{
						// Builds a two-digit day, a three-letter English month and a four-digit
						// year joined by '-', then three spaces and the time code without frames,
						// formatted by ToStringWithoutFrame when Only24Hours is set and by
						// ToCapacityWithoutFrame(true) otherwise.
						m_DisplayValue = _Date.ToString( "dd" ) + "-";
						switch ( _Date.Month )
							{
							case 1:
								m_DisplayValue += "Jan-";
								break;
							case 2:
								m_DisplayValue += "Feb-";
								break;
							case 3:
								m_DisplayValue += "Mar-";
								break;
							case 4:
								m_DisplayValue += "Apr-";
								break;
							case 5:
								m_DisplayValue += "May-";
								break;
							case 6:
								m_DisplayValue += "Jun-";
								break;
							case 7:
								m_DisplayValue += "Jul-";
								break;
							case 8:
								m_DisplayValue += "Aug-";
								break;
							case 9:
								m_DisplayValue += "Sep-";
								break;
							case 10:
								m_DisplayValue += "Oct-";
								break;
							case 11:
								m_DisplayValue += "Nov-";
								break;
							case 12:
								m_DisplayValue += "Dec-";
								break;
							}
						m_DisplayValue += _Date.ToString( "yyyy" ) + "   ";
						if ( Only24Hours )
							{
							m_DisplayValue += _value.ToStringWithoutFrame();
							}
						else
							{
							m_DisplayValue += _value.ToCapacityWithoutFrame( true );
							}
						}

					// The parent's handle must exist before the repaint is queued through
					// DoBeginInvoke; otherwise Invalidate is called, which only requests a later
					// paint, so m_Value stored below is still in place for it.
					if ( Parent != null && Parent.IsHandleCreated )
						{
						StaticMatrixFunction.DoBeginInvoke( new DelegateVoidVoid( Invalidate ) , new object[] { } );
						}
					else
						Invalidate();

					//*** set value
					m_Value = (TimeCode)_value.Clone();
					}
				}
			catch ( System.Threading.ThreadAbortException )
				{
				}
			catch ( Exception ex )
				{
				Log.CLog.Log.AddException( m_LogType , ex );
				}
			}
		void DefineRectangles()
			{
			// The outline spans the button from (0,0); the inner one is inset by 2 px with a
			// radius 2 smaller, so at the default radius of 2 its radius is 0 and its corners are
			// square.
			rectrond = new RoundedRectangle( 0 , 0 , Size.Width , Size.Height , LorviDor.RoundedCorner.All , m_RadiusRectangle );
			HighLigthrectrond = new RoundedRectangle( 2 , 2 , Size.Width - 3 , Size.Height - 3 , LorviDor.RoundedCorner.All , m_RadiusRectangle  - 2 );
			}

		#endregion

		} // end class 
	}// end namespace
