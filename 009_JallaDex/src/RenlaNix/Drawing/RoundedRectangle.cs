namespace RenlaNix.Drawing
{
    /// <summary>The rounded rectangle of LorviDor under the RenlaNix.Drawing name, built with this namespace's RoundedCorner flags (same values).</summary>
    public class RoundedRectangle : LorviDor.RoundedRectangle
    {
        public RoundedRectangle(int x, int y, int width, int height, RoundedCorner corners, float radius)
            : base(x, y, width, height, (LorviDor.RoundedCorner)corners, radius)
        {
        }

        public RoundedRectangle(System.Drawing.Rectangle rectangle, RoundedCorner corners, float radius)
            : this(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, corners, radius)
        {
        }
    }
}
