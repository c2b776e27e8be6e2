/*
 * Lets the user pick one online player server from a list and returns its serial number through
 * SelectedStorage. The constructor keeps the preselected serial as text. On Load the form reads
 * the storage records from SdtiNetworkClient.Instance and lists the online players that are not
 * V10 machines. It keeps their serial numbers in m_serialNum at the same positions as the list
 * entries. Both buttons close the form, and the closing handler turns an OK result into Cancel
 * when the cancel button has focus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RenlaNix;
using LorviDor;
using IpdDataObject;
using CLog = Log.CLog;
using JallaDex;
using JalreDor;

namespace TimeLine
{
    public partial class FormSelectXTForImport : IpdForm
    {
        /// <summary>
        /// Log category passed with every exception this form records.
        /// </summary>
        static readonly int m_LogType = 89;
       
        /// <summary>
        /// Maps the selected list position to m_serialNum by index. Read it only while an entry is
        /// selected: with an empty list, SelectedIndex is -1 and the list indexer throws.
        /// </summary>
        public int SelectedStorage
        {
            get
            {
                return int.Parse(m_serialNum[listBox1.SelectedIndex].ToString());
            }
            
        }

        /// <summary>
        /// Serial number as text, compared on Load with each listed server; an empty or blank value
        /// means no preselection.
        /// </summary>
        string m_SelectedXT = "";
        List<int> m_serialNum = new List<int>(); 

        public FormSelectXTForImport(string _selectedXT)
        {
            // InitializeComponent runs outside the try, so a failure while building the controls
            // reaches the caller instead of being logged.
            InitializeComponent();
            try
            {
                ChangeLanguage();
                ChangeColors();
                m_SelectedXT = _selectedXT; 
            }
            catch (Exception e)
            {
              CLog.Log.AddException(m_LogType, e);
            }
        }

        private void FormSelectXT_Load(object sender, EventArgs e)
        {
            try
            {
                listBox1.Items.Clear();
                m_serialNum = new List<int>();
                int LstPosSelectedXt = 0;
                SdtiNetworkClient SdtiNetworkClientInstance = SdtiNetworkClient.Instance;
                // Only records that pass all three tests below get a list entry and a serial in
                // m_serialNum.
                foreach(Storage xt in SdtiNetworkClientInstance.getLsmRecords(-1))
                {
                    if (xt.Type.Value == CIPRemoteConstants.StorageType.PLAYER &&
                        xt.State.Value == CIPRemoteConstants.StorageState.ONLINE &&
                        xt.TypeMachine.Value != CIPRemoteConstants.TypeMachine.V10)
                    {
                        m_serialNum.Add(xt.SerialNumber.Value);
                        listBox1.Items.Add(xt.NumUser + "_" + xt.Name.Value);

                        if (m_SelectedXT.Trim() != "")
                        {
                            // Example: with entries "3_XT1" and "5_XT2" and m_SelectedXT equal to
                            // the second server's serial, LstPosSelectedXt ends at 1. A
                            // non-numeric m_SelectedXT makes int.Parse throw at the first listed
                            // server, so loading stops, the error is logged and nothing is
                            // selected.
                            if (int.Parse(m_SelectedXT) == xt.SerialNumber.Value)
                                LstPosSelectedXt = listBox1.Items.Count - 1;
                        }
                    }
                }
                listBox1.Tag = m_serialNum;

                // Index 0 is chosen both when the preselected server is first and when none
                // matched, so the first entry is the fallback.
                if (listBox1.Items.Count > 0)
                {
                    if (LstPosSelectedXt > 0)
                        listBox1.SelectedIndex = LstPosSelectedXt;
                    else
                    listBox1.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }

        }

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }

            catch (Exception e)
            {
               CLog.Log.AddException(m_LogType, e);
            }
        }

        public void ChangeLanguage()
        {
            try
            {
                // If a lookup throws, the remaining assignments are skipped, and those controls
                // keep the text set in InitializeComponent.
                Text = JallaDex.JallaDex.RsxMgr.GetString("TIMELINE_MENU_MAKEONLINE");
                button1.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                ipdButton1.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("TIMELINE_SELECT_XT_TL_ONLINE");
            }
            catch (Exception e)
            {
               CLog.Log.AddException(m_LogType, e);
            }
        }




        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Both buttons share this handler. The form's result comes from the DialogResult
                // each button carries, OK or Cancel.
                Close();
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void FormSelectXT_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // If the cancel button has focus while the result is OK, the form reports Cancel
                // instead.
                if (((Control)ipdButton1).Focused == true && DialogResult == DialogResult.OK)
                {
                    DialogResult = DialogResult.Cancel;
                }


            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void FormSelectXTForImport_Activated(object sender, EventArgs e)
        {
            // Repaints the whole form each time it becomes the active window.
            this.Refresh();
        }


    }
}
