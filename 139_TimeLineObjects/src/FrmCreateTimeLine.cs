using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;

namespace TimeLineObjects
{
    /// <summary>
    /// Creates a timeline, or renames an existing one: on OK the timeline is handed to the
    /// controller's dialog interface (CreateTimeline or UpdateTimeline); without a controller an
    /// edited timeline is saved through TimeLineDBMgr.UpdateTimeline.
    /// </summary>
    public class FrmCreateTimeLine : IpdForm
    {
        private readonly ITimelineControllerDialog m_Controller;
        private readonly Timeline m_Timeline;
        private readonly bool m_Create;
        private TextBox tbName = new TextBox();
        private ComboBox cbAudio = new ComboBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        /// <summary>Create form; _selectedAudio is the audio choice of the last creation.</summary>
        public FrmCreateTimeLine(object _parent, int _clipFilterId, int _lsmSerialNumber, ITimelineControllerDialog _controller, bool _create, TimeLineConstants.RecorderConfiguration _audioType, byte _selectedAudio, bool _isE2A)
            : this(_controller, new Timeline(), true, _audioType, _selectedAudio)
        {
            m_Timeline.LsmSerialNum.Value = _lsmSerialNumber;
        }

        /// <summary>Edit form of an existing timeline.</summary>
        public FrmCreateTimeLine(object _parent, int _filterId, int _lsmSerialNumber, ITimelineControllerDialog _controller, Timeline _timeline, TimeLineConstants.RecorderConfiguration _audioType)
            : this(_controller, _timeline, false, _audioType, 0)
        {
        }

        /// <summary>Edit form opened from the timeline grid, with the user's number.</summary>
        public FrmCreateTimeLine(object _parent, int _numUser, int _lsmSerialNumber, ITimelineControllerDialog _controller, Timeline _timeline, TimeLineConstants.RecorderConfiguration _audioType, byte _selectedAudio)
            : this(_controller, _timeline, false, _audioType, _selectedAudio)
        {
        }

        private FrmCreateTimeLine(ITimelineControllerDialog _controller, Timeline _timeline, bool _create, TimeLineConstants.RecorderConfiguration _audioType, byte _selectedAudio)
        {
            m_Controller = _controller;
            m_Timeline = _timeline;
            m_Create = _create;
            Text = _create ? "New timeline" : "Edit timeline";
            ClientSize = new Size(320, 130);
            tbName.SetBounds(12, 12, 290, 22);
            tbName.Text = _timeline.Name.Value ?? "";
            cbAudio.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAudio.SetBounds(12, 42, 290, 22);
            // The audio tracks offered go up to the recorder configuration of the server.
            foreach (TimeLineConstants.RecorderConfiguration rc in Enum.GetValues(typeof(TimeLineConstants.RecorderConfiguration)))
                if ((byte)rc <= (byte)_audioType)
                    cbAudio.Items.Add(rc);
            if (cbAudio.Items.Count > 0)
                cbAudio.SelectedIndex = Math.Min(_selectedAudio, (byte)(cbAudio.Items.Count - 1));
            cbAudio.Enabled = _create;
            btnOK.Text = "OK";
            btnOK.SetBounds(130, 80, 80, 26);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(220, 80, 80, 26);
            btnCancel.Click += delegate { Close(); };
            pnlControls.Controls.AddRange(new Control[] { tbName, cbAudio, btnOK, btnCancel });
            AcceptButton = btnOK;
        }

        /// <summary>Index of the audio configuration chosen (kept by the caller for the next creation).</summary>
        public byte SelectedAudio { get { return (byte)Math.Max(0, cbAudio.SelectedIndex); } }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (tbName.Text.Trim().Length == 0)
            {
                tbName.Focus();
                return;
            }
            m_Timeline.Name.Value = tbName.Text.Trim();
            if (m_Create && cbAudio.SelectedItem != null)
                m_Timeline.AudioConfiguration.Value = (byte)(TimeLineConstants.RecorderConfiguration)cbAudio.SelectedItem;
            if (m_Create)
                // no metadata profile chosen here: the controller saves the new timeline's (empty) values once it is created
                m_Controller.CreateTimeline(m_Timeline, new MetadataII.MetadataController(), new List<int>(), new int[0]);
            else if (m_Controller != null)
                m_Controller.UpdateTimeline(m_Timeline);
            else
                TimeLineDBManager.TimeLineDBMgr.UpdateTimeline(m_Timeline, new List<int>(), new int[0]);
            Close();
        }
    }
}
