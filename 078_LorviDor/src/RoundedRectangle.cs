/*
 * Stores an integer rectangle with a corner radius and turns it into a GDI+ path for filling or
 * outlining, with RoundedCorner as a flag set naming corners. The position can move through
 * Location while size and radius stay as constructed, and all three constructors funnel into the
 * one taking separate coordinates. ToGraphicsPath builds a new GraphicsPath on each call, so each
 * caller owns and may dispose the path it receives.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LorviDor
{
	[Flags()]
	public enum RoundedCorner
		{
		None = 0x0,
		TopLeft = 0x2,
		TopRight = 0x4,
		BottomLeft = 0x8,
		BottomRight = 0x10,
		/// <summary>
		/// 0x1E is the sum of the four corner bits 0x2, 0x4, 0x8 and 0x10, so All contains each
		/// corner flag.
		/// </summary>
		All = 0x1E
		}

    /// <summary>
    /// Size and radius are fixed at construction; Location moves it. ToGraphicsPath always rounds all four corners.
    /// </summary>
    public class RoundedRectangle
    {
        #region Private(Attributs)
        
        private int m_X;
        private int m_Y;
        private int m_Width;
        private int m_Height;
        private float m_Radius;
        #endregion
        #region Piblic(Attributs)
        public int X
        {
            get { return m_X; }
        }
        public int Y
        {
            get { return m_Y; }
        }
        public int Width
        {
            get{ return m_Width; }
        }
        public int Height
        {
            get { return m_Height; }
        }
        public Size Size
        {
            get { return new Size(m_Width, m_Height); }
        }
        /// <summary>Top-left corner; moving it keeps the size.</summary>
        public Point Location
        {
            get { return new Point(m_X, m_Y); }
            set { m_X = value.X; m_Y = value.Y; }
        }
        public float Radius
        {
            get { return m_Radius; }
        }
        #endregion
        #region " Constructeur "

        public RoundedRectangle(
            int x, 
            int y, 
            int width, 
            int height, 
            RoundedCorner RoundedCorn ,
            float radius
            )
        {

            this.m_X = x;
            this.m_Y = y;
            this.m_Width = width;
            this.m_Height = height;
            this.m_Radius = radius;
        }

        public RoundedRectangle(Point location, Size size, RoundedCorner RoundedCorn, float radius)
            : this(location.X, location.Y, size.Width, size.Height, RoundedCorn, radius)
        {
        }

        /// <summary>
        /// Rectangle is a struct, so its location and size are copied and later changes to the
        /// caller's value do not reach this object.
        /// </summary>
        public RoundedRectangle(Rectangle rectangle, RoundedCorner RoundedCorn, float radius)
            : this(rectangle.Location, rectangle.Size, RoundedCorn, radius)
        {
        }

        #endregion

        #region " methodes "

        /// <summary>
        /// Returns the bounds as floats; StripTC uses it as the gradient rectangle, and
        /// ToGraphicsPath uses it for the square-cornered case.
        /// </summary>
        public RectangleF ToRectangle()
            {
            return new RectangleF( m_X , m_Y , m_Width , m_Height );
            }

        public GraphicsPath ToGraphicsPath()
            {
            #region " FraphicsPath - en arrondis "
            //*** Création du GraphicsPath - en arrondis ***// 
            GraphicsPath GP = new GraphicsPath();
            // No radius: square corners (a zero-sized arc is refused by GDI+ under Mono).
            if (m_Radius <= 0)
            {
                GP.AddRectangle(ToRectangle());
                return GP;
            }
            // Traces the outline clockwise from the top-left arc, each arc lying in a square of
            // side 2×radius at its corner and each line joining two arc ends; for x=0, y=0,
            // width=100, height=20, radius=2 the top edge runs from (2,0) to (98,0) and the
            // top-right arc sits in the square (96,0,4,4).
            GP.StartFigure();
            //Partie Haut
            GP.AddArc( m_X , m_Y , m_Radius * 2 , m_Radius * 2 , 180 , 90 );
            GP.AddLine( m_X + m_Radius , m_Y , m_X + m_Width - m_Radius , m_Y );
            GP.AddArc( m_X + m_Width - (m_Radius * 2) , m_Y , m_Radius * 2 , m_Radius * 2 , 270 , 90 );
            //Partie Droite  
            GP.AddLine( m_X + m_Width , m_Y + m_Radius , m_X + m_Width , m_Y + m_Height - m_Radius );
            GP.AddArc( m_X + m_Width - (m_Radius * 2) , m_Y + m_Height - (m_Radius * 2) , m_Radius * 2 , m_Radius * 2 , 0 , 90 );
            //Partie Bas
            GP.AddLine( m_X + m_Width - m_Radius , m_Y + m_Height , m_X + m_Radius , m_Y + m_Height );
            GP.AddArc( m_X , m_Y + m_Height - (m_Radius * 2) , m_Radius * 2 , m_Radius * 2 , 90 , 90 );
            //Partie Gauche 
            GP.AddLine( m_X , m_Y + m_Height - m_Radius , m_X , m_Y + m_Radius );
            // The left edge ends at (x, y+radius), the start of the first arc, and closing the
            // figure makes stroking draw a joined corner there and filling treat the outline as
            // one shape.
            GP.CloseFigure();

            #endregion
            return GP;
            }

        #endregion
        } // end class
    }//end namespace
