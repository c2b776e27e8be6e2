using System;
using RenlaNix;

namespace ScreenManager
{

    /// <summary>
    /// This class manage the screens.
    /// </summary>
	public class ScreenManager
	{
        #region Constants
        public const double RES5_4 = 1280.0 / 1024.0;
        public const double RES4_3 = 1024.0 / 768.0;
        public const double RES16_9 = 1280.0 / 720.0;
        public const double RES16_10 = 1440.0 / 900.0;
        #endregion
        #region Private Attributes

        private static int m_LogType = 151;
        #endregion

        #region Public Attributes

        /// <summary>
        /// Represent the type of the screen configuration.
        /// </summary>
        private static CIPRemoteConstants.ScreenMode s_DualScreenMode = CIPRemoteConstants.ScreenMode.ScreenDuplicate;

        /// <summary>
        /// True if the IHM of the program are resizable (multi screen option activated). False otherwise.
        /// </summary>
        private static bool s_Resizable = true;

        /// <summary>
        /// Number of screens currently configured on the computer.
        /// </summary>
		private static int m_NbScreen = 1;
        /// <summary>
        /// The size of the first screen.
        /// </summary>
        private static int m_ScreenWidth = 1280;
        /// <summary>
        /// The size of all screens, it is the total size width.
        /// </summary>
        private static int m_TotalWidth = 1280;

        /// <summary>
        /// Thie real work area of the firts screen (not counted hiden area like task bar ...
        /// </summary>
        private static System.Drawing.Size m_RealWorkArea = new System.Drawing.Size(1280,1024);

        /// <summary>
        /// Static initializers run in textual order, so this instance is built after the fields
        /// above already hold their defaults. The constructor therefore sees s_Resizable as true.
        /// Setting S_Resizable or S_DualScreenMode later does not recompute the measured values.
        /// </summary>
        public static ScreenManager s_screenManager = new ScreenManager();
        #endregion

        #region Property
        /// <summary>
        /// Get or set the type of the screen configuration.
        /// </summary>
        public static CIPRemoteConstants.ScreenMode S_DualScreenMode
        {
            get
            {
                return s_DualScreenMode;
            }
            set
            {
                s_DualScreenMode = value;
            }
        }

        /// <summary>
        /// Get or set a value that indicate if the IHM of the program are resizable (multi screen option activated). False otherwise.
        /// </summary>
        public static bool S_Resizable
        {
            get
            {
                return s_Resizable;
            }
            set
            {
                s_Resizable = value;
            }
        }
        /// <summary>
        /// Return the max size of all screens.
        /// </summary>
        public System.Drawing.Size MaxSize
        {
            get
            {
                // The width covers all screens, but the height is taken only from the primary
                // screen.
                return new System.Drawing.Size(m_TotalWidth,System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
            }
        }

        /// <summary>
        /// Get the first screen size.
        /// </summary>
        public static int ScreenWidth
        {
            get
            {
                return m_ScreenWidth;
            }
        }

        /// <summary>
        /// Get the first screen height.
        /// </summary>
        public static int ScreenHeight
        {
            get
            {
                return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            }
        }


        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Constructor.
        /// Initialize the properties.
        /// </summary>
        public ScreenManager()
		{
            try
            {
                // With resizing on, every attached screen counts. Otherwise only ScreenDual uses
                // them all, and the other modes treat the layout as one screen.
                if (s_Resizable)
                {
					m_NbScreen = System.Windows.Forms.Screen.AllScreens.Length;
				}
				else
				{
                    switch (s_DualScreenMode)
                    {
						case CIPRemoteConstants.ScreenMode.LeftScreen:
						case CIPRemoteConstants.ScreenMode.RightScreen:
						case CIPRemoteConstants.ScreenMode.ScreenDuplicate:
						{
							m_NbScreen = 1;
							break;
						}
						case CIPRemoteConstants.ScreenMode.ScreenDual:
						{
							m_NbScreen = System.Windows.Forms.Screen.AllScreens.Length;
							break;
						}
					}
				}

                // When the system reports one screen, that screen may be several monitors merged
                // into one wide desktop. The count is then taken from the aspect ratio, and this
                // replaces the mode-based value set above.
                if(System.Windows.Forms.Screen.AllScreens.Length == 1)					
                {
                    m_NbScreen = GetRealNumberOfScreen();
					// Each monitor is assumed equally wide, so 2560 / 2 = 1280. The count is at
					// least 1, so this never divides by zero.
					m_ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width/ m_NbScreen;
				}
				else
				{
					m_ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
				}
				// The sum of all screen widths, for example 1280 + 1920 = 3200. It assumes the
				// screens sit side by side with none stacked vertically.
				m_TotalWidth = 0;
					
				for(int i = 0; i < System.Windows.Forms.Screen.AllScreens.Length; i++)
				{
					m_TotalWidth += System.Windows.Forms.Screen.AllScreens[i].Bounds.Width;
				}
				// This starts as the full primary bounds, taskbar included. The placement methods
				// replace it with FormMatrix's size when they run.
				m_RealWorkArea = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size;

				Log.CLog.Log.AddLog(m_LogType, "Nb Screen : "+ m_NbScreen.ToString());
				Log.CLog.Log.AddLog(m_LogType, "Screen Width : " + m_ScreenWidth.ToString());
				Log.CLog.Log.AddLog(m_LogType, "Total Width : " + m_TotalWidth.ToString());
                Log.CLog.Log.AddLog(m_LogType, "Real Work Area : " + m_RealWorkArea.ToString());
            }
            catch(Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }            
		}

        #endregion

        #region Private Methodes

        private int GetRealNumberOfScreen()
        {
            int Number = 1;
            try
            {
                // The ratio is compared to whole multiples within a small tolerance, so a
                // 2560x1024 desktop gives 2.5, which is 2 * RES5_4 and yields 2 screens. A ratio
                // that is not a whole multiple, such as one from 1366x768, keeps the default of 1.
                double currentRes = (double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width/ (double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                // A single standard ratio means one real monitor. 1280x1024 gives 1.25, which
                // equals RES5_4, so the count stays 1.
                if (currentRes != RES4_3 && currentRes != RES16_9 && currentRes != RES16_10 && currentRes != RES5_4)
                {
                    // The ratios are tried in this order and the first exact multiple wins, so
                    // reordering them can change the count for ratios that divide by more than one
                    // of them.
                    if (IsWholeMultiple(currentRes, RES16_9))
                    {
                        // Only whole multiples reach here, so rounding gives the whole number of
                        // side-by-side monitors.
                        Number = (int)Math.Round(currentRes / RES16_9);
                    }
                    else if (IsWholeMultiple(currentRes, RES16_10))
                    {
                        Number = (int)Math.Round(currentRes / RES16_10);
                    }
                    else if (IsWholeMultiple(currentRes, RES4_3))
                    {
                        Number = (int)Math.Round(currentRes / RES4_3);
                    }
                    else if (IsWholeMultiple(currentRes, RES5_4))
                    {
                        Number = (int)Math.Round(currentRes / RES5_4);
                    }                    
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return Number;
        }

        private static bool IsWholeMultiple(double _ratio, double _unit)
        {
            double count = _ratio / _unit;
            return Math.Abs(count - Math.Round(count)) < 1e-9;
        }
        /// <summary>
        /// Return the central point of the first screen of a form with a given size.
        /// </summary>			
		public static System.Drawing.Point GetCenterOnFirstScreen(int _Width, int _Height)
		{
            try
            {
                int width;
                int height;
                int x = 0;
                int y = 0;

                width = _Width;
                height = _Height;

                // A requested width wider than the first screen is halved before halving again.
                // The result is half of the given size, an offset, not a screen position.
                if (width > m_ScreenWidth)
                {
                    width = width / 2;
                }

                x = width / 2;
                y = height / 2;

                return new System.Drawing.Point(x, y);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return new System.Drawing.Point(0, 0);
            }
		}

        /// <summary>
        /// We get the location of the matrix
        /// </summary>
        /// <returns>The location</returns>
		public static System.Drawing.Point GetMatrixLocation()
		{
			System.Drawing.Point matrixLocation = new System.Drawing.Point(0,0);
            try
            {


				// Only a fixed RightScreen layout moves the main window by one screen width, for
				// example to (1280, 0). Every other case stays at (0,0).
				if (!s_Resizable)
				{
                    switch (s_DualScreenMode)
                    {						
						case CIPRemoteConstants.ScreenMode.RightScreen:
						{
							matrixLocation = new System.Drawing.Point(m_ScreenWidth, 0);
							break;
						}
					}
				}
			}
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
			return matrixLocation;
		}

        /// <summary>
        /// We get the size of the matrix
        /// </summary>
        /// <returns>The size</returns>
		public static System.Drawing.Size GetMatrixSize()
		{
			System.Drawing.Size matrixSize = new System.Drawing.Size();
            try
            {
				// Fixed ScreenDual, and any resizable layout, span every screen's width. The other
				// fixed modes use one screen's width. The height is always the primary screen's
				// height.
				if (!s_Resizable)
				{
                    switch (s_DualScreenMode)
                    {
						case CIPRemoteConstants.ScreenMode.ScreenDual:
						{
							matrixSize =  new System.Drawing.Size(m_TotalWidth, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
							break;
						}
						case CIPRemoteConstants.ScreenMode.LeftScreen:
						case CIPRemoteConstants.ScreenMode.RightScreen:
						case CIPRemoteConstants.ScreenMode.ScreenDuplicate:
						{
							matrixSize =  new System.Drawing.Size(m_ScreenWidth, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
							break;
						}
						default:
						{
							matrixSize =  new System.Drawing.Size(m_ScreenWidth, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
							break;
						}			
					}
				}
				else
				{
                    matrixSize = new System.Drawing.Size(m_TotalWidth, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
				}
			}
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
			return matrixSize;
		}

        #endregion

        #region Methodes

        /// <summary>
        /// Locate the given form on the center of the screen.
        /// It will be deprecated. Please use ScreenManager::SetFormLocation().
        /// </summary>			
        public static void CenterFormOnFirstScreen(System.Windows.Forms.Form _frm)
        {
            try
            {
                if (StaticMatrixFunction.FormMatrix != null)
                {
                    if (StaticMatrixFunction.FormMatrix.WindowState != System.Windows.Forms.FormWindowState.Minimized)
                    {
                        // FormMatrix's size becomes the work area used for clamping, unless the
                        // window is minimized.
                        m_RealWorkArea = StaticMatrixFunction.FormMatrix.Size;
                    }
                }
                _frm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                System.Drawing.Point screenLocation = new System.Drawing.Point();
                System.Drawing.Point FormMatrixLocation = new System.Drawing.Point(0, 0);

                // FormMatrixLocation is always (0,0) here, so the form is centred on the first
                // screen only. It is then clamped like the other placement methods.
                screenLocation.X = FormMatrixLocation.X + (m_ScreenWidth / 2) - (_frm.Width / 2);
                screenLocation.Y = FormMatrixLocation.Y + (ScreenHeight / 2) - (_frm.Height / 2);
                if (screenLocation.X < 0)
                {
                    screenLocation.X = 10;
                }
                if (screenLocation.Y < 0)
                {
                    screenLocation.Y = 10;
                }

                if (screenLocation.X + _frm.Width > m_RealWorkArea.Width)
                {
                    screenLocation.X = m_RealWorkArea.Width - 10 - _frm.Width;
                }
                if (screenLocation.Y + _frm.Height > m_RealWorkArea.Height)
                {
                    screenLocation.Y = m_RealWorkArea.Height - 10 - _frm.Height;
                }

                _frm.Location = screenLocation;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Locate the given form on the center of its father.
        /// </summary>
        /// <remarks>Don't call this method for a first form opening.
        /// Use ScreenManager::Set to the place the desired for the first form opening</remarks>
        /// <param name="_frm">The form to locate</param>
        public static void SetFormLocation(System.Windows.Forms.Form _frm)
        {
            try
            {
                System.Windows.Forms.Control parentCtrl = null;
                // Without a parent, the dialog is centred over FormMatrix. Otherwise it is centred
                // over the top of the parent chain.
                if (_frm.Parent == null)
                {
                    // If no parent, use the FormMatrix
                    parentCtrl = StaticMatrixFunction.FormMatrix;
                }
                else
                {
                    parentCtrl = getTopParent(_frm.Parent);
                }
                SetFormLocation(_frm, parentCtrl);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Locate the given form on the center of the given father form
        /// </summary>
        /// <param name="_frm">The form to locate</param>
        /// <param name="_ParentForm">The parent form</param>
        public static void SetFormLocation(System.Windows.Forms.Form _frm, System.Windows.Forms.Form _ParentForm)
        {
            try
            {
                SetFormLocation(_frm, (System.Windows.Forms.Control)_ParentForm);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Locate the given form on the center of the given control.
        /// </summary>
        /// <param name="_frm">The form to locate</param>
        /// <param name="_ParentCtrl">The parent control</param>
        public static void SetFormLocation(System.Windows.Forms.Form _frm, System.Windows.Forms.Control _ParentCtrl)
        {
            try
            {
                // On vérifie que la fenetre à afficher n'est pas plus grosse que la zone de travail.
                // En principe ca ne devrait pas arriver, mais en cas d'oubli de test c'est toujours
                // sympa d'éviter d'afficher une fenetre inaccessible.
                if (_frm.Width > m_RealWorkArea.Width || _frm.Height > m_RealWorkArea.Height)
                {
                    // BeginShow is used so the error box does not wait for the user before the
                    // form is closed.
                    TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("SCREENMANAGER_WINDOW_TOO_HUGE"), JallaDex.JallaDex.RsxMgr.GetString("SCREENMANAGER_LAYOUT_MGMT"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    _frm.Close();
                    return;
                }
                System.Windows.Forms.Control parentCtrl = _ParentCtrl;

                /* On teste le parent de la fenetre à afficher jusqu'à ce qu'on tombe sur une form. Tant qu'il n'est pas une form,
                 * il ne peut pas y avoir de location due car la location d'un contrôle est toujours par rapport
                 * à une form                
                 */
                while (!(parentCtrl is System.Windows.Forms.UserControl) && !(parentCtrl is System.Windows.Forms.Form))
                {
                    if (parentCtrl.Parent != null)
                    {
                        parentCtrl = parentCtrl.Parent;
                    }
                    else
                    {
                        break;
                    }
                }
                // If child of a UserControl we return the parent Form.
                if (parentCtrl is System.Windows.Forms.UserControl)
                {
                    // A UserControl's own Location is relative to its container, so its hosting
                    // Form supplies the coordinates instead.
                    parentCtrl = ((System.Windows.Forms.UserControl)parentCtrl).ParentForm;
                }

                SetFormLocation(_frm, parentCtrl.Location, parentCtrl.Size);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Locate the given form on the center of the given father form.
        /// </summary>
        /// <param name="_frm">The form to locate</param>
        /// <param name="_ParentLocation">The location of the father</param>
        /// <param name="_ParentSize">The size of the father</param>
        public static void SetFormLocation(System.Windows.Forms.Form _frm, System.Drawing.Point _ParentLocation, System.Drawing.Size _ParentSize)
        {
            try
            {
                if (StaticMatrixFunction.FormMatrix != null)
                {
                    // A minimized window reports a size that does not describe the visible area,
                    // so the last known work area is kept in that case.
                    if (StaticMatrixFunction.FormMatrix.WindowState != System.Windows.Forms.FormWindowState.Minimized)
                    {
                        m_RealWorkArea = StaticMatrixFunction.FormMatrix.Size;
                    }
                }
                _frm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                System.Drawing.Point screenLocation = new System.Drawing.Point();
                screenLocation.X = _ParentLocation.X + (_ParentSize.Width / 2) - (_frm.Width / 2);
                screenLocation.Y = _ParentLocation.Y + (_ParentSize.Height / 2) - (_frm.Height / 2);
                // A negative position is pulled 10 pixels inside the edge. The right and bottom
                // checks run after this one, so they win when both apply.
                if(screenLocation.X < 0)
                {
                    screenLocation.X = 10;
                }
                if(screenLocation.Y < 0)
                {
                    screenLocation.Y = 10;
                }

                // Overflow past the right edge is pulled back with a 10-pixel margin. For a work
                // area of 1280 and a 400-wide form at X = 1000, the new X is 1280 - 10 - 400 =
                // 870.
                int workAreaLeft = GetMatrixLocation().X;
                if (screenLocation.X + _frm.Width > workAreaLeft + m_RealWorkArea.Width)
                {
                    screenLocation.X = workAreaLeft + m_RealWorkArea.Width - 10 - _frm.Width;
                }
                if (screenLocation.Y + _frm.Height > m_RealWorkArea.Height)
                {
                    screenLocation.Y = m_RealWorkArea.Height - 10 - _frm.Height;
                }

                _frm.Location = screenLocation;

				// This handles a form that starts on the first screen but crosses its right edge
				// at m_ScreenWidth. It is moved to the centre of whichever screen holds the
				// parent's centre, so it never straddles two monitors. With width 1280 and a
				// 400-wide form, that gives X = 440 on the left or 1720 on the right. Y is kept.
				if(_frm.Location.X < m_ScreenWidth)
				{
					if(_frm.Location.X + _frm.Width > m_ScreenWidth)
					{
						if(_ParentLocation.X + _ParentSize.Width/2 <= m_ScreenWidth)
						{
							_frm.Location = new System.Drawing.Point(m_ScreenWidth/2 - _frm.Width/2, _frm.Location.Y);
						}
						else
						{
							_frm.Location = new System.Drawing.Point((m_ScreenWidth + m_ScreenWidth/2) - _frm.Width/2, _frm.Location.Y);
						}
					}
				}
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Get the Location of the given form.
        /// </summary>
        /// <param name="_frm">The form</param>
        /// <param name="_controlSize">Size of the form to locate</param>
        /// <param name="_ParentCtrl">Object from where we take the style parameters
		/// First : After the location of the control given in parameters
		/// Second : After the location of control Parent we give in parameters
		/// Third : After the location of the control Parent
		/// Else : After (0 ; 0)
		/// </param>
        /// <returns>Location of the form</returns>
		public static System.Drawing.Point GetFormLocation(System.Windows.Forms.Control _frm, System.Drawing.Size _controlSize, object _ParentCtrl)
		{
			System.Drawing.Point ReturnValue = new System.Drawing.Point();
            try
            {
                if (StaticMatrixFunction.FormMatrix != null)
                {
                    if (StaticMatrixFunction.FormMatrix.WindowState != System.Windows.Forms.FormWindowState.Minimized)
                    {
                        m_RealWorkArea = StaticMatrixFunction.FormMatrix.Size;
                    }
                }
                // On vérifie que la fenetre à afficher n'est pas plus grosse que la zone de travail.
                // En principe ca ne devrait pas arriver, mais en cas d'oubli de test c'est toujours
                // sympa d'éviter d'afficher une fenetre inaccessible.
                if (_frm.Width > m_RealWorkArea.Width || _frm.Height > m_RealWorkArea.Height)
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("SCREENMANAGER_WINDOW_TOO_HUGE"), JallaDex.JallaDex.RsxMgr.GetString("SCREENMANAGER_LAYOUT_MGMT"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    ((System.Windows.Forms.Form)_frm).Close();
                    // When the control is refused, it is closed and the returned point stays at
                    // (0,0).
                    return ReturnValue;
                }

                System.Drawing.Point screenLocation = new System.Drawing.Point();
                System.Drawing.Point parentLocation;
                System.Drawing.Size parentSize = _controlSize;

				// An already visible control is only re-centred horizontally on the screen that
				// holds its centre, with its Y unchanged. The parent argument is then ignored.
				if(_frm.Visible == true)
				{
					if(_frm.Location.X + _frm.Width/2 <= m_ScreenWidth)
					{
						ReturnValue = new System.Drawing.Point(m_ScreenWidth/2 -_frm.Width/2,_frm.Location.Y);
					}
					else
					{
						ReturnValue = new System.Drawing.Point((m_ScreenWidth + m_ScreenWidth/2) -_frm.Width/2,_frm.Location.Y);
					}
					return ReturnValue;
				}

				// The parent is tried as a Form first, then as a UserControl with a hosting Form,
				// then as any Control. Anything else centres on (0,0) using _controlSize.
				if(_ParentCtrl is System.Windows.Forms.Form)
				{
					parentLocation = ((System.Windows.Forms.Form)_ParentCtrl).Location;
                     parentSize = ((System.Windows.Forms.Form)_ParentCtrl).Size;
				}
				else if(_ParentCtrl is System.Windows.Forms.UserControl && ((System.Windows.Forms.UserControl)_ParentCtrl).ParentForm != null)
				{
					//Si c'est un usercontrol, on prend la position de la form
					parentLocation = ((System.Windows.Forms.UserControl)_ParentCtrl).ParentForm.Location;
					parentSize = ((System.Windows.Forms.UserControl)_ParentCtrl).ParentForm.Size;
				}
				else if(_ParentCtrl is System.Windows.Forms.Control)
				{
					parentLocation = ((System.Windows.Forms.Control)_ParentCtrl).Location;
					parentSize = ((System.Windows.Forms.Control)_ParentCtrl).Size;
				}
				else 
				{
					parentLocation = new System.Drawing.Point(0,0);
					if(_ParentCtrl is System.Windows.Forms.UserControl)
					{
						parentSize = ((System.Windows.Forms.UserControl)_ParentCtrl).Size;
					}
				}

                // Centring uses _controlSize, while the seam test below uses _frm.Width. The two
                // can differ when the size passed in is not the control's current size.
                screenLocation.X = parentLocation.X + (parentSize.Width / 2) - (_controlSize.Width / 2);
                screenLocation.Y = parentLocation.Y + (parentSize.Height / 2) - (_controlSize.Height / 2);
                if (screenLocation.X < 0)
                {
                    screenLocation.X = 10;
                }
                if (screenLocation.Y < 0)
                {
                    screenLocation.Y = 10;
                }

                int workAreaLeft = GetMatrixLocation().X;
                if (screenLocation.X + _controlSize.Width > workAreaLeft + m_RealWorkArea.Width)
                {
                    screenLocation.X = workAreaLeft + m_RealWorkArea.Width - 10 - _controlSize.Width;
                }
                if (screenLocation.Y + _controlSize.Height > m_RealWorkArea.Height)
                {
                    screenLocation.Y = m_RealWorkArea.Height - 10 - _controlSize.Height;
                }

				ReturnValue = screenLocation;

				// This is the same seam rule as in SetFormLocation, except the result is returned
				// and not applied.
				if(ReturnValue.X < m_ScreenWidth && ReturnValue.X + _frm.Width > m_ScreenWidth)
				{
					if(parentLocation.X + parentSize.Width/2 <= m_ScreenWidth)
					{
						ReturnValue = new System.Drawing.Point(m_ScreenWidth/2 - _frm.Width/2, ReturnValue.Y);
					}
					else
					{
						ReturnValue = new System.Drawing.Point((m_ScreenWidth + m_ScreenWidth/2) - _frm.Width/2, ReturnValue.Y);
					}
				}
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
			return ReturnValue;
			
		}

        #endregion

        #region Private Methode

        /// <summary>
        /// Return the top parent of the given control.
        /// </summary>
        /// <param name="_frm">The control</param>
        /// <returns>The top parent</returns>
        static private System.Windows.Forms.Control getTopParent(System.Windows.Forms.Control _frm)
        {
            try
            {
                // Recurse to the control with no parent. The depth equals the nesting depth of the
                // control tree.
                if (_frm.Parent == null)
                {
                    return _frm;
                }
                else
                {
                    return getTopParent(_frm.Parent);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return _frm;
        }
        #endregion
    }
}
