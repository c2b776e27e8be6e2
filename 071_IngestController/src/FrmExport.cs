/*
 * Lets the user pick a date-time range and a destination file, then collects block records for
 * every source and groups them into one ingest object per source controller. The constructor loads
 * all sources, links one controller to each and reads the category IDs. On export, the range is
 * stored in Beginning and Duration and sent out through the ValueNeeded event. The click handler
 * then polls until PushDatas hands back the blocks or about ten seconds pass. On success it builds
 * IngestList and closes with OK; the caller can then read IngestList, FilterIndex and GetFileName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using RenlaNix;
using CLog = Log.CLog;
using CAVSP;
using IpdUtilities;
using StatusPollingII;

using IpdDataObject;
using IngestObject;
using IpdDataGridControl;
using LorviDor;
using TORVOLINMessageBox;
using SourceControler;

namespace IngestController
{
    public partial class FrmExport : IpdForm, IIngestView
    {
        /// <summary>
        /// Passed to every log call made by this form.
        /// </summary>
        private int m_LogType = 17;
        /// <summary>
        /// Replaced as a whole by PushDatas; CreateIngestList reads it.
        /// </summary>
        private List<Block> m_blockList;
        private DateTime m_beginning;
        private TimeSpan m_duration;
        private List<Source> m_sourceList;
        private bool m_dataArrived = false;
        private List<IngestObject.CIngest> m_ingestList;
        private List<SourceControler.CSourceControler> m_sourceControlerList;
        private PluginIngest m_pluginIngest = null;
        /// <summary>
        /// Holds -1 followed by the category IDs from the database, and is sent with each data
        /// request.
        /// </summary>
        private List<int> m_categoryList = new List<int>();
        /// <summary>
        /// SaveFileDialog indexes are 1-based, so 1 means XML and 2 means CSV; it stays -1 until
        /// the user confirms a file.
        /// </summary>
        private int m_filterIndex = -1;

        public event IpdDataIngestViewEventHandler ValueNeeded;

        public DateTime Beginning
        {
            get { return m_beginning; }
            set { m_beginning = value; }
        }

        public TimeSpan Duration
        {
            get { return m_duration; }
            set { m_duration = value; }
        }

        public List<Source> Sources
        {
            get { return m_sourceList; }
            set { m_sourceList = value; }
        }

        public List<IngestObject.CIngest> IngestList
        {
            get { return m_ingestList; }
            set { m_ingestList = value; }
        }

        public int FilterIndex
        {
            get { return m_filterIndex; }
        }

        /// <summary>
        /// GetAllSource must run before SetSourceControler, because the second walks the
        /// m_sourceList filled by the first.
        /// </summary>
        public FrmExport()
        {
            InitializeComponent();

            dateFrom.Value = StatusPollingClient.GetSDTIDate().ToDateTime();
            dateTo.Value = StatusPollingClient.GetSDTIDate().ToDateTime();

            m_blockList = new List<Block>();
            m_sourceList = new List<Source>();
            m_ingestList = new List<IngestObject.CIngest>();
            m_sourceControlerList = new List<SourceControler.CSourceControler>();

            m_pluginIngest = new PluginIngest(this as IIngestView);

            GetAllSource();
            SetSourceControler();

            GetCategoryList();

            this.ShowInTaskbar = false;
            this.TopMost = true;

            ChangeColors();
        }

        /// <summary>
        /// Applies the shared colour scheme; a failure is only logged, so the constructor still
        /// completes.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Fills the file box and records which filter was chosen; if the dialog is cancelled, both
        /// keep their old values.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Title = "Save Ingest to";

            saveFileDialog1.Filter = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.General.XMLFILE) +
                " (*.xml)|*.xml|" + JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.Export.CSVFILE) + " (*.csv)|*.csv";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = saveFileDialog1.FileName;

                m_filterIndex = saveFileDialog1.FilterIndex;
            }
            saveFileDialog1.Dispose();
        }

        /// <summary>
        /// The day comes from the date picker and the hour, minute and second from the time picker,
        /// so milliseconds are dropped. For example, 08:00:00 to 09:30:00 on the same day gives a
        /// Duration of 1:30:00. An equal begin and end passes the check and gives a zero Duration.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            DateTime beginDate = new DateTime(dateFrom.Value.Year, dateFrom.Value.Month, dateFrom.Value.Day,
                timeFrom.Value.Hour, timeFrom.Value.Minute, timeFrom.Value.Second);

            DateTime endDate = new DateTime(dateTo.Value.Year, dateTo.Value.Month, dateTo.Value.Day,
                timeTo.Value.Hour, timeTo.Value.Minute, timeTo.Value.Second);

            if (DateTime.Compare(endDate, beginDate) < 0)
            {
                ZensaRo.MessageBox.Show("End date should be after the begin");
                return;
            }

            if (txtFileName.Text == "" || txtFileName.Text == null)
            {
                ZensaRo.MessageBox.Show("You should give a destination file!");
                return;
            }

            int nbLoop = 0;

            m_beginning = beginDate;
            m_duration = endDate - beginDate;

            // AskForData must come after Beginning and Duration are set, because it sends those
            // values with the request.
            AskForData();

            // At most 200 waits of 50 ms each, which is about 10 seconds, and this blocks the
            // calling thread.
            while (!m_dataArrived && nbLoop < 200)
            {
                System.Threading.Thread.Sleep(50);
                nbLoop++;
            }

            // The flag decides, since data that arrives during the last sleep still counts even
            // when nbLoop has reached 200.
            if (m_dataArrived)
            {
                m_ingestList = CreateIngestList();

                this.DialogResult = DialogResult.OK;
            }
            else
            {
                Log.CLog.Log.AddError(m_LogType, "Export ingest: problem to get the data from ingestPlugin");
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        /// <summary>
        /// Builds one CIngest per controller, in the order of m_sourceControlerList, and gives each
        /// one the controller itself. If an exception occurs, the ingests built so far are still
        /// returned.
        /// </summary>
        private List<CIngest> CreateIngestList()
        {
            List<CIngest> ingestList = new List<CIngest>();

            try
            {
                CIngest newIngest;

                foreach (CSourceControler sourceControler in m_sourceControlerList)
                {
                    newIngest = new CIngest();
                    newIngest.BlockList = GetSourceBlock(sourceControler.CurrentSourceItems, m_blockList);
                    newIngest.SourceController = sourceControler;

                    ingestList.Add(newIngest);
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }

            return ingestList;
        }

        /// <summary>
        /// Reads every ID from the Category table. The -1 is added only after the select has run,
        /// so a failed select leaves the list empty. Rows with a null ID are skipped. The reader
        /// and the database object are released in finally even when reading throws.
        /// </summary>
        private void GetCategoryList()
        {
            CIpRemoteDb.CIpRemoteDb sqlSelect = null;
            SqlDataReader dataReader = null;

            try
            {
                sqlSelect = new CIpRemoteDb.CIpRemoteDb("GetCategoryList", m_LogType);

                string strCommand = "Select ID from Category";
                sqlSelect.Select(ref dataReader, strCommand);

                m_categoryList.Add(-1);
                while (dataReader.Read())
                {
                    if (!dataReader.IsDBNull(0))
                        m_categoryList.Add(dataReader.GetInt32(0));
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (sqlSelect != null)
                    {
                        sqlSelect.Destroy();
                        sqlSelect = null;
                    }
                }
                catch (Exception err)
                {
                    CLog.Log.AddException(m_LogType, err);
                }
            }
        }

        /// <summary>
        /// Returns a new CBlock for each non-null block whose SourceItemID matches, copying Asset,
        /// AssetItem and the ID. If nothing matches, it returns an empty list.
        /// </summary>
        private List<CBlock> GetSourceItemBlock(int _sourceItemId, List<Block> _blockList)
        {
            List<CBlock> blocklist = new List<CBlock>();
            try
            {
                CBlock newBlock;
                foreach (Block block in _blockList)
                {
                    newBlock = new CBlock();
                    if (block != null && block.SourceItemID.Value == _sourceItemId)
                    {
                        newBlock.IngestBlock.Asset.Value = block.Asset;
                        newBlock.IngestBlock.AssetItem.Value = block.AssetItem;
                        newBlock.IngestBlock.SourceItemID.Value = _sourceItemId;
                        blocklist.Add(newBlock);
                    }
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
            return blocklist;
        }

        /// <summary>
        /// Result index i holds the blocks of _sourceItemList[i], with an empty list where none
        /// match; it returns null if an exception occurs.
        /// </summary>
        private List<List<CBlock>> GetSourceBlock(List<SourceCtrlSourceItem> _sourceItemList, List<Block> _blockList)
        {
            try
            {
                List<List<CBlock>> blockLists = new List<List<CBlock>>();
                foreach (SourceCtrlSourceItem sourceItem in _sourceItemList)
                {
                    blockLists.Add(GetSourceItemBlock((int)sourceItem.ID, _blockList));
                }

                return blockLists;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
                return null;
            }
        }

        /// <summary>
        /// Clearing first means a repeated call does not add duplicate controllers. If linking one
        /// source throws, the loop stops and the later sources get no controller.
        /// </summary>
        public void SetSourceControler()
        {
            try
            {
                m_sourceControlerList.Clear();
                CSourceControler sourceControler;

                foreach (Source source in m_sourceList)
                {
                    sourceControler = new CSourceControler(StaticMatrixFunction.FormMatrix, false);
                    sourceControler.LinkToSource(source.ID.Value, true);
                    m_sourceControlerList.Add(sourceControler);
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
      
        /// <summary>
        /// Reads the pickers each time it is called, combining them the same way as
        /// btnExport_Click.
        /// </summary>
        public DateTime GetStartDate()
        {
            return new DateTime(dateFrom.Value.Year, dateFrom.Value.Month, dateFrom.Value.Day,
                timeFrom.Value.Hour, timeFrom.Value.Minute, timeFrom.Value.Second);
        }

        public DateTime GetEndDate()
        {
            return new DateTime(dateTo.Value.Year, dateTo.Value.Month, dateTo.Value.Day,
                timeTo.Value.Hour, timeTo.Value.Minute, timeTo.Value.Second);
        }

        public string GetFileName()
        {
            return txtFileName.Text;
        }

        /// <summary>
        /// Uses a temporary controller only to query the source list and disposes it afterwards. On
        /// failure, m_sourceList keeps its previous value.
        /// </summary>
        public void GetAllSource()
        {
            try
            {
                CSourceControler sourceControler = new CSourceControler(StaticMatrixFunction.FormMatrix, false);
                m_sourceList = sourceControler.getAllSources(true);
                sourceControler.Dispose();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Stores the list reference as given and sets the flag that ends the wait loop in
        /// btnExport_Click.
        /// </summary>
        public void PushDatas(List<Block> _Datas)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "New Block info are coming");
                m_blockList = _Datas;
                m_dataArrived = true;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Gathers the current source items of every controller into one list. If ValueNeeded has
        /// no handler, no request goes out and the wait in btnExport_Click runs to its limit.
        /// </summary>
        public void AskForData()
        {
            try
            {
                List<SourceItem> _sourceItemList = new List<SourceItem>();
                if (m_sourceControlerList != null)
                {
                    foreach (CSourceControler sourceControler in m_sourceControlerList)
                    {
                        foreach (SourceCtrlSourceItem sourceItem in sourceControler.CurrentSourceItems)
                            _sourceItemList.Add(sourceItem as SourceItem);
                    }
                }

                if (ValueNeeded != null)
                {
                    ValueNeeded(this.Beginning, this.Duration, _sourceItemList, false, m_categoryList, false);
                    return;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        private void FrmExport_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
