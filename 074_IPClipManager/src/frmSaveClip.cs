/*
 * Holds two dialogs. frmSaveClip fills in a new clip and hands it back through a callback;
 * frmEditClip changes existing clips and saves them through CIPClipManager. frmSaveClip needs its
 * Init with arguments to run before Apply. That Init stores the source asset, the time code
 * references and the bins, and Apply passes them on to CallBackApply. frmEditClip takes one or
 * several clips. It writes the name only when it holds exactly one clip, but it writes the tape ID
 * to each clip it holds. Both dialogs hide on OK and on Cancel instead of closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using IpdDataObject;
using static IPClipManager.SendToList;

namespace IPClipManager
{
    /// <summary>
    /// Clip creation dialog opened by makeClipWithForm (behind its licence check): the user names
    /// the clip and its tape ID; OK hands the clip back through CallBackApply, to the bins given by
    /// the caller, Cancel calls CallBackCancel.
    /// </summary>
    public class frmSaveClip : LorviDor.IpdForm, IFrmClipManager
    {
        /// <summary>
        /// The parameters match the arguments Apply passes, in the same order. Apply fills groups,
        /// targets, playlists and nearline with empty arrays, and passes null for the restore and
        /// gigabit copy destinations.
        /// </summary>
        public delegate void DelegateMakeClipApplied(int _SourceAssetItemID, LsmSerialNum _LsmSerialNumTcRef, byte _CamTCRef, byte _ExtendedTc, byte _videoFormatTc, IpdDataObject.Clip _clipToCreate, int[] _GroupsPublished, int[] _BinIDs, int[] _TargetIDs, int[] _PlayListIDs, int[] _NearlineIDs, string _tapeID, XtDestination[] _RestoreXt, XtDestination[] _GigabitCopy, bool _autoName);
        public delegate void DelegateMakeClipCanceled();

        public DelegateMakeClipApplied CallBackApply;
        public DelegateMakeClipCanceled CallBackCancel;
        public bool ConserveSendTo { get; set; }

        private TextBox tbName = new TextBox();
        private TextBox tbTapeID = new TextBox();
        private int m_SourceAssetItemID;
        private IpdDataObject.Clip m_Clip;
        private LsmSerialNum m_LsmSerialNumTcRef;
        private byte m_CamTCRef, m_ExtendedTc, m_VideoFormatTc;
        private int[] m_BinIDs;

        public frmSaveClip(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, IMetadataController _MetadataCtrl, bool _ConserveSendTo, bool _FromTimeline)
        {
            ConserveSendTo = _ConserveSendTo;
            Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_SAVECLIP");
            ClientSize = new System.Drawing.Size(320, 110);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            // Because the buttons carry a DialogResult, a modal showing also closes with that
            // result once the Click handler has run.
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL"), DialogResult = DialogResult.Cancel };
            tbName.Width = tbTapeID.Width = 300;
            btnOK.Click += (s, e) => Apply();
            btnCancel.Click += (s, e) => Cancel();
            panel.Controls.AddRange(new Control[] { tbName, tbTapeID, btnOK, btnCancel });
            Controls.Add(panel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Apply reads m_Clip, so this Init must run before Apply; the parameterless Init does
        /// nothing.
        /// </summary>
        public void Init(object _Parent, int _SourceAssetItemID, IpdDataObject.Clip _clipToCreate, LsmSerialNum _LsmSerialNumTcRef, byte _CamTCRef, byte _ExtendedTc, byte _VideoFormatTc, bool _IsRestore, IMetadataController _MetadataCtrl, int[] _BinIDs)
        {
            m_SourceAssetItemID = _SourceAssetItemID;
            m_Clip = _clipToCreate;
            m_LsmSerialNumTcRef = _LsmSerialNumTcRef;
            m_CamTCRef = _CamTCRef;
            m_ExtendedTc = _ExtendedTc;
            m_VideoFormatTc = _VideoFormatTc;
            m_BinIDs = _BinIDs;
            // A null name or tape ID shows as an empty box.
            tbName.Text = _clipToCreate.IPClipName.IsNull ? "" : _clipToCreate.IPClipName.Value;
            tbTapeID.Text = _clipToCreate.TapeID.IsNull ? "" : _clipToCreate.TapeID.Value;
        }

        /// <summary>Names the clip and hands it to the clip manager.</summary>
        public void Apply()
        {
            // The trimmed name is written to the clip even when no callback is set.
            m_Clip.IPClipName.Value = tbName.Text.Trim();
            // A blank name gives autoName true. For example, "  " trims to "", whose length is 0.
            bool autoName = m_Clip.IPClipName.Value.Length == 0;
            // Null bins become an empty array. Without a subscriber, nothing is handed on and the
            // form just hides.
            if (CallBackApply != null)
                CallBackApply(m_SourceAssetItemID, m_LsmSerialNumTcRef, m_CamTCRef, m_ExtendedTc, m_VideoFormatTc, m_Clip, new int[0], m_BinIDs ?? new int[0], new int[0], new int[0], new int[0], tbTapeID.Text.Trim(), null, null, autoName);
            Hide();
        }

        public void Cancel()
        {
            if (CallBackCancel != null)
                CallBackCancel();
            Hide();
        }

        public void Init() { }

        public void Deinit()
        {
            Hide();
        }
    }
}

namespace IPClipManager.frmUpdateClip
{
    /// <summary>
    /// Clip edit dialog opened by updateAssetItemWithForm: edits the name and tape ID of one clip,
    /// or the tape ID of several, and saves them through the clip manager.
    /// </summary>
    public class frmEditClip : LorviDor.IpdForm, IFrmClipManager
    {
        public bool FromIngest { get; set; }

        private TextBox tbName = new TextBox();
        private TextBox tbTapeID = new TextBox();
        private CIPClipManager m_ClipManager;
        /// <summary>
        /// Starts as an empty list so the field is never null before IniMultiSelect runs.
        /// </summary>
        private List<IpdDataObject.Clip> m_Clips = new List<IpdDataObject.Clip>();

        public frmEditClip(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _FromIngest)
        {
            FromIngest = _FromIngest;
            Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_EDITCLIP");
            ClientSize = new System.Drawing.Size(320, 110);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            Button btnOK = new Button { Text = "OK" };
            Button btnCancel = new Button { Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL") };
            tbName.Width = tbTapeID.Width = 300;
            btnOK.Click += (s, e) => Apply();
            btnCancel.Click += (s, e) => Cancel();
            panel.Controls.AddRange(new Control[] { tbName, tbTapeID, btnOK, btnCancel });
            Controls.Add(panel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Opens the dialog in the same state as a one-element multi-select.
        /// </summary>
        public void Init(CIPClipManager _ClipManager, object _Parent, IpdDataObject.Clip _Clip)
        {
            IniMultiSelect(_ClipManager, _Parent, new List<IpdDataObject.Clip> { _Clip });
        }

        /// <summary>With several clips only the tape ID can be changed.</summary>
        public void IniMultiSelect(CIPClipManager _ClipManager, object _Parent, List<IpdDataObject.Clip> _Clips)
        {
            m_ClipManager = _ClipManager;
            m_Clips = _Clips;
            // The name box is enabled only for exactly one clip. With several clips, both boxes
            // start empty.
            tbName.Enabled = _Clips.Count == 1;
            tbName.Text = _Clips.Count == 1 && !_Clips[0].IPClipName.IsNull ? _Clips[0].IPClipName.Value : "";
            tbTapeID.Text = _Clips.Count == 1 && !_Clips[0].TapeID.IsNull ? _Clips[0].TapeID.Value : "";
        }

        public void Apply()
        {
            foreach (IpdDataObject.Clip clip in m_Clips)
            {
                // The name is written only when exactly one clip is held.
                if (m_Clips.Count == 1)
                    clip.IPClipName.Value = tbName.Text.Trim();
                // The tape ID is written to every clip, so an empty box sets an empty tape ID on
                // all of them.
                clip.TapeID.Value = tbTapeID.Text.Trim();
                m_ClipManager.updateClipWithFormApply(clip, clip.TapeID.Value);
            }
            // Called once, after every clip has been saved.
            m_ClipManager.updateClipFormClosed();
            Hide();
        }

        public void Cancel()
        {
            // The cancel notice comes before the closed notice, in the same order as Apply's save
            // then close.
            m_ClipManager.updateClipWithFormCancel();
            m_ClipManager.updateClipFormClosed();
            Hide();
        }

        public void Init() { }

        public void Deinit()
        {
            Hide();
        }
    }
}
