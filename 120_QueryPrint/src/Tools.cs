/*
 * Extension methods that convert the integer System.Drawing Size, Point and Rectangle to their
 * float forms. ToRectangleF builds on the other two by converting the location and size
 * separately.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using CLog = Log.CLog;

namespace QueryPrint
{
  static class Tools
  {
    #region Conversions

    private static int m_LogType = 144;
    public static SizeF ToSizeF(this Size _size)
    {
      try
      {
        // Each int converts exactly to float for magnitudes up to 2^24; larger values round to the
        // nearest representable float.
        return new SizeF(Convert.ToSingle(_size.Width), Convert.ToSingle(_size.Height));
      }
      catch (Exception Ex)
      {
        // On failure the exception is logged and an all-zero SizeF is returned rather than thrown.
        CLog.Log.AddException(m_LogType, Ex);
        return SizeF.Empty;
      }
    }

    public static PointF ToPointF(this Point _point)
    {
      try
      {
        return new PointF(Convert.ToSingle(_point.X), Convert.ToSingle(_point.Y));
      }
      catch (Exception Ex)
      {
        CLog.Log.AddException(m_LogType, Ex);
        return PointF.Empty;
      }
    }

    public static RectangleF ToRectangleF(this Rectangle _rectangle)
    {
      try
      {
        return new RectangleF(_rectangle.Location.ToPointF(), _rectangle.Size.ToSizeF());
      }
      catch (Exception Ex)
      {
        CLog.Log.AddException(m_LogType, Ex);
        return RectangleF.Empty;
      }
    }

    #endregion
  }
}
