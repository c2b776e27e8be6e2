/*
 * Collects a name and a replace flag for a clip cut from the timeline. The caller runs Init to
 * reset the shared TleMakeClipInfo with the clip and video format, then shows the form. Apply
 * closes it, writes the trimmed name and checkbox state into that object through Fill, and passes
 * it to CallBackApply. Cancel closes it and calls CallBackCancel, and either callback is skipped
 * when null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using RenlaNix;
using Clip = IpdDataObject.Clip;

namespace TimeLineObjects
{
    /// <summary>
    /// Names the clip made from the timeline between its marks: Apply hands the filled
    /// TleMakeClipInfo to CallBackApply, Cancel calls CallBackCancel.
    /// </summary>
    public class frmMakeClipFromTL : IpdForm
    {
        public delegate void DelegateTLMakeClipApplied(TleMakeClipInfo _TleMakeClipInfo);
        public delegate void DelegateTLMakeClipCanceled();

        public DelegateTLMakeClipApplied CallBackApply;
        public DelegateTLMakeClipCanceled CallBackCancel;

        private TextBox tbName = new TextBox();
        private CheckBox cbReplace = new CheckBox();
        private Button btnApply = new Button();
        private Button btnCancel = new Button();
        /// <summary>
        /// m_Info is never reassigned, so each Apply hands CallBackApply this same instance.
        /// </summary>
        private TleMakeClipInfo m_Info = new TleMakeClipInfo();

        public frmMakeClipFromTL()
        {
            Text = "Make clip from timeline";
            ClientSize = new Size(320, 130);
            tbName.SetBounds(12, 12, 290, 22);
            cbReplace.Text = "Replace the part in the timeline by the new clip";
            cbReplace.SetBounds(12, 40, 290, 22);
            btnApply.Text = "Apply";
            btnApply.SetBounds(130, 75, 80, 26);
            // Close runs before the callback, so the form is already closing when the info is
            // delivered.
            btnApply.Click += delegate { Close(); if (CallBackApply != null) CallBackApply(Fill()); };
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(220, 75, 80, 26);
            btnCancel.Click += delegate { Close(); if (CallBackCancel != null) CallBackCancel(); };
            pnlControls.Controls.AddRange(new Control[] { tbName, cbReplace, btnApply, btnCancel });
        }

        /// <summary>Starts a new clip of the given format; _owner is the timeline view the form serves.</summary>
        public void Init(Control _owner, Clip _clip, CIPRemoteConstants.LSM_Video _videoFormat)
        {
            m_Info.Reset();
            m_Info.ClipToCreate = _clip;
            m_Info.VideoFormatTc = _videoFormat;
            tbName.Text = _clip.IPClipName.Value ?? "";
            cbReplace.Checked = false;
        }

        private TleMakeClipInfo Fill()
        {
            // Needs Init to have set ClipToCreate first; trimming turns "  Goal 1 " into "Goal 1".
            m_Info.ClipToCreate.IPClipName.Value = tbName.Text.Trim();
            m_Info.ReplaceInTL = cbReplace.Checked;
            return m_Info;
        }
    }
}
