/*
 * Draws a panel with a rounded, vertically graded background, an optional picture taken by index
 * from an ImageList, and a text string that is shortened with "..." when it is wider than the
 * panel. All drawing happens in IpdPanel_Paint, which fills the shape, lets SetImageAlign and
 * SetTextAlign compute the picture and text positions, lets SetTextImageRelation move them apart,
 * and then draws the picture and the text. The positions are kept in the TextPos and ImagePos
 * fields between these calls. The paint pass records in m_Truncated whether the text was cut, and
 * the MouseEnter handler reads it to show the full text as a tooltip.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using CLog = Log.CLog;

namespace LorviDor
{
	public class IpdPanel:  Panel, IpdDataObject.ILorviDorControl
	{
		/// <summary>
		/// CenterCenter has the same value as MiddleCenter, so setting either name selects the same
		/// case in SetImageAlign.
		/// </summary>
		public enum enumImageAlign
		{
			TopLeft,          
			TopCenter,        
			TopRight,	       
			MiddleLeft,    
			MiddleCenter,
			MiddleRight,   
			BottomLeft, 
			BottomCenter,
			BottomRight,
			// the names that the other parts set
			CenterCenter = MiddleCenter,
		}

		/// <summary>
		/// None has the same value as Overlay, and neither has a case in SetTextImageRelation, so
		/// the text and picture keep the positions their alignments gave them and may overlap.
		/// </summary>
		public enum enumTextImageRelation
		{
			Overlay,
			ImageAboveText,
			TextAboveImage,
			ImageBeforeText,
			TextBeforeImage,
			// the names that the other parts set
			None = Overlay,
		}

		[Category("Icons")]
		[ Description("Image List contenant les différents icones du bouton")]
		public ImageList MyImageList
		{
			get{ return m_MyImageList; }
			// Unlike the other style setters, this one does not call Invalidate, so a new list
			// appears only at a later repaint.
			set
			{
				try
				{
					m_MyImageList=value;
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); };
			}
		}


		[ Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor)), 
		Description("Index de l'icone"),
		Category("Icons"),
		TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter)),
		Localizable(true), 
		 RefreshProperties(RefreshProperties.Repaint)]
		public int IndexImage
		{
			get{ return m_IndexImage; }
			set
			{
				try
				{
					if (m_IndexImage!=value)
					{
						m_IndexImage=value;
						Invalidate();
					}
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); };
			}
		}

		
		private enumImageAlign m_buttonImageAlign=enumImageAlign.MiddleCenter;

		[Description("Détermine la position de l'icône "),
		 Category("IpDirector Style")]
		public enumImageAlign ImageAlign
		{ 
			get{return m_buttonImageAlign; }
			set { 
				try
				{
					if (m_buttonImageAlign!=value)
					{
						m_buttonImageAlign=value; 
						Invalidate();
					}
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); };
			}
		}

		private enumTextImageRelation m_TextImageRelation=enumTextImageRelation.Overlay;
		[Category("IpDirector Style"),
		Description("Détermine la relation entre l'icône et le texte (l'un sur l'autre, en-dessous, au-dessus,... ")]
		public enumTextImageRelation TextImageRelation
		{
			get { return m_TextImageRelation;}
			set
			{
				try
				{
					if (m_TextImageRelation!=value)
					{
						m_TextImageRelation=value;
						Invalidate();
					}
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); };
			}
		}
		private Color m_BackColorFrom=Color.White;
		private Color m_BackbuttonColorTo=Color.Gray;
		private float m_Radius=5.0f;
		private bool m_AutoPaintButton=true;
	
		private int m_LogType=74;

		[Description("Détermine la couleur du haut du bouton (utilisé pour faire un dégradé) "),
		Category("IpDirector Style")]
		public Color BackGroundColorFrom
		{ 
			get{return m_BackColorFrom; }
			set {
				try
				{
					if (m_BackColorFrom!=value)
					{
						m_BackColorFrom=value; 
						Invalidate();
					}
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); };
			}
		}

		[Description("Détermine la couleur du bas du bouton (utilisé pour faire un dégradé) "),
		Category("IpDirector Style")]
		public Color BackGroundColorTo
		{ 
			get{return m_BackbuttonColorTo; }
			set { 
				try
				{
					if (m_BackbuttonColorTo!=value)
					{
						m_BackbuttonColorTo=value; 
						Invalidate();
					}
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); };
			}
		}

		[Description("Détermine l'angle d'arrondi des Panels ! Valeurs possibles : de 1 à 50"),
		Category("IpDirector Style")]
		public float Radius
		{ 
			get{return m_Radius; }
			// The clamp runs after the change test: setting 80 stores 50 and setting -3 stores 0,
			// so the stored value can differ from the one that was set.
			set { 
				try
				{
					if (m_Radius!=value)
					{
						m_Radius=value; 
						if (m_Radius<0)
						{
							m_Radius=0;
						}
						if (m_Radius>50)
						{
							m_Radius=50;
						}
						Invalidate();
					}
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); };
			}
		}

		/// <summary>
		/// Adds or removes the IpdPanel_Paint subscription that the constructor made, and the
		/// change test keeps the handler from being added twice. When false, painting and
		/// graphicsPath place the shape at Location instead of (0,0), which is in the parent's
		/// coordinates. IpdPanel_Paint is public, so other code can still call it with its own
		/// PaintEventArgs.
		/// </summary>
		public bool AutoPaintButton
		{
			get{ return m_AutoPaintButton; }
			set
			{
				if (m_AutoPaintButton != value)
				{
					m_AutoPaintButton=value;
					if (m_AutoPaintButton)
					{
						Paint += new PaintEventHandler(IpdPanel_Paint);
					}
					else
					{
						Paint -= new PaintEventHandler(IpdPanel_Paint);
					}
				}
			}
		}

		[Description("Détermine la position du texte par rapport au Panel "),
		Category("IpDirector Style")]
		public enum enumTextAlign
		{
			TopLeft,          
			TopCenter,        
			TopRight,	       
			MiddleLeft,    
			MiddleCenter,
			MiddleRight,   
			BottomLeft, 
			BottomCenter,
			BottomRight,
			// the names that the other parts set
			CenterCenter = MiddleCenter,
		}
		private enumTextAlign m_buttonTextAlign=enumTextAlign.MiddleCenter;

		/// <summary>
		/// Both points are recomputed during each paint and shared by the alignment, relation and
		/// drawing helpers. ImagePos keeps its last value whenever there is no valid picture.
		/// </summary>
		private Point TextPos=new Point();
		private Point ImagePos= new Point(0,0);

		public enumTextAlign TextAlign
		{ 
			get{return m_buttonTextAlign; }
			set { 
				try
				{
					if (m_buttonTextAlign!=value)
					{
						m_buttonTextAlign=value; 
						Invalidate();
					}
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); };
			}
		}
			


		private string m_buttonText="";      

		private Font m_buttonTextFont=SystemFonts.DefaultFont;

		[Category("IpDirector Style")]
		[Description("Détermine la police utilisée pour afficher le texte du Panel")]
		public Font FontButton
		{ 
			get{ return m_buttonTextFont; }
			set { 
				try
				{
					if (m_buttonTextFont!=value)
					{
						m_buttonTextFont=value; 
						Invalidate();
					}
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); }
			}
		}

		private Color m_buttonTextColor=Color.Black;

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Category("IpDirector Style")]
		public Color PanelForeColor
		{ 
			get{ return m_buttonTextColor; }
			set { 
				try
				{
					if (m_buttonTextColor!=value)
					{
						m_buttonTextColor=value; 
						Invalidate();
					}
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); };
			}
		}


		private int m_IndexImage=-1;

		private ToolTip m_ToolTip=null;
		

		/// <summary>
		/// Set by each paint pass and read by IpdPanel_MouseEnter to decide whether to show the
		/// tooltip.
		/// </summary>
		private bool m_Truncated=false;


		/// <summary>
		/// Margin in pixels that the alignment and relation helpers keep between the picture or
		/// text and the shape's edge.
		/// </summary>
		private const int distpix=5; 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public override System.String Text
		{
			// The text is stored in m_buttonText rather than in the base Panel, and the paint
			// handler and tooltip read it from there.
			get{return m_buttonText;}
			set
			{
				try
				{
					if (m_buttonText!=value)
					{
						m_buttonText=value;
						Invalidate();
					}
				}
				catch(Exception excp) { CLog.Log.AddException(42, excp); }
			}
		}
		/// <summary>
		/// Each call builds a new path with the same rectangle and radius as the painted shape. It
		/// returns null if building the path throws.
		/// </summary>
		public GraphicsPath graphicsPath
		{ 
			get{
				Point _StartingPoint ;
				_StartingPoint=new Point(0,0);
				if (!m_AutoPaintButton)
				{
					_StartingPoint=Location;
				}
				GraphicsPath gp=null;
				try
				{
					gp=new RoundedRectangle(new Rectangle(_StartingPoint,Size),RoundedCorner.All,m_Radius).ToGraphicsPath();
				}catch(Exception excp) { CLog.Log.AddException(m_LogType, excp); return null; }
				return gp; 
		} }

		private ImageList m_MyImageList=null;



		public IpdPanel()
		{
			try
			{
				// Transparent, so the area outside the rounded corners shows what lies behind the
				// panel.
				BackColor = Color.Transparent;

				m_ToolTip=new ToolTip();
				m_ToolTip.IsBalloon=false;
				MouseEnter+=new EventHandler(IpdPanel_MouseEnter);

				// This matches the default m_AutoPaintButton of true, which the AutoPaintButton
				// setter relies on when it removes or re-adds this handler.
				this.Paint += new PaintEventHandler(IpdPanel_Paint);
			}
			catch (Exception excp) { CLog.Log.AddException(m_LogType, excp); }
		}

		
		public 	void IpdPanel_Paint(object sender , System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				
				
				Point _StartingPoint ;
				_StartingPoint=new Point(0 ,0);
				if (!m_AutoPaintButton)
				{
					_StartingPoint=Location;
				}
				RoundedRectangle rectrond = new RoundedRectangle(new Rectangle(_StartingPoint,Size),RoundedCorner.All,m_Radius);
				// The gradient spans the shape's bounding rectangle from top (BackGroundColorFrom)
				// to bottom (BackGroundColorTo).
				LinearGradientBrush linGrBrush = new LinearGradientBrush(rectrond.ToRectangle(),m_BackColorFrom,m_BackbuttonColorTo,LinearGradientMode.Vertical);
				
				// Factor 0 is the top colour and 1 is the bottom colour. At 98% of the height the
				// blend is only 0.4 toward the bottom colour, so most of the shape stays close to
				// the top colour and the full bottom colour appears only in the last 2%.
				Blend blend=new Blend();
				blend.Factors = new float[] {0.0f, 0.1f, 0.2f,0.3f, 0.4f, 1.0f};
				blend.Positions = new float[] {0.0f, 0.20f, 0.49f ,0.65f,0.98f, 1.0f};
				linGrBrush.Blend=blend;				
				GraphicsPath rondpath = rectrond.ToGraphicsPath();
				e.Graphics.FillPath(linGrBrush,rondpath);
				rondpath.Dispose();
				linGrBrush.Dispose();
			
				// Must run before SetTextImageRelation and drawbitmap, which read ImagePos and may
				// move it.
				SetImageAlign(rectrond);

			

				if (m_buttonTextFont!=null && m_buttonText!=null)
				{
					
					SetTextAlign(m_buttonText,e,_StartingPoint);
					string mytext=m_buttonText;				
					
					// This width is measured before any relation change, and it alone decides
					// whether the text is shortened.
					SizeF sizefText= e.Graphics.MeasureString(mytext, m_buttonTextFont);
			
					// Runs after both alignments, so its adjustments override them.
					SetTextImageRelation(m_buttonText, e);
										
					drawbitmap(e);
					string newtext="";
					// While the candidate is at least as wide as the panel, two characters are
					// dropped and "..." is appended. For example, "ABCDEFGH" gives "ABCDEF...",
					// then "ABCD...", then "AB...". The loop also stops once fewer than three
					// characters remain. Text that is too wide but has at most two characters
					// never enters the loop, so newtext stays empty and the full text is drawn,
					// although m_Truncated is still set.
					if (sizefText.Width>Width)
					{
						m_Truncated=true;
						int n=0;
						while ( sizefText.Width>=Width && mytext.Length-2 >=1  )
						{
							mytext=mytext.Substring(0,mytext.Length -2);
							newtext=mytext+"...";
							sizefText= e.Graphics.MeasureString(newtext, m_buttonTextFont);
							n++;
						};
					}
					else
					{
						m_Truncated=false;
					}
					using (SolidBrush textBrush = new SolidBrush(m_buttonTextColor))
					{
						// Shortened text is drawn from X=0 at the aligned Y, so horizontal
						// alignment applies only to text that fits.
						if (newtext!="")
						{
							e.Graphics.DrawString(newtext,m_buttonTextFont, textBrush,new Point(0,TextPos.Y));
						}
						else
						{
							e.Graphics.DrawString(m_buttonText,m_buttonTextFont, textBrush,TextPos);
						}
					}
				}
			}catch(Exception excp) { CLog.Log.AddException(m_LogType, excp); }
		} 

		private void drawbitmap(System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// Draws only when a list is set and the index is within its count. The picture
				// goes at ImagePos, which SetImageAlign and SetTextImageRelation have already
				// placed.
				if (m_MyImageList!=null && m_IndexImage!=-1)
				{
					if (m_MyImageList.Images.Count>m_IndexImage)
					{
						using (Image image = m_MyImageList.Images[m_IndexImage])
						{
						Size sizeimage = image.Size;
				
						// The height cap is applied first, and the width cap is then recomputed
						// from the original size. For example, a 64x32 picture in a 40x20 panel
						// becomes 36x18, because 18*64/32 = 36, and 36 fits within 38. Integer
						// division truncates.
						if (sizeimage.Height>(this.Height-2))
						{
							sizeimage=new Size((Height-2)*image.Size.Width/image.Size.Height,Height-2);
						}
						if (sizeimage.Width>(this.Width-2))
						{
							sizeimage=new Size((Width-2),(Width-2)*image.Size.Height/image.Size.Width);
						}
						e.Graphics.DrawImage(image,new Rectangle (ImagePos,sizeimage));
						}
					}
				}
			}catch(Exception excp) { CLog.Log.AddException(m_LogType, excp); }
		}

		/// <summary>
		/// gère le texte dans le conteneur des Panels
		/// </summary>
		private void SetTextAlign(string m_buttonText, System.Windows.Forms.PaintEventArgs e ,Point _StartingPoint)
		{
			try
			{
				// Each case measures the text and offsets it from the starting point. For
				// MiddleCenter in a 100x40 panel with text measuring 60x13, X = 50 - 30 = 20 and Y
				// = 20 - 6 = 14. Every enum value has a case, so TextPos is replaced on each
				// paint.
				switch (m_buttonTextAlign )
				{

					case enumTextAlign.BottomRight :
						SizeF sizefText = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
						TextPos = new Point(_StartingPoint.X+ this.Width - (int) sizefText.Width ,_StartingPoint.Y+ this.Height - (int) sizefText.Height );
						break;

					case enumTextAlign.TopRight :
						sizefText = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
						TextPos = new Point(_StartingPoint.X+ this.Width - (int) sizefText.Width ,_StartingPoint.Y);
						break;

					case enumTextAlign.MiddleRight :
						sizefText = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
						TextPos = new Point(_StartingPoint.X +this.Width - (int) sizefText.Width ,_StartingPoint.Y +this.Height / 2 - (int) sizefText.Height / 2);
						break;

					case enumTextAlign.MiddleLeft :
						sizefText = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
						TextPos = new Point(_StartingPoint.X,_StartingPoint.Y+(this.Height / 2 - (int) sizefText.Height / 2) );
						break;

					case enumTextAlign.TopLeft :
						sizefText = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
						TextPos = new Point(_StartingPoint.X ,_StartingPoint.Y);
						break;

					case enumTextAlign.BottomLeft :
						sizefText = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
						TextPos = new Point(_StartingPoint.X,_StartingPoint.Y+this.Height - (int) sizefText.Height );
						break;

					case enumTextAlign.TopCenter:
						sizefText = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
						TextPos = new Point(_StartingPoint.X+this.Width / 2 - (int) sizefText.Width / 2 ,_StartingPoint.Y);
						break;

					case enumTextAlign.MiddleCenter : 
						sizefText = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
						TextPos = new Point(_StartingPoint.X+this.Width / 2 - (int) sizefText.Width / 2 ,_StartingPoint.Y+this.Height / 2 - (int) sizefText.Height / 2);
						break;

					case enumTextAlign.BottomCenter:
						sizefText = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
						TextPos = new Point(_StartingPoint.X+ this.Width / 2 - (int) sizefText.Width / 2 ,_StartingPoint.Y+this.Height - (int) sizefText.Height );
						break;
				}
			}catch(Exception excp) { CLog.Log.AddException(m_LogType, excp); }
		}

		/// <summary>
		/// Gère l'image dans le conteneur des Panels 
		/// </summary>
		private void SetImageAlign(RoundedRectangle rectrond)
		{
			try
			{
				if (m_MyImageList!=null && m_IndexImage!=-1)
				{
					if (m_MyImageList.Images.Count>m_IndexImage)
					{
						Size imagesize;
						using (Image image = m_MyImageList.Images[m_IndexImage])
						{
							imagesize = image.Size;
						}
						Size sizeimage = imagesize;
						// This is the same scaling as in drawbitmap, so the position is computed
						// for the size that will actually be drawn.
						if (sizeimage.Height>(this.Height-2))
						{
							sizeimage=new Size((Height-2)*imagesize.Width/imagesize.Height,Height-2);
						}
						if (sizeimage.Width>(this.Width-2))
						{
							sizeimage=new Size((Width-2),(Width-2)*imagesize.Height/imagesize.Width);
						}
						// Each case keeps distpix from the edges it is aligned to and centres on
						// the other axis. For a rectangle at (0,0) sized 100x40 with a 16x16
						// picture, BottomRight gives (100-5-16, 40-5-16) = (79, 19) and
						// MiddleCenter gives (42, 12).
						switch (m_buttonImageAlign )
						{
							case enumImageAlign.BottomRight:
								if (m_MyImageList!=null)
								{
									if (m_MyImageList.Images.Count>0)
									{
										ImagePos=new Point(rectrond.X+(rectrond.Width -distpix)-sizeimage.Width,rectrond.Y+(rectrond.Height -distpix) -sizeimage.Height );
									}
								}
								break;

							case enumImageAlign.MiddleRight:
								if (m_MyImageList!=null)
								{
									if (m_MyImageList.Images.Count>0)
									{
										ImagePos=new Point(rectrond.X+(rectrond.Width -distpix)-sizeimage.Width ,rectrond.Y+rectrond.Height / 2-sizeimage.Height / 2);
									}
								}
								break;

							case enumImageAlign.TopRight :
								if (m_MyImageList!=null)
								{
									if (m_MyImageList.Images.Count>0)
									{
										ImagePos=new Point(rectrond.X+(rectrond.Width -distpix)-sizeimage.Width,rectrond.Y+distpix);
									}
								}
								break;

							case enumImageAlign.BottomCenter:
								if (m_MyImageList!=null)
								{
									if (m_MyImageList.Images.Count>0)
									{
										ImagePos=new Point(rectrond.X+rectrond.Width / 2 - sizeimage.Width / 2,rectrond.Y+ (rectrond.Height -distpix-sizeimage.Height));
									}
								}
								break;

							case enumImageAlign.MiddleCenter :
								if (m_MyImageList!=null)
								{
									if (m_MyImageList.Images.Count>0)
									{
										ImagePos=new Point(rectrond.X+rectrond.Width / 2 - sizeimage.Width / 2,rectrond.Y+rectrond.Height / 2-sizeimage.Height / 2);
									}
								}
								break;

							case enumImageAlign.TopCenter :
								if (m_MyImageList!=null)
								{
									if (m_MyImageList.Images.Count>0)
									{
										ImagePos=new Point(rectrond.X+rectrond.Width / 2 - sizeimage.Width / 2,rectrond.Y+distpix);
									}
								}
								break;

							case enumImageAlign.TopLeft :
								if (m_MyImageList!=null)
								{
									if (m_MyImageList.Images.Count>0)
									{
										ImagePos=new Point(rectrond.X+distpix,rectrond.Y+distpix);
									}
								}
								break;

							case enumImageAlign.MiddleLeft :
								if (m_MyImageList!=null)
								{
									if (m_MyImageList.Images.Count>0)
									{
										ImagePos=new Point(rectrond.X+distpix,rectrond.Y+rectrond.Height / 2-sizeimage.Height / 2);
									}
								}
								break;

							case enumImageAlign.BottomLeft :
								if (m_MyImageList!=null)
								{
									if (m_MyImageList.Images.Count>0)
									{
										ImagePos=new Point(rectrond.X+distpix,rectrond.Y+(rectrond.Height -distpix) -sizeimage.Height );
									}
								}
								break;
						}
					}
				}
			}catch(Exception excp) { CLog.Log.AddException(m_LogType, excp); }

		}


		/// <summary>
		/// Re-raises the event as this panel's own MouseEnter; the next handler does the same for
		/// MouseLeave.
		/// </summary>
		private void lblText_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				OnMouseEnter(e);
			}
			catch(Exception excp) { CLog.Log.AddException(m_LogType, excp); }
		}

		private void lblText_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				OnMouseLeave(e);
			}
			catch(Exception excp) { CLog.Log.AddException(m_LogType, excp); }
		}

		private void IpdPanel_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				// Shows the full Text for 1000 ms only when the last paint had to shorten it.
				if (m_Truncated)
				{
					m_ToolTip.Show(Text,this,1000);
				}
			}
			catch(Exception excp) { CLog.Log.AddException(m_LogType, excp); }
		}

		


		/// <summary>
		/// Moves text and picture apart only when they would overlap on the chosen axis, and it
		/// uses the list's ImageSize rather than the scaled picture size. For ImageAboveText with a
		/// 16-high ImageSize, an image at Y=12 and text at Y=20: since 20 &lt; 28, the image moves
		/// to Y=5 and the text to Y=21. The Text variants first place the text at distpix and put
		/// the picture after its measured height or width. The Image variants need a list set.
		/// </summary>
		private void SetTextImageRelation(string m_buttonText , System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				switch(m_TextImageRelation)
				{
					case enumTextImageRelation.ImageAboveText:
						if (m_MyImageList!=null)
						{
							if (TextPos.Y<ImagePos.Y+m_MyImageList.ImageSize.Height)
							{
								ImagePos.Y=distpix;
								TextPos.Y=ImagePos.Y+m_MyImageList.ImageSize.Height;
							}
						}
						break;

					case enumTextImageRelation.TextAboveImage:
						if (TextPos.Y+ (int) e.Graphics.MeasureString(m_buttonText ,m_buttonTextFont).Height>ImagePos.Y)
						{
							TextPos.Y=distpix;
							ImagePos.Y=TextPos.Y + (int) e.Graphics.MeasureString(m_buttonText ,m_buttonTextFont).Height;
						}	
						break;

					case enumTextImageRelation.ImageBeforeText:
						if (m_MyImageList!=null)
						{
							if (TextPos.X<ImagePos.X+m_MyImageList.ImageSize.Width)
							{
								ImagePos.X=distpix;
								TextPos.X=ImagePos.X+m_MyImageList.ImageSize.Width;
							}
						}
						break;

					case enumTextImageRelation.TextBeforeImage:
						if (TextPos.X+ (int) e.Graphics.MeasureString(m_buttonText ,m_buttonTextFont).Width>ImagePos.X)
						{
							TextPos.X=distpix;
							ImagePos.X=TextPos.X + (int) e.Graphics.MeasureString(m_buttonText ,m_buttonTextFont).Width;
						}
						break;

				}
			}
			catch(Exception excp) { CLog.Log.AddException(m_LogType, excp); }
		}
	}

}
