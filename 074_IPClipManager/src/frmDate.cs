/*
 * Moves each clip's dated time codes so that its in point falls on the day picked in the date
 * picker, then saves each clip through CIPClipManager. The constructor builds the picker and the
 * OK and Cancel buttons, and presets the picker to the day of the first clip's in point. Apply and
 * Cancel each finish with updateClipFormClosed and then hide the form instead of closing it, so
 * Init can show the same instance again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPClipManager
{
    /// <summary>
    /// Date dialog opened by ModifyDateClipWithForm: moves the time-of-day time codes of the clips
    /// (in, out and limits) to the chosen day, keeping their time of day and the days between in
    /// and out, and saves each clip through the clip manager as the edit dialog does.
    /// </summary>
    public class frmDate : LorviDor.IpdForm, IFrmClipManager
    {
        private DateTimePicker dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private CIPClipManager m_ClipManager;
        private List<IpdDataObject.Clip> m_Clips;

        /// <summary>
        /// Wraps the single clip and LSM ID in one-element lists and passes them to the list
        /// constructor.
        /// </summary>
        public frmDate(object _ParentLink, CIPClipManager _ClipManager, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, IpdDataObject.IDLSMEx _IDLsm, IpdDataObject.Clip _Clip, byte _VideoFormatTc)
            : this(_ParentLink, _ClipManager, _IpRemoteDb, new List<IpdDataObject.IDLSMEx> { _IDLsm }, new List<IpdDataObject.Clip> { _Clip }, _VideoFormatTc)
        {
        }

        public frmDate(object _ParentLink, CIPClipManager _ClipManager, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, List<IpdDataObject.IDLSMEx> _IDLsms, List<IpdDataObject.Clip> _Clips, byte _VideoFormatTc)
        {
            m_ClipManager = _ClipManager;
            m_Clips = _Clips;
            Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_MODIFYDATE");
            ClientSize = new System.Drawing.Size(320, 70);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            Button btnOK = new Button { Text = "OK" };
            Button btnCancel = new Button { Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL") };
            btnOK.Click += (s, e) => Apply();
            btnCancel.Click += (s, e) => Cancel();
            panel.Controls.AddRange(new Control[] { dtpDate, btnOK, btnCancel });
            Controls.Add(panel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // The picker is preset only when the first clip has an in point with a date; otherwise
            // it keeps its own default value.
            if (_Clips.Count > 0 && !_Clips[0].TCInTOD.IsNull && !_Clips[0].TCInTOD.Value.IsDateNull())
                dtpDate.Value = _Clips[0].TCInTOD.Value.ToDateTime().Date;
        }

        /// <summary>The day the dialog moves the clips to.</summary>
        public DateTime Date
        {
            get { return dtpDate.Value.Date; }
            // The setter stores the full value, but the getter returns only the date part, so any
            // time of day given here is ignored.
            set { dtpDate.Value = value; }
        }

        public void Apply()
        {
            foreach (IpdDataObject.Clip clip in m_Clips)
            {
                // A clip whose in point is null or has no date is not moved, but it is still saved
                // below.
                if (!clip.TCInTOD.IsNull && !clip.TCInTOD.Value.IsDateNull())
                {
                    // The shift is measured in whole days from the in point's date. For example,
                    // if the in point is three days before the picked day, the shift is +3 days,
                    // and an out point one day after the in point ends one day after the picked
                    // day.
                    TimeSpan shift = Date - clip.TCInTOD.Value.ToDateTime().Date;
                    clip.TCInTOD.Value = Shift(clip.TCInTOD.Value, shift);
                    if (!clip.TCOutTOD.IsNull) clip.TCOutTOD.Value = Shift(clip.TCOutTOD.Value, shift);
                    if (!clip.LimitInTOD.IsNull) clip.LimitInTOD.Value = Shift(clip.LimitInTOD.Value, shift);
                    if (!clip.LimitOutTOD.IsNull) clip.LimitOutTOD.Value = Shift(clip.LimitOutTOD.Value, shift);
                }
                // A null tape ID is passed as an empty string.
                m_ClipManager.updateClipWithFormApply(clip, clip.TapeID.IsNull ? "" : clip.TapeID.Value);
            }
            // Called once, after every clip has been saved.
            m_ClipManager.updateClipFormClosed();
            Hide();
        }

        /// <summary>A copy of the time code moved by whole days; one without a date stays as it is.</summary>
        private static TimeCode Shift(TimeCode _TimeCode, TimeSpan _Shift)
        {
            // A null or dateless time code is returned as the same reference, and nothing is
            // cloned.
            if (_TimeCode == null || _TimeCode.IsDateNull())
                return _TimeCode;
            // The date is set on a clone, so the time code passed in is left unchanged; the caller
            // stores the clone back into the clip.
            TimeCode result = (TimeCode)_TimeCode.Clone();
            // The new date is the old date part plus the shift.
            result.SetDate(_TimeCode.ToDateTime().Date + _Shift);
            return result;
        }

        public void Cancel()
        {
            m_ClipManager.updateClipWithFormCancel();
            m_ClipManager.updateClipFormClosed();
            Hide();
        }

        public void Init()
        {
            Show();
        }

        public void Deinit()
        {
            Hide();
        }
    }
}
