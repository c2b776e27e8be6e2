/*
 * Wraps a thumbnail Bitmap and records when it was last read, starting from the time it was
 * created.
 */
using System;
using System.Drawing;

using Log.CLog;
using IpdDataObject;
namespace PlaylistControler
{
	/// <summary>
	/// Contain a thumbnail
	/// </summary>
	public class ThumbnailObject
	{
		public DateTime LastAccess = DateTime.Now;
        private Bitmap m_Bitmap;

        /// <summary>
        /// Every read of Bitmap refreshes LastAccess.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                LastAccess = DateTime.Now;
                return m_Bitmap;
            }
        }

		/// <summary>
		/// Create the object
		/// </summary>
        public ThumbnailObject(Bitmap _Bitmap)
		{
            m_Bitmap = _Bitmap;
		}

		/// <summary>
		/// Disposes the wrapped bitmap. The class does not implement IDisposable, so this runs only
		/// when called directly.
		/// </summary>
		public void Dispose()
		{
			m_Bitmap.Dispose();
		}
	}
}
