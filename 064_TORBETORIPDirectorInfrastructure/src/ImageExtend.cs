using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Converts images between GDI+ (stored in the database objects) and WPF (shown in the views),
    /// through a PNG stream so that transparency is kept.
    /// </summary>
    public static class ImageExtend
    {
        public static BitmapSource ToBitmapSource(this Image _image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                _image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0;
                BitmapImage result = new BitmapImage();
                result.BeginInit();
                result.CacheOption = BitmapCacheOption.OnLoad;
                result.StreamSource = stream;
                result.EndInit();
                result.Freeze();
                return result;
            }
        }

        public static Bitmap ToBitmap(this BitmapSource _source)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(_source));
                encoder.Save(stream);
                stream.Position = 0;
                // Bitmap keeps reading its stream, so the pixels are copied into a new one.
                using (Bitmap loaded = new Bitmap(stream))
                {
                    return new Bitmap(loaded);
                }
            }
        }
    }
}
