namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Conversions between the WinForms/GDI color (System.Drawing) and the WPF color (System.Windows.Media).
    /// </summary>
    public static class ColorExtend
    {
        public static System.Windows.Media.Color IPD_ToMediaColor(this System.Drawing.Color _color)
        {
            return System.Windows.Media.Color.FromArgb(_color.A, _color.R, _color.G, _color.B);
        }

        public static System.Drawing.Color IPD_ToDrawingColor(this System.Windows.Media.Color _color)
        {
            return System.Drawing.Color.FromArgb(_color.A, _color.R, _color.G, _color.B);
        }
    }
}
