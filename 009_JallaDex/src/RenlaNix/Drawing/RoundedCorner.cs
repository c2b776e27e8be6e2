using System;

namespace RenlaNix.Drawing
{
   /// <summary>
   /// Combinable corner flags; All is 30, the sum 2+4+8+16 of the four corners.
   /// </summary>
   [Flags]
   public enum RoundedCorner
   {
      None = 0,
      TopLeft = 2,
      TopRight = 4,
      BottomLeft = 8,
      BottomRight = 16,
      All = 30
   }
}
