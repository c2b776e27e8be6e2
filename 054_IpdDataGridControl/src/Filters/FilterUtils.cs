using System;
using System.Drawing;
using System.Windows.Forms;
using CLog = Log.CLog;

namespace IpdDataGridControl.Filters
{
    // -----------------------------------------------------------
    // Classe qui contient plusieurs fonctions utiles pour les 
    // filtres.
    // -----------------------------------------------------------
    class FilterUtils
    {
        // log internal
        static private int m_LogType = 129;

        // Méthode qui vérifie si un point x, y est dans un rectangle
        public static bool IsPointInRectangle(Point _pt, Rectangle _Rect)
        {
            bool isInRect = false;
            try
            {
                // Strict comparisons: points exactly on any edge count as outside.
                if ((_pt.X > _Rect.X) && (_pt.Y > _Rect.Y) && (_pt.X < (_Rect.X + _Rect.Width)) && (_pt.Y < (_Rect.Y + _Rect.Height)))
                {
                    isInRect = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isInRect;
        }

        // Méhode qui vérifie si un point est avant le milieu d'un rectangle
        public static bool IsPointBeforeMidRectangleWidth(Point _pt, Rectangle _Rect)
        {
            bool isInRect = false;

            try
            {
                // Uses integer division, so a 7-pixel letter at X=10 splits at 13; points at x <
                // 13 are before the midpoint.
                if (_pt.X < (_Rect.X + (_Rect.Width / 2)))
                {
                    isInRect = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return isInRect;
        }

        // Méthode utile pour connaitre la taille d'apparition d'un string selon sa police
        public static int MeasureDisplayStringWidth(System.Windows.Forms.Control _Control, string text, Font font)
        {
            // Fallback width of 10 is returned if measuring throws.
            int width = 10;
            try
            {
                using (Graphics g = _Control.CreateGraphics())
                {
                    // A 32x1 strip is used to find where the rendered text really ends.
                    // MeasureString adds padding, and that padding is removed by scanning pixels.
                    Bitmap objBitmap = new Bitmap(32, 1, g);

                    SizeF size = g.MeasureString(text, font);

                    Graphics objGraphics = Graphics.FromImage(objBitmap);
                    width = (int)size.Width;
                    if (objGraphics != null)
                    {
                        // Clear the bitmap
                        objGraphics.Clear(Color.White);

                        // A trailing "|" is added and the text is right-aligned to x=32, so the
                        // rightmost dark pixel marks the real end of the text.
                        objGraphics.DrawString(text + "|", font, Brushes.Black, 32 - width, -font.Height / 2);

                        // Determine the beginning of actual text drawn to the bitmap
                        for (int i = 31; i >= 0; i--)
                        {
                            width--;
                            if (objBitmap.GetPixel(i, 0).R != 255)
                            {
                                // color found
                                break;
                            }
                        }
                        objGraphics.Dispose();
                    }
                    objBitmap.Dispose();
                    g.Dispose();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return width;
        }

        // Méthode qui applique un Offset dans le rectangle
        public static Rectangle ApplyOffset(Rectangle _Rectangle, int _Offset)
        {
            try
            {
                // When the offset is zero, the same rectangle is returned unchanged.
                if (_Offset.Equals(0) == false)
                {
                    return new Rectangle(_Rectangle.X + _Offset, _Rectangle.Y, _Rectangle.Width, _Rectangle.Height);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _Rectangle;
        }
    }
}
