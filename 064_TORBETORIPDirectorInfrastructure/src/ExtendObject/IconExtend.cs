using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ExtendObject
{
    public static class IconExtend
    {
        private static string s_LogType = "IPStructures";

        /// <summary>
        /// Méthode extend permettant de convertir une icon en une image bitmap avec une correcte gestion de la transparence
        /// </summary>
        /// <param name="_ico">Icone a convertir</param>
        /// <returns>Image bitmap avec des pixel Argb</returns>
        public static Bitmap IconToAlphaBitmap(this Icon _ico)
        {
            ICONINFO ii = new ICONINFO();
            Color clr;
            Bitmap bmp = null;
            Rectangle rc;
            Bitmap retBit = null;
            Bitmap sbmp = null;
            BitmapData bmpData = null;
            bool isTransparent = false;

            try
            {
                ii = new ICONINFO();
                NativeMethods.GetIconInfo(_ico.Handle, out ii);

                // The color bitmap is copied into a managed Bitmap before the GDI handles are
                // freed.
                bmp = System.Drawing.Image.FromHbitmap(ii.hbmColor);

                // Free gdi resources used
                NativeMethods.DeleteObject(ii.hbmColor);
                NativeMethods.DeleteObject(ii.hbmMask);

                // Below 32 bpp there is no alpha channel, so the standard conversion is enough.
                if (System.Drawing.Image.GetPixelFormatSize(bmp.PixelFormat) < 32)
                {
                    retBit = _ico.ToBitmap();
                }
                else
                {
                    // Now we loop through the whole bitmap
                    // to find if any pixel is transparent
                    rc = new Rectangle(0, 0, bmp.Width, bmp.Height);

                    bmpData = bmp.LockBits(rc, ImageLockMode.ReadOnly, bmp.PixelFormat);
                    // sbmp shares the locked pixel memory and reinterprets it as ARGB, so the
                    // alpha values are kept.
                    sbmp = new Bitmap(bmpData.Width, bmpData.Height, bmpData.Stride, PixelFormat.Format32bppArgb, bmpData.Scan0);

                    for (int y = 0; y <= bmpData.Height - 1 && !isTransparent; y++)
                    {
                        for (int x = 0; x <= bmpData.Width - 1 && !isTransparent; x++)
                        {
                            clr = Color.FromArgb(Marshal.ReadInt32(bmpData.Scan0, (bmpData.Stride * y) + (4 * x)));

                            // Only partly transparent pixels count; fully opaque or fully clear
                            // ones keep the standard path.
                            if (clr.A > 0 & clr.A < 255)
                            {
                                isTransparent = true;
                            }
                        }
                    }

                    if (isTransparent)
                    {
                        // The pixels are copied here, before UnlockBits, while sbmp still points at
                        // the bmp pixel buffer.
                        retBit = new Bitmap(sbmp);
                    }
                    else
                    {
                        using (Bitmap tmpBit = _ico.ToBitmap())
                        {
                            retBit = new Bitmap(tmpBit);
                        }
                    }

                    // Always free the data
                    bmp.UnlockBits(bmpData);
                }

                
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
            finally
            {
                if (sbmp != null)
                {
                    sbmp.Dispose();
                }
                if (bmp != null)
                {
                    bmp.Dispose();
                }
            }

            return retBit;
        }
    }
}
