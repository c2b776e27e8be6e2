/*
 * Dialog that lets the user pick one connected XT storage for a playlist. On load it queries the
 * storage records, filters them, and fills the list box while building m_serialNum in the same
 * order, so each list index maps to one serial number. The handler shared by the OK and Cancel
 * buttons stores the chosen serial as PlaylistElemMgr.LastSelectedXT, which preselects that XT the
 * next time the form opens. Callers read SelectedStorage and ImportClip after the dialog closes.
 */
using static PlaylistControler.PlaylistElemManager;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using Log.CLog;
using PlaylistControler;
using IpdDataObject;
using JalreDor;

namespace PlaylistControler
{
    public partial class FormSelectXT : LorviDor.IpdForm
    {
        private static int m_LogType = 38;

        string m_SelectedXT = "";
        bool m_fromImport;

        /// <summary>
        /// _selectedXT is a serial number as text, or blank to fall back on the last chosen XT;
        /// _fromImport shows the import checkbox and tightens the list filter.
        /// </summary>
        public FormSelectXT(string _selectedXT, bool _fromImport)
        {
            InitializeComponent();
            try
            {
                
                // Replaces the designer's placeholder texts, such as "checkBox1", with localized
                // strings.
                ChangeLanguage();
                ChangeColors();
                m_SelectedXT = _selectedXT;
                chkImportClip.Visible = _fromImport;
                m_fromImport = _fromImport;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void FormSelectXT_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The list box and the serial list are both rebuilt here, which keeps their
                // indexes aligned.
                listBox1.Items.Clear();
                
                List<IpdDataObject.Storage> Lxt = SdtiNetworkClient.Instance.getLsmRecords(-1);
                m_serialNum = new List<int>();

                int selIndex = 0;

                //Create the list of XT
               
                if(m_fromImport)
                {
                    // In import mode index 0 is a "None" entry whose serial is -1, so
                    // SelectedStorage returns -1 when it is chosen.
                    listBox1.Items.Add("None");
                    m_serialNum.Add(-1);
                }

                foreach (IpdDataObject.Storage itemXT in Lxt)
                {
                    // Only connected XT storages that are not Strada machines are listed.
                    if (itemXT.Type.Value == RenlaNix.CIPRemoteConstants.StorageType.XT 
                        && itemXT.State.Value == RenlaNix.CIPRemoteConstants.StorageState.Connected
                        && itemXT.TypeMachine.Value != RenlaNix.CIPRemoteConstants.TypeMachine.Strada) // remove Strada from converter list
                    {
                        bool enterStorage = true;

                        // must skip xt in proxy mode if we are importing
                        if (m_fromImport && itemXT.Mode.Value != RenlaNix.CIPRemoteConstants.Mode.Normal)
                            enterStorage = false;

                        if(enterStorage)
                        {
                            m_serialNum.Add(itemXT.SerialNumber.Value);
                            listBox1.Items.Add(String.Format("{0}_{1}", itemXT.NumUser, itemXT.Name.Value));
                            if (m_SelectedXT.Trim() != "")
                            {// If caller choose XT
                                // int.Parse throws on a non-numeric value; the catch below logs it
                                // and the list stays partly filled.
                                if (int.Parse(m_SelectedXT) == itemXT.SerialNumber.Value)
                                {
                                    selIndex = listBox1.Items.Count - 1;
                                }
                            }
                            else
                            {//Take the last selected XT
                                // A LastSelectedXT of 0 or less means there is no earlier choice,
                                // so nothing is matched.
                                if (PlaylistElemMgr.LastSelectedXT > 0 && PlaylistElemMgr.LastSelectedXT == itemXT.SerialNumber.Value)
                                {
                                    selIndex = listBox1.Items.Count - 1;
                                }
                            }
                        }
                    }
                }
                
                //Add Serial num list
                listBox1.Tag = m_serialNum;
                
                //Select item in the list
                if (listBox1.Items.Count > 0)
                {
                    // selIndex stays 0 when nothing matched, so the first entry is selected. For
                    // example, with "None" plus two XTs and a match on the second XT, selIndex is
                    // 2.
                    if (selIndex > 0) listBox1.SelectedIndex = selIndex;
                    else listBox1.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void ChangeLanguage()
        {
            try
            {
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_MAKEPLONLINECAPTION");
                this.button1.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.ipdButton1.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SELECT_XT_PLONLINE");
                this.chkImportClip.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_IMPORT_FILES");

            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both OK and Cancel are wired to this handler, so either click records the
                // selected serial. With no selection the index is -1, which throws and is logged
                // instead.
                PlaylistElemMgr.LastSelectedXT = int.Parse(m_serialNum[listBox1.SelectedIndex].ToString());
                this.Close();
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        public bool ImportClip
        {
            get { return chkImportClip.Checked; }
        }

        public int SelectedStorage
        {
            // Throws when nothing is selected, since SelectedIndex is then -1.
            get { return int.Parse(m_serialNum[listBox1.SelectedIndex].ToString ()); }
        }
        

        /// <summary>
        /// Parallel to listBox1.Items: entry i holds the serial number of list item i.
        /// </summary>
        List<int> m_serialNum = new List<int>();

        private void FormSelectXT_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // If the form closes with OK while the Cancel button has focus, the result is
                // turned into Cancel.
                if (ipdButton1.Focused == true && this.DialogResult == DialogResult.OK)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        

        

    }
}
