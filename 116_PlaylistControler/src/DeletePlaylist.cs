/*
 * Confirmation dialog for deleting one or several playlists. The constructor stores whether the
 * playlist is online and whether several are being deleted, then loads localized texts and colors.
 * The prompt is picked from four resource keys by those two flags, and the keep-copy checkbox is
 * hidden when the playlist is not online. KeepOfflineCopy gives the caller the checkbox state,
 * while the designer maps YES and NO to the OK and Cancel dialog results. On load, a short-lived
 * thread hands a callback to DoBeginInvoke that puts focus on the YES button.
 */
using System;
using System.Text;
using System.Windows.Forms;
using LorviDor;

namespace PlaylistControler
{
    public partial class DeletePlaylist : LorviDor.IpdForm
    {
        /// <summary>
        /// Signature of the parameterless callback that thSelectPlaylistName passes to
        /// DoBeginInvoke.
        /// </summary>
        private delegate void DelegateVoidVoid();

        private bool m_pl_online;
        /// <summary>
        /// Defaults to true, but every constructor overwrites it, and the single-argument
        /// constructor passes false.
        /// </summary>
        private bool m_pl_multi = true;
        /// <summary>
        /// Category number passed to every Log.CLog.Log.AddException call in this form.
        /// </summary>
        private int m_LogType = 38;

        public bool KeepOfflineCopy
        {
            // Reads the checkbox directly, so for an offline playlist, where the box is hidden, it
            // returns the designer default of false.
            get { return cbKeepcopy.Checked; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_plOnline">boolean : true if online, false otherwise</param>
        public DeletePlaylist(bool _plOnline)
            : this(_plOnline, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_plOnline">boolean : true if online, false otherwise</param>
        public DeletePlaylist(
            bool _plOnline,
            bool _multi)
        {
            // Must run before the try block, because ChangeLanguage and the visibility change
            // below use the controls it creates.
            this.InitializeComponent();
            try
            {
                this.m_pl_online = _plOnline;
                this.m_pl_multi = _multi;
                // ChangeLanguage reads m_pl_online and m_pl_multi, so both flags are assigned
                // before this call.
                this.ChangeLanguage();
                this.ChangeColors();
                this.Minimize = false;

                if (!this.m_pl_online)
                {
                    cbKeepcopy.Visible = false;
                }

                this.btnOK.Focus();
            }
            catch (Exception e)
            {
                // A failure is logged and the form is still built, possibly keeping the designer's
                // default texts.
                Log.CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Change the colors
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Exceptions from color setup are swallowed without logging, unlike the other
                // methods here.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Change label and footer when language change
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Online and multi selects PLAYLIST_DELETEPL_MULTI_CONFIRM_DELETE, and online and
                // single selects PLAYLIST_DELETEPL_CONFIRM_DELETE; the offline branch uses the
                // same keys with OFFLINE_ inserted.
                if (this.m_pl_online)
                {
                    if (m_pl_multi)
                    {
                        this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEPL_MULTI_CONFIRM_DELETE");
                    }
                    else
                    {
                        this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEPL_CONFIRM_DELETE");
                    }
                }
                else
                {
                    if (m_pl_multi)
                    {
                        this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEPL_OFFLINE_MULTI_CONFIRM_DELETE");
                    }
                    else
                    {
                        this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEPL_OFFLINE_CONFIRM_DELETE");
                    }
                }

                cbKeepcopy.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEPL_KEEP_OFFLINE_COPY");
                this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("YES");
                this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NO");
                
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELETEPL_CAPTION");
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(this.m_LogType, e);
            }
        }


        /// <summary>
        /// On form load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeletePlaylist_Load(object sender, EventArgs e)
        {
            try
            {
                // The second argument is the thread's maximum stack size in bytes; the thread only
                // queues one callback and then ends.
                System.Threading.Thread th = new System.Threading.Thread(thSelectPlaylistName, 1024);
                th.Start();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// thSelectPlaylistName
        /// </summary>
        private void thSelectPlaylistName()
        {
            try
            {
                // Queues I_SelectPlaylistName through DoBeginInvoke instead of calling it from
                // this worker thread.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectPlaylistName));
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// I_SelectPlaylistName
        /// </summary>
        public void I_SelectPlaylistName()
        {
            try
            {
                // Sets focus again after loading, which repeats the constructor's call, so YES is
                // focused when the dialog appears.
                this.btnOK.Focus();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(this.m_LogType, e);
            }
        }

        private void cbKeepcopy_Leave(object sender, EventArgs e)
        {

        }

    }
}
