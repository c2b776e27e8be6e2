/*
 * Themes WinForms user interfaces from a colors file handled by the aliased IpdColors class.
 * LoadFromFile runs first: it reads the file, or calls SaveColors with the path when the file is
 * absent, and copies the dialog colors to TORVOLINMessageBox.ZensaRo. When Application.ProductName
 * equals one of three fixed names, it also builds a ToolStripProfessionalRenderer over
 * CustomProfessionalColors and makes it the global ToolStripManager renderer. InitializeColor then
 * colors a form or user control under the same name check. ControlsInit walks the child controls
 * recursively, setting the font family and type-specific colors from IpdColors. The loaded flag,
 * the renderer and the font name are static and shared by every caller.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IpdColors = LorviDor.TORBETORColors;

namespace RenlaNix
{
    /// <summary>
    /// All state is static, so every instance, including TorvoLinSystemColor, shares the loaded flag,
    /// the renderer and the font name. The instance exists only to reach the instance methods.
    /// </summary>
    public struct TorvoLinSystemColors
    {
        /// <summary>
        /// Colors used by the Windows System
        /// </summary>
        static Color _ActiveBorder;
        /// <summary>
        /// Each of these fields backs the static property of the same name further down; the
        /// properties only return the stored value and do not read SystemColors.
        /// </summary>
        static Color _ActiveCaption;
        static Color _ActiveCaptionText;
        static Color _AppWorkspace;
        static Color _Control;
        static Color _ControlDark;
        static Color _ControlDarkDark;
        static Color _ControlLight;
        static Color _ControlLightLight;
        static Color _ControlText;
        static Color _Desktop;
        static Color _GrayText;
        static Color _Highlight;
        static Color _HighlightText;
        static Color _HotTrack;
        static Color _InactiveBorder;
        static Color _InactiveCaption;
        static Color _InactiveCaptionText;
        static Color _Info;
        static Color _InfoText;
        static Color _Menu;
        static Color _MenuText;
        static Color _ScrollBar;
        static Color _Window;
        static Color _WindowFrame;
        static Color _WindowText;

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color ActiveBorder { get { return _ActiveBorder; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color ActiveCaption { get { return _ActiveCaption; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color ActiveCaptionText { get { return _ActiveCaptionText; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color AppWorkspace { get { return _AppWorkspace; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color Control { get { return _Control; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color ControlDark { get { return _ControlDark; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color ControlDarkDark { get { return _ControlDarkDark; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color ControlLight { get { return _ControlLight; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color ControlLightLight { get { return _ControlLightLight; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color ControlText { get { return _ControlText; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color Desktop { get { return _Desktop; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color GrayText { get { return _GrayText; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color Highlight { get { return _Highlight; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color HighlightText { get { return _HighlightText; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color HotTrack { get { return _HotTrack; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color InactiveBorder { get { return _InactiveBorder; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color InactiveCaption { get { return _InactiveCaption; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color InactiveCaptionText { get { return _InactiveCaptionText; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color Info { get { return _Info; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color InfoText { get { return _InfoText; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color Menu { get { return _Menu; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color MenuText { get { return _MenuText; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color ScrollBar { get { return _ScrollBar; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color Window { get { return _Window; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color WindowFrame { get { return _WindowFrame; } }

        /// <summary>
        /// Return the color
        /// </summary>
        public static Color WindowText { get { return _WindowText; } }

        /// <summary>
        /// Family name given to every control that ControlsInit visits. The control's own size in
        /// points and its style are kept, so a 9 pt bold label stays 9 pt bold in this family.
        /// </summary>
        static string _FontName = "Microsoft Sans Serif";

        /// <summary>
        /// Changing the name affects only controls that ControlsInit visits after the change; fonts
        /// already assigned are not revisited.
        /// </summary>
        public static string TextFontName
        {
            get { return _FontName; }
            set { _FontName = value; }
        }
        /// <summary>
        /// Category value passed with every exception this struct hands to
        /// Log.CLog.Log.AddException.
        /// </summary>
        static int m_LogType = 43;

        /// <summary>
        /// LoadFromFile creates this only when the product name matches, and ControlsInit gives it
        /// to ToolStrip and ToolStripPanel controls. It is null until then. A later forced load
        /// replaces it, while controls already themed keep the earlier instance.
        /// </summary>
        static ToolStripProfessionalRenderer m_Renderer;

        /// <summary>
        /// Set only after a load finishes without an exception, so a failed load leaves it false
        /// and the next LoadFromFile call tries again. Because it is static, one successful load
        /// covers every instance.
        /// </summary>
        static bool m_FileAlreadyLoaded = false;

        /// <summary>
        /// Shared instance for callers; any other instance behaves the same because it holds no
        /// state of its own.
        /// </summary>
        public static TorvoLinSystemColors TorvoLinSystemColor = new TorvoLinSystemColors();

        /// <summary>
        /// Read Colors from a colors file
        /// </summary>
        /// <param name="colorFileName">colors file full path</param>
        public void LoadFromFile(string colorFileName)
        {
            // Every step sits in one try block. An exception from reading, saving or the renderer
            // setup is logged and swallowed, and the remaining steps of this call are skipped.
            try
            {
                // Repeated calls return here at once, so the file is read and the renderer built
                // only once unless the two-argument overload clears the flag.
                if (m_FileAlreadyLoaded)
                    return;

                // An existing file is read into IpdColors. When the path does not exist,
                // SaveColors is called with it instead, and the colors IpdColors holds at that
                // moment stay in use.
                if (System.IO.File.Exists(colorFileName))
                    IpdColors.ReadColors(colorFileName);
                else
                    IpdColors.SaveColors(colorFileName);

                // Runs after the read so the message box dialog takes the colors just loaded
                // rather than the earlier ones.
                TORVOLINMessageBox.ZensaRo.DialogBackColor = IpdColors.ZensaRoBackColor;
                TORVOLINMessageBox.ZensaRo.DialogForeColor = IpdColors.ZensaRoForeColor;

                // The == comparison is exact and case-sensitive, so a product name differing only
                // in letter case skips the renderer setup. The same three names gate
                // InitializeColor and the ToolStrip branch of ControlsInit.
                if (System.Windows.Forms.Application.ProductName == "IpDirector" || System.Windows.Forms.Application.ProductName == "IPDirector Service Manager" || System.Windows.Forms.Application.ProductName == "IPDirector User Manager")
                {
                    // The color table fixes the gradients and borders, and the RenderItemText
                    // handler, attached before the renderer is published, fixes the item text
                    // colors. Neither uses the values read from the file.
                    m_Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColors());
                    // In order to be able to customize the RenderItemText event, we need to create a new ToolStripRenderer
                    m_Renderer.RenderItemText += new ToolStripItemTextRenderEventHandler(m_Renderer_RenderItemText);
                    // Global renderer for tool strips left in ManagerRenderMode; ControlsInit also
                    // assigns the same renderer directly to each strip it visits.
                    ToolStripManager.Renderer = m_Renderer;
                }

                m_FileAlreadyLoaded = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers get no exception and the
                // loaded flag stays false.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears the shared flag and then runs the normal load. The file is read again, the
        /// message box colors are reset and a new renderer is built, even after an earlier
        /// successful load.
        /// </summary>
        public void LoadFromFile(string colorFileName, bool forceReadingFromFile)
        {
            try
            {
                // Without this reset the inner call would return at its first check.
                m_FileAlreadyLoaded = false;

                LoadFromFile(colorFileName);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Give colors to a form
        /// Will be applied to all controls
        /// </summary>
        /// <param name="CurrentForm">Form to apply colors</param>
        public void InitializeColor(Form CurrentForm)
        {
            // Nothing here checks that LoadFromFile has run; a form themed earlier gets whatever
            // colors IpdColors holds at that time.
            try
            {
                // For any other product name the form is left untouched, including its fonts,
                // because ControlsInit is only reached inside this check.
                if (System.Windows.Forms.Application.ProductName == "IpDirector" || System.Windows.Forms.Application.ProductName == "IPDirector Service Manager" || System.Windows.Forms.Application.ProductName == "IPDirector User Manager")
                {
                    CurrentForm.BackColor = IpdColors.FormBackColor;
                    CurrentForm.ForeColor = IpdColors.FormForeColor;

                    // Goes through the wrapper overload, which passes false for ignoreDataGridView
                    // and logs any exception thrown during the walk.
                    ControlsInit(CurrentForm.Controls);
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Give colors to a UserControl
        /// </summary>
        /// <param name="CurUserControl">UserControl to apply colors</param>
        public void InitializeColor(UserControl CurUserControl)
        {
            try
            {
                if (System.Windows.Forms.Application.ProductName == "IpDirector" || System.Windows.Forms.Application.ProductName == "IPDirector Service Manager" || System.Windows.Forms.Application.ProductName == "IPDirector User Manager")
                {
                    // Same flow as the Form overload, but the control itself takes the
                    // user-control color pair.
                    CurUserControl.BackColor = IpdColors.UserControlBackColor;
                    CurUserControl.ForeColor = IpdColors.UserControlForeColor;

                    ControlsInit(CurUserControl.Controls);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Visits the controls of one collection in order and recurses only where a branch calls it
        /// again. A control matching no branch, such as a plain Button, receives only the font
        /// change, and its children are not visited. The branches form one if/else chain, so the
        /// first matching type wins. Only exceptions from the font step are caught here. Others
        /// propagate through every recursive level, so the wrapper overload stops the whole walk at
        /// the first one.
        /// </summary>
        public void ControlsInit(Control.ControlCollection ctrls, Boolean ignoreDataGridView)
        {
            foreach (Control FormItem in ctrls)
            {
                // Initialize Font Control

                try
                {
                    // Any exception from building the font is swallowed, so the control keeps its
                    // old font and the walk continues. The font is set before the type chain, so
                    // even controls the chain skips get it.
                    FormItem.Font = new System.Drawing.Font(_FontName, FormItem.Font.SizeInPoints, FormItem.Font.Style);
                }
                catch
                { }

                // The custom control types are tested here, ahead of the standard WinForms
                // branches further down, so they receive their own gradient properties and not
                // only the generic fore and back colors.
                if (FormItem is LorviDor.IpdButton)
                {
                    (FormItem as LorviDor.IpdButton).ForeColorButton = IpdColors.IpdButtonForeColor;
                    (FormItem as LorviDor.IpdButton).ButtonColorFrom = IpdColors.IpdButtonBackColorFrom;
                    (FormItem as LorviDor.IpdButton).ButtonColorTo = IpdColors.IpdButtonBackColorTo;
                }
                else if (FormItem is LorviDor.IpdLabel)
                {
                    (FormItem as LorviDor.IpdLabel).LabelForeColor = IpdColors.IpdLabelForeColor;
                    (FormItem as LorviDor.IpdLabel).BackGroundColorFrom = IpdColors.IpdLabelBackColorFrom;
                    (FormItem as LorviDor.IpdLabel).BackGroundColorTo = IpdColors.IpdLabelBackColorTo;
                }
                else if (FormItem is LorviDor.IpdPanel)
                {
                    (FormItem as LorviDor.IpdPanel).PanelForeColor = IpdColors.IpdLabelForeColor;
                    (FormItem as LorviDor.IpdPanel).BackGroundColorFrom = IpdColors.IpdLabelBackColorFrom;
                    (FormItem as LorviDor.IpdPanel).BackGroundColorTo = IpdColors.IpdLabelBackColorTo;

                    // This panel type has its children themed with the same ignoreDataGridView
                    // setting.
                    ControlsInit(FormItem.Controls, ignoreDataGridView);
                }
                else if (FormItem is LorviDor.IpdTreeView)
                {
                    // The tree view gets the plain fore and back colors plus its own line color.
                    FormItem.ForeColor = IpdColors.IpdTreeViewForeColor;
                    FormItem.BackColor = IpdColors.IpdTreeViewBackColor;

                    (FormItem as LorviDor.IpdTreeView).LineColor = IpdColors.IpdTreeViewLineColor;
                }
                else if (FormItem is MetadataUI.ucMetadataValues)
                {
                    // Gets no colors of its own; only its children are walked.
                    ControlsInit(FormItem.Controls, ignoreDataGridView);
                }
                else if (FormItem is TrackBar)
                {
                    // A TrackBar is painted with the label color pair.
                    FormItem.ForeColor = IpdColors.LabelForeColor;
                    FormItem.BackColor = IpdColors.LabelBackColor;
                }

                else if (FormItem is TextBox)
                {
                    // MaskedTextBox derives from TextBoxBase rather than TextBox, so it does not
                    // stop here and reaches its own branch further down.
                    FormItem.ForeColor = IpdColors.TextBoxForeColor;
                    FormItem.BackColor = IpdColors.TextBoxBackColor;
                }

                else if (FormItem is LorviDor.IpdParametrizedComboBox)
                {
                    // Tested before ComboBox, so this type also updates its inner text box, whose
                    // back color is copied from the value just set.
                    FormItem.ForeColor = IpdColors.TextBoxForeColor;
                    FormItem.BackColor = IpdColors.TextBoxBackColor;
                    (FormItem as LorviDor.IpdParametrizedComboBox).textBoxInstance.BackColor = FormItem.BackColor;
                }
                else if (FormItem is ComboBox)
                {
                    // A plain ComboBox reaching here uses the text box color pair.
                    FormItem.ForeColor = IpdColors.TextBoxForeColor;
                    FormItem.BackColor = IpdColors.TextBoxBackColor;
                }

                else if (FormItem is CheckBox)
                {
                    FormItem.ForeColor = IpdColors.CheckBoxForeColor;
                    FormItem.BackColor = IpdColors.CheckBoxBackColor;
                }

                else if (FormItem is Label)
                {
                    // LinkLabel derives from Label, so it also takes the label colors here.
                    FormItem.ForeColor = IpdColors.LabelForeColor;
                    FormItem.BackColor = IpdColors.LabelBackColor;
                }
                else if (FormItem is RadioButton)
                {
                    FormItem.ForeColor = IpdColors.RadioButtonForeColor;
                    FormItem.BackColor = IpdColors.RadioButtonBackColor;
                }

                else if (FormItem is ListView)
                {
                    FormItem.ForeColor = IpdColors.ListViewForeColor;
                    FormItem.BackColor = IpdColors.ListViewBackColor;
                }

                else if (FormItem is ListBox)
                {
                    FormItem.ForeColor = IpdColors.ListBoxForeColor;
                    FormItem.BackColor = IpdColors.ListBoxBackColor;
                }

                else if (FormItem is TabControl)
                {
                    // The tab pages inside are TabPage controls, which derive from Panel, so the
                    // recursion gives each page the panel colors through the Panel branch.
                    FormItem.ForeColor = IpdColors.TabControlForeColor;
                    FormItem.BackColor = IpdColors.TabControlBackColor;

                    ControlsInit(FormItem.Controls, ignoreDataGridView);
                }

                else if (FormItem is Panel)
                {
                    // Panel subclasses such as FlowLayoutPanel and TableLayoutPanel also land here
                    // and have their children walked.
                    FormItem.ForeColor = IpdColors.PanelForeColor;
                    FormItem.BackColor = IpdColors.PanelBackColor;

                    ControlsInit(FormItem.Controls, ignoreDataGridView);
                }

                else if (FormItem is DateTimePicker)
                {
                    // Only the fore color and the drop-down calendar colors are set; the control's
                    // back color is left as it was.
                    FormItem.ForeColor = IpdColors.TextBoxForeColor;
                    (FormItem as DateTimePicker).CalendarTitleForeColor = IpdColors.DateTimePickerTitleForeColor;
                    (FormItem as DateTimePicker).CalendarTitleBackColor = IpdColors.DateTimePickerTitleBackground;
                    (FormItem as DateTimePicker).CalendarTrailingForeColor = IpdColors.DateTimePickerTrailingForeColor;
                    (FormItem as DateTimePicker).CalendarForeColor = IpdColors.DateTimePickerForeColor;
                }

                else if (FormItem is GroupBox)
                {
                    FormItem.ForeColor = IpdColors.GroupBoxForeColor;
                    FormItem.BackColor = IpdColors.GroupBoxBackColor;

                    ControlsInit(FormItem.Controls, ignoreDataGridView);
                }

                else if (FormItem is PictureBox)
                {
                    // Only the back color is set, and no child controls are walked.
                    FormItem.BackColor = IpdColors.PictureBoxBackColor;
                }

                else if (FormItem is ToolStrip)
                // Add rendered for all ToolStrip (except if ignored)
                {
                    // Applies the renderer only when the product name matches and the Tag is
                    // either null or the boolean true. A Tag of false or any non-bool value, for
                    // example a string, leaves the strip with its own renderer. MenuStrip and
                    // StatusStrip derive from ToolStrip and follow the same rule. Strip items are
                    // not controls, so there is nothing to recurse into.
                    if ((System.Windows.Forms.Application.ProductName == "IpDirector" || System.Windows.Forms.Application.ProductName == "IPDirector Service Manager" || System.Windows.Forms.Application.ProductName == "IPDirector User Manager") && ((FormItem.Tag != null && FormItem.Tag is bool && ((bool)FormItem.Tag) == true) || FormItem.Tag == null))
                    {
                        (FormItem as ToolStrip).RenderMode = ToolStripRenderMode.Professional;
                        (FormItem as ToolStrip).Renderer = m_Renderer;
                    }
                }

                else if (FormItem is ToolStripContainer)
                {
                    // The container itself gets no colors. The walk reaches its side
                    // ToolStripPanels through the next branch, and its content panel, a Panel
                    // subclass, through the Panel branch.
                    ControlsInit(FormItem.Controls, ignoreDataGridView);
                }

                else if (FormItem is ToolStripPanel)
                // Add rendered for all ToolStripPanel
                {
                    (FormItem as ToolStripPanel).RenderMode = ToolStripRenderMode.Professional;
                    (FormItem as ToolStripPanel).Renderer = m_Renderer;

                    // Unlike the ToolStrip branch, this one assigns the renderer with no
                    // product-name or Tag check. It then walks the strips docked in the panel, so
                    // each goes through the ToolStrip rule.
                    ControlsInit(FormItem.Controls, ignoreDataGridView);
                }
                else if (FormItem is MaskedTextBox)
                {
                    FormItem.ForeColor = IpdColors.MaskedTextBoxForeColor;
                    FormItem.BackColor = IpdColors.MaskedTextBoxBackColor;
                }
                else if (FormItem is SplitContainer)
                {
                    // The container, both panels and each panel's children are colored. The panels
                    // are walked directly rather than through the container's own Controls.
                    FormItem.ForeColor = IpdColors.PanelForeColor;
                    FormItem.BackColor = IpdColors.PanelBackColor;

                    (FormItem as SplitContainer).Panel1.ForeColor = IpdColors.PanelForeColor;
                    (FormItem as SplitContainer).Panel1.BackColor = IpdColors.PanelBackColor;

                    (FormItem as SplitContainer).Panel2.ForeColor = IpdColors.PanelForeColor;
                    (FormItem as SplitContainer).Panel2.BackColor = IpdColors.PanelBackColor;

                    ControlsInit((FormItem as SplitContainer).Panel1.Controls, ignoreDataGridView);
                    ControlsInit((FormItem as SplitContainer).Panel2.Controls, ignoreDataGridView);
                }
                else if (FormItem is DataGridView && !ignoreDataGridView)
                {
                    // With ignoreDataGridView true the grid fails this test and falls through the
                    // remaining branches, ending with only the font change. Column header cells
                    // reuse the grid's fore and back colors and the default-cell selection pair.
                    FormItem.ForeColor = IpdColors.DataGridViewForeColor;
                    FormItem.BackColor = IpdColors.DataGridViewBackColor;

                    (FormItem as DataGridView).BackgroundColor = IpdColors.DataGridViewBackColor;
                    (FormItem as DataGridView).GridColor = IpdColors.DataGridViewGridColor;

                    (FormItem as DataGridView).DefaultCellStyle.SelectionForeColor = IpdColors.DataGridViewDefaultCellSelectionForeColor;
                    (FormItem as DataGridView).DefaultCellStyle.SelectionBackColor = IpdColors.DataGridViewDefaultCellSelectionBackColor;

                    (FormItem as DataGridView).DefaultCellStyle.ForeColor = IpdColors.DataGridViewDefaultCellForeColor;
                    (FormItem as DataGridView).DefaultCellStyle.BackColor = IpdColors.DataGridViewDefaultCellBackColor;

                    (FormItem as DataGridView).RowsDefaultCellStyle.SelectionForeColor = IpdColors.DataGridViewRowsDefaultCellSelectionForeColor;
                    (FormItem as DataGridView).RowsDefaultCellStyle.SelectionBackColor = IpdColors.DataGridViewRowsDefaultCellSelectionBackColor;

                    (FormItem as DataGridView).RowsDefaultCellStyle.ForeColor = IpdColors.DataGridViewRowsDefaultCellForeColor;
                    (FormItem as DataGridView).RowsDefaultCellStyle.BackColor = IpdColors.DataGridViewRowsDefaultCellBackColor;

                    (FormItem as DataGridView).ColumnHeadersDefaultCellStyle.BackColor = IpdColors.DataGridViewBackColor;
                    (FormItem as DataGridView).ColumnHeadersDefaultCellStyle.ForeColor = IpdColors.DataGridViewForeColor;

                    (FormItem as DataGridView).ColumnHeadersDefaultCellStyle.SelectionBackColor = IpdColors.DataGridViewDefaultCellSelectionBackColor;
                    (FormItem as DataGridView).ColumnHeadersDefaultCellStyle.SelectionForeColor = IpdColors.DataGridViewDefaultCellSelectionForeColor;
                }
                else if (FormItem is LorviDor.TimeCodeEdit.IpdTimeCode)
                    continue;

                else if (FormItem is UserControl)
                {
                    // Tested last, so a UserControl not matched by an earlier branch gets the
                    // user-control pair and has its children walked.
                    FormItem.ForeColor = IpdColors.UserControlForeColor;
                    FormItem.BackColor = IpdColors.UserControlBackColor;

                    ControlsInit(FormItem.Controls, ignoreDataGridView);
                }
            }
        }

        /// <summary>
        /// Entry point used by InitializeColor. Theming includes DataGridView controls, and the
        /// first exception from the walk is logged, leaving the controls after it unthemed.
        /// </summary>
        public void ControlsInit(Control.ControlCollection ctrls)
        {
            try
            {
                ControlsInit(ctrls, false);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs for each item text drawn by the renderer built in LoadFromFile. Enabled items are
        /// drawn in a fixed color of 10 per channel and disabled items in 100 per channel, both for
        /// this paint and on the item's ForeColor. Comparing first means an assignment happens only
        /// when the value differs. Any exception is swallowed, so painting goes on.
        /// </summary>
        static void m_Renderer_RenderItemText(object sender, ToolStripItemTextRenderEventArgs e)
        {
            try
            {
                if (e.Item.Enabled)
                {
                    // An enabled item whose ForeColor was set to red is drawn with, and left
                    // holding, (10, 10, 10).
                    if (e.TextColor != Color.FromArgb(10, 10, 10))
                        e.TextColor = Color.FromArgb(10, 10, 10);
                    if (e.Item.ForeColor != Color.FromArgb(10, 10, 10))
                        e.Item.ForeColor = Color.FromArgb(10, 10, 10);
                }
                else
                {
                    if (e.TextColor != Color.FromArgb(100, 100, 100))
                        e.TextColor = Color.FromArgb(100, 100, 100);
                    if (e.Item.ForeColor != Color.FromArgb(100, 100, 100))
                        e.Item.ForeColor = Color.FromArgb(100, 100, 100);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Fixed color table for the shared renderer. No property reads IpdColors, so changing the
        /// colors file does not change menus or tool strips painted with it. Properties not
        /// overridden keep the ProfessionalColorTable values.
        /// </summary>
        public class CustomProfessionalColors : ProfessionalColorTable
        {
            /// <summary>
            /// Borders for pressed and hovered buttons.
            /// </summary>
            public override Color ButtonPressedBorder { get { return Color.FromArgb(30,30,30); } }
            public override Color ButtonSelectedBorder { get { return Color.FromArgb(70, 70, 70); } }

            public override Color ButtonPressedGradientBegin { get { return Color.FromArgb(105, 105, 105); } }
            public override Color ButtonPressedGradientEnd { get { return Color.FromArgb(75, 75, 75); } }
            /// <summary>
            /// Selected and checked buttons share one begin and end pair, and menu item selection
            /// further down uses the same values.
            /// </summary>
            public override Color ButtonSelectedGradientBegin { get { return Color.FromArgb(145, 225, 245); } }
            public override Color ButtonSelectedGradientEnd { get { return Color.FromArgb(40, 165, 200); } }
            public override Color ButtonCheckedGradientBegin { get { return Color.FromArgb(145, 225, 245); } }
            public override Color ButtonCheckedGradientEnd { get { return Color.FromArgb(40, 165, 200); } }

            /// <summary>
            /// Begin, end and middle are equal, so the image margin of drop-down menus is one flat
            /// color.
            /// </summary>
            public override Color ImageMarginGradientBegin { get { return Color.FromArgb(140, 140, 140); } }
            public override Color ImageMarginGradientEnd { get { return Color.FromArgb(140, 140, 140); } }
            public override Color ImageMarginGradientMiddle { get { return Color.FromArgb(140, 140, 140); } }

            public override Color ImageMarginRevealedGradientBegin { get { return Color.DarkGray; } }
            public override Color ImageMarginRevealedGradientEnd { get { return Color.DarkGray; } }
            public override Color ImageMarginRevealedGradientMiddle { get { return Color.DarkGray; } }

            public override Color MenuBorder { get { return Color.FromArgb(128, 128, 128); } }
            public override Color MenuItemBorder { get { return Color.FromArgb(128, 128, 128); } }

            public override Color MenuItemPressedGradientBegin { get { return Color.FromArgb(105, 105, 105); } }
            public override Color MenuItemPressedGradientEnd { get { return Color.FromArgb(75, 75, 75); } }
            /// <summary>
            /// Equal to the begin color of the selected-item gradient below.
            /// </summary>
            public override Color MenuItemSelected { get { return Color.FromArgb(145, 225, 245); } }
            public override Color MenuItemSelectedGradientBegin { get { return Color.FromArgb(145, 225, 245); } }
            public override Color MenuItemSelectedGradientEnd { get { return Color.FromArgb(40, 165, 200); } }

            public override Color MenuStripGradientBegin { get { return Color.FromArgb(128, 128, 128); } }
            public override Color MenuStripGradientEnd { get { return Color.DarkGray; } }

            public override Color OverflowButtonGradientBegin { get { return Color.DarkGray; } }
            public override Color OverflowButtonGradientEnd { get { return Color.FromArgb(128, 128, 128); } }
            public override Color OverflowButtonGradientMiddle { get { return Color.FromArgb(128, 128, 128); } }

            public override Color SeparatorDark { get { return Color.DarkGray; } }
            /// <summary>
            /// The dark separator line uses DarkGray, while the light line uses the same value the
            /// item text handler forces on enabled items.
            /// </summary>
            public override Color SeparatorLight { get { return Color.FromArgb(10, 10, 10); } }
            
            /// <summary>
            /// Background behind the check mark of a checked item.
            /// </summary>
            public override Color CheckBackground { get { return Color.FromArgb(220, 220, 220); } }

            public override Color StatusStripGradientBegin { get { return Color.DarkGray; } }
            public override Color StatusStripGradientEnd { get { return Color.FromArgb(128, 128, 128); } }

            public override Color ToolStripBorder { get { return Color.FromArgb(128, 128, 128); } }
            public override Color ToolStripContentPanelGradientBegin { get { return Color.DarkGray; } }
            public override Color ToolStripContentPanelGradientEnd { get { return Color.FromArgb(128, 128, 128); } }
            /// <summary>
            /// Background of drop-down menus.
            /// </summary>
            public override Color ToolStripDropDownBackground { get { return Color.FromArgb(190, 190, 190); } }
            /// <summary>
            /// The tool strip background runs from begin through middle to end, each value 20 lower
            /// per channel: 165, 145, 125.
            /// </summary>
            public override Color ToolStripGradientBegin { get { return Color.FromArgb(165, 165, 165); } }
            public override Color ToolStripGradientEnd { get { return Color.FromArgb(125, 125, 125); } }
            public override Color ToolStripGradientMiddle { get { return Color.FromArgb(145, 145, 145); } }
            /// <summary>
            /// The status strip and content panel run from DarkGray to (128, 128, 128), while the
            /// tool strip panel runs the other way.
            /// </summary>
            public override Color ToolStripPanelGradientBegin { get { return Color.FromArgb(128, 128, 128); } }
            public override Color ToolStripPanelGradientEnd { get { return Color.DarkGray; } }
        }
    }
}
