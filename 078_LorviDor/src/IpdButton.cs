/*
 * Implements a self-drawn push or toggle button as a UserControl that also acts as a form's
 * IButtonControl. Property setters store a value, usually only when it changes, and call
 * Invalidate. The few setters that change geometry (surround, inset, radius, AutoPaintButton)
 * first rebuild the three rounded shapes in DefineRectangles. Paint runs DoPaint, which fills
 * those shapes, places the image with SetImageAlign and the text with SetTextAlign; then either
 * SplitSpaceText and ResizeText draw wrapped or shortened text, or SetTextImageRelation adjusts
 * positions before image and text are drawn. Mouse and key handlers set flags that DoPaint reads,
 * OnClick filters which clicks reach the Click handler that toggles the check state and copies
 * DialogResult to the parent form, and nearly every member logs its own exceptions through CLog
 * instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

using System.Drawing;
using CLog = Log.CLog;

namespace LorviDor
{
    [DefaultEvent("Click")]
    public partial class IpdButton : UserControl, IButtonControl,IpdDataObject.ILorviDorControl,IFocusControl
    {
        #region Enum's

        /// <summary>
        /// Values 0 to 8 run row by row: top row 0 to 2, middle 3 to 5, bottom 6 to 8. Every later
        /// name is an alias equal to one of these, so SetTextAlign, which has one case per base
        /// value, draws an alias exactly like its target; Center, CENTER and MiddleCenter all land
        /// in the same case with value 4.
        /// </summary>
        [Category("IpDirector Style"), Description("Détermine la position du texte par rapport au bouton ")]
        public enum enumTextAlign
        {
            TopLeft = 0,
            TopCenter = 1,
            TopRight = 2,
            MiddleLeft = 3,
            MiddleCenter = 4,
            MiddleRight = 5,
            BottomLeft = 6,
            BottomCenter = 7,
            BottomRight = 8,
            // names that the dialogs of the message box, licence and error parts set
            Center = MiddleCenter,
            CENTER = MiddleCenter, CentreCentre = MiddleCenter, // 124's dialogs
            // the names that the other parts set
            BOTTOMCENTER = BottomCenter, TextUnderImage = BottomCenter,
            /// <summary>
            /// All of these equal 4. Because so many names share one value, turning a stored value
            /// back into a name, as Enum.ToString or a property grid does, may yield any of them
            /// instead of MiddleCenter, so compare values, not name strings.
            /// </summary>
            ALIGN_CENTER = MiddleCenter, ALIGN_MIDDLECENTER = MiddleCenter, AllCenter = MiddleCenter, BMA = MiddleCenter, CenterCenter = MiddleCenter, Center_Center = MiddleCenter, Centered = MiddleCenter, ContentAlignment_MiddleCenter = MiddleCenter, Fit = MiddleCenter, GRAPHIC_CENTER = MiddleCenter, MIDDLECENTER = MiddleCenter, Middle_Center = MiddleCenter, TA_MIDDLECENTER = MiddleCenter, TEXT_ALIGN_CENTER_CENTER = MiddleCenter, TEXT_ALIGN_MIDDLE_CENTER = MiddleCenter, TextAlignMiddleCenter = MiddleCenter, TextAlign_Middle = MiddleCenter, eCenter = MiddleCenter, eMiddleCenter = MiddleCenter, itpTextAlignCenter = MiddleCenter, middle_center = MiddleCenter,
            CenterLeft = MiddleLeft, ImageLeft = MiddleLeft,
            /// <summary>
            /// Both names equal MiddleRight (5): text is drawn right-aligned with a distpix margin
            /// and centred vertically on the body.
            /// </summary>
            ALIGN_RIGHT = MiddleRight, Right = MiddleRight,
        }

        /// <summary>
        /// Numbered like enumTextAlign, row by row from TopLeft 0 to BottomRight 8, and read by
        /// SetImageAlign. Names such as ImageBehindText or ImageOnly are pure aliases: they change
        /// nothing but the position they equal, so the image is still drawn whenever an index is
        /// set and text is still drawn too.
        /// </summary>
        public enum enumImageAlign
        {
            TopLeft = 0,
            TopCenter = 1,
            TopRight = 2,
            MiddleLeft = 3,
            MiddleCenter = 4,
            MiddleRight = 5,
            BottomLeft = 6,
            BottomCenter = 7,
            BottomRight = 8,
            Center = MiddleCenter,
            ImageBehindText = MiddleCenter,
            CENTER = MiddleCenter, CentreCentre = MiddleCenter, // 124's dialogs
            // the names that the other parts set
            BOTTOMCENTER = BottomCenter, Bottom = BottomCenter,
            ALIGN_CENTER = MiddleCenter, ALIGN_FULL = MiddleCenter, ALIGN_MIDDLECENTER = MiddleCenter, AllCenter = MiddleCenter, Aucun = MiddleCenter, CenterCenter = MiddleCenter, Centered = MiddleCenter, ContentAlignment_MiddleCenter = MiddleCenter, Fit = MiddleCenter, IA_MIDDLECENTER = MiddleCenter, IGNORE_IMG = MiddleCenter, IMAGE_ALIGN_CENTER_CENTER = MiddleCenter, IMAGE_ALIGN_MIDDLE_CENTER = MiddleCenter, ImageAlignMiddleCenter = MiddleCenter, ImageAlign_MiddleCenter = MiddleCenter, ImageCenter = MiddleCenter, ImageOnly = MiddleCenter, MIDDLECENTER = MiddleCenter, Middle = MiddleCenter, Middle_Center = MiddleCenter, RGN = MiddleCenter, eMiddleCenter = MiddleCenter, itpImageAlignCenter = MiddleCenter, middle_center = MiddleCenter,
            ImageLeft = MiddleLeft, ImageLeftOutsideTextCenter = MiddleLeft, West = MiddleLeft,
            ALIGN_RIGHT = MiddleRight, Right = MiddleRight,
            /// <summary>
            /// ImageUnderText equals TopCenter (1), so SetImageAlign places the image at the top of
            /// the body plus distpix, centred horizontally.
            /// </summary>
            ImageUnderText = TopCenter,
            /// <summary>
            /// eTopLeft equals TopLeft (0), which is also the value default(enumImageAlign) gives.
            /// </summary>
            eTopLeft = TopLeft,
        }

        /// <summary>
        /// Only ImageAboveText, TextAboveImage, ImageBeforeText and TextBeforeImage have a case in
        /// SetTextImageRelation. Overlay (0), which is also the unset field value, and all its
        /// aliases fall through, so image and text keep the positions their own alignments produced
        /// and may overlap.
        /// </summary>
        public enum enumTextImageRelation
        {
            Overlay = 0,
            ImageAboveText = 1,
            TextAboveImage = 2,
            ImageBeforeText = 3,
            TextBeforeImage = 4,
            TEXT_BESIDE_IMAGE = ImageBeforeText, Aucun = Overlay, // 124's dialogs
            // the names that the other parts set
            TIR_UNDER_IMAGE = ImageAboveText,
            /// <summary>
            /// These three equal ImageBeforeText (3): when the text starts left of the image's
            /// right edge, the image is moved to x = distpix and the text placed right after it.
            /// </summary>
            BESIDE_EACH_OTHER = ImageBeforeText, Horizontal = ImageBeforeText, TextCenterImageAtLeft = ImageBeforeText,
            Default = Overlay, Industry = Overlay, NONE = Overlay, NoRelation = Overlay, NoTextInImage = Overlay, None = Overlay, Normal = Overlay, Null = Overlay, ONLY_TEXT = Overlay, OVERLAY = Overlay, RecouvrementTexte = Overlay, TEXT_IMAGE_RELATION_FULL_BUTTON = Overlay, TEXT_NO_IMAGE = Overlay, TEXT_ONLY = Overlay, TIR_OVERLAYIMAGE = Overlay, Text = Overlay, TextImageRelationNothing = Overlay, TextImageRelation_Overlay = Overlay, TextOnFront = Overlay, TextOnly = Overlay, TextOverlayImage = Overlay, eOverlay = Overlay, itpTextImageRelationNoImage = Overlay, potentiallyOverlap = Overlay,
            TEXT_BEFORE_IMAGE = TextBeforeImage, TextCenterImageAtRight = TextBeforeImage,
        }

        /// <summary>
        /// Checked is 0 and Unchecked is 1, so default(enumCheckState) is Checked; that is why
        /// m_Checked is initialised explicitly. The drawing code and the Checked property test only
        /// for Checked, so there is no third visual state.
        /// </summary>
        public enum enumCheckState
        {
            Checked = 0,
            Unchecked = 1,
            CentralColor = Unchecked,
            NoCheck = Unchecked,
            StateOff = Unchecked,
            Fill = Unchecked,
            NONE = Unchecked, UnChecked = Unchecked, NoControlCheckState = Unchecked, BoutonPoussoire = Unchecked, // 124's dialogs
            // the names that the other parts set
            AlwaysChecked = Checked, CHECKED_LOW = Checked, Check = Checked, CheckedEnabled = Checked, CheckedFull = Checked, HalfChecked = Checked, eCoched = Checked,
            /// <summary>
            /// Every name here equals Unchecked (1), including Indeterminate and Radio, so setting
            /// one makes Checked return false, draws the unchecked gradient and, with AutoCheck on,
            /// lets the next click switch to Checked.
            /// </summary>
            ALLWAYNOT = Unchecked, ALWAYSWHILEACTION = Unchecked, Absolute = Unchecked, Alternate = Unchecked, AlwaysUnchecked = Unchecked, BS_EMBOSSED = Unchecked, Black = Unchecked, Button = Unchecked, CHECK_IS_TAB = Unchecked, CHECK_STATE_MOUSE_HOVER = Unchecked, CHECK_STATE_UNCHECK = Unchecked, CS_CheckOnClickButton = Unchecked, CS_ENABLE = Unchecked, CS_GRADIENTECOLOR = Unchecked, CS_NONE = Unchecked, CS_True_No_Controled = Unchecked, ChangeOnClick = Unchecked, CheckIsWith = Unchecked, CheckOnClick = Unchecked, CheckOnFocus = Unchecked, CheckedBottomDisable = Unchecked, CheckedByColor = Unchecked, CheckedOFF = Unchecked, CheckedOnImageUncheckedOffImage = Unchecked, CheckedOnMouseOver = Unchecked, Checked_OnMouseLeave = Unchecked, Circular = Unchecked, ClickFromButton = Unchecked, ClickOnly = Unchecked, DontChange = Unchecked, Double = Unchecked, Down = Unchecked, Enable = Unchecked, EnableUnChecked = Unchecked, EnabledBtn = Unchecked, EnabledColorForeColor = Unchecked, EnabledWhenChecked = Unchecked, Flat = Unchecked, ForeColor = Unchecked, FromColorTo = Unchecked, FullButton = Unchecked, GroupClick = Unchecked, IPD_BUTTON_CHECK_STATE_NORMAL = Unchecked, Indeterminate = Unchecked, LINK_TO_INTERNAL_VALUE = Unchecked, MAN = Unchecked, NOCHEK = Unchecked, NOT_CHECKED = Unchecked, None = Unchecked, Normal = Unchecked, Not = Unchecked, NotCheckable = Unchecked, NotChecked = Unchecked, Polished = Unchecked, Radio = Unchecked, RemiseACheckedState = Unchecked, SAME = Unchecked, STATE1 = Unchecked, STATE_NORMAL = Unchecked, ScrewCheck = Unchecked, Simple = Unchecked, Standard = Unchecked, StayUp = Unchecked, TextAndColorChanged = Unchecked, Triangle = Unchecked, UNCHECKED = Unchecked, UnCheck = Unchecked, Uncheck = Unchecked, UncheckedEnabled = Unchecked, Viceversa = Unchecked, VisibleValueToOne = Unchecked, b_None = Unchecked, eNotChecked = Unchecked, itpCheckStateNoCheck = Unchecked, state2 = Unchecked,
        }

        /// <summary>
        /// DoPaint tests only for Fill. With Line (0) or any alias the surround is a one-pixel
        /// outline of AroundRectRond; with Fill (1) the whole outer shape is also filled, and the
        /// body drawn on top leaves a solid ring as wide as ResizeSurroundedButton.
        /// </summary>
        public enum enumSurroundType
        {
            Line = 0,
            Fill = 1,
            RoundSurround = Line,
            RecFlat = Line,
            FullSurround = Fill,
            Larger = Fill,
            Rectangle = Line, ROUNDED = Line, RoundedRectangle = Line, Classique = Line, // 124's dialogs
            // the names that the other parts set
            Background = Fill, Filled = Fill, LineAndTrame = Fill, Total = Fill,
            All = Line, AllButtonRadius = Line, AllLines = Line, AllwaysVisible = Line, Around = Line, Auto = Line, BorderColor = Line, BorderOut = Line, BorderSingle = Line, Both = Line, Button = Line, CENTER = Line, Circle = Line, Circled = Line, ColorEdge = Line, Corner = Line, CornerFour = Line, Default = Line, Dot = Line, Dotted = Line, Externe = Line, Fit = Line, Flat = Line, IN = Line, INSIDE = Line, ImageAndText = Line, ImageText = Line, Include = Line, Inside = Line, Internal = Line, Interne = Line, LIKEFONCTIONAL = Line, LIKESTARTSHORTCUT = Line, NONE = Line, NORMAL = Line, NoDraw = Line, None = Line, Normal = Line, Normally = Line, Nothing = Line, Outside = Line, OutsideButton = Line, Oval = Line, Polished = Line, RECTANGLE_INSIDE_SURROUND = Line, Rect = Line, RectanglePen = Line, Reduction = Line, ResizeOfButton = Line, RoundF = Line, RoundRect = Line, RoundRectangle = Line, RoundRectangleStd = Line, Rounded = Line, RoundedRect = Line, ST_RECTANGLE = Line, ST_RIGHT = Line, ST_RoundRect = Line, SURROUND_DASHED_LINE = Line, SURROUND_INSIDE = Line, SURROUND_TYPE_TOP_LEFT = Line, Side = Line, SqareSurround = Line, Square = Line, Surround = Line, SurroundSmall = Line, SurroundTextOnly = Line, SurroundType_InnerBorder = Line, SurroundedByARectangle = Line, Svelte = Line, ToLeft = Line, Top = Line, Type1 = Line, UncheckedOnly = Line, WITH_OUT_O = Line, eNoSurround = Line, eRectangle = Line, itpSurroundTypeVertical = Line, rectangle = Line,
        }

        /// <summary>
        /// Read only in SplitSpaceText, to place each word line relative to the widest word: Center
        /// shifts a line by half the spare width, Rightalign by all of it, and Leftalign (0) leaves
        /// every line at the block's left edge. Single-line text is positioned by TextAlign alone.
        /// </summary>
        [Category("IpDirector Style"), Description("Détermine la position du texte par rapport au bouton ")]
        public enum enumTextAjust
        {
            Leftalign = 0,
            Center = 1,
            Rightalign = 2,
            Normal = Center,
            TextImage_Exact = Center,
            Tout = Center,
            None = Center, ADAPTATIVE = Center, AjustableText = Center, Centre = Center, // 124's dialogs
            // the names that the other parts set
            Accurate = Center, Adjusted = Center, Ajust = Center, AjustCenter = Center, AjustOuterText = Center, AjustParentControl = Center, AjustWide = Center, All = Center, AlwaysAdjust = Center, Anywhere = Center, Auto = Center, AutoShrink = Center, AutoSize = Center, Automatic = Center, Big = Center, Both = Center, Bottom = Center, BottomCenter = Center, CENTER = Center, CenterAligned = Center, CenterCenter = Center, CenterImage = Center, CentreHauteurExacte = Center, Collide = Center, ColorTextCorrection = Center, DISPLACE = Center, Default = Center, Dynamic = Center, EAT_DECREASE_SIZE = Center, Ellastic = Center, Ellipsis = Center, Enabled = Center, Fill = Center, FillButton = Center, Fit = Center, FontCompress = Center, Free = Center, Gradient = Center, HardAjust = Center, Height = Center, HorizAndVertWordWrap = Center, HorizontalVertical = Center, InContour = Center, LIGHT = Center, MakeEllipsisIfTooLong = Center, Max = Center, Middle = Center, MiddleCenter = Center, NOChange = Center, NONE = Center, NORMAL = Center, NoAutomatic = Center, NoSpace = Center, NotPropotional = Center, ONLY_REDUCE_FONT = Center, OUTSIDE = Center, Polished = Center, Proportional = Center, RECTANGLE = Center, RESIZE_FONT = Center, ResizeIfOverflow = Center, Shadow = Center, Shrink = Center, SixPixels = Center, SpaceFixed = Center, Split = Center, Standard = Center, Stretch = Center, TA_ONSINGLELINE = Center, TA_true_no_scale_character = Center, TEXT_AJUST_BUTTON_HEIGHT = Center, TEXT_DEFAULT = Center, TextAddSpace = Center, TextAjust_Normal = Center, TextAndImageAjustOK = Center, TextBoundBox = Center, TextCenter = Center, TextShortened = Center, TextShrinkImageCentered = Center, TextSmall = Center, Text_Image = Center, With = Center, XOYORIGINAL = Center, eGeneralCenterCenter = Center, eNone = Center, itpTextAjustIfFit = Center, modeNormalAdjust = Center, onButton = Center,
            Left = Leftalign, LeftTop = Leftalign, TEXT_AJUST_LEFT = Leftalign,
            RightUp = Rightalign, TextCenterRight = Rightalign, ToRight = Rightalign,
        }
        #endregion

        #region Variable

        //Distance entre l'icone et le texte
        private const int distpix= 5;

        //Couleur du bouton lorsqu'il est désactivé
        private Color m_EnabledColorFrom = Color.Gray;
        private Color m_EnabledColorTo = Color.White;

        /// <summary>
        /// Top and bottom colours of the body gradient. DoPaint swaps their order while the button
        /// is checked and replaces both with a fixed blue pair while the left mouse button is held.
        /// </summary>
        private Color m_buttonColorFrom = Color.White;
        private Color m_buttonColorTo = Color.Gray;
        /// <summary>
        /// Backing store for both Text and TextButton. It starts empty rather than null because
        /// DoPaint skips all text and image drawing when it is null.
        /// </summary>
        private string m_buttonText = "";
        /// <summary>
        /// May be set to null through FontButton; DoPaint then draws neither text nor image, since
        /// both calls sit inside its font and text null check.
        /// </summary>
        private Font m_buttonTextFont = SystemFonts.DefaultFont;
        private Color m_buttonTextColor = Color.Black;
        private Color DrawColor = Color.Red;
        private enumTextAlign m_buttonTextAlign = enumTextAlign.MiddleCenter;
        private enumImageAlign m_buttonImageAlign = enumImageAlign.MiddleCenter;
        //Point pour le dessinage de l'image sur le bouton
        private Point ImagePos = new Point(0, 0);
        //Point pour le dessinage du texte sur le bouton
        private Point TextPos = new Point(0, 0);
        /// <summary>
        /// Image-list indexes for the four visual states, -1 meaning none. drawbitmap falls back to
        /// m_IndexImageEnable for hover and disabled when their own index is -1, but a checked
        /// button whose m_IndexImageChecked is -1 shows no image at all.
        /// </summary>
        private int m_IndexImageMouseHover = -1;
        private int m_IndexImageEnable = -1;
        private int m_IndexImageDisable = -1;
        private int m_IndexImageChecked = -1;
        /// <summary>
        /// Set explicitly because the enum's default value 0 is Checked.
        /// </summary>
        private enumCheckState m_Checked = enumCheckState.Unchecked;
        /// <summary>
        /// Static and so shared by all instances; each constructor assigns it again, and every
        /// CLog.Log.AddException call in the class passes it as the first argument.
        /// </summary>
        private static int m_LogType;

        /// <summary>
        /// Color.Empty has zero alpha, so with this default the surround is drawn but invisible
        /// until SurroundColor is set.
        /// </summary>
        private Color m_SurroundColor = Color.Empty;
        /// <summary>
        /// Corner radius of the body when no surround is allowed, and of the outer shape when it
        /// is; the inner shapes then use this minus 2, so the default of 2 gives them a radius of
        /// 0.
        /// </summary>
        private float m_RadiusButton = 2;
        /// <summary>
        /// Default Fill, so once SurroundAllow and Surround are both on, the ring is filled rather
        /// than outlined.
        /// </summary>
        private enumSurroundType m_SurroundType = enumSurroundType.Fill;
        private enumTextAjust m_buttonTextAjust = enumTextAjust.Center;
        /// <summary>
        /// Inset in pixels of the body inside the surround. Example: on the designer's 20 by 20
        /// size the body becomes 12 by 12 at (4, 4) and the highlight shape 10 by 10 at (5, 5).
        /// </summary>
        private int m_ResizeSurroundedButton = 4;

        /// <summary>
        /// Starts as DialogResult.None (0); copied to the parent form on every enabled click by
        /// SetDialogResult.
        /// </summary>
        private DialogResult m_DialogResult;
        private ImageList m_MyImageList;
        private bool m_ShowFocus = true;
        /// <summary>
        /// Body shape: filled by DoPaint, used as the frame for every image and text position, and
        /// returned as a path by graphicsPath. Only DefineRectangles rebuilds it.
        /// </summary>
        private RoundedRectangle rectrond;
        /// <summary>
        /// Shape for the hover and pressed outlines; equal to rectrond without a surround, one
        /// pixel further in than the body with one.
        /// </summary>
        private RoundedRectangle HighLigthrectrond;
        /// <summary>
        /// Outer surround shape; DefineRectangles sets it only when m_SurroundAllow is true, and
        /// DoPaint reads it only then.
        /// </summary>
        private RoundedRectangle AroundRectRond;
        /// <summary>
        /// Not initialised, so it starts as Overlay (0) and SetTextImageRelation moves nothing.
        /// </summary>
        private enumTextImageRelation m_TextImageRelation;
        private bool m_SurroundAllow = false;
        private bool m_SpaceSeparator = false;
        private bool m_AutoCheck = false;
        private bool m_AutoPaintButton = true;
        /// <summary>
        /// When true, every change of CheckedState also sets m_Surround to match, so a checked
        /// button shows its surround.
        /// </summary>
        private bool m_LinkSurroundToCheck = false;
        /// <summary>
        /// Whether the surround is shown now; it has a visible effect only while m_SurroundAllow is
        /// true.
        /// </summary>
        private bool m_Surround = false;
        /// <summary>
        /// m_LeftClick and m_ClickFromMouse filter clicks: MouseDown sets m_ClickFromMouse for
        /// every mouse button and m_LeftClick only for the left one, and OnClick lets a click
        /// through when it came from the keyboard or code, or from the left button.
        /// </summary>
        private bool m_LeftClick = false;
        private bool m_Enabled = true;
        private IButtonControl m_FormAcceptButton = null;
        /// <summary>
        /// Backing delegate of the CheckedChanged event, invoked by the CheckedState setter.
        /// </summary>
        private EventHandler m_CheckedChanged = null;
        private bool m_MouseHover = false;
        /// <summary>
        /// True from an enabled left-button press to its release; DoPaint then uses the blue fill
        /// and the pressed outline.
        /// </summary>
        private bool mousedown = false;
        private bool m_ClickFromMouse = false;
        /// <summary>
        /// Static, so it affects every IpdButton at once: while true, releasing Space does not
        /// click any of them. Enter is not affected.
        /// </summary>
        public static bool IsShortcutActivated = false;
        /// <summary>
        /// Set by a Space key down while enabled and ShowFocus is on; the Space key up clicks only
        /// if it is still true, and Leave clears it. DoPaint draws the pressed outline while it is
        /// set.
        /// </summary>
        Boolean Spacedown = false;
        /// <summary>
        /// Created in the constructor and released in Dispose; the three focus-order properties
        /// only forward to it.
        /// </summary>
        FocusControl m_focusControl=null;
        public enum DisplayModes
        {
            Flat,
            Glass,
            Round,
            Classic,
            ImageAndText = Glass,
            Normal = Flat, Text = Flat, // 124's dialogs
            // the names that the other parts set
            Bevel = Classic, BoundedRaised = Classic, Standard = Classic,
            Action_Button = Flat, AutomaticParameter = Flat, Both = Flat, ButtonMono = Flat, ButtonText = Flat, Content = Flat, DisplayAllways = Flat, DisplayNormal = Flat, DisplayText = Flat, DisplayTextOnly = Flat, EnableAsDefault = Flat, Etat = Flat, Filled = Flat, Free = Flat, ModeAlarm = Flat, NoFocusSquare = Flat, None = Flat, NotBoardered = Flat, Paint = Flat, PaintMode = Flat, RECTANGULAR = Flat, RectAndText = Flat, TEXT = Flat, TextButton = Flat, TextOnly = Flat, UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE = Flat, andEndUser = Flat, none = Flat,
            Color = Glass, ColorButton = Glass, ColorGradient = Glass, ColorImageText = Glass, DISPLAY_MODE_BLENDED = Glass, DM_IMAGE_TEXT = Glass, DisplayMode_BitmapBlend = Glass, Gradient = Glass, IMAGEANDTEXT = Glass, Icon = Glass, IconText = Glass, Image = Glass, ImageOnly = Glass, Image_Text = Glass, Images = Glass, ON_IMAGE = Glass, TextImage = Glass, TextOnImage = Glass, WithColor = Glass,
            DisplaySurround = Round, JUST_SURROUND = Round, OwnerDrawRounded = Round, ROUNDED = Round,
        }

        public DisplayModes DisplayMode
        {
           
            get { return DisplayModes.Glass; }
            set
            { 
                
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public IpdButton()
        {
            // InitializeComponent sets the 20 by 20 size before it attaches the Resize handler, so
            // DefineRectangles must be called here to build the shapes the first paint uses.
            InitializeComponent();
            DefineRectangles();
            m_LogType = 42;
            // Created after the shapes and given this control; until it exists the focus-order
            // properties cannot be used.
            m_focusControl = new FocusControl(this);
            
        }
        #endregion

        #region Properties
        /// <summary>
        /// Propriété : Enabled pour savoir si le bouton est activé ou pas
        /// </summary>
        public new bool Enabled
        {
            // new hides Control.Enabled instead of overriding it: the base control stays enabled
            // and keeps receiving mouse, key and focus events, and each handler checks m_Enabled
            // itself. Code that holds this button as a Control or UserControl reads and writes the
            // base property, not this flag.
            get
            {
                return m_Enabled;
            }
            set
            {
                try
                {
                    // Repaints only on a real change; the hover flag is left as it is and
                    // MouseLeave clears it later.
                    if (m_Enabled != value)
                    {
                        m_Enabled = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propiété : MyImageList
        /// Argument : ImageList
        /// Utilité : Lie une imagelist au contrôle
        /// </summary>
        [Category("Icons"), Description("Image List contenant les différents icones du bouton")]
        public ImageList MyImageList
        {
            get
            {
                return m_MyImageList;
            }
            set
            {
                try
                {
                       // Stored without Invalidate, so a new list appears on the next repaint
                       // caused by something else. Image positions use the ImageSize of this list,
                       // not the size of each image.
                       m_MyImageList=value;
                  
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : Checked
        /// Argument : Bool
        /// Utilité : Determine si l'état du contrôle est checké ou pas
        /// </summary> 
        [Category("Button state"),Description("Détermine si l'état du bouton est checké ou pas")]
        public bool Checked
        {
            
            get
            {
                // True only for Checked; Unchecked and every alias of it read as false.
                return (m_Checked == enumCheckState.Checked);
            }
            set
            {
                try
                {
                   // Goes through CheckedState so the surround link, repaint and CheckedChanged
                   // are handled in one place.
                   this.CheckedState = value == true ? enumCheckState.Checked : enumCheckState.Unchecked;
                   
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : CheckedState
        /// Argument : enumCheckState
        /// Utilité : Determine si l'état du contrôle est checké ou pas
        /// </summary>
        /// 
        [Category("Button state"), Description("Détermine si l'état du bouton est checké ou pas")]
        public enumCheckState CheckedState
        {
            get
            {
                return m_Checked;
            }
            set
            {
                try
                {
                    // Nothing happens for an unchanged value, so setting the current state raises
                    // no CheckedChanged.
                    if (m_Checked != value)
                    {
                        m_Checked = value;

                        // With the link on, the surround follows the state: Checked turns it on,
                        // Unchecked turns it off. With the link off the surround is untouched.
                        if (m_LinkSurroundToCheck)
                        {
                            if (m_Checked == enumCheckState.Checked)
                            {
                                m_Surround = true;
                            }
                            else
                            {
                                m_Surround = false;
                            }
                        }

                        // The state is stored and a repaint queued before handlers run, so a
                        // CheckedChanged handler already reads the new Checked value.
                        this.Invalidate();
                        

                        if (m_CheckedChanged != null)
                        {
                            // An exception from a handler is caught below and only logged; the new
                            // state stays set.
                            m_CheckedChanged(this, new EventArgs());
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : Surround
        /// Argument : Bool
        /// Utilité : Définir si l'on entoure le bouton ou pas
        /// </summary>
        /// 
        [Category("Button state"), Description("On entoure le bouton ou pas")]
        public bool Surround
        {
            get
            {
                return m_Surround;
            }
            set
            {
                try
                {
                    // Changes only whether the surround is shown; nothing is drawn for it unless
                    // SurroundAllow is also true.
                    if (m_Surround != value)
                    {
                        m_Surround = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : Autocheck
        /// Argument : Bool
        /// Utilité : Définir si l'on change l'état checked automatiquement clic ou pas
        /// </summary>
        /// 
        [Category("Button state"), Description("Permet d'automatiquement changer d'état lors du click")]
        public bool AutoCheck
        {
            get
            {

                return m_AutoCheck;
            }
            set
            {
                try
                {
                    // Read by UCbutton_Click: when true, each enabled click flips CheckedState.
                    if (m_AutoCheck != value)
                    {
                        m_AutoCheck = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : LinkSurroundToAutoCheck
        /// Argument : Bool
        /// Utilité : Permet de lier l'état surrounded à l'état selected
        /// </summary>
        /// 
        [Category("Button state"), Description("Permet de lier l'état surrounded à l'état checked")]
        public bool LinkSurroundToAutoCheck
        {
            get
            {

                return m_LinkSurroundToCheck;
            }
            set
            {
                try
                {
                    if (m_LinkSurroundToCheck != value)
                    {
                        m_LinkSurroundToCheck = value;
                        this.Invalidate();
                        // Turning the link on also enables SurroundAllow, which rebuilds the
                        // shapes with the surround inset. Turning it off leaves SurroundAllow and
                        // m_Surround as they are, and turning it on does not match m_Surround to
                        // the current state until CheckedState next changes.
                        if (m_LinkSurroundToCheck)
                        {
                            SurroundAllow = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : SurroundAllow
        /// Argument : Bool
        /// Utilité : Définie si l'on peut entourer le bouton ou pas
        /// </summary>
        /// 
        [Category("Surround button"), Description("Permet d'ajouter une ligne autour du bouton, attention la propriété SurrounColor doit être definie également!")]
        public bool SurroundAllow
        {
            get
            {
                return m_SurroundAllow;
            }
            set
            {
                try
                {
                    if (m_SurroundAllow != value)
                    {
                        m_SurroundAllow = value;
                        // Allowing the surround shrinks the body by ResizeSurroundedButton on each
                        // side, so the shapes must be rebuilt before the repaint.
                        DefineRectangles();
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }


        /// <summary>
        /// Propriété : SurroundColor
        /// Argument : Color
        /// Utilité : Défini la couleur du surround
        /// </summary>
        /// 
        [Category("Surround button"), Description("Détermine la couleur qui entoure le bouton, attention : la propiété SurroundAllow doit être mise à True !")]
        public Color SurroundColor
        {
            set
            {
                try
                {
                    // Used for both ends of the surround gradient, so the outline or fill is a
                    // single colour.
                    if (m_SurroundColor != value)
                    {
                        m_SurroundColor = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            get
            {
                return m_SurroundColor;
            }
        }

        /// <summary>
        /// Propriété : ResizeSurroundedButton
        /// Argument : Int 
        /// Valeur : de 1 à ...
        /// Utilité : Défini la taille du bouton lorsqu'il est surrounded
        /// </summary>
        /// 
        [Category("Surround button"), Description("Change la taille du bouton lorsqu'il est entouré. Attention : la propiété SurroundAllow doit être mise à true !")]
        public int ResizeSurroundedButton
        {
            set
            {
                try
                {
                    if (m_ResizeSurroundedButton != value)
                    {

                        m_ResizeSurroundedButton = value;
                        // Values below 1 are replaced by 4 after the change check: setting 0 or -3
                        // stores 4, and if 4 was already stored the shapes are simply rebuilt.
                        // Example: on a 100 by 30 button an inset of 6 gives a body of 88 by 18 at
                        // (6, 6).
                        if (m_ResizeSurroundedButton < 1)
                        {
                            m_ResizeSurroundedButton = 4;
                        }
                        DefineRectangles();
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            get
            {
                return m_ResizeSurroundedButton;
            }
        }

        /// <summary>
        /// Propriété : SurroundType
        /// Argument : ExtendedButton.enumSurroundType
        /// Valeurs : 
        /// - ExtendedButton.enumSurroundType.Line : le bouton est entouré d'une ligne
        /// - ExtendedButton.enumSurroundType.Fill : le contour du bouton est rempli
        /// Utilité : Définir si le bouton est entouré ou rempli
        /// </summary> 
        /// 
        [Category("Surround button"), Description("Détermine si on entoure le bouton avec une ligne ou qu'on remplit tout. Attention : la propiété SurroundAllow doit être mise à Yes !")]
        public enumSurroundType SurroundType
        {
            get
            {
                return m_SurroundType;
            }
            set
            {
                try
                {
                    if (m_SurroundType != value)
                    {
                        m_SurroundType = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }


        /// <summary>
        /// Propriété : RadiusButton
        /// Argument : Défini l'angle d'arrondi du bouton
        /// Valeurs négatives ramenées à 0
        /// </summary> 
        ///  
        [Category("IpDirector Style"), Description("Détermine l'angle d'arrondi des boutons ! Valeurs possibles : de 1 à 50")]
        public float RadiusButton
        {
            get
            {
                return m_RadiusButton;
            }
            set
            {
                try
                {
                    if (m_RadiusButton != value)
                    {
                        m_RadiusButton = value;
                        // Negative radii are stored as 0; the surround's inner shapes use this
                        // value minus 2.
                        if (m_RadiusButton < 0)
                        {
                            m_RadiusButton = 0;
                        }
                        DefineRectangles();
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion

        #region Index images de l'ImageList
        //Index pour sélectionner l'image de l'imagelist dans l'état MouseHover
        [Localizable(true), Category("Icons")]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, " +
            "Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [Description("Index de l'icone MouseHover")]
        [RefreshProperties(RefreshProperties.Repaint)]

        public int IndexImageMouseHover
        {
            get
            {
                return this.m_IndexImageMouseHover;
            }
            set
            {
                try
                {
                    if (m_IndexImageMouseHover != value)
                    {
                        // No range check here; in the hover path drawbitmap compares this index
                        // with Images.Count before drawing.
                        m_IndexImageMouseHover = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        //Index pour sélectionner l'image de l'imagelist dans l'état enable
        [Localizable(true), Category("Icons")]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, " +
            "Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [Description("Index de l'icone Enable")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int IndexImageEnable
        {
            get
            {
                return this.m_IndexImageEnable;
            }
            set
            {
                try
                {
                    if (m_IndexImageEnable != value)
                    {
                        // Besides the normal state, this index is the fallback image for hover and
                        // for the disabled state when their own index is -1.
                        m_IndexImageEnable = value;                        
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        //Index pour sélectionner l'image de l'imagelist dans l'état disable
        [Localizable(true), Category("Icons")]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, " +
            "Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [Description("Index de l'icone Disable")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int IndexImageDisable
        {
            get
            {
                return this.m_IndexImageDisable;
            }
            set
            {
                try
                {
                    if (m_IndexImageDisable != value)
                    {
                        m_IndexImageDisable = value;                      
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        //Index pour sélectionner l'image de l'imagelist dans l'état checked
        [Localizable(true), Category("Icons")]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, " +
            "Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [Description("Index de l'icone Checked")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int IndexImageChecked
        {
            get
            {
                return this.m_IndexImageChecked;
            }
            set
            {
                try
                {
                    if (m_IndexImageChecked != value)
                    {
                        m_IndexImageChecked = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion
        #region Properties refresh (Bouton sans Image)

        /// <summary>
        /// Propriété : ButtonColorFrom
        /// Argument : Color
        /// Valeur : ...
        /// Utilité : Défini la couleur du haut du bouton (si dégradé) 
        /// </summary>
        /// 
        [Category("IpDirector Style"), Description("Détermine la couleur du haut du bouton (utilisé pour faire un dégradé) ")]
        public Color ButtonColorFrom
        {
            get
            {
                return m_buttonColorFrom;
            }
            set
            {
                try
                {
                    // Takes effect on the next paint; the pair is used as is when enabled,
                    // reversed when checked, and replaced while the left button is held down.
                    if (m_buttonColorFrom != value)
                    {
                        m_buttonColorFrom = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : ButtonColorTo
        /// Argument : Color
        /// Valeur : ...
        /// Utilité : Défini la couleur du bas du bouton (si dégradé) 
        /// </summary>
        [Category("IpDirector Style"), Description("Détermine la couleur du bas du bouton (utilisé pour faire un dégradé) ")]
        public Color ButtonColorTo
        {
            get
            {
                return m_buttonColorTo;
            }
            set
            {
                try
                {
                    if (m_buttonColorTo != value)
                    {
                        m_buttonColorTo = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : EnabledColorFrom
        /// Argument : Color
        /// Valeur : ...
        /// Utilité : Défini la couleur du haut du bouton lorsqu'il est désactivé
        /// </summary>
        /// 
        [Category("IpDirector Style"), Description("Détermine la couleur du haut du bouton dans l'etat Enabled ")]
        public Color EnabledColorFrom
        {
            set
            {
                try
                {
                    // DoPaint uses this pair, not ButtonColorFrom and ButtonColorTo, whenever the
                    // button's own Enabled flag is false; the text colour stays the same.
                    if (m_EnabledColorFrom != value)
                    {
                        m_EnabledColorFrom = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            get
            {
                return m_EnabledColorFrom;
            }
          
        }

        /// <summary>
        /// Propriété : EnabledColorTo
        /// Argument : Color
        /// Valeur : ...
        /// Utilité : Défini la couleur du bas du bouton lorsqu'il est désactivé
        /// </summary>
        [Category("IpDirector Style"), Description("Détermine la couleur du bas du bouton dans l'etat Enabled ")]
        public Color EnabledColorTo
        {
            set
            {
                try
                {
                    if (m_EnabledColorTo != value)
                    {
                        m_EnabledColorTo = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            get
            {
                return m_EnabledColorTo;
            }
        }
        


        /// <summary>
        /// Propriété : Text
        /// Argument : String
        /// Valeur : ...
        /// Utilité : Permet de définir le texte du bouton
        /// </summary> 
        /// 
        [Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return m_buttonText;
            }
            // Text and TextButton are two names for m_buttonText, so setting either changes both
            // and repaints.
            set
            {
                try
                {
                    if (m_buttonText != value)
                    {
                        m_buttonText = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : TextButton
        /// Argument : String
        /// Valeur : ...
        /// Utilité : Permet de définir le texte du bouton
        /// </summary> 
        /// 
        [Category("IpDirector Style"), Description("Texte du bouton ")]
        public string TextButton
        {
            set
            {
                try
                {
                    if (m_buttonText != value)
                    {
                        m_buttonText = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            get
            {
                return m_buttonText;
            }
        }

        /// <summary>
        /// Propriété : FontButton
        /// Argument : Font
        /// Valeur : ...
        /// Utilité : Permet de définir la police du texte du bouton
        /// </summary>
        /// 
        [Category("IpDirector Style"), Description("Détermine la police utilisée pour afficher le texte du bouton")]
        public Font FontButton
        {
            set
            {
                try
                {
                    // Font does not overload ==, so this compares references: assigning a
                    // different Font object with the same family and size still repaints.
                    if (m_buttonTextFont != value)
                    {
                        m_buttonTextFont = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            get
            {
                return m_buttonTextFont;
            }
        }

        /// <summary>
        /// Propriété : ForeColorButton
        /// Argument : Color
        /// Valeur : ...
        /// Utilité : Défini la couleur du texte du bouton
        /// </summary>
        /// 
        [Category("IpDirector Style"), Description("Détermine la couleur du texte")]
        public Color ForeColorButton
        {
            get
            {
                return m_buttonTextColor;
            }
            set
            {
                try
                {
                    // Colour of the text brush in DoPaint, SplitSpaceText and ResizeText; it is
                    // not dimmed when the button is disabled.
                    if (m_buttonTextColor != value)
                    {
                        m_buttonTextColor = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }


        /// <summary>
        /// Propriété : TextAlign
        /// Argument : ExtendedButton.enumTextAlign
        /// Valeurs : 
        /// - ExtendedButton.enumTextAlign.BottomCenter : texte placé en bas et au centre
        /// - ExtendedButton.enumTextAlign.BottomLeft : texte placé en bas et à gauche
        /// - ExtendedButton.enumTextAlign.BottomRight : texte placé en bas et à droite
        /// - ExtendedButton.enumTextAlign.MiddleCenter : texte placé au milieu et au centre
        /// - ExtendedButton.enumTextAlign.MiddleLeft : texte placé au milieu et à gauche
        /// - ExtendedButton.enumTextAlign.MiddleRight : texte placé au milieu et à droite
        /// - ExtendedButton.enumTextAlign.TopCenter : texte placé en haut et au centre
        /// - ExtendedButton.enumTextAlign.TopRight : texte placé en haut et à droite
        /// - ExtendedButton.enumTextAlign.TopLeft : texte placé en haut et à gauche
        /// Utilité : Définir la position du texte
        /// </summary> 
        ///   
        public enumTextAlign TextAlign
        {
            get
            {
                return m_buttonTextAlign;
            }
            set
            {
                try
                {
                    // Read by SetTextAlign on each paint; positions are relative to the body
                    // rectangle with a distpix margin.
                    if (m_buttonTextAlign != value)
                    {
                        m_buttonTextAlign = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : ImageAlign
        /// Argument : ExtendedButton.enumImageAlign
        /// Valeur :
        /// - ExtendedButton.enumImageAlign.BottomCenter : Icône placée en bas et au centre
        /// - ExtendedButton.enumImageAlign.BottomLeft : Icône placée en bas et à gauche
        /// - ExtendedButton.enumImageAlign.BottomRight : Icône placée en bas et à droite
        /// - ExtendedButton.enumImageAlign.MiddleCenter : Icône placée au milieu et au centre
        /// - ExtendedButton.enumImageAlign.MiddleLeft : Icône placée au milieu et à gauche
        /// - ExtendedButton.enumImageAlign.MiddleRight : Icône placée au milieu et à droite
        /// - ExtendedButton.enumImageAlign.TopCenter : Icône placée en haut et au centre
        /// - ExtendedButton.enumImageAlign.TopRight : Icône placée en haut et à droite
        /// - ExtendedButton.enumImageAlign.TopLeft : Icône placée en haut et à gauche
        /// Utilité : Définir la position de l'icône
        /// </summary> 

        [Category("IpDirector Style"), Description("Détermine la position de l'icône ")]
        public enumImageAlign ImageAlign
        {
            get
            {
                return m_buttonImageAlign;
            }
            set
            {
                try
                {
                    // Read by SetImageAlign on each paint; it has no effect until an image list
                    // with at least one image is set.
                    if (m_buttonImageAlign != value)
                    {
                        m_buttonImageAlign = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : TextImageRelation
        /// Argument : ExtendedButton.enumTextImageRelation
        /// Valeur :
        /// - ExtendedButton.enumTextImageRelation.ImageAboveText : Image au-dessus du texte
        /// - ExtendedButton.enumTextImageRelation.ImageBeforeText : Image avant le texte
        /// - ExtendedButton.enumTextImageRelation.Overlay : Icône et texte sont l'un sur l'autre
        /// - ExtendedButton.enumTextImageRelation.TextAboveImage : texte au-dessus de l'image
        /// - ExtendedButton.enumTextImageRelation.TextBeforeImage : texte avant l'image
        /// Utilité : Définir l'agencement du contenu entre le texte et l'icône
        /// </summary> 
        /// 
        [Category("IpDirector Style"), Description("Détermine la relation entre l'icône et le texte (l'un sur l'autre, en-dessous, au-dessus,... ")]
        public enumTextImageRelation TextImageRelation
        {
            get
            {
                return m_TextImageRelation;
            }
            set
            {
                try
                {
                    // Applied after both alignments, on the normal text path and on
                    // SplitSpaceText's word-per-line path; a single line shortened by ResizeText
                    // skips it.
                    if (m_TextImageRelation != value)
                    {
                        m_TextImageRelation = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : SpaceSeparator
        /// Argument : Bool
        /// Utilité : Séparer le texte lorsqu'il contient des espaces
        /// </summary>
        /// 
        [Category("IpDirector Style"), Description("Permet de séparer le texte lorsqu'il contient des espaces")]
        public bool SpaceSeparator
        {
            get
            {
                return m_SpaceSeparator;
            }
            set
            {
                try
                {
                    // When true and the text contains a space, SplitSpaceText draws each
                    // space-separated word on its own line, placed as a block by TextAlign.
                    if (m_SpaceSeparator != value)
                    {
                        m_SpaceSeparator = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : TextAjust
        /// Argument : ExtendedButton.enumTextAjust
        /// Valeurs : 
        /// - ExtendedButton.enumTextAjust.Leftalign : texte aligné sur la gauche
        /// - ExtendedButton.enumTextAjust.Center : texte aligné sur le centre
        /// - ExtendedButton.enumTextAjust.Rightalign : texte aligné sur la droite
        /// Utilité : Résoudre le problème de l'ajustement du texte quand il est réparti sur plusieurs lignes
        /// </summary> 
        /// 
        public enumTextAjust TextAjust
        {
            get
            {
                return m_buttonTextAjust;
            }
            set
            {
                try
                {
                    // Used only when SpaceSeparator splits the text into lines.
                    if (m_buttonTextAjust != value)
                    {
                        m_buttonTextAjust = value;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Propriété : ShowFocus
        /// Argument : Bool
        /// Utilité : Autorise l'activation du bouton au clavier (Entrée, Espace) lorsqu'il a le focus
        /// </summary> 
        /// 

        [Category("IpDirector Style"), Description("Détermine si l'on affiche le 'petit rectangle bleu' afin de signaler que le bouton a le focus")]
        public bool ShowFocus
        {
            get
            {
                return m_ShowFocus;
            }
            set
            {
                try
                {
                    // In the code here it gates keyboard activation: while false, KeyDown and
                    // KeyUp ignore Enter and Space.
                    if (m_ShowFocus != value)
                    {
                        m_ShowFocus = value;

                        this.Invalidate();
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);

                }
            }
        }
        #endregion

        #region Events
        [Description("CheckBoxOnCheckedChangedDescr")]
        public event EventHandler CheckedChanged
        {
            add
            {
                // Delegates compare by invocation list, so re-adding a handler is skipped only
                // when it is the sole subscriber; with handlers A and B subscribed, adding A again
                // makes A run twice.
                if ((m_CheckedChanged != value))
                {
                    m_CheckedChanged = (EventHandler)EventHandler.Combine(m_CheckedChanged, value);
                }
            }

            remove
            {
                // Delegate.Remove drops the last matching occurrence, so a handler added twice
                // must be removed twice.
                m_CheckedChanged = (EventHandler)EventHandler.Remove(m_CheckedChanged, value);
            }
        }
        #endregion

        #region Paint
        public bool AutoPaintButton
        {
            get
            {
                return m_AutoPaintButton;
            }
            set
            {
                // Switching off detaches the Paint handler, so the control no longer draws itself,
                // and DoPaint then translates drawing by Location, mapping the button's
                // coordinates into its parent's. Switching on reattaches the handler once;
                // removing with a new delegate works because delegates compare by target and
                // method, so the designer's subscription is the one removed.
                if (m_AutoPaintButton != value)
                {
                    m_AutoPaintButton = value;
                    if (m_AutoPaintButton == true)
                    {
                        DefineRectangles();
                        Paint += new PaintEventHandler(UCbutton_Paint);
                    }
                    else
                    {
                        Paint -= new PaintEventHandler(UCbutton_Paint);
                        DefineRectangles();
                    }
                }
            }
        }

        public GraphicsPath graphicsPath
        {
            get
            {
                try
                {
                   
                    // On failure the exception is logged and null is returned, so a caller must
                    // handle null.
                    return this.rectrond.ToGraphicsPath();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return null;

            }

        }

        public void UCbutton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Designer-wired Paint handler; all drawing is in the public DoPaint so it can
                // also be called without a Paint event.
                this.DoPaint(e);
            }
            catch (Exception ex)
            {

                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fonction : DoPaint
        /// Utilité : Dessine le bouton
        /// </summary>
        public void DoPaint(PaintEventArgs e)
        {
            try
            {
                // A fresh identity matrix replaces whatever transform the Graphics had; only in
                // parent-drawn mode is it shifted by Location, and ResetTransform at the end
                // clears it again.
                Matrix mx = new Matrix();
                if (!m_AutoPaintButton)
                {
                    mx.Translate((float)this.Location.X, (float)this.Location.Y);
                }
                e.Graphics.Transform = mx;

                //Rendu lissé pour éviter la couleur noire autour du contrôle 
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The surround goes first so the body fill below is drawn over it; with Fill the
                // outer shape is filled and the body covers all but a ring as wide as
                // ResizeSurroundedButton, 4 pixels by default.
                if (m_SurroundAllow)
                {
                    if (m_Surround)
                    {
                        // The gradient runs between the same colour twice, so the one-pixel pen is
                        // plain SurroundColor.
                        e.Graphics.DrawPath(new Pen(new LinearGradientBrush(new Rectangle(new Point(AroundRectRond.X, AroundRectRond.Y), new Size(AroundRectRond.Width, AroundRectRond.Height)), m_SurroundColor, m_SurroundColor, LinearGradientMode.Vertical)), AroundRectRond.ToGraphicsPath());
                        if (this.m_SurroundType == enumSurroundType.Fill)
                        {
                            e.Graphics.FillPath(new LinearGradientBrush(new Rectangle(new Point(AroundRectRond.X, AroundRectRond.Y), new Size(AroundRectRond.Width, AroundRectRond.Height)), m_SurroundColor, m_SurroundColor, LinearGradientMode.Vertical), AroundRectRond.ToGraphicsPath());
                        }
                    }
                }

                Color fc = Color.Black;
                // Vertical gradient over the body's bounds; its colours and blend are replaced
                // below by state. The brush constructor rejects a zero-width or zero-height
                // rectangle, so a body shrunk to nothing by the surround inset throws and the
                // whole paint ends in the catch.
                LinearGradientBrush br = new LinearGradientBrush(rectrond.ToRectangle(), m_buttonColorFrom, m_buttonColorTo, LinearGradientMode.Vertical);
                Blend bl = new Blend();


                // Reads the hidden Enabled property, that is m_Enabled, not Control.Enabled.
                if (this.Enabled == false)
                {
                    br.LinearColors = new Color[2] { m_EnabledColorFrom, m_EnabledColorTo };
                    // Factors give the share of the second colour at each position: 0 at the top,
                    // 20 percent at 0.49 of the height, 40 percent at 0.98, then all of it over
                    // the last 2 percent. Factors and Positions must keep equal length, with
                    // positions rising from 0.0 to 1.0.
                    bl.Factors = new float[6] { 0f, 0.1f, 0.2f, 0.3f, 0.4f, 1.0f };
                    bl.Positions = new float[6] { 0.0f, 0.2f, 0.49f, 0.65f, 0.98f, 1.0f };
                    fc = Color.LightGray;

                }
                else
                {
                    if (m_Checked == enumCheckState.Checked)
                    {
                        // Checked swaps the colours so the gradient runs from ButtonColorTo at the
                        // top to ButtonColorFrom at the bottom.
                        br.LinearColors = new Color[2] { m_buttonColorTo, m_buttonColorFrom };
                        // Starts at a 50 percent mix and reaches 80 percent of the second colour
                        // at mid-height (0.51), a flatter spread than the unchecked blend.
                        bl.Factors = new float[6] { 0.5f, 0.55f, 0.65f, 0.8f, 0.9f, 1f };
                        bl.Positions = new float[6] { 0.0f, 0.02f, 0.35f, 0.51f, 0.8f, 1f };
                    }
                    else
                    {

                        // Unchecked uses the same blend as the disabled state, only with the
                        // button colours.
                        bl.Factors = new float[6] { 0f, 0.1f, 0.2f, 0.3f, 0.4f, 1.0f };
                        bl.Positions = new float[6] { 0.0f, 0.2f, 0.49f, 0.65f, 0.98f, 1.0f };
                    }

                    //Permet de passer en bleu le bouton lorsqu'on clique dessus
                    if (mousedown == true)
                    {
                        // A held left button replaces the colours with a fixed light-to-dark blue
                        // pair but keeps the blend chosen above, so a checked button keeps the
                        // checked blend.
                        br.LinearColors = new Color[2] { Color.FromArgb(145, 225, 245), Color.FromArgb(40, 165, 200) };
                    }
                    else if (m_MouseHover == true)
                    {
                        // The 3-pixel hover outline is drawn before the body fill, so the fill
                        // covers the part of the pen inside the path and only the outer part of
                        // the line stays visible. It is skipped while the mouse button is down.
                        e.Graphics.DrawPath(new Pen(new LinearGradientBrush(new Rectangle(new Point(HighLigthrectrond.X, HighLigthrectrond.Y - 1), new Size(HighLigthrectrond.Width, HighLigthrectrond.Height + 1)), Color.FromArgb(0, 105, 205), Color.FromArgb(10, 105, 140), LinearGradientMode.Vertical), 3), HighLigthrectrond.ToGraphicsPath());
                    }
                }
                br.Blend = bl;
                // The body fill, after the state-dependent colours and blend have been set.
                e.Graphics.FillPath(br, rectrond.ToGraphicsPath());

                //Place les images dans le bouton
                SetImageAlign();

                //Place le texte sur le bouton
                TextPos = SetTextAlign(m_buttonText, e);

                //Si on appuie sur le bouton
                if (mousedown == true || (Spacedown==true))
                {
                    // Mouse press and Space press share one 2-pixel outline, drawn after the fill
                    // so it stays fully visible; disabled buttons show no pressed outline.
                    if (this.Enabled)
                    {
                        e.Graphics.DrawPath(new Pen(new LinearGradientBrush(new Rectangle(new Point(HighLigthrectrond.X, HighLigthrectrond.Y - 1), new Size(HighLigthrectrond.Width, HighLigthrectrond.Height + 1)), Color.FromArgb(0, 110, 140), Color.FromArgb(0, 110, 140), LinearGradientMode.Horizontal), 2), HighLigthrectrond.ToGraphicsPath());
                    }
                }

                //Si le texte n'a pas été dessiné par SplitSpaceText (séparation sur les espaces
                //ou texte réduit), on dessine l'icone et le texte normalement
                if (m_buttonTextFont != null && m_buttonText != null)
                {
                    // SplitSpaceText returns true only when it has drawn the text itself, as word
                    // lines or shortened to fit; otherwise this path adjusts positions, draws the
                    // image and then draws the text unshortened at TextPos.
                    if (SplitSpaceText(e) == false)
                    {
                        // Must follow SetImageAlign and SetTextAlign, which set ImagePos and
                        // TextPos for this paint, since it only moves positions that overlap.
                        SetTextImageRelation(m_buttonText, e);
                        drawbitmap(e);
                        // Drawn after the image so text lies on top of it when they overlap.
                        e.Graphics.DrawString(m_buttonText, m_buttonTextFont, new SolidBrush(m_buttonTextColor), (PointF)TextPos);
                    }
                }

                // Leaves the Graphics untransformed for any later Paint handler or caller.
                e.Graphics.ResetTransform();

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Picks one image by state in priority order: checked, then hover while enabled, then
        /// disabled, then enabled. A checked button shows its checked image even when disabled or
        /// hovered. ImagePos must already be set for this paint by SetImageAlign and possibly
        /// SetTextImageRelation.
        /// </summary>
        private void drawbitmap(PaintEventArgs e)
        {
            try
            {
                // No fallback here: with IndexImageChecked at -1 a checked button draws no image.
                if (m_Checked == enumCheckState.Checked)
                {
                    if (m_MyImageList != null && m_IndexImageChecked != -1)
                        if (m_MyImageList.Images.Count > m_IndexImageChecked)
                        {
                            e.Graphics.DrawImage(m_MyImageList.Images[m_IndexImageChecked], ImagePos);
                        }
                }
                else if (m_MouseHover == true && Enabled == true)
                {
                    // Hover is drawn only while enabled, which MouseEnter also requires before
                    // setting m_MouseHover.
                    if (m_MyImageList != null)
                        if (m_IndexImageMouseHover != -1)
                        {
                            if (m_MyImageList.Images.Count > m_IndexImageMouseHover)
                            {
                                e.Graphics.DrawImage(m_MyImageList.Images[m_IndexImageMouseHover], ImagePos);
                            }
                        }
                        else
                        {
                            // Without a hover index the enabled image is used, so hovering leaves
                            // the picture unchanged.
                            if (m_IndexImageMouseHover == -1 && m_IndexImageEnable != -1)
                            {
                                e.Graphics.DrawImage(m_MyImageList.Images[m_IndexImageEnable], ImagePos);
                            }

                        }

                }
                else if (Enabled == false)
                {
                    // Disabled state, with the same fallback to the enabled image when no disable
                    // index is set. Example: IndexImageEnable 0 and IndexImageDisable -1 draw
                    // image 0 in both states.
                    if (m_MyImageList != null)
                        if ((m_IndexImageDisable != -1))
                        {
                            if (m_MyImageList.Images.Count > m_IndexImageDisable)
                            {
                                e.Graphics.DrawImage(m_MyImageList.Images[m_IndexImageDisable], ImagePos);
                            }
                        }
                        else
                            if (m_IndexImageDisable == -1 && m_IndexImageEnable != -1)
                            {
                                e.Graphics.DrawImage(m_MyImageList.Images[m_IndexImageEnable], ImagePos);
                            }
                }
                else
                {
                    // Normal state: enabled, unchecked and not hovered.
                    if (m_MyImageList != null && m_IndexImageEnable != -1)
                        if (m_MyImageList.Images.Count > m_IndexImageEnable)
                        {
                            e.Graphics.DrawImage(m_MyImageList.Images[m_IndexImageEnable], ImagePos);
                        }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fonction : SetImageAlign
        /// Utilité : Définit la position de l'icône
        /// </summary>
        /// 
        private void SetImageAlign()
        {
            // Uses the list's common ImageSize, not each image's own size, and the body rectangle
            // with a distpix inset. With no list or an empty one, ImagePos keeps the value the
            // previous paint left, (0, 0) at first.
            try
            {
                switch (m_buttonImageAlign)
                {
                    case enumImageAlign.BottomRight:
                        {
                            if (m_MyImageList != null && (m_MyImageList.Images.Count > 0))
                            {
                                // Example: a body 100 by 30 at (0, 0) with 16 by 16 images gives
                                // (100 - 5 - 16, 30 - 5 - 16) = (79, 9).
                                ImagePos = new Point(rectrond.X + (rectrond.Width) - distpix - m_MyImageList.ImageSize.Width, rectrond.Y + (rectrond.Height) - distpix - m_MyImageList.ImageSize.Height);
                            }

                            break;
                        }
                    case enumImageAlign.MiddleRight:
                        {
                            if (m_MyImageList != null && (m_MyImageList.Images.Count > 0))
                            {
                                ImagePos = new Point((rectrond.Width + rectrond.X) - distpix - m_MyImageList.ImageSize.Width, rectrond.Y + (rectrond.Height / 2) - (m_MyImageList.ImageSize.Height / 2));
                            }
                            break;
                        }
                    case enumImageAlign.TopRight:
                        {
                            if (m_MyImageList != null && (m_MyImageList.Images.Count > 0))
                            {
                                ImagePos = new Point(rectrond.X + rectrond.Width - distpix - m_MyImageList.ImageSize.Width, rectrond.Y + distpix);
                            }
                            break;
                        }
                    case enumImageAlign.BottomCenter:
                        {
                            if (m_MyImageList != null && (m_MyImageList.Images.Count > 0))
                            {
                                ImagePos = new Point(rectrond.X + (rectrond.Width / 2) - (m_MyImageList.ImageSize.Width / 2), rectrond.Y + rectrond.Height - distpix - m_MyImageList.ImageSize.Height);
                            }
                            break;
                        }
                    case enumImageAlign.MiddleCenter:
                        {
                            if (m_MyImageList != null && (m_MyImageList.Images.Count > 0))
                            {
                                // Integer division centres to the pixel, rounding down: on a 100
                                // by 30 body with 16 by 16 images the image lands at (50 - 8, 15 -
                                // 8) = (42, 7).
                                ImagePos = new Point(rectrond.X + ((rectrond.Width / 2) - (m_MyImageList.ImageSize.Width / 2)), rectrond.Y + (rectrond.Height / 2) - (m_MyImageList.ImageSize.Height / 2));
                            }
                            break;
                        }
                    case enumImageAlign.TopCenter:
                        {
                            if (m_MyImageList != null && (m_MyImageList.Images.Count > 0))
                            {
                                ImagePos = new Point(rectrond.X + ((rectrond.Width / 2) - (m_MyImageList.ImageSize.Width / 2)), rectrond.Y + distpix);
                            }
                            break;
                        }
                    case enumImageAlign.TopLeft:
                        {
                            if (m_MyImageList != null && (m_MyImageList.Images.Count > 0))
                            {
                                // TopLeft sits distpix in from the body corner; with a surround
                                // inset of 4 that is (9, 9).
                                ImagePos = new Point(rectrond.X + distpix, rectrond.Y + distpix);
                            }
                            break;
                        }
                    case enumImageAlign.MiddleLeft:
                        {
                            if (m_MyImageList != null && (m_MyImageList.Images.Count > 0))
                            {
                                ImagePos = new Point(rectrond.X + distpix, rectrond.Y + rectrond.Height / 2 - m_MyImageList.ImageSize.Height / 2);
                            }
                            break;
                        }
                    case enumImageAlign.BottomLeft:
                        {
                            if (m_MyImageList != null && (m_MyImageList.Images.Count > 0))
                            {
                                ImagePos = new Point(rectrond.X + distpix, rectrond.Y + (rectrond.Height - distpix) - m_MyImageList.ImageSize.Height);
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {

                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fonction : SetTextImageRelation
        /// Utilité : Définit l'agencement du contenu entre le texte et l'icône
        /// </summary>
        /// 
        private void SetTextImageRelation(string m_buttonText, PaintEventArgs e)
        {
            // Moves image and text apart only when the alignments made them overlap along the
            // relation's axis, and then from fixed offsets: the first item goes to distpix
            // measured from the control edge, not the body, and the second starts right after it
            // with no gap. The m_buttonText parameter shadows the field so SplitSpaceText can pass
            // its multi-line string.
            try
            {
                switch (m_TextImageRelation)
                {
                    case enumTextImageRelation.ImageAboveText:
                        {
                            if (m_MyImageList != null)
                            {
                                // Example: 16-pixel images, ImagePos.Y 7 and TextPos.Y 9: since 9
                                // < 23 the image moves to y 5 and the text to y 21. The list must
                                // be non-null but may be empty.
                                if (TextPos.Y < ImagePos.Y + m_MyImageList.ImageSize.Height)
                                {
                                    ImagePos.Y = distpix;
                                    TextPos.Y = ImagePos.Y + m_MyImageList.ImageSize.Height;
                                }
                            }
                            break;
                        }
                    case enumTextImageRelation.TextAboveImage:
                        {
                            // Uses the measured height of the string passed in, so for
                            // word-per-line text the whole block goes above the image.
                            if (TextPos.Y + (int)(e.Graphics.MeasureString(m_buttonText, m_buttonTextFont)).Height > ImagePos.Y)
                            {
                                TextPos.Y = distpix;
                                ImagePos.Y = TextPos.Y + (int)(e.Graphics.MeasureString(m_buttonText, m_buttonTextFont)).Height;
                            }
                            break;
                        }
                    case enumTextImageRelation.ImageBeforeText:
                        {
                            if (m_MyImageList != null)
                            {
                                // Example: 16-pixel images, ImagePos.X 42 and TextPos.X 30: since
                                // 30 < 58 the image moves to x 5 and the text to x 21.
                                if (TextPos.X < ImagePos.X + m_MyImageList.ImageSize.Width)
                                {
                                    ImagePos.X = distpix;
                                    TextPos.X = ImagePos.X + m_MyImageList.ImageSize.Width;
                                }
                            }
                            break;
                        }
                    case enumTextImageRelation.TextBeforeImage:
                        {
                            // The text moves to x = distpix and the image starts at the text's
                            // measured right edge.
                            if (TextPos.X + (int)(e.Graphics.MeasureString(m_buttonText, m_buttonTextFont)).Width > ImagePos.X)
                            {
                                TextPos.X = distpix;
                                ImagePos.X = TextPos.X + (int)(e.Graphics.MeasureString(m_buttonText, m_buttonTextFont)).Width;
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fonction : SetTextAlign
        /// Utilité : Définit la position du texte
        /// </summary>
        /// 
        private Point SetTextAlign(string m_buttonText, PaintEventArgs e)
        {
            // Measures the string with the paint's Graphics and places it inside the body with a
            // distpix margin; it writes the TextPos field and also returns it, and DoPaint stores
            // the result back into TextPos. On an exception the previous position is returned.
            try
            {
                switch (m_buttonTextAlign)
                {
                    case enumTextAlign.BottomRight:
                        {
                            SizeF sz = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
                            TextPos = new Point(rectrond.X + rectrond.Width - distpix - (int)sz.Width, rectrond.Y + rectrond.Height - distpix - (int)sz.Height);
                            break;
                        }
                    case enumTextAlign.TopRight:
                        {
                            SizeF sz = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
                            TextPos = new Point(rectrond.X + rectrond.Width - distpix - (int)sz.Width, rectrond.Y + distpix);
                            break;
                        }
                    case enumTextAlign.MiddleRight:
                        {
                            SizeF sz = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
                            TextPos = new Point(rectrond.X + rectrond.Width - distpix - (int)sz.Width, rectrond.Y + (rectrond.Height / 2) - (int)(sz.Height / 2));
                            break;
                        }
                    case enumTextAlign.MiddleLeft:
                        {
                            SizeF sz = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
                            TextPos = new Point(rectrond.X + distpix, rectrond.Y + (rectrond.Height / 2) - (int)(sz.Height / 2));
                            break;
                        }
                    case enumTextAlign.TopLeft:
                        {
                            SizeF sz = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
                            TextPos = new Point(rectrond.X + distpix, rectrond.Y + distpix);
                            break;
                        }
                    case enumTextAlign.BottomLeft:
                        {
                            SizeF sz = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
                            TextPos = new Point(rectrond.X + distpix, rectrond.Y + rectrond.Height - distpix - (int)sz.Height);
                            break;
                        }
                    case enumTextAlign.TopCenter:
                        {
                            SizeF sz = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
                            TextPos = new Point(rectrond.X + (rectrond.Width / 2) - (int)sz.Width / 2, rectrond.Y + distpix);
                            break;
                        }
                    case enumTextAlign.MiddleCenter:
                        {
                            SizeF sz = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
                            // Example: text measuring 40 by 13 on a 100 by 30 body at (0, 0) gives
                            // (50 - 20, 15 - 6) = (30, 9); a multi-line string is centred by its
                            // total height.
                            TextPos = new Point(rectrond.X + (rectrond.Width / 2) - (int)(sz.Width / 2), rectrond.Y + (rectrond.Height / 2) - (int)(sz.Height / 2));
                            break;
                        }
                    case enumTextAlign.BottomCenter:
                        {
                            SizeF sz = e.Graphics.MeasureString(m_buttonText, m_buttonTextFont);
                            TextPos = new Point(rectrond.X + (rectrond.Width / 2) - (int)sz.Width / 2, rectrond.Y + rectrond.Height - distpix - (int)sz.Height);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }

            return TextPos;
        }

        /// <summary>
        /// Handles the two cases where text is not drawn as one plain line and returns true when it
        /// has drawn it: word-per-line text when SpaceSeparator is on and the text has a space, or
        /// a single line wider than the body, shortened by ResizeText. In both cases it draws the
        /// image itself before the text.
        /// </summary>
        private bool SplitSpaceText(PaintEventArgs e)
        {
            bool ret = false;
            Point RelativeTextPos = new Point(0, 0);

            try
            {
                // m_buttonText is non-null here because DoPaint checks it before calling.
                if (SpaceSeparator && m_buttonText.Contains(" "))
                {

                    // Split on single spaces: two spaces in a row give an empty word, which
                    // becomes an empty line.
                    string[] strsplit = m_buttonText.Split(new Char[] { ' ' });
                    string newstring = "";
                    if (strsplit.Length > 0)
                    {

                        SizeF sizemax = new SizeF(0, 0);
                        //Recherche de la plus grande chaine
                        for (int i = 0; i < strsplit.Length; i++)
                        {
                            // The joined block, with a line break and a space between words, is
                            // only measured for alignment, while the widest single word is tracked
                            // for horizontal placement. Example: "Save file" becomes "Save", line
                            // break, " file" once the last two characters are cut below.
                            newstring = newstring + strsplit[i] + "\n ";
                            if (e.Graphics.MeasureString(strsplit[i], m_buttonTextFont).Width > sizemax.Width)
                            {
                                sizemax.Width = e.Graphics.MeasureString(strsplit[i], m_buttonTextFont).Width;
                            }
                        }
                        //On supprime le dernier retour à la ligne
                        newstring = newstring.Substring(0, newstring.Length - 2);
                        //On applique l'alignement standard
                        TextPos = SetTextAlign(newstring, e);
                        // Layout runs on the whole block, so alignment and the text-image relation
                        // use its total height; the image is drawn before any word so the words
                        // lie over it.
                        SetTextImageRelation(newstring, e);
                        drawbitmap(e);
                        //Si le texte est trop long pour tenir dans le cadre du bouton
                        if (sizemax.Width > rectrond.Width + distpix * 2)
                        {
                            //On limite la taille à la taille du cadre du bouton
                            sizemax.Width = rectrond.Width - (distpix * 2);
                            // Example: body 60 wide and widest word 75: 75 > 70, so the words get
                            // a 50-pixel band starting at x 5; a widest word of 65 is not clamped.
                            TextPos.X = distpix;
                        }
                        RelativeTextPos.X = TextPos.X;
                        for (int i = 0; i < strsplit.Length; i++)
                        {
                            newstring = strsplit[i];
                            // Centre: each line is shifted by half its difference to the widest
                            // word. Example: block x 20, widest word 50, word 30 gives x = 20 + 10
                            // = 30. Leftalign keeps every line at the block's x.
                            if (m_buttonTextAjust == enumTextAjust.Center)
                            {
                              
                                SizeF szcurrent = e.Graphics.MeasureString(newstring, m_buttonTextFont);
                                TextPos.X = (int)RelativeTextPos.X + ((int)sizemax.Width - (int)szcurrent.Width) / 2;
                            }
                            else if (m_buttonTextAjust == enumTextAjust.Rightalign)
                            {
                                // Right: the full difference, so the same 30-pixel word starts at
                                // x 40.
                                SizeF szcurrent = e.Graphics.MeasureString(newstring, m_buttonTextFont);
                                TextPos.X = (int)RelativeTextPos.X + ((int)sizemax.Width - (int)szcurrent.Width);
                            }
                            // A word wider than the body is drawn shortened by ResizeText instead,
                            // at x 5 rather than at the aligned position.
                            if (ResizeText(e, strsplit[i]) == false)
                            {

                                e.Graphics.DrawString(newstring, m_buttonTextFont, new SolidBrush(m_buttonTextColor), (PointF)TextPos);
                            }
                            // Each line advances by the measured height of its own word.
                            TextPos.Y = TextPos.Y + (int)e.Graphics.MeasureString(newstring, m_buttonTextFont).Height;
                        }
                    }

                    // Set for every word-per-line layout, so DoPaint does not draw the text again.
                    ret = true;
                }
                else if ((int)e.Graphics.MeasureString(m_buttonText, m_buttonTextFont).Width > rectrond.Width)
                {
                    // Single line wider than the body: image first, then ResizeText draws the
                    // shortened text; SetTextImageRelation is not applied on this path.
                    drawbitmap(e);
                    if (ResizeText(e, m_buttonText))
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }
            return ret;
        }

        /// <summary>
        /// The m_buttonTextCopy parameter is a working copy; the field is untouched. Returns true
        /// only when it drew something.
        /// </summary>
        private bool ResizeText(PaintEventArgs e, string m_buttonTextCopy)
        {
            string sout = "";
            SizeF sz = e.Graphics.MeasureString(m_buttonTextCopy, m_buttonTextFont);
            bool ret = false;
            try
            {
                // Only strings wider than the body and longer than one character are shortened.
                if (sz.Width > rectrond.Width && m_buttonTextCopy.Length > 1)
                {

                    int i = 0;
                    //Boucle afin de réduire le texte
                    while ((sz.Width >= rectrond.Width) && (m_buttonTextCopy.Length - 2 >= 1))
                    {
                        // Drops two characters at a time and measures the result with an ellipsis,
                        // until it fits or the copy has fewer than three characters. Example:
                        // "ABCDEFG" tries "ABCDE...", then "ABC...", then "A...", where it stops
                        // even if still too wide.
                        m_buttonTextCopy = m_buttonTextCopy.Substring(0, m_buttonTextCopy.Length - 2);
                        sout = m_buttonTextCopy + "...";
                        sz = e.Graphics.MeasureString(sout, m_buttonTextFont);
                        i++;
                    }
                    sz = e.Graphics.MeasureString(m_buttonTextCopy, m_buttonTextFont);

                    //Dessine le nouveau texte, réduit, dans le contrôle
                    //Permet d'éviter que le texte sorte du bouton
                    Point pt = new Point(5, this.TextPos.Y);
                    // Drawn at x 5 from the control edge and the current TextPos.Y, whatever
                    // TextAlign chose horizontally.
                    e.Graphics.DrawString(sout, m_buttonTextFont, new SolidBrush(m_buttonTextColor), (PointF)pt);
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }
            return ret;
        }

        private void DefineRectangles()
        {
            try
            {
                Point pt = new Point(0, 0);

                // All shapes start at (0, 0) whatever the Location, so in parent-drawn mode the
                // offset comes only from DoPaint's transform.
                if (!m_SurroundAllow)
                {
                    rectrond = new RoundedRectangle(pt, Size, RoundedCorner.All, m_RadiusButton);
                    HighLigthrectrond = rectrond;
                }
                else
                {
                    AroundRectRond = new RoundedRectangle(pt, Size, RoundedCorner.All, m_RadiusButton);
                    // Example: an 80 by 30 button with inset 4 and radius 6 gives an outer shape
                    // 80 by 30 with radius 6, a body 72 by 22 at (4, 4) with radius 4, and a
                    // highlight 70 by 20 at (5, 5) with radius 4.
                    rectrond = new RoundedRectangle(pt.X + m_ResizeSurroundedButton, m_ResizeSurroundedButton, this.Size.Width - 2 * m_ResizeSurroundedButton, this.Size.Height - 2 * (m_ResizeSurroundedButton), RoundedCorner.All, m_RadiusButton - 2);
                    HighLigthrectrond = new RoundedRectangle(pt.Y + m_ResizeSurroundedButton + 1, m_ResizeSurroundedButton + 1, this.Width - 2 * (m_ResizeSurroundedButton + 1), this.Height - 2 * (m_ResizeSurroundedButton + 1), RoundedCorner.All, m_RadiusButton - 2);
                }
            }
            catch (Exception ex)
            {

                CLog.Log.AddException(m_LogType, ex);
            }

        }

        private void UCbutton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Disabled buttons never set the hover flag, so they never show the hover outline
                // or hover image.
                if (m_Enabled)
                {
                    m_MouseHover = true;
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }
        }

        private void UCbutton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Clears hover even when the button was disabled while the pointer was over it.
                if (m_Enabled || m_MouseHover)
                {
                    m_MouseHover = false;
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }

        }

        private void UCbutton_Resize(object sender, EventArgs e)
        {
            try
            {
                // The shapes follow the control size; without this the body keeps its old size
                // after a resize.
                DefineRectangles();
                this.Invalidate();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }

        }



        private void UCbutton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Reached only while enabled, since OnMouseDown forwards to the MouseDown event
                // only then. m_ClickFromMouse is set for every button and m_LeftClick only for the
                // left one, which lets OnClick reject right- and middle-button clicks.
                m_LeftClick = false;
                m_ClickFromMouse = true;
                if ((m_Enabled) && (e.Button == MouseButtons.Left))
                {
                    m_LeftClick = true;
                    mousedown = true;
                    Invalidate();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }
        }

        private void UCbutton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clearing the mouse marker on release means a later PerformClick from the
                // keyboard is not filtered as a mouse click.
                m_ClickFromMouse = false;

                    // A left release clears the pressed look even if the button was disabled
                    // during the press, because mousedown is still true.
                    if (((m_Enabled) || (mousedown))
                        && (e.Button == MouseButtons.Left))
                    {
                        mousedown = false;
                        Invalidate();
                    }
                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }

        }

        ////////////// Various Property Get/Set'ers//////////////

        [Category("Button state"), Description("DialogResult")]
        public DialogResult DialogResult
        {
            // Plain field; applied only when an enabled click reaches UCbutton_Click.
            get { return m_DialogResult; }
            set { m_DialogResult = value; }
        }

        public void NotifyDefault(bool value)
        {
            try
            {
                // IButtonControl hook: becoming the default button takes the focus, and losing
                // that role does nothing.
                if (value == true)
                {
                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }


        }

        public void PerformClick()
        {
            try
            {
                // Goes through the overridden OnClick; with no mouse press pending
                // m_ClickFromMouse is false, so the click passes, raises Click and thus runs the
                // AutoCheck toggle and SetDialogResult.
                if (m_Enabled)
                {
                    OnClick(new EventArgs());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }

        }



        #region Gestion des événements clavier et souris
        private void UCbutton_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void UCbutton_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keyboard activation needs both the button's own Enabled flag and ShowFocus.
                if ((m_Enabled) && m_ShowFocus)
                {
                    // Keys.Enter and Keys.Return are the same value, and KeyData includes
                    // modifiers, so Shift+Enter or Ctrl+Enter does not click. Enter clicks on key
                    // down, so a held key that repeats clicks again.
                    if ((e.KeyData == Keys.Enter) || (e.KeyData == Keys.Return))
                    {
                        PerformClick();
                    }
                    else if (e.KeyData == Keys.Space)
                    {
                        // Space only marks the press; the click comes on key up.
                        Spacedown = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }
        }

        private void UCbutton_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((m_Enabled) && m_ShowFocus)
                {
                    // Clicks only when the Space down was seen by this button and the static
                    // IsShortcutActivated is off. Example: focus moves here while Space is held;
                    // the key up finds Spacedown false and no click happens.
                    if ((IsShortcutActivated==false) && (Spacedown ==true)  && (e.KeyData == Keys.Space) )
                    {
                        Spacedown=false;
                        PerformClick();
                    }
                }
                // Any Space release clears the press and repaints, even when disabled or with
                // ShowFocus off, so the pressed outline cannot stick.
                if (e.KeyData == Keys.Space)
                {
                    Spacedown = false;
                    Invalidate();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }
        }

        private void UCbutton_Leave(object sender, EventArgs e)
        {
            try
            {
                // Losing focus cancels a Space press, so its later key up cannot click this
                // button.
                Spacedown = false;
                Invalidate();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Filters what raises Click and so UCbutton_Click: disabled buttons raise nothing, and
            // a click from a mouse press raises it only for the left button. Example: a right
            // press sets m_ClickFromMouse true and m_LeftClick false, so base.OnClick is skipped.
            if (m_Enabled)
            {
                if (m_ClickFromMouse == false || m_LeftClick == true)
                {
                    base.OnClick(e);
                }
            }
            // Reset after every click attempt so the next PerformClick is treated as coming from
            // the keyboard or code.
            m_ClickFromMouse = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A disabled button swallows MouseDown, so neither UCbutton_MouseDown nor outside
            // subscribers see it.
            if (m_Enabled)
            {
                base.OnMouseDown(e);
            }
        }

        [Description("Override send OnMouseDoubleClick + OnClick")]
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // The second press of a double click goes down the double-click path instead of Click,
            // so this raises Click as well; with AutoCheck a quick double click therefore toggles
            // twice. After the same test as OnClick it calls base.OnClick directly, bypassing the
            // override.
            if (m_Enabled)
            {
                if (m_ClickFromMouse == false || m_LeftClick == true)
                {
                    base.OnClick(e);
                    base.OnMouseDoubleClick(e);
                }
            }
            m_ClickFromMouse = false;
        }
        #endregion

        private void UCbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer attaches this handler in InitializeComponent, before other code can
                // subscribe, and handlers run in subscription order, so an owner's Click handler
                // already sees the toggled state and the parent form's DialogResult set.
                if (m_Enabled)
                {
                    // Toggling goes through CheckedState, so CheckedChanged fires before
                    // SetDialogResult runs.
                    if (m_AutoCheck)
                    {
                        if (m_Checked == enumCheckState.Unchecked)
                        {
                            CheckedState = enumCheckState.Checked;
                        }
                        else
                        {
                            CheckedState = enumCheckState.Unchecked;
                        }
                    }
                    SetDialogResult();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }
        }

        /// <summary>
        /// Fonction : SetDialogResult
        /// Utilité : Dans le cadre d'un enclenchement d'un bouton sur un formulaire
        /// </summary>
        private void SetDialogResult()
        {
            try
            {
                // ParentForm is null when the button is not on a form. The value is assigned even
                // when it is None.
                if (this.ParentForm != null)
                {
                    // On a form shown with ShowDialog, any value other than None closes it after
                    // the click; None leaves it open.
                    this.ParentForm.DialogResult = m_DialogResult;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        public Control NextControlToFocus
        {
            get
            {
                // These three forward to m_focusControl, which Dispose sets to null, so they must
                // not be used after disposal.
                return m_focusControl.NextControlToFocus;
            }
            set
            {
                m_focusControl.NextControlToFocus = value;
            }
        }
        public Control PreviousControlToFocus
        {
            get
            {
                return m_focusControl.PreviousControlToFocus;
            }
            set
            {
                m_focusControl.PreviousControlToFocus = value;
            }
        }
        public bool ActiveNextControlOnEnter
        {
            get
            {
                return m_focusControl.ActiveNextControlOnEnter;
            }
            set
            {
                m_focusControl.ActiveNextControlOnEnter = value;
            }
        }

        private void UCbutton_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilt only in parent-drawn mode; the shapes themselves always start at (0, 0),
                // and the Location offset is applied by DoPaint's transform.
                if (!m_AutoPaintButton)
                {
                    DefineRectangles();
                }
            }
            catch (Exception ex)
            {

                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void IpdButton_Enter(object sender, EventArgs e)
        {
            try
            {
                // Repaints on focus gain, as Leave repaints on focus loss.
                this.Invalidate();
            }
            catch (Exception ex)
            {

                CLog.Log.AddException(m_LogType, ex);
            }
}

#region Dispose
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and may be null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Released after the base dispose and set to null, so a second Dispose call skips it.
            if (m_focusControl != null)
            {
                m_focusControl.Dispose(true);
                m_focusControl = null;
            }

        }
#endregion
  
    }

    /// <summary>Older name of IpdButton that some designers still create.</summary>
    public class QuatatraButton : IpdButton
    {
    }
}
