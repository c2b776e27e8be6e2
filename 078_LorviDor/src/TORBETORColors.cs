/*
 * Holds the application's colour theme as static, settable Color properties that start at
 * defaults. It also maps the log highlight colours to Color values and to their localised names,
 * and loads or stores the whole theme as text. ReadColors and SaveColors both work by reflection
 * over the class's public static properties, so the property names are the keys of the colours
 * file and each property has to be a Color. ReadColors only overwrites the colours it finds, and
 * SaveColors writes the current value of every one, so reading a saved file gives the same theme
 * back.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace LorviDor
{
    /// <summary>
    /// The colour theme that RenlaNix.TorvoLinSystemColors applies to forms and controls. Each
    /// colour starts at the controls' own default, except the backgrounds of user controls and trees,
    /// which start at the gray that 075's explorer tree is drawn on (tree nodes write in white), and
    /// can be read from and saved to a colours file:
    /// one "Name=AARRGGBB" line (hexadecimal ARGB) per colour. Lines of unknown names or bad values
    /// are skipped, so an older or partial file keeps the defaults for what it lacks.
    /// </summary>
    public class TORBETORColors
    {
        /// <summary>Only static members: RenlaNix.IpdColors, the name most callers use, derives from it.</summary>
        protected TORBETORColors() { }

        /// <summary>
        /// Category under which the exceptions caught by ReadColors and SaveColors are logged.
        /// </summary>
        private static int m_LogType = 78;

        /// <summary>
        /// Each public static property here is both a theme colour and a key of the colours file.
        /// Renaming one makes the lines of older files for it unknown, so they are skipped and the
        /// default stays. Only Color properties belong here, since SaveColors casts every value to
        /// Color.
        /// </summary>
        public static Color FormBackColor { get; set; } = SystemColors.Control;
        public static Color FormForeColor { get; set; } = SystemColors.ControlText;
        public static Color UserControlBackColor { get; set; } = Color.Gray;
        public static Color UserControlForeColor { get; set; } = SystemColors.ControlText;
        public static Color ZensaRoBackColor { get; set; } = SystemColors.Control;
        public static Color ZensaRoForeColor { get; set; } = SystemColors.ControlText;
        public static Color IpdButtonBackColorFrom { get; set; } = Color.White;
        public static Color IpdButtonBackColorTo { get; set; } = Color.Gray;
        public static Color IpdButtonForeColor { get; set; } = Color.Black;
        public static Color IpdLabelBackColorFrom { get; set; } = Color.White;
        public static Color IpdLabelBackColorTo { get; set; } = Color.Gray;
        public static Color IpdLabelForeColor { get; set; } = Color.Black;
        public static Color IpdTreeViewBackColor { get; set; } = Color.Gray;
        public static Color IpdTreeViewForeColor { get; set; } = SystemColors.WindowText;
        public static Color IpdTreeViewLineColor { get; set; } = Color.Black;
        public static Color LabelBackColor { get; set; } = Color.Transparent;
        public static Color LabelForeColor { get; set; } = SystemColors.ControlText;
        public static Color TextBoxBackColor { get; set; } = SystemColors.Window;
        public static Color TextBoxForeColor { get; set; } = SystemColors.WindowText;
        public static Color MaskedTextBoxBackColor { get; set; } = SystemColors.Window;
        public static Color MaskedTextBoxForeColor { get; set; } = SystemColors.WindowText;
        public static Color CheckBoxBackColor { get; set; } = Color.Transparent;
        public static Color CheckBoxForeColor { get; set; } = SystemColors.ControlText;
        public static Color RadioButtonBackColor { get; set; } = Color.Transparent;
        public static Color RadioButtonForeColor { get; set; } = SystemColors.ControlText;
        public static Color ListViewBackColor { get; set; } = SystemColors.Window;
        public static Color ListViewForeColor { get; set; } = SystemColors.WindowText;
        public static Color ListBoxBackColor { get; set; } = SystemColors.Window;
        public static Color ListBoxForeColor { get; set; } = SystemColors.WindowText;
        public static Color TabControlBackColor { get; set; } = SystemColors.Control;
        public static Color TabControlForeColor { get; set; } = SystemColors.ControlText;
        public static Color GroupBoxBackColor { get; set; } = Color.Transparent;
        public static Color GroupBoxForeColor { get; set; } = SystemColors.ControlText;
        public static Color PanelBackColor { get; set; } = Color.Transparent;
        public static Color PanelForeColor { get; set; } = SystemColors.ControlText;
        public static Color PictureBoxBackColor { get; set; } = Color.Transparent;
        public static Color DateTimePickerForeColor { get; set; } = SystemColors.WindowText;
        public static Color DateTimePickerTitleBackground { get; set; } = SystemColors.ActiveCaption;
        public static Color DateTimePickerTitleForeColor { get; set; } = SystemColors.ActiveCaptionText;
        public static Color DateTimePickerTrailingForeColor { get; set; } = SystemColors.GrayText;
        public static Color DataGridViewBackColor { get; set; } = SystemColors.AppWorkspace;
        public static Color DataGridViewForeColor { get; set; } = SystemColors.ControlText;
        public static Color DataGridViewGridColor { get; set; } = SystemColors.ControlDark;
        public static Color DataGridViewDefaultCellBackColor { get; set; } = SystemColors.Window;
        public static Color DataGridViewDefaultCellForeColor { get; set; } = SystemColors.WindowText;
        public static Color DataGridViewDefaultCellSelectionBackColor { get; set; } = SystemColors.Highlight;
        public static Color DataGridViewDefaultCellSelectionForeColor { get; set; } = SystemColors.HighlightText;
        public static Color DataGridViewRowsDefaultCellBackColor { get; set; } = SystemColors.Window;
        public static Color DataGridViewRowsDefaultCellForeColor { get; set; } = SystemColors.WindowText;
        public static Color DataGridViewRowsDefaultCellSelectionBackColor { get; set; } = SystemColors.Highlight;
        public static Color DataGridViewRowsDefaultCellSelectionForeColor { get; set; } = SystemColors.HighlightText;
        public static Color ComboBoxBackColor { get; set; } = SystemColors.Window;
        /// <summary>
        /// Plain status colours that callers may retheme; Green starts at LimeGreen rather than
        /// Color.Green.
        /// </summary>
        public static Color Red { get; set; } = Color.Red;
        public static Color Green { get; set; } = Color.LimeGreen;
        public static Color Yellow { get; set; } = Color.Yellow;
        /// <summary>Back colour of a field that holds different values in a multiple edit.</summary>
        public static Color Grid_MultiEdit { get; set; } = Color.LightSteelBlue;
        public static Color TitleBarFocusedBackColorActivePlaylistFrom { get; set; } = Color.DarkOrange;
        public static Color TitleBarUnfocusedBackColorActivePlaylistFrom { get; set; } = Color.Peru;
        public static Color TitleBarUnfocusedBackColorActivePlaylistTo { get; set; } = Color.SaddleBrown;

        /// <summary>
        /// Colour of a log highlight: COLOR1..COLOR5 are the five logging colours (named by
        /// Logging.NAMECOLOR1..5: yellow, green, orange, blue, red), the other values the colour they name;
        /// _isDark gives the darker shade used as the gradient start of buttons and cells.
        /// </summary>
        public static Color GetLogColor(RenlaNix.CIPRemoteConstants.LogColor _logColor, bool _isDark)
        {
            Color color;
            switch (_logColor)
            {
                // COLOR1..COLOR5 map to fixed colours and do not follow theme properties such as
                // Red or Yellow.
                case RenlaNix.CIPRemoteConstants.LogColor.COLOR1: color = Color.Yellow; break;
                case RenlaNix.CIPRemoteConstants.LogColor.COLOR2: color = Color.Green; break;
                case RenlaNix.CIPRemoteConstants.LogColor.COLOR3: color = Color.Orange; break;
                case RenlaNix.CIPRemoteConstants.LogColor.COLOR4: color = Color.Blue; break;
                case RenlaNix.CIPRemoteConstants.LogColor.COLOR5: color = Color.Red; break;
                // The no-colour values leave the method at once, so they come back Transparent
                // even with _isDark.
                case RenlaNix.CIPRemoteConstants.LogColor.NONE:
                case RenlaNix.CIPRemoteConstants.LogColor.LogColorNone:
                case RenlaNix.CIPRemoteConstants.LogColor.TypeUnknown: return Color.Transparent;
                // Any other value goes by its enum name through Color.FromName. A name that is not
                // a known colour gives a colour whose ARGB is 0, which is then darkened like the
                // others and stays 0.
                default: color = Color.FromName(_logColor.ToString()); break;
            }
            return _isDark ? ControlPaintDark(color) : color;
        }

        private static Color ControlPaintDark(Color _color)
        {
            // Scales red, green and blue by two thirds with integer division and keeps alpha:
            // Orange (255, 165, 0) becomes (170, 110, 0), and no channel can go above 170.
            return Color.FromArgb(_color.A, _color.R * 2 / 3, _color.G * 2 / 3, _color.B * 2 / 3);
        }

        /// <summary>Localised name of a log colour (Logging.NAMECOLOR1..5); empty for a colour without a name.</summary>
        public static string GetLogColorName(RenlaNix.CIPRemoteConstants.LogColor _logColor)
        {
            // Each numbered colour and the colour-named value paired with it share one resource
            // string, so both give the same localised name; the lookup runs again on every call.
            switch (_logColor)
            {
                case RenlaNix.CIPRemoteConstants.LogColor.COLOR1:
                case RenlaNix.CIPRemoteConstants.LogColor.YELLOW: return JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.NAMECOLOR1);
                case RenlaNix.CIPRemoteConstants.LogColor.COLOR2:
                case RenlaNix.CIPRemoteConstants.LogColor.GREEN: return JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.NAMECOLOR2);
                case RenlaNix.CIPRemoteConstants.LogColor.COLOR3:
                case RenlaNix.CIPRemoteConstants.LogColor.Orange: return JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.NAMECOLOR3);
                case RenlaNix.CIPRemoteConstants.LogColor.COLOR4:
                case RenlaNix.CIPRemoteConstants.LogColor.BLUE: return JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.NAMECOLOR4);
                case RenlaNix.CIPRemoteConstants.LogColor.COLOR5:
                case RenlaNix.CIPRemoteConstants.LogColor.RED: return JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.NAMECOLOR5);
                // Every other value, the no-colour ones included, has no name.
                default: return string.Empty;
            }
        }

        private static PropertyInfo[] ColorProperties
        {
            // Reflection runs on every access. The list holds only the public static properties of
            // this class, not those a derived class adds, and its order is the order in which
            // SaveColors writes the lines.
            get { return typeof(TORBETORColors).GetProperties(BindingFlags.Public | BindingFlags.Static); }
        }

        /// <summary>Sets the colours named in the file; the others keep their value.</summary>
        public static void ReadColors(string _fileName)
        {
            try
            {
                // The whole file is read before any colour is set, so a missing or unreadable file
                // is logged and leaves every colour as it was.
                foreach (string line in File.ReadAllLines(_fileName))
                {
                    // The first '=' splits the name from the value. A line without '=', or one
                    // that begins with it, is skipped, as is a line whose trimmed value is not
                    // plain hexadecimal. With HexNumber, 'FF808080' reads as the negative int of
                    // opaque gray, while a '0x' or '#' prefix fails the parse.
                    int separator = line.IndexOf('=');
                    int argb;
                    if (separator <= 0 || !int.TryParse(line.Substring(separator + 1).Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                    {
                        continue;
                    }
                    // The trimmed name must match a property exactly, case included, because
                    // GetProperty is called without IgnoreCase; an unknown name gives null and the
                    // line is skipped.
                    PropertyInfo property = typeof(TORBETORColors).GetProperty(line.Substring(0, separator).Trim(), BindingFlags.Public | BindingFlags.Static);
                    if (property != null)
                    {
                        // Color.FromArgb takes all four bytes, so a value of fewer than eight
                        // digits, such as '808080', gets alpha 0 and is fully transparent.
                        property.SetValue(null, Color.FromArgb(argb), null);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged: the caller gets no error and keeps whatever colours
                // were already set.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Writes every colour to the file, which is created or replaced.</summary>
        public static void SaveColors(string _fileName)
        {
            try
            {
                StringBuilder text = new StringBuilder();
                foreach (PropertyInfo property in ColorProperties)
                {
                    // Each line is the property name, '=', and ToArgb as eight upper-case hex
                    // digits with alpha first. Color.Gray gives 'IpdTreeViewBackColor=FF808080',
                    // the form ReadColors parses back.
                    text.Append(property.Name).Append('=').AppendLine(((Color)property.GetValue(null, null)).ToArgb().ToString("X8", CultureInfo.InvariantCulture));
                }
                // The text is built in full before the write, so nothing is written if reading a
                // property fails; an I/O error is only logged.
                File.WriteAllText(_fileName, text.ToString());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
