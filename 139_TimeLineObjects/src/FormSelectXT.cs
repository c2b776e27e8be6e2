/*
 * Dialog that lists the storages returned by SdtiNetworkClient.Instance.getAllLsmRecords(-1) that
 * are empty, idle, non-compact players, lets the user pick one, and records the copy options. The
 * constructor sets default option states and the serial number to preselect. Load then fills
 * listBox1 and m_storages in the same order, which is what lets SelectedStorage map a list
 * position back to a Storage. The OK and Cancel buttons both run button1_Click, which only closes
 * the form. FormClosing then copies the checkbox and radio states into the fields behind
 * CopyWithClips and CopyShort, so a caller reads them once the dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LorviDor;
using IpdDataObject;
using static RenlaNix.TorvoLinSystemColors;
using JalreDor;


namespace TimeLineObjects
{
    public partial class FormSelectXT : IpdForm
    {
        /// <summary>
        /// Returns the selected destination XT.
        /// </summary>
        public Storage SelectedStorage
        {
            get
            {
                // A SelectedIndex of -1 (nothing selected) gives null; any other index is valid in
                // m_storages because each list item was added together with its storage.
                if (listBox1.SelectedIndex >= 0)
                    return m_storages[listBox1.SelectedIndex];
                else
                    return null;
            }
        }

        /// <summary>
        /// Parallel to listBox1.Items: entry i is the storage shown at position i. Load replaces
        /// this list each time it runs.
        /// </summary>
        private List<Storage> m_storages = new List<Storage>();
        /// <summary>
        /// Serial number passed to the constructor; Load preselects the listed storage whose
        /// SerialNumber equals it.
        /// </summary>
        private int m_serialNumber;
        private bool m_copyWithClips;
        private bool m_copyShort;

        /// <summary>
        /// Log category passed to Log.CLog.Log.AddException in each catch block of this form.
        /// </summary>
        private static int m_LogType = 38;

        /// <summary>
        /// Overwritten from cbWithClips in FormClosing, so a value set before the dialog closes is
        /// lost.
        /// </summary>
        public bool CopyWithClips
        {
            get { return m_copyWithClips; }
            set { m_copyWithClips = value; }
        }

        /// <summary>
        /// Overwritten from rbCopyShort in FormClosing; true means the short copy radio was
        /// checked.
        /// </summary>
        public bool CopyShort
        {
            get { return m_copyShort; }
            set { m_copyShort = value; }
        }

        /// <summary>
        /// Select XT Constructor.
        /// </summary>
        /// <param name="_serialNumber">Local Serial number</param>
        public FormSelectXT(int _serialNumber)
        {
            InitializeComponent();

            TorvoLinSystemColor.InitializeColor(this);            
            // Defaults are copy with clips in short mode, with both radios enabled to match the
            // checked box.
            cbWithClips.Checked = true;
            rbCopyShort.Checked = true;

            rbCopyShort.Enabled = true;
            rbCopyLong.Enabled = true;

            m_serialNumber = _serialNumber;

            if (_serialNumber != -1) button1.Enabled = true;
            else button1.Enabled = false;
        }

        /// <summary>
        /// Init some information at loading time.
        /// </summary>
        private void FormSelectXT_Load(object sender, EventArgs e)
        {
            try
            {
                // The OK button starts disabled and becomes enabled only through
                // listBox1_SelectedIndexChanged.
                button1.Enabled = false;
                listBox1.Items.Clear();
                m_storages = new List<Storage>();

                // index counts only storages that pass the filter, so it always equals the list
                // position of the next added item.
                int index = 0;
                int allReadyFind = -1;

                foreach (Storage storage in SdtiNetworkClient.Instance.getAllLsmRecords(-1))
                {
                    if (storage.Type.Value == RenlaNix.CIPRemoteConstants.StorageType.STORAGE_PLAYER_EMPTY &&
                        storage.State.Value == RenlaNix.CIPRemoteConstants.StorageState.STORAGE_PLAYER_IDLE &&
                        storage.TypeMachine.Value != RenlaNix.CIPRemoteConstants.TypeMachine.MACHINE_COMPACT)
                    {

                        m_storages.Add(storage);
                        // Display text is NumUser, an underscore, then Name: NumUser 3 and Name
                        // "A" show as "3_A".
                        listBox1.Items.Add(storage.NumUser.ToString() + "_" + storage.Name.Value);
                        if (m_serialNumber == storage.SerialNumber.Value)
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged, which enables the
                            // OK button.
                            listBox1.SelectedIndex = index;
                            allReadyFind = index;
                        }
                        index++;
                    }
                }
                // When the preset storage is found, the list is locked so the user can only
                // confirm or cancel that choice.
                if (allReadyFind != -1) listBox1.Enabled = false;
                listBox1.Tag = m_storages;

            }
            catch (Exception ex)
            {
                // An exception here can leave the list partly filled; the entries added so far
                // stay usable.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change labels in the current language.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Not called within this class, so the designer texts stay in place until a caller
                // invokes it.
                this.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ClientDatabase.Menu.MAKEPLONLINECAPTION);
                button1.TextButton = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.General.OK);
                ipdButton1.TextButton = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.General.NOT_OK);
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ClientDatabase.Menu.SELECT_XT_PLONLINE);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Shared by both buttons. It sets no DialogResult itself and relies on the values
                // set in the designer.
                Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void FormSelectXT_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Read on every close, whichever button was used, so the caller sees the latest
                // option states.
                m_copyWithClips = cbWithClips.Checked;
                m_copyShort = rbCopyShort.Checked;
                // With Cancel focused and the result still OK, the result is forced to Cancel, so
                // the close counts as a cancellation.
                if (ipdButton1.Focused && DialogResult == System.Windows.Forms.DialogResult.OK) DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbWithClips_CheckedChanged(object sender, EventArgs e)
        {
            // The radios are disabled without being cleared, so FormClosing still reads
            // rbCopyShort when clips are off.
            if (cbWithClips.Checked)
            {
                rbCopyShort.Enabled = true;
                rbCopyLong.Enabled = true;
            }
            else
            {
                rbCopyShort.Enabled = false;
                rbCopyLong.Enabled = false;
            }

        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // OK stays enabled only while a storage is selected, so SelectedStorage is
                // non-null whenever OK is usable.
                if (listBox1.SelectedItem != null)  button1.Enabled = true;
                else button1.Enabled = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
