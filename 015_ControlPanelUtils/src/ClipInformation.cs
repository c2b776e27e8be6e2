/*
 * Shows the loaded clip's server-side information and keeps one CClipIPInfosUpdatable,
 * m_Updatable, which holds the interest level, fill/key type, published groups, thumbnail and
 * keywords meant for the player. ClipIPInfoChanged reseeds it from server data, while the level
 * and fill/key buttons and the keyword calls edit it in place. Every edit ends in ShowUpdatable.
 * ShowUpdatable redraws the checked buttons and the keyword list from that state. It then sends
 * m_Updatable to the player unless ClipInformationUpdateInProgress is set or no player is
 * reachable. Keywords live in m_Keywords and reach m_Updatable only through ApplyKeywords.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using IpdInterfaces;
using KeywordOperations;
using LorviDor;
using PlayerControler;
using RenlaNix;
using CLog = Log.CLog;
using CpText = JallaDex.ControlPanel.ClipInformation;

namespace ControlPanelUtils
{
    /// <summary>
    /// The clip-information tab of the Control Panel: shows the loaded clip (name, LSM ID, owner,
    /// creation date, source, thumbnail, keywords) and lets the user set what the next clip made
    /// from it receives: interest level (btnLevel0-3), fill/key type (btnClipNormal/Fill/Key),
    /// keywords and a grabbed thumbnail (btnGrab). Each change is handed to the player controller
    /// as a CClipIPInfosUpdatable.
    /// </summary>
    public class ClipInformation : UserControl
    {
        /// <summary>
        /// Log category used for every exception caught in this control.
        /// </summary>
        private int m_LogType = (int)Log.CLog.APPLICATIONS.CONTROLPANEL;
        /// <summary>
        /// While true, ShowUpdatable still redraws but sends nothing to the player. Only the
        /// ClipInformationUpdateInProgress property changes it.
        /// </summary>
        private bool m_ClipInformationUpdateInProgress;
        /// <summary>
        /// Trailing whitespace is trimmed on every add and remove so that removals match.
        /// Duplicates are not filtered, and List.Remove drops only the first match.
        /// </summary>
        private readonly List<string> m_Keywords = new List<string>();
        /// <summary>
        /// Reinit and ClipIPInfoChanged replace this object rather than change it, so any edits
        /// made before those calls are lost.
        /// </summary>
        private CClipIPInfosUpdatable m_Updatable = new CClipIPInfosUpdatable();

        /// <summary>Set by the Control Panel when it loads; the tab reaches the player through it.</summary>
        public global::ControlPanel.ControlPanel controlPanel;

        public IpdButton btnClipNormal = new IpdButton();
        public IpdButton btnClipFill = new IpdButton();
        public IpdButton btnClipKey = new IpdButton();
        public IpdButton btnLevel0 = new IpdButton();
        public IpdButton btnLevel1 = new IpdButton();
        public IpdButton btnLevel2 = new IpdButton();
        public IpdButton btnLevel3 = new IpdButton();
        public IpdButton btnGrab = new IpdButton();
        private readonly Label lbName = new Label(), lbLsmID = new Label(), lbOwner = new Label(), lbCreationDate = new Label(), lbSource = new Label(), lbKeywords = new Label();
        private readonly ListBox lstKeywords = new ListBox();
        private readonly PictureBox pbThumbnail = new PictureBox();

        public ClipInformation()
        {
            // Six labels stacked 22 px apart sit at y = 0, 22, ..., 110. That leaves y at 132 for
            // the list box, which ends at 222.
            int y = 0;
            foreach (Label label in new Label[] { lbName, lbLsmID, lbOwner, lbCreationDate, lbSource, lbKeywords })
            {
                label.SetBounds(0, y, 300, 20);
                Controls.Add(label);
                y += 22;
            }
            lstKeywords.SetBounds(0, y, 300, 90);
            Controls.Add(lstKeywords);
            pbThumbnail.SetBounds(310, 0, 128, 98);
            pbThumbnail.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pbThumbnail);
            int x = 0;
            foreach (IpdButton button in new IpdButton[] { btnClipNormal, btnClipFill, btnClipKey, btnLevel0, btnLevel1, btnLevel2, btnLevel3, btnGrab })
            {
                // Eight buttons sit in one row at y + 100 = 232, spaced 52 px apart. x runs from 0
                // to 364, so the last button ends at 412.
                button.SetBounds(x, y + 100, 48, 32);
                // Only the grab button is a plain push button. The others show a checked state,
                // which ShowUpdatable sets.
                button.AutoCheck = button != btnGrab;
                Controls.Add(button);
                x += 52;
            }
            btnClipNormal.Click += delegate { SetFillKeyType(CIPRemoteConstants.FillAndKeyType.LsmClip_TypeNormal); };
            btnClipFill.Click += delegate { SetFillKeyType(CIPRemoteConstants.FillAndKeyType.LsmClip_TypeFill); };
            btnClipKey.Click += delegate { SetFillKeyType(CIPRemoteConstants.FillAndKeyType.LsmClip_TypeKey); };
            btnLevel0.Click += delegate { SetInterestLevel(0); };
            btnLevel1.Click += delegate { SetInterestLevel(1); };
            btnLevel2.Click += delegate { SetInterestLevel(2); };
            btnLevel3.Click += delegate { SetInterestLevel(3); };
            // Grab goes straight to the player and does not touch m_Updatable.
            btnGrab.Click += delegate { if (Player != null) Player.Grab(); };
            ChangeLanguage();
        }

        public bool ClipInformationUpdateInProgress
        {
            get { return m_ClipInformationUpdateInProgress; }
            set { m_ClipInformationUpdateInProgress = value; }
        }

        /// <summary>
        /// Null until controlPanel is set, and null again after Destroy. Every player call in this
        /// class checks it first.
        /// </summary>
        private CPlayerControler Player { get { return controlPanel != null ? controlPanel.PlayerControler : null; } }

        public void ChangeLanguage()
        {
            try
            {
                btnClipNormal.TextButton = "N";
                btnClipFill.TextButton = "F";
                btnClipKey.TextButton = "K";
                btnLevel0.TextButton = "0";
                btnLevel1.TextButton = "1";
                btnLevel2.TextButton = "2";
                btnLevel3.TextButton = "3";
                // Only these two texts come from the resource manager. If a lookup throws, the
                // texts already set stay and the error is logged.
                btnGrab.TextButton = JallaDex.JallaDex.RsxMgr.GetString(CpText.GRABTHUMB);
                lbKeywords.Text = JallaDex.JallaDex.RsxMgr.GetString(CpText.KEYWORDS);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Activation rebuilds m_Updatable.Keywords from m_Keywords and resends the state.
        /// </summary>
        public void Activate() { ApplyKeywords(); }
        public void ChangeChannel() { Reinit(); }

        /// <summary>Back to an empty tab with the defaults of a new clip.</summary>
        public void Reinit()
        {
            m_Keywords.Clear();
            m_Updatable = new CClipIPInfosUpdatable();
            // Runs before the labels are cleared. It checks the buttons that match the fresh
            // state, empties the list box and, unless an update is in progress, sends that fresh
            // state to the player.
            ShowUpdatable();
            lbName.Text = lbLsmID.Text = lbOwner.Text = lbCreationDate.Text = lbSource.Text = "";
            pbThumbnail.Image = null;
        }

        public void Destroy()
        {
            // Cleared first so that any call arriving after disposal finds no player and sends
            // nothing.
            controlPanel = null;
            Dispose();
        }

        /// <summary>The thumbnail follows the video panel: grabbing needs a displayed picture.</summary>
        public void VideoPanel_VideoPanelModeChanged()
        {
            btnGrab.Enabled = Player != null && Player.IsLoResPlayer;
        }

        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineID)
        {
            try
            {
                lbLsmID.Text = JallaDex.JallaDex.RsxMgr.GetString(CpText.LSMID) + ": " + _ClipID.ToString();
                // Without a current asset item, the name label keeps its previous text.
                if (Player != null && Player.CurrentAssetItem != null)
                    lbName.Text = JallaDex.JallaDex.RsxMgr.GetString(CpText.NAME) + ": " + Player.CurrentAssetItem.Name.Value;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>Shows what the server holds for the loaded clip and starts the next clip from it.</summary>
        public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo)
        {
            try
            {
                // An empty owner name falls back to the owner login.
                lbOwner.Text = JallaDex.JallaDex.RsxMgr.GetString(CpText.OWNER) + ": " + (_ClipIPInfo.OwnerName != "" ? _ClipIPInfo.OwnerName : _ClipIPInfo.OwnerLogin);
                lbCreationDate.Text = JallaDex.JallaDex.RsxMgr.GetString(CpText.CREATIONDATE) + ": " + _ClipIPInfo.CreationDate;
                lbSource.Text = JallaDex.JallaDex.RsxMgr.GetString(CpText.SOURCE) + ": " + _ClipIPInfo.SourceInfo.SourceName;
                pbThumbnail.Image = _ClipIPInfo.Thumbnail;
                // A new object replaces the old one, so level, type, groups and thumbnail start
                // from the server values and earlier local edits are dropped.
                m_Updatable = new CClipIPInfosUpdatable();
                m_Updatable.InterestLevel = _ClipIPInfo.InterestLevel;
                m_Updatable.FillKeyType = _ClipIPInfo.FillKeyType;
                // Copied into a new list, so later changes to PublishedGroups leave the source
                // info's list untouched.
                m_Updatable.PublishedGroups = new List<int>(_ClipIPInfo.PublishedGroupIDs);
                m_Updatable.Thumbnail = _ClipIPInfo.Thumbnail;
                // These keywords go into m_Keywords only. m_Updatable.Keywords is filled later by
                // ApplyKeywords.
                m_Keywords.Clear();
                foreach (CKeyword keyword in _ClipIPInfo.Keywords)
                    m_Keywords.Add(keyword.Value.TrimEnd());
                ShowUpdatable();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        #region keywords (IKeywordListener side of the Control Panel)
        public void AddKeyword(CDictionaryItem _Keyword) { AddKeyword(_Keyword.KeywordData.Value); }

        public void AddKeyword(string _Keyword)
        {
            // At the MaxKeyword limit the new keyword is dropped silently, yet ApplyKeywords still
            // runs and resends the unchanged list.
            if (m_Keywords.Count < CIPRemoteConstants.MaxKeyword)
                m_Keywords.Add(_Keyword.TrimEnd());
            ApplyKeywords();
        }

        public void RemoveKeyword(CDictionaryItem _Keyword) { RemoveKeyword(_Keyword.KeywordData.Value); }

        public void RemoveKeyword(string _Keyword)
        {
            // Trimmed the same way as on add so the stored form matches. A keyword that is not in
            // the list leaves it unchanged.
            m_Keywords.Remove(_Keyword.TrimEnd());
            ApplyKeywords();
        }

        /// <summary>Shows the keyword list and hands it to the player for the next clip.</summary>
        public void ApplyKeywords()
        {
            // Rebuilt from scratch, so after this call m_Updatable.Keywords mirrors m_Keywords in
            // the same order.
            m_Updatable.Keywords.Clear();
            foreach (string keyword in m_Keywords)
                m_Updatable.Keywords.Add(new CKeyword() { Value = keyword });
            ShowUpdatable();
        }

        public void GiveMeKeywords(IKeywordControler _Sender)
        {
            _Sender.SetKeywords(m_Keywords.ToArray());
            // The sender may keep editing only while fewer than MaxKeyword keywords are held.
            _Sender.SetEditable(m_Keywords.Count < CIPRemoteConstants.MaxKeyword);
        }
        #endregion

        private void SetFillKeyType(CIPRemoteConstants.FillAndKeyType _Type)
        {
            m_Updatable.FillKeyType = _Type;
            ShowUpdatable();
        }

        private void SetInterestLevel(byte _Level)
        {
            m_Updatable.InterestLevel = _Level;
            ShowUpdatable();
        }

        /// <summary>One level and one fill/key button stay checked, as in the new-ingest dialog.</summary>
        private void ShowUpdatable()
        {
            // For example, level 2 checks only btnLevel2, and a level above 3 leaves all four
            // unchecked.
            btnLevel0.Checked = m_Updatable.InterestLevel == 0;
            btnLevel1.Checked = m_Updatable.InterestLevel == 1;
            btnLevel2.Checked = m_Updatable.InterestLevel == 2;
            btnLevel3.Checked = m_Updatable.InterestLevel == 3;
            btnClipFill.Checked = m_Updatable.FillKeyType == CIPRemoteConstants.FillAndKeyType.LsmClip_TypeFill;
            btnClipKey.Checked = m_Updatable.FillKeyType == CIPRemoteConstants.FillAndKeyType.LsmClip_TypeKey;
            // Normal is checked for any type other than fill or key, so exactly one of the three
            // buttons is checked.
            btnClipNormal.Checked = !btnClipFill.Checked && !btnClipKey.Checked;
            lstKeywords.Items.Clear();
            lstKeywords.Items.AddRange(m_Keywords.ToArray());
            // The redraw above happens even when this send is skipped.
            if (!m_ClipInformationUpdateInProgress && Player != null)
                Player.SendClipIPInfoUpdatable(m_Updatable);
        }
    }
}
