using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using TimeLineObjects;
using TleDataClasses;

namespace TimeLine_Engine
{
    /// <summary>
    /// Adds a locator on one of the offered tracks, or changes the selected locators: track,
    /// colour and description. The last choice of an add is kept for the next one until
    /// ResetParam; in modify mode only the fields shared by all selected locators are filled, and
    /// the Has* properties tell which ones the user set.
    /// </summary>
    public class LocatorForm : IpdForm
    {
        /// <summary>One locator choice; a track of -1, an empty colour or a null text mean "not set".</summary>
        public class NewSettingsLocatorForm
        {
            public int Track = -1;
            public Color Color = Color.Empty;
            public string Description = null;
            public bool HasTrack { get { return Track > -1; } }
            public bool HasColor { get { return !Color.IsEmpty; } }
            public bool HasDescription { get { return Description != null; } }
        }

        private static NewSettingsLocatorForm s_LastConfig = null;
        private NewSettingsLocatorForm m_NewSettings = new NewSettingsLocatorForm();
        private ComboBox cboTrack = new ComboBox();
        private Button btnColor = new Button();
        private TextBox tbDescription = new TextBox();
        private Button btnApply = new Button();
        private Button btnCancel = new Button();
        private readonly bool m_Modify;

        /// <summary>The next add starts from the default settings again.</summary>
        public static void ResetParam() { s_LastConfig = null; }

        public NewSettingsLocatorForm NewSettings { get { return m_NewSettings; } }

        /// <summary>Add mode: the tracks of the _selectedTracks mask are offered.</summary>
        public LocatorForm(ushort _selectedTracks, int _totalTracks)
        {
            Init();
            Text = "Add locator";
            foreach (int track in TimeLineUtil.FromTracks(_selectedTracks))
                if (track < _totalTracks)
                    cboTrack.Items.Add(track);
            if (cboTrack.Items.Count > 0)
                cboTrack.SelectedIndex = (s_LastConfig != null && cboTrack.Items.Contains(s_LastConfig.Track)) ? cboTrack.Items.IndexOf(s_LastConfig.Track) : 0;
            btnColor.BackColor = (s_LastConfig != null && s_LastConfig.HasColor) ? s_LastConfig.Color : Color.Yellow;
            tbDescription.Text = (s_LastConfig != null && s_LastConfig.HasDescription) ? s_LastConfig.Description : "";
        }

        /// <summary>Modify mode: the selected locators; a field differing between them stays empty.</summary>
        public LocatorForm(TleTagSelection[] _modifyArray, int _totalTracks)
        {
            m_Modify = true;
            Init();
            Text = "Modify locator";
            for (int i = 0; i < _totalTracks; i++)
                cboTrack.Items.Add(i);
            int track = -1;
            Color color = Color.Empty;
            string desc = null;
            for (int i = 0; i < _modifyArray.Length; i++)
            {
                Locator loc = _modifyArray[i].tag.ExtendedType as Locator;
                int t = _modifyArray[i].block.Track;
                Color c = loc == null ? Color.Empty : Color.FromArgb(loc.Color.Value);
                string d = loc == null ? "" : loc.Description.Value;
                track = (i == 0 || track == t) ? t : -1;
                color = (i == 0 || color == c) ? c : Color.Empty;
                desc = (i == 0 || desc == d) ? d : null;
            }
            if (track > -1 && track < _totalTracks)
                cboTrack.SelectedIndex = track;
            btnColor.BackColor = color.IsEmpty ? SystemColors.Control : color;
            tbDescription.Text = desc ?? "";
        }

        private void Init()
        {
            ClientSize = new Size(320, 150);
            Label lblTrack = new Label { Text = "Track", Bounds = new Rectangle(12, 14, 80, 20) };
            cboTrack.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTrack.SetBounds(100, 12, 80, 22);
            Label lblColor = new Label { Text = "Colour", Bounds = new Rectangle(12, 44, 80, 20) };
            btnColor.SetBounds(100, 40, 80, 24);
            btnColor.Click += btnColor_Click;
            Label lblDesc = new Label { Text = "Description", Bounds = new Rectangle(12, 74, 80, 20) };
            tbDescription.SetBounds(100, 72, 200, 22);
            btnApply.Text = "Apply";
            btnApply.SetBounds(130, 110, 80, 26);
            btnApply.Click += btnApply_Click;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(220, 110, 80, 26);
            pnlControls.Controls.AddRange(new Control[] { lblTrack, cboTrack, lblColor, btnColor, lblDesc, tbDescription, btnApply, btnCancel });
            AcceptButton = btnApply;
            CancelButton = btnCancel;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog { Color = btnColor.BackColor })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    btnColor.BackColor = dlg.Color;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // An add needs a track; a modify leaves the track of each locator when none is chosen.
            if (!m_Modify && cboTrack.SelectedItem == null)
                return;
            m_NewSettings = new NewSettingsLocatorForm();
            if (cboTrack.SelectedItem != null)
                m_NewSettings.Track = (int)cboTrack.SelectedItem;
            if (!m_Modify || btnColor.BackColor != SystemColors.Control)
                m_NewSettings.Color = btnColor.BackColor;
            m_NewSettings.Description = tbDescription.Text;
            if (!m_Modify)
                s_LastConfig = m_NewSettings;
            DialogResult = DialogResult.OK;
        }
    }
}
