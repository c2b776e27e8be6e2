using System;
using System.Windows.Forms;
using IpdDataObject;
using RenlaNix;

namespace PlaylistControler
{
    /// <summary>
    /// New/edit playlist dialog: opened by a playlist controller (LinkToNewPlaylist creates the playlist
    /// on the channel's server and links the controller to it, EditPlaylist renames the linked one), by
    /// the M-Playlist and by the playlist element manager (CreatePlaylistApply / UpdatePlaylistApply).
    /// The name is entered; the other properties keep the values the opener set, and the bins are the ones
    /// that the element manager's lastSelectedBin holds when the dialog is created.
    /// </summary>
    public class NewPlaylist : LorviDor.IpdForm
    {
        private static int m_LogType = 38;
        private readonly CPlaylistControler m_Controler;
        private readonly PlaylistItem m_Playlist;
        private readonly int m_LsmPlaylistNum;
        private readonly int[] m_BinIds;
        private readonly TextBox m_TxtName = new TextBox();
        private readonly Button m_BtnOk = new Button();
        private readonly Button m_BtnCancel = new Button();

        /// <summary>Server (serial number) of the new playlist.</summary>
        public int LsmSerialNum { get; set; }
        /// <summary>Server to bring the new playlist online on, when asked by the caller.</summary>
        public int LsmSerialNumForMakeOnline { get; set; }
        public bool EditRec { get; private set; }
        public int KW1 { get; set; }
        public int KW2 { get; set; }
        public int KW3 { get; set; }
        public int KW4 { get; set; }
        public int KW5 { get; set; }
        public MetadataII.MetadataController MyMetadataController { get; set; }
        public bool SetAsDef { get; set; }
        public string TapeID { get; set; }
        public int[] PublishIDs { get; set; }
        public string VarID { get; set; }

        /// <summary>New playlist on server _LsmSerialNum (page _LsmPlaylistNum, -1 for any).</summary>
        public NewPlaylist(Control _Parent, int _SelectedFillKeyType, int _LsmPlaylistNum, int _LsmSerialNum, CPlaylistControler _Controler, bool _EditRec, string _Name)
            : this(_Controler, null, _LsmPlaylistNum, _LsmSerialNum, _EditRec, _Name)
        {
        }

        /// <summary>M-Playlist variant: _View is the multi-player playlist view that opens it.</summary>
        public NewPlaylist(object _View, int _SelectedFillKeyType, int _LsmPlaylistNum, int _LsmSerialNum, CPlaylistControler _Controler, bool _EditRec, string _Name, bool _FromMPlaylist)
            : this(_Controler, null, _LsmPlaylistNum, _LsmSerialNum, _EditRec, _Name)
        {
        }

        /// <summary>Edits _Playlist (its name and properties).</summary>
        public NewPlaylist(Control _Parent, int _SelectedFillKeyType, int _LsmPlaylistNum, int _LsmSerialNum, CPlaylistControler _Controler, PlaylistItem _Playlist, bool _EditRec)
            : this(_Controler, _Playlist, _LsmPlaylistNum, _LsmSerialNum, _EditRec, _Playlist != null ? _Playlist.Name.Value : "")
        {
        }

        private NewPlaylist(CPlaylistControler _Controler, PlaylistItem _Playlist, int _LsmPlaylistNum, int _LsmSerialNum, bool _EditRec, string _Name)
        {
            m_Controler = _Controler;
            m_Playlist = _Playlist;
            m_LsmPlaylistNum = _LsmPlaylistNum;
            LsmSerialNum = _LsmSerialNum;
            EditRec = _EditRec;
            TapeID = "";
            PublishIDs = new int[0];
            VarID = _Playlist != null ? _Playlist.VarID.Value : "";
            m_BinIds = PlaylistElemManager.PlaylistElemMgr.lastSelectedBin.ToArray();

            m_TxtName.SetBounds(10, 10, 260, 20);
            m_TxtName.Text = _Name ?? "";
            m_BtnOk.SetBounds(110, 40, 75, 23);
            m_BtnOk.Text = "OK";
            m_BtnOk.Click += new EventHandler(BtnOk_Click);
            m_BtnCancel.SetBounds(195, 40, 75, 23);
            m_BtnCancel.Text = "Cancel";
            m_BtnCancel.DialogResult = DialogResult.Cancel;
            pnlControls.Controls.AddRange(new Control[] { m_TxtName, m_BtnOk, m_BtnCancel });
            AcceptButton = m_BtnOk;
            CancelButton = m_BtnCancel;
            ClientSize = new System.Drawing.Size(280, 75);
            FormClosed += new FormClosedEventHandler(NewPlaylist_FormClosed);
        }

        public string GetPlName() { return m_TxtName.Text.Trim(); }
        public CPlaylistControler.FillKeyNameType GetFillKeyNameType() { return CPlaylistControler.FillKeyNameType.Normal; }
        public CIPRemoteConstants.FillAndKeyType GetFillKeyType() { return CIPRemoteConstants.FillAndKeyType.None; }
        public int GetLsmPlaylistNum() { return m_LsmPlaylistNum; }
        public int[] GetBinIds() { return m_BinIds; }

        /// <summary>
        /// Applies the dialog: through the playlist controller that opened it, or else through the
        /// playlist element manager (new playlist, or update of the edited one).
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (GetPlName().Length == 0)
                    return;
                if (m_Controler == null)
                {
                    if (m_Playlist == null)
                        PlaylistElemManager.PlaylistElemMgr.CreatePlaylistApply(this);
                    else
                        PlaylistElemManager.PlaylistElemMgr.UpdatePlaylistApply(m_Playlist.ID.Value, this);
                }
                else if (m_Playlist == null)
                {
                    int newPlaylistItemID;
                    if (!m_Controler.LinkToNewPlaylist(GetFillKeyNameType(), GetPlName(), GetFillKeyType(), LsmSerialNum, GetBinIds(),
                            KW1, KW2, KW3, KW4, KW5, MyMetadataController, SetAsDef, m_LsmPlaylistNum, TapeID, PublishIDs, VarID, EditRec, out newPlaylistItemID))
                        return;
                }
                else
                {
                    m_Controler.UpdatePlaylist(GetFillKeyNameType(), GetPlName(), KW1, KW2, KW3, KW4, KW5, MyMetadataController,
                        GetFillKeyType(), SetAsDef, TapeID, PublishIDs, VarID, GetBinIds());
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void NewPlaylist_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_Controler != null)
                m_Controler.ClosingNewPlaylistWindow();
        }
    }
}
