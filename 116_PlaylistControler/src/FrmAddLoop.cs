/*
 * Dialog that lets the user choose between a counter loop and an infinite loop, and returns the
 * choice through NbRunLoop, where 65535 stands for infinite. The default constructor starts from
 * the last choice stored in PlaylistElemManager.PlaylistElemMgr.InfinteLoopSelected, and
 * btnOK_Click writes each accepted choice back there, so the mode carries from one dialog to the
 * next. The constructor that takes a count opens in infinite mode for 65535 and otherwise shows
 * that count. The key and text handlers switch to counter mode as soon as the count is edited. The
 * text handler enables or disables btnOK depending on whether a count is entered.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using LorviDor;
using Log.CLog;
using JallaDex;
using RenlaNix;
using TORVOLINMessageBox;
using static RenlaNix.TorvoLinSystemColors;

namespace PlaylistControler
{
    public partial class FrmAddLoop : IpdForm
    {
        #region membres
        #region Connexion au serveur
        /// <summary>
        /// Signature used to pass I_SelectRunLoop and I_SelectBtnOK to
        /// StaticMatrixFunction.DoBeginInvoke.
        /// </summary>
        private delegate void DelegateVoidVoid();
        #endregion
        /// <summary>
        /// Count that callers read through NbRunLoop: 65535 for an infinite loop, otherwise the
        /// value parsed from tbRunLoop. It is stored before the at-least-two check, so a rejected
        /// entry such as 1 is still held here.
        /// </summary>
        private UInt16 m_nbRunLoop = 0;
        /// <summary>
        /// Category number passed with every exception this form logs.
        /// </summary>
        private Int32 m_LogType = 38;

        #region accesseurs
        public UInt16 NbRunLoop
        {
            get { return m_nbRunLoop; }
            set { m_nbRunLoop = value; }
        }
        #endregion
        #endregion

        #region constructor

        public FrmAddLoop()
        {
            InitializeComponent();

            ChangeLanguage();
            this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_DEFINE");
            ChangeColors();

            //we do not use the select method, because it must be done at the end of the initialization
            if (PlaylistElemManager.PlaylistElemMgr.InfinteLoopSelected)
            {
                // The flag from the last accepted dialog chooses the starting mode: infinite mode
                // focuses btnOK, and counter mode focuses the count box.
                this.rbInfineLoop.Checked = true;
                new Thread(this.thSelectBtnOK, 1024).Start();
            }
            else
            {
                // Checking rbCounterLoop also runs rbCounterLoop_CheckedChanged. That handler
                // enables tbRunLoop, sets btnOK by whether the text is blank, and starts its own
                // focus thread.
                this.rbCounterLoop.Checked = true;
                new Thread(this.thSelectRunLoop, 1024).Start();
            }
            // Subscribed only after the radio buttons and text are set up, so that set-up does not
            // run the clamp and mode switch in tbRunLoop_TextChanged.
            tbRunLoop.TextChanged += new System.EventHandler(this.tbRunLoop_TextChanged);
        }

        public FrmAddLoop(Int32 NbRunLoop)
        {
            try
            {
                InitializeComponent();

                ChangeLanguage();
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_UPDATE");
                ChangeColors();

                //we do not use the select method, because it must be done at the end of the initialization
                if (NbRunLoop == 65535)
                {
                    // 65535 is the same value btnOK_Click stores for an infinite loop, so an
                    // existing infinite loop reopens in infinite mode.
                    this.rbInfineLoop.Checked = true;
                    new Thread(this.thSelectBtnOK, 1024).Start();
                }
                else
                {
                    this.rbCounterLoop.Checked = true;
                    new Thread(this.thSelectRunLoop, 1024).Start();
                    // Set before the TextChanged subscription below, so the given count is shown
                    // as it is, without passing through the clamp to 65534.
                    this.tbRunLoop.Text = NbRunLoop.ToString();
                }
                tbRunLoop.TextChanged += new System.EventHandler(this.tbRunLoop_TextChanged);
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion
        #region keyboard focus
        /// <summary>
        /// Runs on its own thread with a 1024-byte stack and only posts I_SelectRunLoop through
        /// StaticMatrixFunction.DoBeginInvoke. The focus change itself happens in I_SelectRunLoop.
        /// </summary>
        private void thSelectRunLoop()
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectRunLoop));
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        public void I_SelectRunLoop()
        {
            try
            {
                this.tbRunLoop.Focus();
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        /// <summary>
        /// Same pattern as thSelectRunLoop, posting I_SelectBtnOK instead.
        /// </summary>
        private void thSelectBtnOK()
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectBtnOK));
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        public void I_SelectBtnOK()
        {
            try
            {
                this.btnOK.Focus();
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        #endregion

        #region Personnalisation
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        /// <summary>
        /// Replaces the designer's fixed texts with strings from JallaDex.JallaDex.RsxMgr. Both
        /// constructors call it before setting the window title.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");

                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_SELECT_TYPE");
                rbCounterLoop.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_COUNTER");
                rbInfineLoop.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_INFINITE");
                label2.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_OCCUR_NB");
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion

        #region Boutons

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.rbInfineLoop.Checked == true)
                {
                    // The infinite loop is encoded as 65535, the value the count-taking
                    // constructor checks for. The shared flag is set so the next default dialog
                    // opens in infinite mode.
                    m_nbRunLoop = 65535;
                    this.DialogResult = DialogResult.OK;
                    PlaylistElemManager.PlaylistElemMgr.InfinteLoopSelected = true;
                }
                else
                {
                    // Parse throws on text that is not a UInt16, and the catch below logs it. The
                    // designer gives btnOK DialogResult None, so the form then stays open.
                    // tbRunLoop_TextChanged normally keeps the text at 65534 or below.
                    m_nbRunLoop = UInt16.Parse(this.tbRunLoop.Text);
                    // A count must be at least 2. For example, 1 or 0 shows the stop message and
                    // keeps the form open by setting DialogResult to None.
                    if (m_nbRunLoop <= 1)
                    {
                        this.DialogResult = DialogResult.None;
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_AT_LEAST_ONE_OCC"),
                        JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INVALID_VALUE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                        PlaylistElemManager.PlaylistElemMgr.InfinteLoopSelected = false;
                        this.Close();
                    }

                }
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }

        }

        /// <summary>
        /// Enter acts as OK when btnOK is enabled. Any other key switches to counter mode and
        /// enables btnOK, even before the text has changed.
        /// </summary>
        private void tbRunLoop_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (btnOK.Enabled == true)
                        btnOK.PerformClick();
                }
                else
                {
                    if (this.rbCounterLoop.Checked == true)
                        btnOK.Enabled = true;
                    else
                    {
                        this.rbCounterLoop.Checked = true;
                        btnOK.Enabled = true;
                    }

                }
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion

        /// <summary>
        /// Entering counter mode enables the count box, enables btnOK only if a count is typed, and
        /// refocuses the box. Leaving it disables the box and enables btnOK, since an infinite loop
        /// needs no count.
        /// </summary>
        private void rbCounterLoop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbCounterLoop.Checked == true)
                {
                    this.tbRunLoop.Enabled = true;
                    if (this.tbRunLoop.Text.Trim() != "")
                        btnOK.Enabled = true;
                    else
                        btnOK.Enabled = false;
                    new Thread(this.thSelectRunLoop, 1024).Start();
                }
                else
                {
                    btnOK.Enabled = true;
                    this.tbRunLoop.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }

        }

        private void tbRunLoop_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbCounterLoop.Checked == true)
                {
                    if (tbRunLoop.Text.Trim() != "")
                    {
                        UInt16 LoopMax;
                        // Text that does not fit a UInt16 (the "99999" mask allows up to 99999),
                        // or that equals 65535, is rewritten as 65534, keeping 65535 free for the
                        // infinite marker; for example, 70000 becomes 65534. The rewrite raises
                        // TextChanged again, but 65534 passes this test, so it stops there.
                        if (!UInt16.TryParse(tbRunLoop.Text, out LoopMax) || UInt16.Parse(tbRunLoop.Text) == 65535)
                        {
                            UInt32 x = 65535u;
                            x--;
                            tbRunLoop.Text = x.ToString();
                        }
                    }
                    // Blank text disables btnOK, so an empty count cannot be submitted with the
                    // button or with Enter.
                    btnOK.Enabled = tbRunLoop.Text.Trim() != "";
                }
                else//the label occuring number =  exist only in counterLoop state
                {
                    this.rbCounterLoop.Checked = true;
                    btnOK.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

    }
}
