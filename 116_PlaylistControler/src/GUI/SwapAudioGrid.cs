/*
 * Draws an 8 by 8 routing grid. Each of eight outputs (rows) is assigned one of eight sources
 * (columns) or muted, and the assignment is kept as an eight-string array such as "A3", with "A0"
 * meaning mute. ConfigChanged and ResetConfig load an assignment from outside, place one dot per
 * row and rewrite the eight side labels. A click on the panel edits one row at a time while
 * SelectedConfigIndex is 0. The dot positions in the A#pt fields and the array are shared state
 * read by SwapAudio_Paint, so each successful change ends by invalidating the panel. A click edit
 * also sets GridCanBeSaved and hands ConfigSwapChanged to CPlaylistControler.doBeginInvoke.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;


namespace PlaylistControler.GUI
{
    public class SwapAudioGrid : UserControl
    {
        #region JallaDex
        /// <summary>
        /// Log category passed with every exception caught in this control. The try blocks here log
        /// and swallow the exception, so a failure partway through an update leaves state
        /// half-changed rather than reaching the caller.
        /// </summary>
        private int m_LogType = (int)Log.CLog.APPLICATIONS.PLAYLIST;
        #endregion

        #region Eventhandlers
        /// <summary>
        /// Parameterless, so subscribers must read Config or the labels themselves to learn what
        /// changed.
        /// </summary>
        public delegate void ConfigSwapChangedHandler();
        private event ConfigSwapChangedHandler eConfigSwapChanged;
        /// <summary>
        /// Custom accessors wrap the private backing event so the same handler cannot be subscribed
        /// twice; a duplicate would otherwise run once per subscription on each click edit.
        /// Delegate equality compares target and method, so a new delegate wrapping the same
        /// instance method counts as a duplicate.
        /// </summary>
        public event ConfigSwapChangedHandler ConfigSwapChanged
        {
            add
            {
                try
                {
                    // A handler already in the invocation list is not added again.
                    if (eConfigSwapChanged == null || Array.IndexOf(eConfigSwapChanged.GetInvocationList(), value) < 0)
                    {
                        eConfigSwapChanged += value;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex); ;
                }
            }
            remove
            {
                try
                {
                    // Removing a handler that was never added leaves the list as it was, and
                    // removing the last one sets the backing event to null, which the click
                    // handler checks before raising.
                    eConfigSwapChanged -= value;
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex); ;
                }
            }
        }
        #endregion

        #region Class variables
        /// <summary>
        /// Row anchors: the Y of the top-left of each output row's dot, 25 px apart starting at 35.
        /// Their X of 0 lets them add cleanly to a column anchor in ConfigChanged and ResetConfig.
        /// </summary>
        private Point A1ptY = new Point(0, 35);
        private Point A2ptY = new Point(0, 60);
        private Point A3ptY = new Point(0, 85);
        private Point A4ptY = new Point(0, 110);
        private Point A5ptY = new Point(0, 135);
        private Point A6ptY = new Point(0, 160);
        private Point A7ptY = new Point(0, 185);
        private Point A8ptY = new Point(0, 210);
        /// <summary>
        /// Column anchors: the X of the top-left of each source column's dot, with the same 25 px
        /// spacing. getXPoint returns these points and getCordX returns their X.
        /// </summary>
        private Point A1ptX = new Point(35, 0);
        private Point A2ptX = new Point(60, 0);
        private Point A3ptX = new Point(85, 0);
        private Point A4ptX = new Point(110, 0);
        private Point A5ptX = new Point(135, 0);
        private Point A6ptX = new Point(160, 0);
        private Point A7ptX = new Point(185, 0);
        private Point A8ptX = new Point(210, 0);
        /// <summary>
        /// Current top-left of each output row's dot, drawn by SwapAudio_Paint as a 10 by 10
        /// ellipse. The grid lines run at 40, 65, ... 215, so a dot at (60, 60) spans 60 to 70 and
        /// is centred on the crossing at (65, 65). The starting diagonal shows output n fed by
        /// source n.
        /// </summary>
        private Point A1pt = new Point(35, 35);
        private Point A2pt = new Point(60, 60);
        private Point A3pt = new Point(85, 85);
        private Point A4pt = new Point(110, 110);
        private Point A5pt = new Point(135, 135);
        private Point A6pt = new Point(160, 160);
        private Point A7pt = new Point(185, 185);
        private Point A8pt = new Point(210, 210);

        private System.ComponentModel.IContainer components = null;
        public Label lbA8;
        private Label lbA7;
        private Label lbA6;
        private Label lbA5;
        private Label lbA4;
        private Label lbA3;
        private Label lbA2;
        private Label lbA1;
        private Panel panelConfig;

        /// <summary>
        /// Chosen by the constructor; the designer constructor sets it false.
        /// </summary>
        private bool m_ForTimeline = true;
        public bool ForTimeline
        {
            get { return m_ForTimeline; }
            set { m_ForTimeline = value; }
        }

        /// <summary>
        /// One entry per output row, index 0 for A1 through 7 for A8. Each entry holds a source
        /// name "A1" to "A8", "A0" for muted, or "", which ConfigChanged skips. The setter and
        /// ConfigChanged keep the caller's array itself rather than a copy, so later click edits
        /// and ResetConfig write into that same array. Paint, click and load code index entries 0
        /// to 7, so an array shorter than 8 makes them throw into their catch.
        /// </summary>
        private string[] m_config = new string[8];
        public string[] Config
        {
            get { return m_config; }
            set { m_config = value; }
        }

        /// <summary>
        /// Clicks edit the grid only while this is exactly 0. With the default of -1, or any other
        /// value, the panel only displays.
        /// </summary>
        private int m_SelectedConfigIndex = -1;
        public int SelectedConfigIndex
        {
            get { return m_SelectedConfigIndex; }
            set { m_SelectedConfigIndex = value; }
        }

        /// <summary>
        /// Created in both constructors after InitializeComponent, and used only for the "SOURCES"
        /// and "OUTPUTS" headings in SwapAudio_Paint.
        /// </summary>
        private Font m_TextFont;
        /// <summary>
        /// Becomes true after a click edit changes a row; ConfigChanged and ResetConfig leave it
        /// unchanged.
        /// </summary>
        private bool m_GridCanBeSaved = false;
        public bool GridCanBeSaved
        {
            get { return m_GridCanBeSaved; }
            set { m_GridCanBeSaved = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run before the Click wiring because panelConfig does not exist
        /// until it is created there. Paint is wired inside InitializeComponent, while Click is
        /// wired only in the constructors, so both constructors need this line.
        /// </summary>
        public SwapAudioGrid(bool _ForTimeline)
        {
            this.ForTimeline = _ForTimeline;
            this.InitializeComponent();

            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

            this.m_TextFont = new Font("Arial", 12);

            this.panelConfig.Click += new System.EventHandler(this.panelConfig_Click);
        }

        /// <summary>
        /// Same setup as the other constructor with ForTimeline false, giving the Windows Forms
        /// designer the parameterless constructor it needs.
        /// </summary>
        public SwapAudioGrid() // Constructor for designer 
        {
            this.ForTimeline = false;
            this.InitializeComponent();

            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            this.m_TextFont = new Font("Arial", 12);
            this.panelConfig.Click += new System.EventHandler(this.panelConfig_Click);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method getting the X coord of the column under the mouse
        /// </summary>
        /// <param name="_X"></param>
        /// <returns>the new X coord</returns>
        private int getCordX(int _X)
        {
            try
            {
                // Maps a panel X to the left edge of the source column under it. Bands are 25 px
                // wide except the first, which covers 35 to 54. For example, X 92 falls in 80 to
                // 104 and gives 85. Any X below 35, or 230 and above, gives 0, which the click
                // handler treats as outside the grid.
                if (_X >= 35 && _X < 55)
                {
                    return A1ptX.X;
                }
                else if (_X >= 55 && _X < 80)
                {
                    return A2ptX.X;
                }
                else if (_X >= 80 && _X < 105)
                {
                    return A3ptX.X;
                }
                else if (_X >= 105 && _X < 130)
                {
                    return A4ptX.X;
                }
                else if (_X >= 130 && _X < 155)
                {
                    return A5ptX.X;
                }
                else if (_X >= 155 && _X < 180)
                {
                    return A6ptX.X;
                }
                else if (_X >= 180 && _X < 205)
                {
                    return A7ptX.X;
                }
                else if (_X >= 205 && _X < 230)
                {
                    return A8ptX.X;
                }
                return 0;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return 0;
            }
        }

        /// <summary>
        /// Method getting the corresponding audio channel depending of the X coord of the mouse
        /// </summary>
        /// <param name="_X"></param>
        /// <returns>audio channel</returns>
        private string getCorrespondingAudio(int _X)
        {
            try
            {
                // Unlike getCordX there is no lower bound, so any X under 55 yields "A1". The
                // click handler calls this only after getCordX returned non-zero, so X is at least
                // 35 there; from 230 up the result is "".
                if (_X < 55)
                {
                    return "A1";
                }
                else if (_X >= 55 && _X < 80)
                {
                    return "A2";
                }
                else if (_X >= 80 && _X < 105)
                {
                    return "A3";
                }
                else if (_X >= 105 && _X < 130)
                {
                    return "A4";
                }
                else if (_X >= 130 && _X < 155)
                {
                    return "A5";
                }
                else if (_X >= 155 && _X < 180)
                {
                    return "A6";
                }
                else if (_X >= 180 && _X < 205)
                {
                    return "A7";
                }
                else if (_X >= 205 && _X < 230)
                {
                    return "A8";
                }
                return "";
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex); ;
                return "";
            }
        }

        /// <summary>
        /// Method erasing the "texts" of labels
        /// </summary>
        private void resetLabel()
        {
            try
            {
                // The leading space matters because ConfigChanged and ResetConfig prepend a source
                // name, turning " -> A1" into, for example, "A3 -> A1". This must run before those
                // prepends, or the names would pile up on each call.
                lbA1.Text = " -> A1";
                lbA2.Text = " -> A2";
                lbA3.Text = " -> A3";
                lbA4.Text = " -> A4";
                lbA5.Text = " -> A5";
                lbA6.Text = " -> A6";
                lbA7.Text = " -> A7";
                lbA8.Text = " -> A8";
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex); ;
            }
        }

        /// <summary>
        /// Event when the mouse click on the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelConfig_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Editing is allowed only when SelectedConfigIndex is 0; otherwise clicks do
                // nothing.
                if(m_SelectedConfigIndex == 0)
                {
                    // The Click EventArgs carries no position, so the handler reads the screen
                    // cursor and converts it into panelConfig client coordinates, the same space
                    // the grid is drawn in.
                    System.Drawing.Point myPosition = this.panelConfig.PointToClient(System.Windows.Forms.Cursor.Position);

                    // A zero column means the click missed the source columns, so nothing changes
                    // and no event fires.
                    if(getCordX(myPosition.X) != 0)
                    {
                        // Row bands follow the row anchors at 25 px each. The first band has no
                        // lower bound, so a click above the grid (Y under 35, e.g. on the column
                        // names) still edits output A1.
                        if (myPosition.Y < 55)
                        {
                            A1pt.Y = A1ptY.Y; //35
                            A1pt.X = getCordX(myPosition.X);
                            string correspondingAudio = getCorrespondingAudio(myPosition.X);

                            // Clicking the source already assigned to this row mutes it as "A0",
                            // which hides its dot in SwapAudio_Paint; clicking any other column
                            // assigns that source. Example: m_config[0] is "A3" and the click
                            // lands at X 92, so correspondingAudio is "A3" and the row becomes
                            // "A0". A second click there sets it back to "A3".
                            if ((ForTimeline && this.m_config[0] == correspondingAudio)
                                || (!ForTimeline && this.m_config[0] == correspondingAudio))
                            {
                                this.m_config[0] = "A0";
                                // The mute label text comes from the resource manager and is for
                                // display only; m_config keeps "A0".
                                lbA1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE") + " -> A1";
                                
                            }
                            else
                            {
                                this.m_config[0] = correspondingAudio;
                                lbA1.Text = correspondingAudio + "-> " + "A1";
                            }
                        }
                        else if (myPosition.Y >= 55 && myPosition.Y < 80)
                        {
                            A2pt.Y = A2ptY.Y;//60
                            A2pt.X = getCordX(myPosition.X);
                            string correspondingAudio = getCorrespondingAudio(myPosition.X);

                            if ((ForTimeline && this.m_config[1] == correspondingAudio)
                                || (!ForTimeline && this.m_config[1] == correspondingAudio))
                            {
                                this.m_config[1] = "A0";
                                lbA2.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE") + " -> A2";
                            }
                            else
                            {
                                this.m_config[1] = correspondingAudio;
                                lbA2.Text = correspondingAudio + "-> " + "A2";
                            }
                        }
                        else if (myPosition.Y >= 80 && myPosition.Y < 105)
                        {
                            A3pt.Y = A3ptY.Y; //85
                            A3pt.X = getCordX(myPosition.X);
                            string correspondingAudio = getCorrespondingAudio(myPosition.X);

                            if ((ForTimeline && this.m_config[2] == correspondingAudio)
                                || (!ForTimeline && this.m_config[2] == correspondingAudio))
                            {
                                this.m_config[2] = "A0";
                                lbA3.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE") + " -> A3";
                            }
                            else
                            {
                                this.m_config[2] = correspondingAudio;
                                lbA3.Text = correspondingAudio + "-> " + "A3";
                            }
                        }
                        else if (myPosition.Y >= 105 && myPosition.Y < 130)
                        {
                            A4pt.Y = A4ptY.Y;  //110
                            A4pt.X = getCordX(myPosition.X);
                            string correspondingAudio = getCorrespondingAudio(myPosition.X);

                            if ((ForTimeline && this.m_config[3] == correspondingAudio)
                                || (!ForTimeline && this.m_config[3] == correspondingAudio))
                            {
                                this.m_config[3] = "A0";
                                lbA4.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE") + " -> A4";
                            }
                            else
                            {
                                this.m_config[3] = correspondingAudio;
                                lbA4.Text = correspondingAudio + "-> " + "A4";
                            }
                        }
                        else if (myPosition.Y >= 130 && myPosition.Y < 155)
                        {
                            A5pt.Y = A5ptY.Y; //135
                            A5pt.X = getCordX(myPosition.X);
                            string correspondingAudio = getCorrespondingAudio(myPosition.X);

                            if ((ForTimeline && this.m_config[4] == correspondingAudio)
                                || (!ForTimeline && this.m_config[4] == correspondingAudio))
                            {
                                this.m_config[4] = "A0";
                                lbA5.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE") + " -> A5";
                            }
                            else
                            {
                                this.m_config[4] = correspondingAudio;
                                lbA5.Text = correspondingAudio + "-> " + "A5";
                            }
                        }
                        else if (myPosition.Y >= 155 && myPosition.Y < 180)
                        {
                            A6pt.Y = A6ptY.Y; //160
                            A6pt.X = getCordX(myPosition.X);
                            string correspondingAudio = getCorrespondingAudio(myPosition.X);

                            if ((ForTimeline && this.m_config[5] == correspondingAudio)
                                || (!ForTimeline && this.m_config[5] == correspondingAudio))
                            {
                                this.m_config[5] = "A0";
                                lbA6.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE") + " -> A6";
                            }
                            else
                            {
                                this.m_config[5] = correspondingAudio;
                                lbA6.Text = correspondingAudio + "-> " + "A6";
                            }
                        }
                        else if (myPosition.Y >= 180 && myPosition.Y < 205)
                        {
                            A7pt.Y = A7ptY.Y; //185
                            A7pt.X = getCordX(myPosition.X);
                            string correspondingAudio = getCorrespondingAudio(myPosition.X);

                            if ((ForTimeline && this.m_config[6] == correspondingAudio)
                                || (!ForTimeline && this.m_config[6] == correspondingAudio))
                            {
                                this.m_config[6] = "A0";
                                lbA7.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE") + " -> A7";
                            }
                            else
                            {
                                this.m_config[6] = correspondingAudio;
                                lbA7.Text = correspondingAudio + "-> " + "A7";
                            }
                        }
                        else if (myPosition.Y >= 205 && myPosition.Y < 230)
                        {
                            A8pt.Y = A8ptY.Y; //210
                            A8pt.X = getCordX(myPosition.X);
                            string correspondingAudio = getCorrespondingAudio(myPosition.X);

                            if ((ForTimeline && this.m_config[7] == correspondingAudio)
                                || (!ForTimeline && this.m_config[7] == correspondingAudio))
                            {
                                this.m_config[7] = "A0";
                                lbA8.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE") + " -> A8";
                            }
                            else
                            {
                                this.m_config[7] = correspondingAudio;
                                lbA8.Text = correspondingAudio + "-> " + "A8";
                            }
                        }
                        else
                        {
                            // A Y of 230 or more is below the last row, so the handler returns
                            // before invalidating or raising the event, leaving config and dots
                            // unchanged.
                            return;
                        }
                        // The dot position and array changed above; invalidating makes the panel
                        // repaint through SwapAudio_Paint.
                        this.panelConfig.Invalidate();

                        // Marks the edited grid as saveable before subscribers are notified.
                        this.m_GridCanBeSaved = true;
                        if (eConfigSwapChanged != null)
                        {
                            // Skipped when nobody has subscribed. The backing delegate is passed
                            // to CPlaylistControler.doBeginInvoke rather than invoked here.
                            CPlaylistControler.doBeginInvoke(eConfigSwapChanged);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex); ;
            }
        }

        /// <summary>
        /// Method getting the X point depending of the string
        /// </summary>
        /// <param name="res"></param>
        private Point getXPoint(string res)
        {
            try
            {
                // Maps a source name to its column anchor. "A0", "" and any other text give (0,
                // 0), so a muted row's dot gets X 0, which paint does not draw because it skips
                // "A0".
                if (res == "A1")
                {
                    return A1ptX;
                }
                else if (res == "A2")
                {
                    return A2ptX;
                }
                else if (res == "A3")
                {
                    return A3ptX;
                }
                else if (res == "A4")
                {
                    return A4ptX;
                }
                else if (res == "A5")
                {
                    return A5ptX;
                }
                else if (res == "A6")
                {
                    return A6ptX;
                }
                else if (res == "A7")
                {
                    return A7ptX;
                }
                else if (res == "A8")
                {
                    return A8ptX;
                }
                return new Point(0, 0);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex); ;
                return new Point(0, 0);
            }
        }

        /// <summary>
        /// Method changing the config shown in the grid
        /// </summary>
        public void ConfigChanged(string[] _config, out string _ConfigAudioSelected)
        {
            // Assigned first because an out parameter must be set on every path, including the one
            // through the catch.
            _ConfigAudioSelected = "";

            try
            {
                // Resets the labels first so that each one gets exactly one source name prepended
                // below.
                this.resetLabel();
                // From here on the grid shares the caller's array; click edits and ResetConfig
                // change it in place.
                this.m_config = _config;

                string tempValue1;
                // Loops over exactly eight entries, so _config needs at least eight. A shorter
                // array throws, is logged, and leaves the labels partly rewritten with m_config
                // already pointing at the short array.
                for (int i = 0; i < 8; i++)
                {
                    tempValue1 = _config[i];
                    // An entry of "" leaves that row's dot where it was and its label as " -> An".
                    if(tempValue1 != "")
                    {
                        if (i == 0)
                        {
                            // Combines the row anchor (X 0) with the column anchor (Y 0), so each
                            // coordinate comes from exactly one of them.
                            this.A1pt.X = A1ptY.X + getXPoint(tempValue1).X;
                            this.A1pt.Y = A1ptY.Y + getXPoint(tempValue1).Y; //35
                            if(tempValue1 == "A0")
                                tempValue1 = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE");
                            this.lbA1.Text = tempValue1 + lbA1.Text;
                                                     
                        }
                        else if (i == 1)
                        {
                            // Example: "A3" in entry 1 gives (0 + 85, 60 + 0) = (85, 60), the dot
                            // on column A3 in row A2. getXPoint is called twice with the same
                            // argument.
                            this.A2pt.X = A2ptY.X + getXPoint(tempValue1).X;
                            this.A2pt.Y = A2ptY.Y + getXPoint(tempValue1).Y; //60
                            if (tempValue1 == "A0")
                                tempValue1 = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE");
                            lbA2.Text = tempValue1 + lbA2.Text;
                        }
                        else if (i == 2)
                        {            
                            this.A3pt.X = A3ptY.X + getXPoint(tempValue1).X;
                            this.A3pt.Y = A3ptY.Y + getXPoint(tempValue1).Y; //85
                            if (tempValue1 == "A0")
                                tempValue1 = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE");
                            lbA3.Text = tempValue1 + lbA3.Text;
                        }
                        else if (i == 3)
                        {
                            this.A4pt.X = A4ptY.X + getXPoint(tempValue1).X;
                            this.A4pt.Y = A4ptY.Y + getXPoint(tempValue1).Y; //110
                            if (tempValue1 == "A0")
                                tempValue1 = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE");
                            lbA4.Text = tempValue1 + lbA4.Text;
                        }
                        else if (i == 4)
                        {
            
                            this.A5pt.X = A5ptY.X + getXPoint(tempValue1).X;
                            this.A5pt.Y = A5ptY.Y + getXPoint(tempValue1).Y; //135 
                            if (tempValue1 == "A0")
                                tempValue1 = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE");
                            lbA5.Text = tempValue1 + lbA5.Text;
                        }
                        else if (i == 5)
                        {
   
                            this.A6pt.X = A6ptY.X + getXPoint(tempValue1).X;
                            this.A6pt.Y = A6ptY.Y + getXPoint(tempValue1).Y; //160
                            if (tempValue1 == "A0")
                                tempValue1 = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE");
                            lbA6.Text = tempValue1 + lbA6.Text;
                        }
                        else if (i == 6)
                        {
 
                            this.A7pt.X = A7ptY.X + getXPoint(tempValue1).X;
                            this.A7pt.Y = A7ptY.Y + getXPoint(tempValue1).Y; //185
                            if (tempValue1 == "A0")
                                tempValue1 = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE");
                            lbA7.Text = tempValue1 + lbA7.Text;
                        }
                        else if (i == 7)
                        {
  
                            // Same pattern for the last row; an eighth entry of "A5" puts the dot
                            // at (135, 210).
                            this.A8pt.X = A8ptY.X + getXPoint(tempValue1).X;
                            this.A8pt.Y = A8ptY.Y + getXPoint(tempValue1).Y;//210
                            if (tempValue1 == "A0")
                                tempValue1 = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MUTE");
                            lbA8.Text = tempValue1 + lbA8.Text;
                        }
                    }  
                }

                // build the text describing the audio config
                for (int i = 0; i < 8; i += 2)
                {
                    // The summary lists odd outputs (A1, A3, A5, A7) on the first line and even
                    // outputs on the second, each as "source -> output" plus two spaces. Muted
                    // rows show the raw "A0". For example,
                    // {"A2","A1","A3","A4","A5","A6","A7","A8"} gives "A2 -> A1  A3 -> A3  A5 ->
                    // A5  A7 -> A7  ", then a newline and "A1 -> A2  A4 -> A4  A6 -> A6  A8 -> A8
                    // ".
                    int j = i + 1;
                    tempValue1 = _config[i];
                    _ConfigAudioSelected += tempValue1 + " -> A" + j + "  ";
                }
                _ConfigAudioSelected += "\n";
                for (int i = 1; i < 8; i += 2)
                {
                    int j = i + 1;
                    string tempValue2 = _config[i];
                    _ConfigAudioSelected += tempValue2 + " -> A" + j + "  ";
                }

                // Repaints so the dots moved above are shown.
                this.panelConfig.Invalidate();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex); ;
            }
        }

        /// <summary>
        /// Method resetting the config to A1 -> A1, etc...
        /// </summary>
        public void ResetConfig()
        {
            try
            {
                // Restores the identity routing by putting each dot on the diagonal. For example,
                // row 3 gets (0 + 85, 85 + 0) = (85, 85), matching the starting field values.
                this.resetLabel();
                this.A1pt.X = A1ptY.X + A1ptX.X; //35
                this.A1pt.Y = A1ptY.Y + A1ptX.Y; //35

                this.A2pt.X = A2ptY.X + A2ptX.X; //60
                this.A2pt.Y = A2ptY.Y + A2ptX.Y; //60

                this.A3pt.X = A3ptY.X + A3ptX.X; //85
                this.A3pt.Y = A3ptY.Y + A3ptX.Y; //85

                this.A4pt.X = A4ptY.X + A4ptX.X; //110
                this.A4pt.Y = A4ptY.Y + A4ptX.Y; //110

                this.A5pt.X = A5ptY.X + A5ptX.X; //135
                this.A5pt.Y = A5ptY.Y + A5ptX.Y; //135 

                this.A6pt.X = A6ptY.X + A6ptX.X; //160
                this.A6pt.Y = A6ptY.Y + A6ptX.Y; //160

                this.A7pt.X = A7ptY.X + A7ptX.X; //185
                this.A7pt.Y = A7ptY.Y + A7ptX.Y; //185

                this.A8pt.X = A8ptY.X + A8ptX.X;//210
                this.A8pt.Y = A8ptY.Y + A8ptX.Y;//210


                // Prepends to the text resetLabel just wrote, giving "A1 -> A1".
                lbA1.Text = "A1" + lbA1.Text;
                lbA2.Text = "A2" + lbA2.Text;
                lbA3.Text = "A3" + lbA3.Text;
                lbA4.Text = "A4" + lbA4.Text;
                lbA5.Text = "A5" + lbA5.Text;
                lbA6.Text = "A6" + lbA6.Text;
                lbA7.Text = "A7" + lbA7.Text;
                lbA8.Text = "A8" + lbA8.Text;

                // config = {A1, A2, A3, A4, A5, A6, A7, A8}
                for (int i = 0; i < 8; i++)
                {
                    // Writes into m_config in place, so if ConfigChanged or the Config setter
                    // stored a caller's array, that array is overwritten too. Eight slots are
                    // assumed. GridCanBeSaved is left unchanged and ConfigSwapChanged is not
                    // raised.
                    int j = i + 1;
                    this.m_config[i] = "A" + (j);
                }

                this.panelConfig.Invalidate();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex); ;
            }
        }

        /// <summary>
        /// Event when the grid is paint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SwapAudio_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Pen, brush, font and format are created on each paint and disposed at the end of
                // the try. The shared m_TextFont is not disposed here.
                Pen pen = new Pen(Color.Black);
                Brush myBrush = new SolidBrush(Color.Snow);
                Font nameFont = new Font("Arial Black", 8);
                StringFormat verticalFormat = new StringFormat(StringFormatFlags.DirectionVertical);

                //sources names
                e.Graphics.DrawString("A1", nameFont, myBrush, new PointF(30, 20));
                e.Graphics.DrawString("A2", nameFont, myBrush, new PointF(55, 20));
                e.Graphics.DrawString("A3", nameFont, myBrush, new PointF(80, 20));
                e.Graphics.DrawString("A4", nameFont, myBrush, new PointF(105, 20));
                e.Graphics.DrawString("A5", nameFont, myBrush, new PointF(130, 20));
                e.Graphics.DrawString("A6", nameFont, myBrush, new PointF(155, 20));
                e.Graphics.DrawString("A7", nameFont, myBrush, new PointF(180, 20));
                e.Graphics.DrawString("A8", nameFont, myBrush, new PointF(205, 20));

                //sources
                e.Graphics.DrawLine(pen, new Point(40, 40), new Point(40, 215));
                // Source lines sit 5 px right of their column anchors (35 becomes 40, ... 210
                // becomes 215), so a 10 px dot drawn from an anchor is centred on its line. They
                // span Y 40 to 215, from the first output line to the last.
                e.Graphics.DrawLine(pen, new Point(65, 40), new Point(65, 215));
                e.Graphics.DrawLine(pen, new Point(90, 40), new Point(90, 215));
                e.Graphics.DrawLine(pen, new Point(115, 40), new Point(115, 215));
                e.Graphics.DrawLine(pen, new Point(140, 40), new Point(140, 215));
                e.Graphics.DrawLine(pen, new Point(165, 40), new Point(165, 215));
                e.Graphics.DrawLine(pen, new Point(190, 40), new Point(190, 215));
                e.Graphics.DrawLine(pen, new Point(215, 40), new Point(215, 215));

                //output names
                e.Graphics.DrawString("A1", nameFont, myBrush, new PointF(235, 30));
                e.Graphics.DrawString("A2", nameFont, myBrush, new PointF(235, 55));
                e.Graphics.DrawString("A3", nameFont, myBrush, new PointF(235, 80));
                e.Graphics.DrawString("A4", nameFont, myBrush, new PointF(235, 105));
                e.Graphics.DrawString("A5", nameFont, myBrush, new PointF(235, 130));
                e.Graphics.DrawString("A6", nameFont, myBrush, new PointF(235, 155));
                e.Graphics.DrawString("A7", nameFont, myBrush, new PointF(235, 180));
                e.Graphics.DrawString("A8", nameFont, myBrush, new PointF(235, 205));

                //outputs
                e.Graphics.DrawLine(pen, new Point(40, 40), new Point(215, 40));
                // Output lines likewise sit 5 px below their row anchors, at Y 40 to 215.
                e.Graphics.DrawLine(pen, new Point(40, 65), new Point(215, 65));
                e.Graphics.DrawLine(pen, new Point(40, 90), new Point(215, 90));
                e.Graphics.DrawLine(pen, new Point(40, 115), new Point(215, 115));
                e.Graphics.DrawLine(pen, new Point(40, 140), new Point(215, 140));
                e.Graphics.DrawLine(pen, new Point(40, 165), new Point(215, 165));
                e.Graphics.DrawLine(pen, new Point(40, 190), new Point(215, 190));
                e.Graphics.DrawLine(pen, new Point(40, 215), new Point(215, 215));

                //global names
                e.Graphics.DrawString("SOURCES", m_TextFont, Brushes.White, new PointF(80, 0));
                // "OUTPUTS" is drawn with the vertical StringFormat, right of the output names at
                // X 235.
                e.Graphics.DrawString("OUTPUTS", m_TextFont, Brushes.White, new PointF(255, 75), verticalFormat);

                // A muted row ("A0") draws no dot, but its lines and names are still drawn. Any
                // other value, including "", draws the dot at its stored position.
                if (m_config[0] != "A0")
                {
                    e.Graphics.FillEllipse(myBrush, new Rectangle(this.A1pt, new Size(10, 10)));
                }

                if (m_config[1] != "A0")
                {
                    e.Graphics.FillEllipse(myBrush, new Rectangle(this.A2pt, new Size(10, 10)));
                }

                if (m_config[2] != "A0")
                {
                    e.Graphics.FillEllipse(myBrush, new Rectangle(this.A3pt, new Size(10, 10)));
                }

                if (m_config[3] != "A0")
                {
                    e.Graphics.FillEllipse(myBrush, new Rectangle(this.A4pt, new Size(10, 10)));
                }

                if (m_config[4] != "A0")
                {
                    e.Graphics.FillEllipse(myBrush, new Rectangle(this.A5pt, new Size(10, 10)));
                }

                if (m_config[5] != "A0")
                {
                    e.Graphics.FillEllipse(myBrush, new Rectangle(this.A6pt, new Size(10, 10)));
                }

                if (m_config[6] != "A0")
                {
                    e.Graphics.FillEllipse(myBrush, new Rectangle(this.A7pt, new Size(10, 10)));
                }

                if (m_config[7] != "A0")
                {
                    e.Graphics.FillEllipse(myBrush, new Rectangle(this.A8pt, new Size(10, 10)));
                }

                verticalFormat.Dispose();
                nameFont.Dispose();
                myBrush.Dispose();
                pen.Dispose();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, from an explicit
            // Dispose rather than finalization. The base call disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the eight labels at X 309, right of panelConfig (X 15, width 288), 25 px apart
        /// from Y 28 to line up with the output rows. It also wires panelConfig.Paint to
        /// SwapAudio_Paint. The paint and click code use panel client coordinates, which are offset
        /// 15 px from the control's own.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbA8 = new System.Windows.Forms.Label();
            this.lbA7 = new System.Windows.Forms.Label();
            this.lbA6 = new System.Windows.Forms.Label();
            this.lbA5 = new System.Windows.Forms.Label();
            this.lbA4 = new System.Windows.Forms.Label();
            this.lbA3 = new System.Windows.Forms.Label();
            this.lbA2 = new System.Windows.Forms.Label();
            this.lbA1 = new System.Windows.Forms.Label();
            this.panelConfig = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lbA8
            // 
            this.lbA8.Location = new System.Drawing.Point(309, 203);
            this.lbA8.Name = "lbA8";
            this.lbA8.Size = new System.Drawing.Size(70, 13);
            this.lbA8.TabIndex = 21;
            this.lbA8.Text = "-> A8";
            // 
            // lbA7
            // 
            this.lbA7.Location = new System.Drawing.Point(309, 178);
            this.lbA7.Name = "lbA7";
            this.lbA7.Size = new System.Drawing.Size(70, 13);
            this.lbA7.TabIndex = 20;
            this.lbA7.Text = "-> A7 ";
            // 
            // lbA6
            // 
            this.lbA6.Location = new System.Drawing.Point(309, 153);
            this.lbA6.Name = "lbA6";
            this.lbA6.Size = new System.Drawing.Size(67, 13);
            this.lbA6.TabIndex = 19;
            this.lbA6.Text = "-> A6";
            // 
            // lbA5
            // 
            this.lbA5.Location = new System.Drawing.Point(309, 128);
            this.lbA5.Name = "lbA5";
            this.lbA5.Size = new System.Drawing.Size(67, 13);
            this.lbA5.TabIndex = 18;
            this.lbA5.Text = "-> A5";
            // 
            // lbA4
            // 
            this.lbA4.Location = new System.Drawing.Point(309, 103);
            this.lbA4.Name = "lbA4";
            this.lbA4.Size = new System.Drawing.Size(67, 13);
            this.lbA4.TabIndex = 17;
            this.lbA4.Text = "-> A4";
            // 
            // lbA3
            // 
            this.lbA3.Location = new System.Drawing.Point(309, 78);
            this.lbA3.Name = "lbA3";
            this.lbA3.Size = new System.Drawing.Size(70, 13);
            this.lbA3.TabIndex = 16;
            this.lbA3.Text = "-> A3 ";
            // 
            // lbA2
            // 
            this.lbA2.Location = new System.Drawing.Point(309, 53);
            this.lbA2.Name = "lbA2";
            this.lbA2.Size = new System.Drawing.Size(67, 13);
            this.lbA2.TabIndex = 15;
            this.lbA2.Text = "-> A2";
            // 
            // lbA1
            // 
            this.lbA1.Location = new System.Drawing.Point(309, 28);
            this.lbA1.Name = "lbA1";
            this.lbA1.Size = new System.Drawing.Size(67, 13);
            this.lbA1.TabIndex = 14;
            this.lbA1.Text = "-> A1";
            // 
            // panelConfig
            // 
            this.panelConfig.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelConfig.Location = new System.Drawing.Point(15, 0);
            this.panelConfig.Name = "panelConfig";
            this.panelConfig.Size = new System.Drawing.Size(288, 272);
            this.panelConfig.TabIndex = 13;
            this.panelConfig.Paint += new System.Windows.Forms.PaintEventHandler(this.SwapAudio_Paint);
            // 
            // SwapAudioGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbA8);
            this.Controls.Add(this.lbA7);
            this.Controls.Add(this.lbA6);
            this.Controls.Add(this.lbA5);
            this.Controls.Add(this.lbA4);
            this.Controls.Add(this.lbA3);
            this.Controls.Add(this.lbA2);
            this.Controls.Add(this.lbA1);
            this.Controls.Add(this.panelConfig);
            this.Name = "SwapAudioGrid";
            this.Size = new System.Drawing.Size(388, 272);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
