/*
 * Shows a dialog that collects the parameters of a freeze macro command: a GPI link, an insert
 * mode, a freeze type and a duration. The constructor builds the controls, applies colours and
 * localized texts, fills the three combo boxes with their choices and defaults, and disables OK.
 * OK is enabled only once the duration editor reports a non-empty, nonzero timecode. The four
 * read-only properties read the choices back from the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;

using static RenlaNix.CIPRemoteConstants;

using CLog = Log.CLog;


namespace PlaylistControler.GUI
{
    public partial class frmMacroCmdfreeze : LorviDor.IpdForm
    {
        #region Local Attribute
      
        /// <summary>
        /// Log category passed to CLog with each exception this form catches.
        /// </summary>
        private int m_LogType = 38;
        
        #endregion

        #region Contructor
        /// <summary>
        /// InitializeComponent must create the controls before the colour, language and InitControl
        /// steps touch them.
        /// </summary>
        public frmMacroCmdfreeze()
        {
            InitializeComponent();
            ChangeColors();
            ChangeLanguage();
            InitControl();
            
        }

        #endregion

        #region Parameter
        /// <summary>
        /// Maps the selected freeze-type entry back to the enum by matching it against the same
        /// localized strings that InitControl added; any other selection, including none, yields
        /// ETYPE_NONE.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.ElemFreezeMode FreezeType
        {
            get
            {
                if (cbFreezeType.SelectedItem == JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_ON_FIELD"))
                    return RenlaNix.CIPRemoteConstants.ElemFreezeMode.ETYPE_FREEZE_ON_FIELD;

                if (cbFreezeType.SelectedItem == JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_ON_FRAME"))
                    return RenlaNix.CIPRemoteConstants.ElemFreezeMode.ETYPE_FREEZE_ON_FRAME;

                return RenlaNix.CIPRemoteConstants.ElemFreezeMode.ETYPE_NONE;
            }
        }

        /// <summary>
        /// Relies on the item order set in InitControl: index 0 is the overwrite entry and index 1
        /// the insert entry, cast straight to the InsertMode values 0 and 1; with no selection the
        /// index is -1.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.InsertMode FreezeMode
        {
            get
            {
                return (RenlaNix.CIPRemoteConstants.InsertMode)cbFreezeMode.SelectedIndex;
            }                
        }

        /// <summary>
        /// Compares the selected text with the GPI_0 name; every other selection maps to GPI_1.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.MacroCommandeLinkType LinkType
        {
            get
            {
                if (cbLinkTo.SelectedItem.ToString() == RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.GPI_0.ToString())
                    return RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.GPI_0;
                else
                    return RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.GPI_1;
            }
        }

        public uint Duration
        {
            get
            {
                return tcDuration.Value.PrimaryTc.Value.ToIRQ();
            }
        }
        #endregion

        #region Method
        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with strings from the resource manager; if one
        /// lookup throws, the exception is logged and the texts after it stay unchanged.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                this.btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_LABEL_DURATION");
                this.label2.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI_OUT_LINKTO");
                this.label4.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_MODE");
                this.label5.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_TYPE");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
 
        /// <summary>
        /// Starts the duration at TimeCode.Empty and turns on duration mode, overriding the
        /// designer's IsADuration = false. The combo defaults are selected by the same localized
        /// strings that the properties match against.
        /// </summary>
        private void InitControl()
        {
            try
            {
                this.tcDuration.SetValue(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty);
                this.tcDuration.IsADuration = true;
                this.tcDuration.ShouldValidateValueOnExit = true;

                cbFreezeMode.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_OVERWRITE"));
                cbFreezeMode.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERT"));
                cbFreezeMode.SelectedItem = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_OVERWRITE");

                cbFreezeType.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_ON_FIELD"));
                cbFreezeType.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_ON_FRAME"));
                cbFreezeType.SelectedItem = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FREEZE_ON_FIELD");


                cbLinkTo.Items.Add(RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.GPI_0.ToString());
                cbLinkTo.Items.Add(RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.GPI_1.ToString());
                cbLinkTo.SelectedItem = RenlaNix.CIPRemoteConstants.MacroCommandeLinkType.GPI_0.ToString();

                // OK stays disabled until tcDuration_GotoTC sees a usable duration, so the dialog
                // cannot be confirmed with an empty one.
                btnOK.Enabled = false;

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Handles the duration editor's GotoTC event, wired in the designer. OK is enabled only
        /// when the entered timecode is neither Empty nor zero after ToIRQ; nothing in this form
        /// disables it again.
        /// </summary>
        private void tcDuration_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                if (btnOK.Enabled == false
                    && e.TimeCodeGlobalInfo.PrimaryTc.Value != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty
                    && e.TimeCodeGlobalInfo.PrimaryTc.Value.ToIRQ() != 0)
                {
                    btnOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


    }
}
