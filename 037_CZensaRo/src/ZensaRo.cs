/*
 * Implements a modal message box form that mirrors the MessageBox.Show overloads and adds
 * BeginShow variants that route the call through StaticMatrixFunction.DoInvoke. Each Show or
 * BeginShow call builds a fresh ZensaRo. ShowCore then validates the enum arguments, applies the
 * static colours and sizes the form around the message label. It shows one of six button panels,
 * focuses the default button, places the form relative to the owner or active window through
 * ScreenManager, and runs ShowDialog. The static colours and the ShowMessageBox switch are shared
 * by all calls. Exceptions in the show path are logged through Log.CLog and turned into
 * DialogResult.Cancel.
 */
#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using JallaDex;
using RenlaNix;

#endregion

namespace TORVOLINMessageBox
{
    /// <summary>
    /// Dialog form derived from LorviDor.IpdForm. The public instance methods serve only as entry
    /// points, and every display happens on a new, disposed-after-use instance, so no per-dialog
    /// state survives between calls.
    /// </summary>
    public class ZensaRo : LorviDor.IpdForm
    {
        #region Constructor and initialise
        /// <summary>
        /// Static so the colour chosen through DialogBackColor applies to every dialog shown
        /// afterwards; ShowCore reads it at each call.
        /// </summary>
        private static Color m_BackColor;
        /// <summary>
        /// Static text colour read by ShowCore at each call and applied to the form and the message
        /// label.
        /// </summary>
        private static Color m_ForeColor;
        /// <summary>
        /// When false, ShowCore does not display the form. It logs the message, forwards it to the
        /// matrix user messages if a matrix exists, and returns a fixed answer for the button set.
        /// </summary>
        private static bool m_ShowMessageBox;

        // DLL Extern
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Native call that fills a WindowPlacement; by the Win32 contract its length field has to
        /// hold the struct size before the call.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool GetWindowPlacement(IntPtr hWnd, ref WindowPlacement wndP);

        /// <summary>
        /// Passing a System.Drawing.Rectangle by ref receives the native RECT as four ints in X, Y,
        /// Width, Height order. Width therefore holds the right edge and Height holds the bottom
        /// edge, which ShowCore converts back to a size.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern bool GetWindowRect(IntPtr hWnd, ref Rectangle arect);

        //////////////////////////////////////////////////////////////////////////
        // Some wrapper structs for DLL importing
        //////////////////////////////////////////////////////////////////////////
        [StructLayout(LayoutKind.Explicit)]
        private struct Rect
        {
            /// <summary>
            /// Explicit offsets reproduce the native RECT layout of four consecutive 32-bit ints:
            /// left, top, right, bottom.
            /// </summary>
            [FieldOffset(0)]
            public int left;
            /// <summary>
            /// Second int of the native RECT, 4 bytes after left.
            /// </summary>
            [FieldOffset(4)]
            public int top;
            /// <summary>
            /// Third int, holding the right edge as a coordinate rather than a width.
            /// </summary>
            [FieldOffset(8)]
            public int right;
            /// <summary>
            /// Fourth int, holding the bottom edge as a coordinate rather than a height.
            /// </summary>
            [FieldOffset(12)]
            public int bottom;
        }

        /// <summary>
        /// Managed mirror of the native WINDOWPLACEMENT structure; the fields must stay in this
        /// order for marshalling to match.
        /// </summary>
        struct WindowPlacement
        {
            /// <summary>
            /// Byte size of the structure, expected to be set by the caller before the native call.
            /// </summary>
            public int length;
            public int flags;
            public int showCmd;
            /// <summary>
            /// Point is two ints, matching the native POINT layout.
            /// </summary>
            public Point ptMinPosition;
            public Point ptMaxPosition;
            /// <summary>
            /// Nested Rect keeps the four-int RECT layout inside the placement.
            /// </summary>
            public Rect rcNormalPosition;
        }


        /// <summary>
        /// Background colour for all later dialogs; the form, icon box, button panels and working
        /// zone all receive it in ShowCore.
        /// </summary>
        public static Color DialogBackColor
        {
            get
            {
                // Returns the shared static value, initialised to SystemColors.Control by the
                // static constructor.
                return m_BackColor;
            }
            set
            {
                // Takes effect on the next ShowCore call; a dialog already on screen keeps its
                // colours.
                m_BackColor = value;
            }
        }

        /// <summary>
        /// Text colour for all later dialogs, applied to the form and the message label.
        /// </summary>
        public static Color DialogForeColor
        {
            get
            {
                // Initialised to SystemColors.ControlText by the static constructor.
                return m_ForeColor;
            }
            set
            {
                // Takes effect on the next ShowCore call.
                m_ForeColor = value;
            }
        }

        /// <summary>
        /// Global switch between showing dialogs and answering them silently with a default result.
        /// </summary>
        public static bool ShowMessageBox
        {
            get
            {
                // Defaults to true, so dialogs are displayed unless a caller turns this off.
                return m_ShowMessageBox;
            }
            set
            {
                // Affects every later call from any caller, because the field is static.
                m_ShowMessageBox = value;
            }
        }

        /// <summary>
        /// Sets the static defaults first, then creates the shared MessageBox instance. The order
        /// means the defaults are in place even if the constructor throws, in which case MessageBox
        /// stays null.
        /// </summary>
        static ZensaRo()
        {
            // System palette colours, so an untouched dialog looks like a standard window.
            m_BackColor = SystemColors.Control;
            m_ForeColor = SystemColors.ControlText;
            // Dialogs are visible by default.
            m_ShowMessageBox = true;

            // Any exception from building the form is swallowed, leaving MessageBox null; callers
            // reaching the methods through it would then hit a null reference.
            try
            {
                // The private constructor runs InitializeComponent, ChangeLanguage and
                // ChangeColor, so this single instance has localised texts before the first call.
                MessageBox = new ZensaRo();
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Shared entry point for callers; it only forwards to methods that create their own fresh
        /// form for each message.
        /// </summary>
        public static ZensaRo MessageBox;
        // Log 
        private int m_LogType = 11;




        /// <summary>
        /// Private, so new forms come only from the static constructor and from the Show, BeginShow
        /// paths inside this class.
        /// </summary>
        private ZensaRo()
        {
            // A failure anywhere here is swallowed silently. Steps after the failing one are
            // skipped, for example the translations if InitializeComponent throws.
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Height comes from the primary screen only, while the width is summed over every
                // screen in the loop below.
                ScreenSize = new Size(0, Screen.PrimaryScreen.Bounds.Height);
                // Adds each monitor's width, so two 1920-pixel screens give a ScreenSize.Width of
                // 3840.
                for (int i = 0; i < Screen.AllScreens.Length; i++)
                    ScreenSize.Width += Screen.AllScreens[i].Bounds.Width;

                // Integer division by 1280 then narrowing to byte: 3840 / 1280 gives 3, and a
                // single 1024-pixel screen gives 0.
                nbScreen = (byte)(ScreenSize.Width / 1280);
                // Replaces the designer's fixed English button captions with strings from the
                // resource manager.
                ChangeLanguage();
                // Runs after InitializeComponent, since it works on the controls the designer
                // created.
                ChangeColor();
            }
            catch
            {
                
            }
        }
        #endregion


        #region Show for ThreadMatrix
        /// <summary>
        /// Displays the specified message box
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private delegate object DelegateShowCore(IWin32Window owner, string text, string caption);
        /// <summary>
        /// Builds a fresh form and runs its VoidShowCore through StaticMatrixFunction.DoInvoke. The
        /// result comes back as object and is unboxed to DialogResult. The form is disposed when
        /// the using block ends, after the invoked call returns.
        /// </summary>
        public DialogResult BeginShow(Control _Launcher, string text)
        {
            try
            {
                using (ZensaRo form = new ZensaRo())
                {
                    // VoidShowCore returns object, which is what lets it fit DelegateShowCore and
                    // come back through DoInvoke.
                    DelegateShowCore del = new DelegateShowCore(form.VoidShowCore);
                    // Argument order must match the delegate: a null owner makes ShowCore fall
                    // back to GetActiveWindow, and the empty caption is replaced by a single space
                    // there.
                    return (DialogResult)StaticMatrixFunction.DoInvoke(del, new object[] { null, text, "" });
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // Failures in creating or invoking are logged and reported to the caller as
                // Cancel, the same answer as a user cancel.
                return DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Displays the specified message box
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public DialogResult BeginShow(Control _Launcher, string text, string caption)
        {
            // Same path as the text-only overload, but the caller's caption is passed through to
            // ShowCore.
            try
            {
                using (ZensaRo form = new ZensaRo())
                {
                    DelegateShowCore del = new DelegateShowCore(form.VoidShowCore);
                    // Argument order is owner, text, caption; a null owner means the active window
                    // decides the placement.
                    return (DialogResult)StaticMatrixFunction.DoInvoke(del, new object[] { null, text, caption });
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Displays the specified message box
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public DialogResult BeginShow(Control _Launcher, IWin32Window owner, string text)
        {
            // Same invocation path with an explicit owner, whose Handle ShowCore uses for
            // placement and which is passed to ShowDialog.
            try
            {
                using (ZensaRo form = new ZensaRo())
                {
                    DelegateShowCore del = new DelegateShowCore(form.VoidShowCore);
                    // Empty caption here becomes a single space in ShowCore.
                    return (DialogResult)StaticMatrixFunction.DoInvoke(del, new object[] { owner, text, "" });
                }
            }
            catch (Exception ex)
            {
                // Logged with the form's log type; the caller receives Cancel.
                Log.CLog.Log.AddException(m_LogType, ex);
                return DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Displays the specified text, caption and owner
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public DialogResult BeginShow(Control _Launcher, IWin32Window owner, string text, string caption)
        {
            // Full three-argument form of the invoked path: owner, text and caption all reach
            // ShowCore unchanged.
            try
            {
                using (ZensaRo form = new ZensaRo())
                {
                    DelegateShowCore del = new DelegateShowCore(form.VoidShowCore);
                    // A null owner is allowed and falls back to GetActiveWindow in ShowCore.
                    return (DialogResult)StaticMatrixFunction.DoInvoke(del, new object[] { owner, text, caption });
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Variant that also chooses buttons and icon, routed through VoidShowCore2. The default
        /// button is always Button1 on this path.
        /// </summary>
        public DialogResult BeginShow(Control _Launcher, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon Icon)
        {
            try
            {
                using (ZensaRo form = new ZensaRo())
                {
                    DelegateShowCore2 del = new DelegateShowCore2(form.VoidShowCore2);
                    // The five array entries must line up with DelegateShowCore2's parameters, or
                    // the invoke fails and the caller receives Cancel.
                    return (DialogResult)StaticMatrixFunction.DoInvoke(del, new object[] { owner, text, caption, buttons, Icon });
                }
            }
            catch (Exception ex)
            {
                // Includes the InvalidEnumArgumentException path only indirectly. ShowCore catches
                // its own exceptions and returns Cancel, so what reaches here are failures of
                // DoInvoke or of construction.
                Log.CLog.Log.AddException(m_LogType, ex);
                return DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Signature matched by VoidShowCore2 so the buttons and icon travel through DoInvoke as
        /// untyped arguments.
        /// </summary>
        private delegate object DelegateShowCore2(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon Icon);
        /// <summary>
        /// Same as the owner variant above, with a null owner so ShowCore positions the form from
        /// the active window.
        /// </summary>
        public DialogResult BeginShow(Control _Launcher, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon Icon)
        {
            try
            {
                using (ZensaRo form = new ZensaRo())
                {
                    DelegateShowCore2 del = new DelegateShowCore2(form.VoidShowCore2);
                    // The null first entry stands for the owner parameter.
                    return (DialogResult)StaticMatrixFunction.DoInvoke(del, new object[] { null, text, caption, buttons, Icon });
                }
            }
            catch (Exception ex)
            {
                // Logged and converted to Cancel like the other BeginShow overloads.
                Log.CLog.Log.AddException(m_LogType, ex);
                return DialogResult.Cancel;
            }
        }
        #endregion

        #region Show
        /// <summary>
        /// Shorthand overloads that fill in OK, no icon, Button1 and zero options before calling
        /// the seven-argument Show.
        /// </summary>
        public DialogResult Show(string text)
        {
            // Empty caption is turned into a single space by ShowCore.
            return Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
        }

        /// <summary>
        /// OK button and no icon, with the caller's caption.
        /// </summary>
        public DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
        }

        /// <summary>
        /// Owner given, so the dialog is placed from the owner's rectangle and shown with
        /// ShowDialog(owner).
        /// </summary>
        public DialogResult Show(IWin32Window owner, string text)
        {
            return Show(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
        }

        /// <summary>
        /// Caller chooses the buttons; the default button stays Button1.
        /// </summary>
        public DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
        }

        /// <summary>
        /// Owner, text and caption; OK only.
        /// </summary>
        public DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
        }

        /// <summary>
        /// Caller chooses buttons and icon.
        /// </summary>
        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, 0);
        }

        /// <summary>
        /// Owner and button choice, without icon.
        /// </summary>
        public DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return Show(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
        }

        /// <summary>
        /// Caller chooses the default button; a value of Button2 or Button3 moves the initial focus
        /// in ShowCore.
        /// </summary>
        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(null, text, caption, buttons, icon, defaultButton, 0);
        }

        /// <summary>
        /// Owner, buttons and icon, default button Button1.
        /// </summary>
        public DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, 0);
        }

        /// <summary>
        /// Null owner with every other option supplied.
        /// </summary>
        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            return Show(null, text, caption, buttons, icon, defaultButton, options);
        }

        /// <summary>
        /// Owner-based overload with default button choice and zero options.
        /// </summary>
        public DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(owner, text, caption, buttons, icon, defaultButton, 0);
        }

        /// <summary>
        /// All Show overloads end here, building a fresh form whose ShowCore does the work. The
        /// using block disposes the form after ShowDialog returns, so each message gets clean
        /// controls.
        /// </summary>
        public DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            try
            {
                using (ZensaRo form = new ZensaRo())
                {
                    // Runs synchronously on the calling thread, unlike BeginShow, which goes
                    // through StaticMatrixFunction.DoInvoke.
                    DialogResult result = form.ShowCore(owner, text, caption, buttons, icon, defaultButton, options);
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised outside ShowCore's own handler becomes Cancel.
                Log.CLog.Log.AddException(m_LogType, ex);
                return DialogResult.Cancel;
            }
        }
        #endregion


        #region Anciennes Méthodes Permettant d'afficher une MessageBox
        /// <summary>
        /// Adapter with an object return so it can be wrapped by DelegateShowCore. It always shows
        /// OK with no icon and Button1.
        /// </summary>
        private object VoidShowCore(IWin32Window owner, string text, string caption)
        {
            try
            {
                // The DialogResult is boxed into the object return value, and BeginShow unboxes
                // it.
                return ShowCore(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // Boxed Cancel, so the cast in BeginShow still succeeds.
                return DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Adapter for DelegateShowCore2 that keeps the caller's buttons and icon and fixes the
        /// default button to Button1.
        /// </summary>
        private object VoidShowCore2(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,MessageBoxIcon Icon)
        {
            try
            {
                // Boxed result of the dialog.
                return ShowCore(owner, text, caption, buttons, Icon, MessageBoxDefaultButton.Button1, 0);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // Boxed Cancel on failure.
                return DialogResult.Cancel;
            }
        }
        #endregion

        #region NEW ShowCore
        /// <summary>
        /// Configures this form instance and shows it modally, returning the button the user chose.
        /// It returns a preset answer when ShowMessageBox is false, and Cancel when the matrix is
        /// not ready, the position test fails or anything throws.
        /// </summary>
        private DialogResult ShowCore(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            try
            {
                // Runs only when no matrix exists or the existing one reports IsInitialized;
                // otherwise the method skips everything and returns Cancel.
                if (StaticMatrixFunction.matrix == null || StaticMatrixFunction.matrix.IsInitialized)
                {
                    // A null caption throws here, and the outer catch converts that into Cancel.
                    if (caption.Length == 0)
                    {
                        caption = " ";
                    }

                    //////////////////////////////////////////////////////////////////////////
                    // Verification des parametres
                    //////////////////////////////////////////////////////////////////////////
                    if (!Enum.IsDefined(typeof(System.Windows.Forms.MessageBoxButtons), buttons))
                    {
                        // Enum.IsDefined rejects a value such as (MessageBoxButtons)42. The
                        // exception is caught at the end of this method, so callers only ever see
                        // Cancel.
                        throw new System.ComponentModel.InvalidEnumArgumentException(nameof(buttons), (int)buttons, typeof(System.Windows.Forms.MessageBoxButtons));
                    }

                    // Checked before anything is drawn, so an invalid icon never reaches the image
                    // selection below.
                    if (!Enum.IsDefined(typeof(System.Windows.Forms.MessageBoxIcon), icon))
                    {
                        throw new System.ComponentModel.InvalidEnumArgumentException(nameof(icon), (int)icon, typeof(System.Windows.Forms.MessageBoxIcon));
                    }

                    // Validation also guarantees the default-button switch below meets one of its
                    // three cases.
                    if (!Enum.IsDefined(typeof(System.Windows.Forms.MessageBoxDefaultButton), defaultButton))
                    {
                        throw new System.ComponentModel.InvalidEnumArgumentException(nameof(defaultButton), (int)defaultButton, typeof(System.Windows.Forms.MessageBoxDefaultButton));
                    }
                    //////////////////////////////////////////////////////////////////////////

                    this.BackColor = m_BackColor;
                    // Colours are applied on every call because the statics may have changed since
                    // the form was created.
                    this.ForeColor = m_ForeColor;

                    // Child panels get the background explicitly so the dialog shows one uniform
                    // colour.
                    this.pbIcon.BackColor = m_BackColor;
                    this.pOK.BackColor = m_BackColor;
                    this.pOkCancel.BackColor = m_BackColor;
                    this.pRetCan.BackColor = m_BackColor;
                    this.pYesNo.BackColor = m_BackColor;
                    this.pYesNoCan.BackColor = m_BackColor;
                    this.pAbort.BackColor = m_BackColor;
                    // Only the label receives the text colour; the buttons keep the
                    // ForeColorButton set in the designer.
                    this.lMessage.ForeColor = m_ForeColor;
                    this.pWorkingZone.BackColor = m_BackColor;

                    //////////////////////////////////////////////////////////////////////////
                    // Set Text And Title
                    //////////////////////////////////////////////////////////////////////////
                    this.Text = caption;

                    // lMessage is AutoSize in the designer, so its Width and Height now follow the
                    // text and drive the form size below.
                    this.lMessage.Text = text;


                    //////////////////////////////////////////////////////////////////////////
                    // Determine Resizing
                    //////////////////////////////////////////////////////////////////////////
                    if (icon != MessageBoxIcon.None)
                    {
                        // With an icon, the label moves right to x = 56 to leave room for the
                        // 32-pixel picture box at x = 8.
                        this.pbIcon.Visible = true;
                        this.lMessage.Location = new Point(56, this.lMessage.Location.Y);
                        // MessageBoxIcon.Information, Error, Stop and Warning share their values
                        // with Asterisk and Hand, so the first matching test in this chain picks
                        // the image.
                        if (icon == MessageBoxIcon.Asterisk)
                        {
                            this.pbIcon.Image = SystemIcons.Asterisk.ToBitmap();
                        }
                        else if (icon == MessageBoxIcon.Hand)
                        {
                            this.pbIcon.Image = SystemIcons.Hand.ToBitmap();
                        }
                        else if (icon == MessageBoxIcon.Exclamation)
                        {
                            this.pbIcon.Image = SystemIcons.Exclamation.ToBitmap();
                        }
                        else if (icon == MessageBoxIcon.Asterisk)
                        {
                            this.pbIcon.Image = SystemIcons.Information.ToBitmap();
                        }
                        else if (icon == MessageBoxIcon.Question)
                        {
                            this.pbIcon.Image = SystemIcons.Question.ToBitmap();
                        }
                        else if (icon == MessageBoxIcon.Hand)
                        {
                            this.pbIcon.Image = SystemIcons.Error.ToBitmap();
                        }
                        else if (icon == MessageBoxIcon.Exclamation)
                        {
                            this.pbIcon.Image = SystemIcons.Warning.ToBitmap();
                        }
                        else if (icon == MessageBoxIcon.Hand)
                        {
                            this.pbIcon.Image = SystemIcons.Error.ToBitmap();
                        }
                    }
                    else
                    {
                        // Without an icon the picture box is hidden and the label shifts to x = 5.
                        this.pbIcon.Visible = false;
                        this.lMessage.Location = new Point(5, this.lMessage.Location.Y);
                    }
                    // Width spans the label plus a 5-pixel margin: with an icon and a 200-pixel
                    // label that gives 56 + 200 + 5 = 261, before the per-button minimum below.
                    this.Width = this.lMessage.Location.X + this.lMessage.Width + 5;
                    // The 100 extra pixels leave room for the bottom-anchored button panel: a
                    // label at y = 16 and 13 pixels high gives a height of 129.
                    this.Height = this.lMessage.Location.Y + this.lMessage.Height + 100;
                    //////////////////////////////////////////////////////////////////////////


                    //////////////////////////////////////////////////////////////////////////
                    // Get ID of button defaut
                    //////////////////////////////////////////////////////////////////////////
                    byte ButtonDefaut = 0;
                    // Maps the enum to a zero-based index: Button1 is 0, Button2 is 1, Button3 is
                    // 2.
                    switch (defaultButton)
                    {
                        case MessageBoxDefaultButton.Button1:
                            ButtonDefaut = 0;
                            break;
                        case MessageBoxDefaultButton.Button2:
                            ButtonDefaut = 1;
                            break;
                        case MessageBoxDefaultButton.Button3:
                            ButtonDefaut = 2;
                            break;
                    }
                    //////////////////////////////////////////////////////////////////////////

                    //////////////////////////////////////////////////////////////////////////
                    // Display Panel
                    //////////////////////////////////////////////////////////////////////////
                    switch (buttons)
                    {
                        // Each case first checks ShowMessageBox, then shows only its own panel,
                        // sets Escape behaviour and a minimum width, and requests focus on the
                        // default button.
                        case MessageBoxButtons.OK:
                            // The hidden path returns before any panel or focus work, so the form
                            // is never displayed.
                            if (ZensaRo.ShowMessageBox==false)
                            {
                                // Caption and text are written to the log so the silent answer can
                                // be traced.
                                Log.CLog.Log.AddLog(m_LogType, "HiddenMessageBox --- Caption :" + caption + " ; Text:" + text);

                                try
                                {
                                    // The user message goes to the matrix only when one exists,
                                    // and a failure there is logged without changing the returned
                                    // answer.
                                    if (StaticMatrixFunction.matrix != null)
                                    {
                                        StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "MessageBox : " + caption + " --- " + text, UserMessageType.Information, -1);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.CLog.Log.AddException(m_LogType, ex);
                                }
                                // For OK the silent answer is OK; the other button sets return
                                // Cancel, No or Ignore as their safe choice.
                                return DialogResult.OK;
                            }
                            // Exactly one panel is visible at a time, which is also what lets
                            // Escape and focus target the right buttons.
                            this.pOK.Visible = true;
                            this.pOkCancel.Visible = false;
                            this.pRetCan.Visible = false;
                            this.pYesNo.Visible = false;
                            this.pYesNoCan.Visible = false;
                            this.pAbort.Visible = false;
                            // A minimum of 110 pixels keeps the single OK button from being
                            // clipped.
                            if (this.Width < 110)
                            {
                                this.Width = 110;
                            }
                            // OK is both the focused button and the CancelButton, so Enter and
                            // Escape both close with OK.
                            this.pOkbOk.Select();
                            // Assigning CancelButton makes Escape click this button.
                            this.CancelButton = this.pOkbOk;
                            this.ControlBox = true;
                            break;
                        // OK/Cancel: silent answer Cancel, minimum width 195, Cancel on Escape.
                        case MessageBoxButtons.OKCancel:
                            if (ZensaRo.ShowMessageBox==false)
                            {
                                Log.CLog.Log.AddLog(m_LogType, "HiddenMessageBox --- Caption :" + caption + " ; Text:" + text);

                                try
                                {
                                    if (StaticMatrixFunction.matrix != null)
                                    {
                                        StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "MessageBox : " + caption + " --- " + text, UserMessageType.Information, -1);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.CLog.Log.AddException(m_LogType, ex);
                                }
                                // Hidden dialogs answer Cancel for this button set.
                                return DialogResult.Cancel;
                            }
                            this.pOK.Visible = false;
                            this.pOkCancel.Visible = true;
                            this.pRetCan.Visible = false;
                            this.pYesNo.Visible = false;
                            this.pYesNoCan.Visible = false;
                            this.pAbort.Visible = false;
                            // Escape clicks Cancel and returns DialogResult.Cancel through its
                            // click handler.
                            this.CancelButton = this.pOkCancelbCancel;
                            this.ControlBox = true;
                            // 195 pixels fits the two-button panel.
                            if (this.Width < 195)
                            {
                                this.Width = 195;
                            }

                            // Index 1 (Button2) focuses Cancel; index 0 or 2 leaves OK focused,
                            // since this set has only two buttons.
                            if (ButtonDefaut == 1)
                            {
                                SelectBtn(this.pOkCancelbCancel);
                            }
                            else
                            {
                                SelectBtn(this.pOkCancelbOk);
                            }
                            break;
                        // Retry/Cancel follows the same pattern, with Cancel as the silent answer
                        // and the Escape target.
                        case MessageBoxButtons.RetryCancel:
                            if (ZensaRo.ShowMessageBox==false)
                            {
                                Log.CLog.Log.AddLog(m_LogType, "HiddenMessageBox --- Caption :" + caption + " ; Text:" + text);

                                try
                                {
                                    if (StaticMatrixFunction.matrix != null)
                                    {
                                        StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "MessageBox : " + caption + " --- " + text, UserMessageType.Information, -1);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.CLog.Log.AddException(m_LogType, ex);
                                }
                                // Hidden dialogs answer Cancel.
                                return DialogResult.Cancel;
                            }
                            this.pOK.Visible = false;
                            this.pOkCancel.Visible = false;
                            this.pRetCan.Visible = true;
                            this.pYesNo.Visible = false;
                            this.pYesNoCan.Visible = false;
                            this.pAbort.Visible = false;
                            // Escape maps to Cancel.
                            this.CancelButton = this.pRetCanbCancel;
                            this.ControlBox = true;
                            if (this.Width < 195)
                            {
                                this.Width = 195;
                            }

                            // Button2 focuses Cancel; anything else focuses Retry.
                            if (ButtonDefaut == 1)
                            {
                                SelectBtn(this.pRetCanbCancel);
                            }
                            else
                            {
                                SelectBtn(this.pRetCanbRetry);
                            }
                            break;
                        // Yes/No has no cancel choice, so Escape and the close box are both
                        // removed.
                        case MessageBoxButtons.YesNo:
                            if (ZensaRo.ShowMessageBox==false)
                            {
                                Log.CLog.Log.AddLog(m_LogType, "HiddenMessageBox --- Caption :" + caption + " ; Text:" + text);

                                try
                                {
                                    if (StaticMatrixFunction.matrix != null)
                                    {
                                        StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "MessageBox : " + caption + " --- " + text, UserMessageType.Information, -1);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.CLog.Log.AddException(m_LogType, ex);
                                }
                                // Hidden dialogs answer No.
                                return DialogResult.No;
                            }
                            this.pOK.Visible = false;
                            this.pOkCancel.Visible = false;
                            this.pRetCan.Visible = false;
                            this.pYesNo.Visible = true;
                            this.pYesNoCan.Visible = false;
                            this.pAbort.Visible = false;
                            // With no CancelButton, Escape does nothing.
                            this.CancelButton = null;
                            // Hiding the control box removes the close button, so the user must
                            // pick Yes or No.
                            this.ControlBox = false;
                            if (this.Width < 195)
                            {
                                this.Width = 195;
                            }

                            // Button2 focuses No, otherwise Yes. Select runs immediately and
                            // SelectBtn repeats the focus request after the form is up.
                            if (ButtonDefaut == 1)
                            {
                                this.pYesNobNo.Select();
                                SelectBtn(this.pYesNobNo);
                            }
                            else
                            {
                                this.pYesNobYes.Select();
                                SelectBtn(this.pYesNobYes);
                            }
                            break;
                        // Yes/No/Cancel needs the wider three-button panel and accepts all three
                        // default indexes.
                        case MessageBoxButtons.YesNoCancel:
                            if (ZensaRo.ShowMessageBox==false)
                            {
                                Log.CLog.Log.AddLog(m_LogType, "HiddenMessageBox --- Caption :" + caption + " ; Text:" + text);

                                try
                                {
                                    if (StaticMatrixFunction.matrix != null)
                                    {
                                        StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "MessageBox : " + caption + " --- " + text, UserMessageType.Information, -1);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.CLog.Log.AddException(m_LogType, ex);
                                }
                                // Hidden dialogs answer Cancel.
                                return DialogResult.Cancel;
                            }
                            this.pOK.Visible = false;
                            this.pOkCancel.Visible = false;
                            this.pRetCan.Visible = false;
                            this.pYesNo.Visible = false;
                            this.pYesNoCan.Visible = true;
                            this.pAbort.Visible = false;
                            this.CancelButton = this.pYesNoCanbCancel;
                            this.ControlBox = true;
                            // 275 pixels fits three 60-pixel buttons with spacing.
                            if (this.Width < 275)
                            {
                                this.Width = 275;
                            }

                            // Index 0 focuses Yes, 1 focuses No, 2 focuses Cancel.
                            if (ButtonDefaut == 1)
                            {
                                SelectBtn(this.pYesNoCanbNo);
                            }
                            else if (ButtonDefaut == 2)
                            {
                                SelectBtn(this.pYesNoCanbCancel);
                            }
                            else
                            {
                                SelectBtn(this.pYesNoCanbYes);
                            }
                            break;
                        // Abort/Retry/Ignore has no cancel choice, so Escape and the close box are
                        // removed as for Yes/No.
                        case MessageBoxButtons.AbortRetryIgnore:
                            if (ZensaRo.ShowMessageBox==false)
                            {
                                Log.CLog.Log.AddLog(m_LogType, "HiddenMessageBox --- Caption :" + caption + " ; Text:" + text);

                                try
                                {
                                    if (StaticMatrixFunction.matrix != null)
                                    {
                                        StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "MessageBox : " + caption + " --- " + text, UserMessageType.Information, -1);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.CLog.Log.AddException(m_LogType, ex);
                                }
                                // Hidden dialogs answer Ignore.
                                return DialogResult.Ignore;
                            }
                            this.pOK.Visible = false;
                            this.pOkCancel.Visible = false;
                            this.pRetCan.Visible = false;
                            this.pYesNo.Visible = false;
                            this.pYesNoCan.Visible = false;
                            this.pAbort.Visible = true;
                            // Escape is disabled for this set.
                            this.CancelButton = null;
                            this.ControlBox = false;
                            if (this.Width < 275)
                            {
                                this.Width = 275;
                            }

                            // Index 0 focuses Abort, 1 focuses Retry, 2 focuses Ignore.
                            if (ButtonDefaut == 1)
                            {
                                SelectBtn(this.pAbortbRetry);
                            }
                            else if (ButtonDefaut == 2)
                            {
                                SelectBtn(this.pAbortbIgnore);
                            }
                            else
                            {
                                SelectBtn(this.pAbortbAbort);
                            }
                            break;
                    }
                    //////////////////////////////////////////////////////////////////////////


                    // get Handle
                    IntPtr handle = new IntPtr();
                    // Without an owner, the calling thread's active window becomes the reference
                    // for placement.
                    if (owner == null)
                    {
                        // May return a zero handle when the thread has no active window.
                        handle = GetActiveWindow();
                    }
                    else
                    {
                        // Owner handle used only to read its screen rectangle.
                        handle = owner.Handle;
                    }

                    // Set StartPosition & Location
                    this.StartPosition = FormStartPosition.Manual;
                    // Receives left, top, right, bottom in X, Y, Width, Height, because
                    // GetWindowRect writes a native RECT.
                    Rectangle rect = new Rectangle();
                    GetWindowRect(handle, ref rect);

                    // Top-left corner of the reference window.
                    Point p = new Point(rect.X, rect.Y);
                    // Converts edges back to a size: a window from (100, 50) to (900, 650) gives
                    // 800 by 600.
                    Size s = new Size(rect.Width - rect.X, rect.Height - rect.Y);

                    // ScreenManager decides the final Location from the reference window's corner
                    // and size.
                    ScreenManager.ScreenManager.SetFormLocation(this, p, s);
                    // If the computed location reaches 4000 or more on either axis, the dialog is
                    // not shown and the method falls through to Cancel.
                    if (this.Location.X < 4000 && this.Location.Y < 4000)
                    {
                        // Display Form
                        this.TopMost = true;
                        // TopMost and TopLevel keep the dialog above other windows while it waits
                        // modally.
                        this.TopLevel = true;
                        // ShowDialog blocks until a button handler sets DialogResult and closes
                        // the form, and that value is returned.
                        if (owner == null)
                            return ShowDialog();
                        return ShowDialog(owner);
                    }
                }
                // Reached when the matrix is not ready or the position test fails.
                return DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Includes the invalid-enum exceptions thrown above, which therefore appear to
                // callers as Cancel.
                Log.CLog.Log.AddException(m_LogType, ex);
                return DialogResult.Cancel;
            }
        }
        #endregion



        #region Select Btn
        /// <summary>
        /// Records the button to focus and starts a short-lived thread that posts the focus call
        /// back later. The delay gives ShowDialog, called after this in ShowCore, time to display
        /// the form.
        /// </summary>
        private void SelectBtn(Control _BtnToFocus)
        {
            try
            {
                m_controlToFocus = _BtnToFocus;
                // Thread with a 1024-byte maximum stack size running ThSelectBtn; it is started
                // and never joined.
                Thread th = new Thread(ThSelectBtn, 1024);
                th.Start();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Runs on the helper thread: it waits, then hands the focus work to
        /// StaticMatrixFunction.DoBeginInvoke rather than touching the control from this thread.
        /// </summary>
        private void ThSelectBtn()
        {
            try
            {
                // The 100 ms pause lets the modal dialog appear, because focus set before the form
                // is visible does not stick.
                Thread.Sleep(100);
                // DoBeginInvoke posts SetFocusToControl without waiting, so the helper thread ends
                // right after.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(SetFocusToControl), new object[0]);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Only the most recent SelectBtn target is kept; a second call before the posted focus
        /// runs replaces the first.
        /// </summary>
        Control m_controlToFocus;
        /// <summary>
        /// Focuses the button saved by SelectBtn; exceptions are logged.
        /// </summary>
        private void SetFocusToControl()
        {
            try
            {
                // Throws if SelectBtn was never called, and the catch logs it.
                m_controlToFocus.Focus();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Change culture
        /// <summary>
        /// Button captions come from the JallaDex resource manager. All Cancel buttons use the key
        /// NOT_OK, and the two Yes, No and Retry pairs share their keys.
        /// </summary>
        public void ChangeLanguage()
        {
            pOkbOk.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
            pOkCancelbOk.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
            pOkCancelbCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            pRetCanbCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            pRetCanbRetry.Text = JallaDex.JallaDex.RsxMgr.GetString("RETRY");
            pYesNobNo.Text = JallaDex.JallaDex.RsxMgr.GetString("NO");
            pYesNobYes.Text = JallaDex.JallaDex.RsxMgr.GetString("YES");
            pYesNoCanbNo.Text = JallaDex.JallaDex.RsxMgr.GetString("NO");
            pYesNoCanbYes.Text = JallaDex.JallaDex.RsxMgr.GetString("YES");
            pYesNoCanbCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            pAbortbIgnore.Text = JallaDex.JallaDex.RsxMgr.GetString("IGNORE");
            pAbortbRetry.Text = JallaDex.JallaDex.RsxMgr.GetString("RETRY");
            pAbortbAbort.Text = JallaDex.JallaDex.RsxMgr.GetString("ABORT");
        }
        #endregion

        #region Change color
        /// <summary>
        /// Hands the form to TorvoLinSystemColor.InitializeColor; any failure is swallowed.
        /// ShowCore later overwrites the colours from the static settings.
        /// </summary>
        public void ChangeColor()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch
            {
                
            }
        }
		#endregion 
		
        
        #region Membre de System.Windows.Forms.Form
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, then the base form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        // Private Require Variable
        private PictureBox pbIcon;
        /// <summary>
        /// Image list created by the designer.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Panel holding the OK button; each button set has its own panel, and ShowCore shows
        /// exactly one.
        /// </summary>
        private System.Windows.Forms.Panel pOK;
        /// <summary>
        /// Panel with OK and Cancel.
        /// </summary>
        private System.Windows.Forms.Panel pOkCancel;
        /// <summary>
        /// Panel with Retry and Cancel.
        /// </summary>
        private System.Windows.Forms.Panel pRetCan;
        /// <summary>
        /// Panel with Yes and No.
        /// </summary>
        private System.Windows.Forms.Panel pYesNo;
        /// <summary>
        /// Panel with Yes, No and Cancel.
        /// </summary>
        private System.Windows.Forms.Panel pYesNoCan;
        /// <summary>
        /// Panel with Abort, Retry and Ignore.
        /// </summary>
        private System.Windows.Forms.Panel pAbort;
        /// <summary>
        /// AutoSize message label whose size sets the form size in ShowCore.
        /// </summary>
        private System.Windows.Forms.Label lMessage;
        /// <summary>
        /// Primary screen height and summed width of all screens, computed in the constructor.
        /// </summary>
        private Size ScreenSize;
        /// <summary>
        /// Combined screen width divided by 1280, narrowed to a byte.
        /// </summary>
        private byte nbScreen;
        /// <summary>
        /// Fill-docked panel inside pnlControls holding the label, icon and every button panel.
        /// </summary>
        private System.Windows.Forms.Panel pWorkingZone;



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			this.pbIcon = new System.Windows.Forms.PictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.pOK = new System.Windows.Forms.Panel();
			this.pOkbOk = new LorviDor.IpdButton();
			this.pOkCancel = new System.Windows.Forms.Panel();
			this.pOkCancelbCancel = new LorviDor.IpdButton();
			this.pOkCancelbOk = new LorviDor.IpdButton();
			this.lMessage = new System.Windows.Forms.Label();
			this.pYesNo = new System.Windows.Forms.Panel();
			this.pYesNobNo = new LorviDor.IpdButton();
			this.pYesNobYes = new LorviDor.IpdButton();
			this.pRetCan = new System.Windows.Forms.Panel();
			this.pRetCanbCancel = new LorviDor.IpdButton();
			this.pRetCanbRetry = new LorviDor.IpdButton();
			this.pYesNoCan = new System.Windows.Forms.Panel();
			this.pYesNoCanbCancel = new LorviDor.IpdButton();
			this.pYesNoCanbYes = new LorviDor.IpdButton();
			this.pYesNoCanbNo = new LorviDor.IpdButton();
			this.pAbort = new System.Windows.Forms.Panel();
			this.pAbortbIgnore = new LorviDor.IpdButton();
			this.pAbortbAbort = new LorviDor.IpdButton();
			this.pAbortbRetry = new LorviDor.IpdButton();
			this.pWorkingZone = new System.Windows.Forms.Panel();
			this.pnlControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
			this.pOK.SuspendLayout();
			this.pOkCancel.SuspendLayout();
			this.pYesNo.SuspendLayout();
			this.pRetCan.SuspendLayout();
			this.pYesNoCan.SuspendLayout();
			this.pAbort.SuspendLayout();
			this.pWorkingZone.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.pWorkingZone);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(436, 108);
			// 
			// pbIcon
			// 
			this.pbIcon.Location = new System.Drawing.Point(8, 8);
			this.pbIcon.Name = "pbIcon";
			this.pbIcon.Size = new System.Drawing.Size(32, 32);
			this.pbIcon.TabIndex = 0;
			this.pbIcon.TabStop = false;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pOK
			// 
			this.pOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pOK.Controls.Add(this.pOkbOk);
			this.pOK.Location = new System.Drawing.Point(336, 57);
			this.pOK.Name = "pOK";
			this.pOK.Size = new System.Drawing.Size(88, 40);
			this.pOK.TabIndex = 1;
			// 
			// pOkbOk
			// 
			this.pOkbOk.AutoCheck = false;
			this.pOkbOk.AutoPaintButton = true;
			this.pOkbOk.BackColor = System.Drawing.Color.Transparent;
			this.pOkbOk.ButtonColorFrom = System.Drawing.Color.White;
			this.pOkbOk.ButtonColorTo = System.Drawing.Color.Gray;
			this.pOkbOk.Checked = false;
			this.pOkbOk.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pOkbOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pOkbOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pOkbOk.ForeColorButton = System.Drawing.Color.Black;
			this.pOkbOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pOkbOk.IndexImageChecked = -1;
			this.pOkbOk.IndexImageDisable = -1;
			this.pOkbOk.IndexImageEnable = -1;
			this.pOkbOk.IndexImageMouseHover = -1;
			this.pOkbOk.LinkSurroundToAutoCheck = false;
			this.pOkbOk.Location = new System.Drawing.Point(23, 10);
			this.pOkbOk.MyImageList = null;
			this.pOkbOk.Name = "pOkbOk";
			this.pOkbOk.RadiusButton = 2F;
			this.pOkbOk.ResizeSurroundedButton = 4;
			this.pOkbOk.ShowFocus = true;
			this.pOkbOk.Size = new System.Drawing.Size(60, 20);
			this.pOkbOk.SpaceSeparator = false;
			this.pOkbOk.Surround = false;
			this.pOkbOk.SurroundAllow = false;
			this.pOkbOk.SurroundColor = System.Drawing.Color.Empty;
			this.pOkbOk.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pOkbOk.TabIndex = 8;
			this.pOkbOk.Text = "Ok";
			this.pOkbOk.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pOkbOk.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pOkbOk.TextButton = "Ok";
			this.pOkbOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pOkbOk.Click += new System.EventHandler(this.pOkbOk_Click);
			// 
			// pOkCancel
			// 
			this.pOkCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pOkCancel.Controls.Add(this.pOkCancelbCancel);
			this.pOkCancel.Controls.Add(this.pOkCancelbOk);
			this.pOkCancel.Location = new System.Drawing.Point(256, 60);
			this.pOkCancel.Name = "pOkCancel";
			this.pOkCancel.Size = new System.Drawing.Size(176, 40);
			this.pOkCancel.TabIndex = 2;
			// 
			// pOkCancelbCancel
			// 
			this.pOkCancelbCancel.AutoCheck = false;
			this.pOkCancelbCancel.AutoPaintButton = true;
			this.pOkCancelbCancel.BackColor = System.Drawing.Color.Transparent;
			this.pOkCancelbCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.pOkCancelbCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.pOkCancelbCancel.Checked = false;
			this.pOkCancelbCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pOkCancelbCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pOkCancelbCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pOkCancelbCancel.ForeColorButton = System.Drawing.Color.Black;
			this.pOkCancelbCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pOkCancelbCancel.IndexImageChecked = -1;
			this.pOkCancelbCancel.IndexImageDisable = -1;
			this.pOkCancelbCancel.IndexImageEnable = -1;
			this.pOkCancelbCancel.IndexImageMouseHover = -1;
			this.pOkCancelbCancel.LinkSurroundToAutoCheck = false;
			this.pOkCancelbCancel.Location = new System.Drawing.Point(96, 8);
			this.pOkCancelbCancel.MyImageList = null;
			this.pOkCancelbCancel.Name = "pOkCancelbCancel";
			this.pOkCancelbCancel.RadiusButton = 2F;
			this.pOkCancelbCancel.ResizeSurroundedButton = 4;
			this.pOkCancelbCancel.ShowFocus = true;
			this.pOkCancelbCancel.Size = new System.Drawing.Size(60, 20);
			this.pOkCancelbCancel.SpaceSeparator = false;
			this.pOkCancelbCancel.Surround = false;
			this.pOkCancelbCancel.SurroundAllow = false;
			this.pOkCancelbCancel.SurroundColor = System.Drawing.Color.Empty;
			this.pOkCancelbCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pOkCancelbCancel.TabIndex = 1;
			this.pOkCancelbCancel.Text = "Cancel";
			this.pOkCancelbCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pOkCancelbCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pOkCancelbCancel.TextButton = "Cancel";
			this.pOkCancelbCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pOkCancelbCancel.Click += new System.EventHandler(this.pOkCancelbCancel_Click);
			// 
			// pOkCancelbOk
			// 
			this.pOkCancelbOk.AutoCheck = false;
			this.pOkCancelbOk.AutoPaintButton = true;
			this.pOkCancelbOk.BackColor = System.Drawing.Color.Transparent;
			this.pOkCancelbOk.ButtonColorFrom = System.Drawing.Color.White;
			this.pOkCancelbOk.ButtonColorTo = System.Drawing.Color.Gray;
			this.pOkCancelbOk.Checked = false;
			this.pOkCancelbOk.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pOkCancelbOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pOkCancelbOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pOkCancelbOk.ForeColorButton = System.Drawing.Color.Black;
			this.pOkCancelbOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pOkCancelbOk.IndexImageChecked = -1;
			this.pOkCancelbOk.IndexImageDisable = -1;
			this.pOkCancelbOk.IndexImageEnable = -1;
			this.pOkCancelbOk.IndexImageMouseHover = -1;
			this.pOkCancelbOk.LinkSurroundToAutoCheck = false;
			this.pOkCancelbOk.Location = new System.Drawing.Point(8, 9);
			this.pOkCancelbOk.MyImageList = null;
			this.pOkCancelbOk.Name = "pOkCancelbOk";
			this.pOkCancelbOk.RadiusButton = 2F;
			this.pOkCancelbOk.ResizeSurroundedButton = 4;
			this.pOkCancelbOk.ShowFocus = true;
			this.pOkCancelbOk.Size = new System.Drawing.Size(60, 20);
			this.pOkCancelbOk.SpaceSeparator = false;
			this.pOkCancelbOk.Surround = false;
			this.pOkCancelbOk.SurroundAllow = false;
			this.pOkCancelbOk.SurroundColor = System.Drawing.Color.Empty;
			this.pOkCancelbOk.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pOkCancelbOk.TabIndex = 0;
			this.pOkCancelbOk.Text = "Ok";
			this.pOkCancelbOk.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pOkCancelbOk.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pOkCancelbOk.TextButton = "Ok";
			this.pOkCancelbOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pOkCancelbOk.Click += new System.EventHandler(this.pOkCancelbOk_Click);
			// 
			// lMessage
			// 
			this.lMessage.AutoSize = true;
			this.lMessage.Location = new System.Drawing.Point(48, 16);
			this.lMessage.Name = "lMessage";
			this.lMessage.Size = new System.Drawing.Size(28, 13);
			this.lMessage.TabIndex = 3;
			this.lMessage.Text = "Test";
			this.lMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pYesNo
			// 
			this.pYesNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pYesNo.Controls.Add(this.pYesNobNo);
			this.pYesNo.Controls.Add(this.pYesNobYes);
			this.pYesNo.Location = new System.Drawing.Point(254, 56);
			this.pYesNo.Name = "pYesNo";
			this.pYesNo.Size = new System.Drawing.Size(176, 40);
			this.pYesNo.TabIndex = 4;
			// 
			// pYesNobNo
			// 
			this.pYesNobNo.AutoCheck = false;
			this.pYesNobNo.AutoPaintButton = true;
			this.pYesNobNo.BackColor = System.Drawing.Color.Transparent;
			this.pYesNobNo.ButtonColorFrom = System.Drawing.Color.White;
			this.pYesNobNo.ButtonColorTo = System.Drawing.Color.Gray;
			this.pYesNobNo.Checked = false;
			this.pYesNobNo.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pYesNobNo.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pYesNobNo.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pYesNobNo.ForeColorButton = System.Drawing.Color.Black;
			this.pYesNobNo.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pYesNobNo.IndexImageChecked = -1;
			this.pYesNobNo.IndexImageDisable = -1;
			this.pYesNobNo.IndexImageEnable = -1;
			this.pYesNobNo.IndexImageMouseHover = -1;
			this.pYesNobNo.LinkSurroundToAutoCheck = false;
			this.pYesNobNo.Location = new System.Drawing.Point(111, 11);
			this.pYesNobNo.MyImageList = null;
			this.pYesNobNo.Name = "pYesNobNo";
			this.pYesNobNo.RadiusButton = 2F;
			this.pYesNobNo.ResizeSurroundedButton = 4;
			this.pYesNobNo.ShowFocus = true;
			this.pYesNobNo.Size = new System.Drawing.Size(60, 20);
			this.pYesNobNo.SpaceSeparator = false;
			this.pYesNobNo.Surround = false;
			this.pYesNobNo.SurroundAllow = false;
			this.pYesNobNo.SurroundColor = System.Drawing.Color.Empty;
			this.pYesNobNo.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pYesNobNo.TabIndex = 12;
			this.pYesNobNo.Text = "No";
			this.pYesNobNo.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pYesNobNo.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pYesNobNo.TextButton = "No";
			this.pYesNobNo.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pYesNobNo.Click += new System.EventHandler(this.pYesNobNo_Click);
			// 
			// pYesNobYes
			// 
			this.pYesNobYes.AutoCheck = false;
			this.pYesNobYes.AutoPaintButton = true;
			this.pYesNobYes.BackColor = System.Drawing.Color.Transparent;
			this.pYesNobYes.ButtonColorFrom = System.Drawing.Color.White;
			this.pYesNobYes.ButtonColorTo = System.Drawing.Color.Gray;
			this.pYesNobYes.Checked = false;
			this.pYesNobYes.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pYesNobYes.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pYesNobYes.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pYesNobYes.ForeColorButton = System.Drawing.Color.Black;
			this.pYesNobYes.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pYesNobYes.IndexImageChecked = -1;
			this.pYesNobYes.IndexImageDisable = -1;
			this.pYesNobYes.IndexImageEnable = -1;
			this.pYesNobYes.IndexImageMouseHover = -1;
			this.pYesNobYes.LinkSurroundToAutoCheck = false;
			this.pYesNobYes.Location = new System.Drawing.Point(46, 11);
			this.pYesNobYes.MyImageList = null;
			this.pYesNobYes.Name = "pYesNobYes";
			this.pYesNobYes.RadiusButton = 2F;
			this.pYesNobYes.ResizeSurroundedButton = 4;
			this.pYesNobYes.ShowFocus = true;
			this.pYesNobYes.Size = new System.Drawing.Size(60, 20);
			this.pYesNobYes.SpaceSeparator = false;
			this.pYesNobYes.Surround = false;
			this.pYesNobYes.SurroundAllow = false;
			this.pYesNobYes.SurroundColor = System.Drawing.Color.Empty;
			this.pYesNobYes.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pYesNobYes.TabIndex = 11;
			this.pYesNobYes.Text = "Yes";
			this.pYesNobYes.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pYesNobYes.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pYesNobYes.TextButton = "Yes";
			this.pYesNobYes.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pYesNobYes.Click += new System.EventHandler(this.pYesNobYes_Click);
			// 
			// pRetCan
			// 
			this.pRetCan.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pRetCan.Controls.Add(this.pRetCanbCancel);
			this.pRetCan.Controls.Add(this.pRetCanbRetry);
			this.pRetCan.Location = new System.Drawing.Point(255, 60);
			this.pRetCan.Name = "pRetCan";
			this.pRetCan.Size = new System.Drawing.Size(176, 40);
			this.pRetCan.TabIndex = 7;
			// 
			// pRetCanbCancel
			// 
			this.pRetCanbCancel.AutoCheck = false;
			this.pRetCanbCancel.AutoPaintButton = true;
			this.pRetCanbCancel.BackColor = System.Drawing.Color.Transparent;
			this.pRetCanbCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.pRetCanbCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.pRetCanbCancel.Checked = false;
			this.pRetCanbCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pRetCanbCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pRetCanbCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pRetCanbCancel.ForeColorButton = System.Drawing.Color.Black;
			this.pRetCanbCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pRetCanbCancel.IndexImageChecked = -1;
			this.pRetCanbCancel.IndexImageDisable = -1;
			this.pRetCanbCancel.IndexImageEnable = -1;
			this.pRetCanbCancel.IndexImageMouseHover = -1;
			this.pRetCanbCancel.LinkSurroundToAutoCheck = false;
			this.pRetCanbCancel.Location = new System.Drawing.Point(109, 9);
			this.pRetCanbCancel.MyImageList = null;
			this.pRetCanbCancel.Name = "pRetCanbCancel";
			this.pRetCanbCancel.RadiusButton = 2F;
			this.pRetCanbCancel.ResizeSurroundedButton = 4;
			this.pRetCanbCancel.ShowFocus = true;
			this.pRetCanbCancel.Size = new System.Drawing.Size(60, 20);
			this.pRetCanbCancel.SpaceSeparator = false;
			this.pRetCanbCancel.Surround = false;
			this.pRetCanbCancel.SurroundAllow = false;
			this.pRetCanbCancel.SurroundColor = System.Drawing.Color.Empty;
			this.pRetCanbCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pRetCanbCancel.TabIndex = 11;
			this.pRetCanbCancel.Text = "Cancel";
			this.pRetCanbCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pRetCanbCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pRetCanbCancel.TextButton = "Cancel";
			this.pRetCanbCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pRetCanbCancel.Click += new System.EventHandler(this.pRetCanbCancel_Click);
			// 
			// pRetCanbRetry
			// 
			this.pRetCanbRetry.AutoCheck = false;
			this.pRetCanbRetry.AutoPaintButton = true;
			this.pRetCanbRetry.BackColor = System.Drawing.Color.Transparent;
			this.pRetCanbRetry.ButtonColorFrom = System.Drawing.Color.White;
			this.pRetCanbRetry.ButtonColorTo = System.Drawing.Color.Gray;
			this.pRetCanbRetry.Checked = false;
			this.pRetCanbRetry.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pRetCanbRetry.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pRetCanbRetry.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pRetCanbRetry.ForeColorButton = System.Drawing.Color.Black;
			this.pRetCanbRetry.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pRetCanbRetry.IndexImageChecked = -1;
			this.pRetCanbRetry.IndexImageDisable = -1;
			this.pRetCanbRetry.IndexImageEnable = -1;
			this.pRetCanbRetry.IndexImageMouseHover = -1;
			this.pRetCanbRetry.LinkSurroundToAutoCheck = false;
			this.pRetCanbRetry.Location = new System.Drawing.Point(43, 9);
			this.pRetCanbRetry.MyImageList = null;
			this.pRetCanbRetry.Name = "pRetCanbRetry";
			this.pRetCanbRetry.RadiusButton = 2F;
			this.pRetCanbRetry.ResizeSurroundedButton = 4;
			this.pRetCanbRetry.ShowFocus = true;
			this.pRetCanbRetry.Size = new System.Drawing.Size(60, 20);
			this.pRetCanbRetry.SpaceSeparator = false;
			this.pRetCanbRetry.Surround = false;
			this.pRetCanbRetry.SurroundAllow = false;
			this.pRetCanbRetry.SurroundColor = System.Drawing.Color.Empty;
			this.pRetCanbRetry.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pRetCanbRetry.TabIndex = 10;
			this.pRetCanbRetry.Text = "Retry";
			this.pRetCanbRetry.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pRetCanbRetry.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pRetCanbRetry.TextButton = "Retry";
			this.pRetCanbRetry.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pRetCanbRetry.Click += new System.EventHandler(this.pRetCanbRetry_Click);
			// 
			// pYesNoCan
			// 
			this.pYesNoCan.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pYesNoCan.Controls.Add(this.pYesNoCanbCancel);
			this.pYesNoCan.Controls.Add(this.pYesNoCanbYes);
			this.pYesNoCan.Controls.Add(this.pYesNoCanbNo);
			this.pYesNoCan.Location = new System.Drawing.Point(167, 59);
			this.pYesNoCan.Name = "pYesNoCan";
			this.pYesNoCan.Size = new System.Drawing.Size(264, 40);
			this.pYesNoCan.TabIndex = 5;
			// 
			// pYesNoCanbCancel
			// 
			this.pYesNoCanbCancel.AutoCheck = false;
			this.pYesNoCanbCancel.AutoPaintButton = true;
			this.pYesNoCanbCancel.BackColor = System.Drawing.Color.Transparent;
			this.pYesNoCanbCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.pYesNoCanbCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.pYesNoCanbCancel.Checked = false;
			this.pYesNoCanbCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pYesNoCanbCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pYesNoCanbCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pYesNoCanbCancel.ForeColorButton = System.Drawing.Color.Black;
			this.pYesNoCanbCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pYesNoCanbCancel.IndexImageChecked = -1;
			this.pYesNoCanbCancel.IndexImageDisable = -1;
			this.pYesNoCanbCancel.IndexImageEnable = -1;
			this.pYesNoCanbCancel.IndexImageMouseHover = -1;
			this.pYesNoCanbCancel.LinkSurroundToAutoCheck = false;
			this.pYesNoCanbCancel.Location = new System.Drawing.Point(198, 11);
			this.pYesNoCanbCancel.MyImageList = null;
			this.pYesNoCanbCancel.Name = "pYesNoCanbCancel";
			this.pYesNoCanbCancel.RadiusButton = 2F;
			this.pYesNoCanbCancel.ResizeSurroundedButton = 4;
			this.pYesNoCanbCancel.ShowFocus = true;
			this.pYesNoCanbCancel.Size = new System.Drawing.Size(60, 20);
			this.pYesNoCanbCancel.SpaceSeparator = false;
			this.pYesNoCanbCancel.Surround = false;
			this.pYesNoCanbCancel.SurroundAllow = false;
			this.pYesNoCanbCancel.SurroundColor = System.Drawing.Color.Empty;
			this.pYesNoCanbCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pYesNoCanbCancel.TabIndex = 12;
			this.pYesNoCanbCancel.Text = "Cancel";
			this.pYesNoCanbCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pYesNoCanbCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pYesNoCanbCancel.TextButton = "Cancel";
			this.pYesNoCanbCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pYesNoCanbCancel.Click += new System.EventHandler(this.pYesNoCanbCancel_Click);
			// 
			// pYesNoCanbYes
			// 
			this.pYesNoCanbYes.AutoCheck = false;
			this.pYesNoCanbYes.AutoPaintButton = true;
			this.pYesNoCanbYes.BackColor = System.Drawing.Color.Transparent;
			this.pYesNoCanbYes.ButtonColorFrom = System.Drawing.Color.White;
			this.pYesNoCanbYes.ButtonColorTo = System.Drawing.Color.Gray;
			this.pYesNoCanbYes.Checked = false;
			this.pYesNoCanbYes.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pYesNoCanbYes.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pYesNoCanbYes.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pYesNoCanbYes.ForeColorButton = System.Drawing.Color.Black;
			this.pYesNoCanbYes.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pYesNoCanbYes.IndexImageChecked = -1;
			this.pYesNoCanbYes.IndexImageDisable = -1;
			this.pYesNoCanbYes.IndexImageEnable = -1;
			this.pYesNoCanbYes.IndexImageMouseHover = -1;
			this.pYesNoCanbYes.LinkSurroundToAutoCheck = false;
			this.pYesNoCanbYes.Location = new System.Drawing.Point(66, 11);
			this.pYesNoCanbYes.MyImageList = null;
			this.pYesNoCanbYes.Name = "pYesNoCanbYes";
			this.pYesNoCanbYes.RadiusButton = 2F;
			this.pYesNoCanbYes.ResizeSurroundedButton = 4;
			this.pYesNoCanbYes.ShowFocus = true;
			this.pYesNoCanbYes.Size = new System.Drawing.Size(60, 20);
			this.pYesNoCanbYes.SpaceSeparator = false;
			this.pYesNoCanbYes.Surround = false;
			this.pYesNoCanbYes.SurroundAllow = false;
			this.pYesNoCanbYes.SurroundColor = System.Drawing.Color.Empty;
			this.pYesNoCanbYes.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pYesNoCanbYes.TabIndex = 10;
			this.pYesNoCanbYes.Text = "Yes";
			this.pYesNoCanbYes.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pYesNoCanbYes.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pYesNoCanbYes.TextButton = "Yes";
			this.pYesNoCanbYes.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pYesNoCanbYes.Click += new System.EventHandler(this.pYesNoCanbYes_Click);
			// 
			// pYesNoCanbNo
			// 
			this.pYesNoCanbNo.AutoCheck = false;
			this.pYesNoCanbNo.AutoPaintButton = true;
			this.pYesNoCanbNo.BackColor = System.Drawing.Color.Transparent;
			this.pYesNoCanbNo.ButtonColorFrom = System.Drawing.Color.White;
			this.pYesNoCanbNo.ButtonColorTo = System.Drawing.Color.Gray;
			this.pYesNoCanbNo.Checked = false;
			this.pYesNoCanbNo.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pYesNoCanbNo.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pYesNoCanbNo.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pYesNoCanbNo.ForeColorButton = System.Drawing.Color.Black;
			this.pYesNoCanbNo.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pYesNoCanbNo.IndexImageChecked = -1;
			this.pYesNoCanbNo.IndexImageDisable = -1;
			this.pYesNoCanbNo.IndexImageEnable = -1;
			this.pYesNoCanbNo.IndexImageMouseHover = -1;
			this.pYesNoCanbNo.LinkSurroundToAutoCheck = false;
			this.pYesNoCanbNo.Location = new System.Drawing.Point(132, 11);
			this.pYesNoCanbNo.MyImageList = null;
			this.pYesNoCanbNo.Name = "pYesNoCanbNo";
			this.pYesNoCanbNo.RadiusButton = 2F;
			this.pYesNoCanbNo.ResizeSurroundedButton = 4;
			this.pYesNoCanbNo.ShowFocus = true;
			this.pYesNoCanbNo.Size = new System.Drawing.Size(60, 20);
			this.pYesNoCanbNo.SpaceSeparator = false;
			this.pYesNoCanbNo.Surround = false;
			this.pYesNoCanbNo.SurroundAllow = false;
			this.pYesNoCanbNo.SurroundColor = System.Drawing.Color.Empty;
			this.pYesNoCanbNo.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pYesNoCanbNo.TabIndex = 11;
			this.pYesNoCanbNo.Text = "No";
			this.pYesNoCanbNo.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pYesNoCanbNo.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pYesNoCanbNo.TextButton = "No";
			this.pYesNoCanbNo.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pYesNoCanbNo.Click += new System.EventHandler(this.pYesNoCanbNo_Click);
			// 
			// pAbort
			// 
			this.pAbort.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pAbort.Controls.Add(this.pAbortbIgnore);
			this.pAbort.Controls.Add(this.pAbortbAbort);
			this.pAbort.Controls.Add(this.pAbortbRetry);
			this.pAbort.Location = new System.Drawing.Point(-34, 57);
			this.pAbort.Name = "pAbort";
			this.pAbort.Size = new System.Drawing.Size(464, 40);
			this.pAbort.TabIndex = 6;
			// 
			// pAbortbIgnore
			// 
			this.pAbortbIgnore.AutoCheck = false;
			this.pAbortbIgnore.AutoPaintButton = true;
			this.pAbortbIgnore.BackColor = System.Drawing.Color.Transparent;
			this.pAbortbIgnore.ButtonColorFrom = System.Drawing.Color.White;
			this.pAbortbIgnore.ButtonColorTo = System.Drawing.Color.Gray;
			this.pAbortbIgnore.Checked = false;
			this.pAbortbIgnore.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pAbortbIgnore.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pAbortbIgnore.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pAbortbIgnore.ForeColorButton = System.Drawing.Color.Black;
			this.pAbortbIgnore.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pAbortbIgnore.IndexImageChecked = -1;
			this.pAbortbIgnore.IndexImageDisable = -1;
			this.pAbortbIgnore.IndexImageEnable = -1;
			this.pAbortbIgnore.IndexImageMouseHover = -1;
			this.pAbortbIgnore.LinkSurroundToAutoCheck = false;
			this.pAbortbIgnore.Location = new System.Drawing.Point(400, 10);
			this.pAbortbIgnore.MyImageList = null;
			this.pAbortbIgnore.Name = "pAbortbIgnore";
			this.pAbortbIgnore.RadiusButton = 2F;
			this.pAbortbIgnore.ResizeSurroundedButton = 4;
			this.pAbortbIgnore.ShowFocus = true;
			this.pAbortbIgnore.Size = new System.Drawing.Size(60, 20);
			this.pAbortbIgnore.SpaceSeparator = false;
			this.pAbortbIgnore.Surround = false;
			this.pAbortbIgnore.SurroundAllow = false;
			this.pAbortbIgnore.SurroundColor = System.Drawing.Color.Empty;
			this.pAbortbIgnore.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pAbortbIgnore.TabIndex = 11;
			this.pAbortbIgnore.Text = "Ignore";
			this.pAbortbIgnore.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pAbortbIgnore.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pAbortbIgnore.TextButton = "Ignore";
			this.pAbortbIgnore.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pAbortbIgnore.Click += new System.EventHandler(this.pAbortbIgnore_Click);
			// 
			// pAbortbAbort
			// 
			this.pAbortbAbort.AutoCheck = false;
			this.pAbortbAbort.AutoPaintButton = true;
			this.pAbortbAbort.BackColor = System.Drawing.Color.Transparent;
			this.pAbortbAbort.ButtonColorFrom = System.Drawing.Color.White;
			this.pAbortbAbort.ButtonColorTo = System.Drawing.Color.Gray;
			this.pAbortbAbort.Checked = false;
			this.pAbortbAbort.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pAbortbAbort.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pAbortbAbort.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pAbortbAbort.ForeColorButton = System.Drawing.Color.Black;
			this.pAbortbAbort.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pAbortbAbort.IndexImageChecked = -1;
			this.pAbortbAbort.IndexImageDisable = -1;
			this.pAbortbAbort.IndexImageEnable = -1;
			this.pAbortbAbort.IndexImageMouseHover = -1;
			this.pAbortbAbort.LinkSurroundToAutoCheck = false;
			this.pAbortbAbort.Location = new System.Drawing.Point(268, 10);
			this.pAbortbAbort.MyImageList = null;
			this.pAbortbAbort.Name = "pAbortbAbort";
			this.pAbortbAbort.RadiusButton = 2F;
			this.pAbortbAbort.ResizeSurroundedButton = 4;
			this.pAbortbAbort.ShowFocus = true;
			this.pAbortbAbort.Size = new System.Drawing.Size(60, 20);
			this.pAbortbAbort.SpaceSeparator = false;
			this.pAbortbAbort.Surround = false;
			this.pAbortbAbort.SurroundAllow = false;
			this.pAbortbAbort.SurroundColor = System.Drawing.Color.Empty;
			this.pAbortbAbort.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pAbortbAbort.TabIndex = 9;
			this.pAbortbAbort.Text = "Abort";
			this.pAbortbAbort.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pAbortbAbort.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pAbortbAbort.TextButton = "Abort";
			this.pAbortbAbort.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pAbortbAbort.Click += new System.EventHandler(this.pAbortbAbort_Click);
			// 
			// pAbortbRetry
			// 
			this.pAbortbRetry.AutoCheck = false;
			this.pAbortbRetry.AutoPaintButton = true;
			this.pAbortbRetry.BackColor = System.Drawing.Color.Transparent;
			this.pAbortbRetry.ButtonColorFrom = System.Drawing.Color.White;
			this.pAbortbRetry.ButtonColorTo = System.Drawing.Color.Gray;
			this.pAbortbRetry.Checked = false;
			this.pAbortbRetry.CheckedState = LorviDor.IpdButton.enumCheckState.CentralColor;
			this.pAbortbRetry.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pAbortbRetry.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pAbortbRetry.ForeColorButton = System.Drawing.Color.Black;
			this.pAbortbRetry.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.pAbortbRetry.IndexImageChecked = -1;
			this.pAbortbRetry.IndexImageDisable = -1;
			this.pAbortbRetry.IndexImageEnable = -1;
			this.pAbortbRetry.IndexImageMouseHover = -1;
			this.pAbortbRetry.LinkSurroundToAutoCheck = false;
			this.pAbortbRetry.Location = new System.Drawing.Point(334, 10);
			this.pAbortbRetry.MyImageList = null;
			this.pAbortbRetry.Name = "pAbortbRetry";
			this.pAbortbRetry.RadiusButton = 2F;
			this.pAbortbRetry.ResizeSurroundedButton = 4;
			this.pAbortbRetry.ShowFocus = true;
			this.pAbortbRetry.Size = new System.Drawing.Size(60, 20);
			this.pAbortbRetry.SpaceSeparator = false;
			this.pAbortbRetry.Surround = false;
			this.pAbortbRetry.SurroundAllow = false;
			this.pAbortbRetry.SurroundColor = System.Drawing.Color.Empty;
			this.pAbortbRetry.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundSurround;
			this.pAbortbRetry.TabIndex = 10;
			this.pAbortbRetry.Text = "Retry";
			this.pAbortbRetry.TextAjust = LorviDor.IpdButton.enumTextAjust.TextImage_Exact;
			this.pAbortbRetry.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.pAbortbRetry.TextButton = "Retry";
			this.pAbortbRetry.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.pAbortbRetry.Click += new System.EventHandler(this.pAbortbRetry_Click);
			// 
			// pWorkingZone
			// 
			this.pWorkingZone.Controls.Add(this.pOkCancel);
			this.pWorkingZone.Controls.Add(this.pRetCan);
			this.pWorkingZone.Controls.Add(this.pYesNoCan);
			this.pWorkingZone.Controls.Add(this.pYesNo);
			this.pWorkingZone.Controls.Add(this.lMessage);
			this.pWorkingZone.Controls.Add(this.pbIcon);
			this.pWorkingZone.Controls.Add(this.pOK);
			this.pWorkingZone.Controls.Add(this.pAbort);
			this.pWorkingZone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pWorkingZone.Location = new System.Drawing.Point(0, 0);
			this.pWorkingZone.Name = "pWorkingZone";
			this.pWorkingZone.Size = new System.Drawing.Size(436, 108);
			this.pWorkingZone.TabIndex = 7;
			// 
			// ZensaRo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(441, 131);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(110, 105);
			this.Name = "ZensaRo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Form1";
			this.pnlControls.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
			this.pOK.ResumeLayout(false);
			this.pOkCancel.ResumeLayout(false);
			this.pYesNo.ResumeLayout(false);
			this.pRetCan.ResumeLayout(false);
			this.pYesNoCan.ResumeLayout(false);
			this.pAbort.ResumeLayout(false);
			this.pWorkingZone.ResumeLayout(false);
			this.pWorkingZone.PerformLayout();
			this.ResumeLayout(false);

		}
        #endregion



        #region Button Event

        /// <summary>
        /// Each click handler stores its result in DialogResult and closes the form, which ends
        /// ShowDialog in ShowCore and makes that value its return.
        /// </summary>
        private void pOkbOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Result for the lone OK button, also triggered by Escape through CancelButton.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Cancel in the OK/Cancel set, which is also its Escape target.
        /// </summary>
        private void pOkCancelbCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned to the caller as Cancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// OK in the OK/Cancel set.
        /// </summary>
        private void pOkCancelbOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Cancel in the Retry/Cancel set, also its Escape target.
        /// </summary>
        private void pRetCanbCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as Cancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Retry in the Retry/Cancel set.
        /// </summary>
        private void pRetCanbRetry_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as Retry.
                this.DialogResult = DialogResult.Retry;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Yes in the Yes/No set.
        /// </summary>
        private void pYesNobYes_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as Yes.
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// No in the Yes/No set.
        /// </summary>
        private void pYesNobNo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as No.
                this.DialogResult = DialogResult.No;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// No in the Yes/No/Cancel set.
        /// </summary>
        private void pYesNoCanbNo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as No.
                this.DialogResult = DialogResult.No;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Yes in the Yes/No/Cancel set.
        /// </summary>
        private void pYesNoCanbYes_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as Yes.
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Cancel in the Yes/No/Cancel set, which is also its Escape target.
        /// </summary>
        private void pYesNoCanbCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as Cancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Ignore in the Abort/Retry/Ignore set.
        /// </summary>
        private void pAbortbIgnore_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as Ignore.
                this.DialogResult = DialogResult.Ignore;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Retry in the Abort/Retry/Ignore set.
        /// </summary>
        private void pAbortbRetry_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as Retry.
                this.DialogResult = DialogResult.Retry;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Abort in the Abort/Retry/Ignore set.
        /// </summary>
        private void pAbortbAbort_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returned as Abort.
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Button fields wired in InitializeComponent. Their captions are replaced by
        /// ChangeLanguage, and their designer DialogResult is None, so only the click handlers set
        /// the result.
        /// </summary>
        private LorviDor.IpdButton pOkbOk;
        private LorviDor.IpdButton pOkCancelbOk;
        private LorviDor.IpdButton pOkCancelbCancel;
        private LorviDor.IpdButton pAbortbIgnore;
        private LorviDor.IpdButton pAbortbRetry;
        private LorviDor.IpdButton pAbortbAbort;
        private LorviDor.IpdButton pYesNoCanbYes;
        private LorviDor.IpdButton pYesNoCanbCancel;
        private LorviDor.IpdButton pYesNoCanbNo;
        private LorviDor.IpdButton pYesNobYes;
        private LorviDor.IpdButton pRetCanbCancel;
        private LorviDor.IpdButton pRetCanbRetry;
        private LorviDor.IpdButton pYesNobNo;
    }
}
