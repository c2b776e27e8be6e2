/*
 * Moves ingest schedules between the database and files, and starts new ingests from the user
 * interface. A single instance, built by the static constructor, exports ingest lists in two
 * forms: an XML document with the recorders, timecodes, dates, streams, category and third-party
 * metadata of each block, or, on a worker thread, a delimited CSV file. The import path lets the
 * user pick XML files of that same shape. It resolves each recorder back to source items,
 * validates timecodes, deletes or recreates recordings, and shows a report for each file. Most
 * database helpers open their own CIpRemoteDb, read with a parameterized query, and release the
 * reader and connection in a finally block. Failures are logged under one shared log type and turn
 * into default return values instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using RenlaNix;
using CIpRemoteDb;
using IPClipManager;
using IngestObject;
using IpdDataObject;
using CLog = Log.CLog;
using SourceControler;

using Settings;
using System.IO;
using ScreenManager;
using System.Text;
using IpdUtilities;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestController
{
    public partial class IngestManager
    {
        #region Members

        /// <summary>
        /// Highest frame number CheckTCFormat accepts when the video format from status polling is
        /// 1. Example: a frame field of 24 passes under format 1, while 25 sets the A/V format
        /// flag.
        /// </summary>
        public const int cintPALFrame = 24;
        /// <summary>
        /// Frame upper bound for every video format other than 1, so frames 00 to 29 pass and 30
        /// sets the A/V format flag.
        /// </summary>
        public const int cintNSTCFrame = 29;

        /// <summary>
        /// Process-wide single instance, assigned once by the static constructor. The instance
        /// constructor is private, so callers reach the manager only through this field.
        /// </summary>
        public static IngestManager Manager = null;

        /// <summary>
        /// Scheduler window whose controller receives new ingests from StartIngest. It stays null
        /// if building the form throws in the constructor; StartIngest then fails into its own
        /// catch and only logs.
        /// </summary>
        FrmIngestScheduler m_FrmIngestScheduler = null;

        #region Ingest export csv tag name
        /// <summary>
        /// Quoted column names written as the first row of the CSV export. Each one already carries
        /// its surrounding double quotes, so the header is built by plain concatenation with the
        /// delimiter and matches the quoted data fields below it.
        /// </summary>
        private string m_IngestChannelNameTag = "\"Ingestchannel\"";
        private string m_IngestTcInTag = "\"TCIn\"";
        private string m_IngestTcOutTag = "\"TCOut\"";
        private string m_TcInDate = "\"TCInDate\"";
        private string m_TcOutDate = "\"TCOutDate\"";
        private string m_assetName = "\"AssetName\"";
        private string m_LoRes = "\"LoRes\"";
        private string m_stream = "\"Stream\"";
        private string m_category = "\"Category\"";
        private string m_interestlLevel = "\"InterestLevel\"";
        private string m_purgeDate = "\"PurgeDate\"";
        private string m_owner = "\"Owner\"";

        #endregion
        /// <summary>
        /// Log category passed to every CLog call and to every CIpRemoteDb connection this class
        /// opens, so all its messages are grouped under one type.
        /// </summary>
        private static int m_LogType = 17;
        #endregion

        #region Constructors
        /// <summary>
        /// Runs once, before any static member of the type is first used, and builds the single
        /// instance, so Manager is already set when it is first read.
        /// </summary>
        static IngestManager()
        {
            Manager = new IngestManager();
        }

        /// <summary>
        /// Only the static constructor calls this. A failure to create the scheduler form is logged
        /// and swallowed, which leaves exports and imports usable but StartIngest without a
        /// scheduler.
        /// </summary>
        private IngestManager()
        {
            try
            {
                m_FrmIngestScheduler = new FrmIngestScheduler();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Takes an object so it can serve as a ParameterizedThreadStart target, but when called
        /// directly it runs on the caller's thread. A null argument or any other type is only
        /// logged. ExportIngestToEdl returns null for a null or empty ingest list, so no file is
        /// written then. Errors while saving are logged, not thrown.
        /// </summary>
        public void DoExportIngestListToEdl(object _oExportThreadParameters)
        {
            try
            {
                if (_oExportThreadParameters != null && _oExportThreadParameters is ExportThreadParameters)
                {
                    ExportThreadParameters etp = (ExportThreadParameters)_oExportThreadParameters;
                    XmlDocument xmlDoc = ExportIngestToEdl(etp.IngestList);
                    if (xmlDoc != null)
                    {
                        xmlDoc.Save(etp.DestinationFile);
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "Bad Parameters");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Export the ingest list to the csv format.
        /// </summary>
        /// <param name="_exportThreadParameters">The export path and data for the export</param>
        public void DoExportIngestListToCsv(ExportThreadParameters _exportThreadParameters)
        {
            // Starts the export on a new thread and returns at once. The caller gets no result,
            // and errors during writing reach only the log. A new parameter object is built from
            // the same destination and ingest list before the thread starts.
            try
            {
                if (_exportThreadParameters != null)
                {
                    ExportThreadParameters etp = new ExportThreadParameters(_exportThreadParameters.DestinationFile, _exportThreadParameters.IngestList);
                    // IsBackground is not set, so this is a foreground thread and the process
                    // stays alive until the file has been written or the export fails.
                    Thread t = new Thread(new ParameterizedThreadStart(ThreadExportIngestlistToCsv));
                    t.Start(etp);
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "Bad Parameters");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The export ingest list thread.
        /// </summary>
        /// <param name="_oExportThreadParameters"></param>
        private void ThreadExportIngestlistToCsv(object _oExportThreadParameters)
        {
            // Declared outside the try so that the finally block can destroy the connection on
            // every path, including an exception thrown while writing.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            try
            {
                if (_oExportThreadParameters != null && _oExportThreadParameters is ExportThreadParameters)
                {
                    ExportThreadParameters etp = (ExportThreadParameters)_oExportThreadParameters;
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("Export IngestList to Csv", m_LogType);
                    // Status 1 is the value this class treats as an open connection. With any
                    // other status no file is created and nothing is logged here.
                    if (ipRemoteDb.Status == 1)
                    {
                        string delimiter = this.GetCSVDelimiter(ipRemoteDb);
                        // An empty destination path skips the export silently. The StreamWriter is
                        // opened with append set to false, so an existing file is overwritten.
                        if (etp.DestinationFile.Length > 0)
                        {
                            using (StreamWriter writer = new StreamWriter(etp.DestinationFile, false))
                            {
                                string header = m_IngestChannelNameTag + delimiter + m_assetName + delimiter +
                                                 m_IngestTcInTag + delimiter + m_IngestTcOutTag + delimiter +
                                                 m_TcInDate + delimiter + m_TcOutDate + delimiter +
                                                 m_LoRes + delimiter + m_stream + delimiter + m_category + delimiter +
                                                 m_interestlLevel + delimiter + m_owner;
                                writer.WriteLine(header);

                                // Only the first block list of each ingest is exported. Ingests
                                // with a null or empty BlockList produce no rows.
                                foreach (CIngest ingest in etp.IngestList)
                                {
                                    if (null != ingest.BlockList && ingest.BlockList.Count > 0)
                                    {
                                        List<CBlock> blockList = ingest.BlockList[0];
                                        foreach (CBlock block in blockList)
                                        {
                                            // LD and Stream become 0 or 1 columns. Any stream
                                            // asset item sets Stream. Because of the else-if, only
                                            // a non-stream item in LO_RES mode sets LD, so a
                                            // lo-res stream counts only as a stream. Both flags
                                            // stay 0 when the asset has no items.
                                            int LD = 0;
                                            int Stream = 0;
                                            // GetAssetItems opens its own connection and loads
                                            // each item separately, so every exported block costs
                                            // one query plus one load per asset item.
                                            List<AssetItem> assetItemList = this.GetAssetItems(block.IngestBlock.Asset.Value.ID.Value);
                                            if (null != assetItemList && 0 < assetItemList.Count)
                                            {
                                                foreach (AssetItem assetItem in assetItemList)
                                                {
                                                    if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.STREAM)
                                                    {
                                                        Stream = 1;
                                                    }
                                                    else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.LO_RES)
                                                    {
                                                        LD = 1;
                                                    }
                                                }
                                            }

                                            // Each field is wrapped in double quotes by leaving
                                            // its closing quote to the next append: every step
                                            // closes the previous field, writes the delimiter and
                                            // opens the next field. The asset item name is trimmed
                                            // before it is written.
                                            string line = "\"" + ingest.SourceController.CurrentSource.Name.Value + "\"" + delimiter +
                                                          "\"" + block.IngestBlock.AssetItem.Value.Name.Value.Trim() + "\"" + delimiter + 
                                                          "\"" + block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToString() + "\"" + delimiter + "\"";

                                            // A null TCOut still produces a field. With delimiter
                                            // ';', the line so far ends in ;" and the else branch
                                            // appends ";" so the TCOut column reads "" and the
                                            // date field is opened.
                                            if (!block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.IsNull)
                                            {
                                                line += block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.ToString() + "\"" + delimiter + "\"";
                                            }
                                            else
                                            {
                                                line += "\"" + delimiter + "\"";
                                            }
                                            // Dates use dd-MMM-yyyy, the pattern ExportIngestToEdl
                                            // writes and IngestListFromXMLToDB parses. No culture
                                            // is passed here, so the month abbreviation follows
                                            // the current culture of the thread.
                                            line += block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToDateTime().ToString("dd-MMM-yyyy") + "\"" + delimiter + "\"";
                                            if (!block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.IsNull)
                                            {
                                                line += block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.ToDateTime().ToString("dd-MMM-yyyy") + "\"" + delimiter + "\"";
                                            }
                                            else
                                            {
                                                line += "\"" + delimiter + "\"";
                                            }
                                            // The integers are concatenated directly, so these two
                                            // columns hold 0 or 1 between quotes.
                                            line += LD + "\"" + delimiter + "\"";
                                            line += Stream + "\"" + delimiter + "\"";
                                            // Category is written as the numeric category ID
                                            // stored on the asset. The XML export instead loads
                                            // that ID and writes the category name.
                                            if (!block.IngestBlock.Asset.Value.Category.IsNull)
                                            {
                                                line += block.IngestBlock.Asset.Value.Category.Value + "\"" + delimiter + "\"";
                                            }
                                            else
                                            {
                                                line += "\"" + delimiter + "\"";
                                            }

                                            if (!block.IngestBlock.Asset.Value.InterestLevel.IsNull)
                                            {
                                                line += block.IngestBlock.Asset.Value.InterestLevel.Value.ToString() + "\"" + delimiter + "\"";
                                            }
                                            else
                                            {
                                                line += "\"" + delimiter + "\"";
                                            }

                                            // Owner is the last column, so it closes its quote
                                            // with no trailing delimiter. Each data row has the
                                            // same eleven columns as the header.
                                            if(!block.IngestBlock.AssetItem.Value.Owner.IsNull)
                                            {
                                                line += block.IngestBlock.AssetItem.Value.Owner.Value + "\"";
                                            }
                                            else
                                            {
                                                line += "\"";
                                            }
                                            
                                            writer.WriteLine(line);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The cast to object makes this a reference comparison, so any == operator that
                // CIpRemoteDb might define is bypassed.
                if ((object)ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// Fetch the delimiter in the database (default is ';').
        /// </summary>
        /// <param name="_ipRemoteDb">An opened CIPRemoteDB</param>
        /// <returns></returns>
        private string GetCSVDelimiter(CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            // Semicolon is the default. It is returned when the connection is missing or not open,
            // when the parameter is empty, or when its value is not one of the four known names.
            string delimiter = ";";
            try
            {
                if ((null != _ipRemoteDb) && (_ipRemoteDb.Status == 1))
                {
                    // The parameter holds a name, not the character itself, and the switch maps
                    // SEMICOLON, COMMA, TAB and SPACE to their characters. Example: COMMA yields
                    // ","; a stored value of ";" is not a known name and so also falls to the
                    // default semicolon.
                    _ipRemoteDb.GetParameter("CSVDelimiter", out delimiter);
                    if (delimiter != "")
                    {
                        switch (delimiter)
                        {
                            case "SEMICOLON": delimiter = ";"; break;
                            case "COMMA": delimiter = ","; break;
                            case "TAB": delimiter = "\t"; break;
                            case "SPACE": delimiter = " "; break;
                            default: delimiter = ";"; break;
                        }
                    }
                    else
                    {
                        delimiter = ";";
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return delimiter;
        }

        /// <summary>
        /// Builds the XML that IngestListFromXMLToDB reads back: a root Ingest element with Version
        /// 1 and one IngestBlock for each block of the first block list of each ingest. Returns
        /// null for a null or empty list. An exception is logged, and the document built up to that
        /// point is returned, or null if the exception came before the document was created.
        /// </summary>
        public XmlDocument ExportIngestToEdl(List<CIngest> _ingestList)
        {
            XmlDocument xmlDoc = null;
            //Get ingest and Block.	
            List<CIngest> ingestList = _ingestList;
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;

            try
            {
                // This connection is opened and destroyed around the whole export, while each
                // lookup below opens its own connection.
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("ExportIngestToEdl", m_LogType);
                if ((null != ingestList) && (0 < ingestList.Count))
                {
                    xmlDoc = new XmlDocument();

                    XmlElement newElement = xmlDoc.CreateElement("Ingest");

                    newElement.SetAttribute("Version", "1");
                    xmlDoc.AppendChild(newElement);

                    //add Block
                    foreach (CIngest curIngest in _ingestList)
                    {
                        if (null != curIngest.BlockList && 0 < curIngest.BlockList.Count)
                        {
                            List<CBlock> blockList = curIngest.BlockList[0];

                            foreach (CBlock curBlock in blockList)
                            {
                                newElement = xmlDoc.CreateElement("IngestBlock");

                                // ThirdParty_ID is written only when it is set. On import it is
                                // copied onto the new clip, and DeleteIngestBlock elements use the
                                // same ID to find the asset items to remove.
                                if (curBlock.IngestBlock.AssetItem.Value.ThirdParty_ID.IsNull == false)
                                {
                                    newElement.SetAttribute("ThirdParty_ID",
                                                                       curBlock.IngestBlock.AssetItem.Value.ThirdParty_ID.Value);
                                }

                                xmlDoc.DocumentElement.AppendChild(newElement);

                                // Recorders wraps a single Recorder for each block, describing the
                                // block's source item. The import tries UmID first, then Name with
                                // Camera, then SerialNumber with Camera, which is why all of these
                                // attributes are written.
                                XmlElement newChildElement = xmlDoc.CreateElement("Recorders");
                                XmlElement recordersElement = xmlDoc.CreateElement("Recorder");
                                newChildElement.AppendChild(recordersElement);


                                // Get information related to SourceItemID

                                //UMID String required to create the XMLExport
                                String UMID = "";

                                //Serial Number required to create the XMLExport
                                Int32 SerialNumber = 0;

                                //Camera required to create the XMLExport
                                String Camera = "";

                                //LSMID required to create the XMLExport
                                Int16 LSMID = 0;

                                // Each of these lookups opens its own connection and reads the
                                // MediaItem row of Type 1 and LsmID 0 for the source item. An item
                                // with no such row exports empty strings and zeros.
                                UMID = GetLouthIdForSourceItem(curBlock.IngestBlock.SourceItemID.Value);
                                SerialNumber = GetSerialNumForSourceItem(curBlock.IngestBlock.SourceItemID.Value);
                                Camera = GetCameraForSourceItem(curBlock.IngestBlock.SourceItemID.Value);
                                LSMID = GetLsmIdForSourceItem(curBlock.IngestBlock.SourceItemID.Value);

                                recordersElement.SetAttribute("UmID", UMID);
                                recordersElement.SetAttribute("Name", GetNameForSourceItem(curBlock.IngestBlock.SourceItemID.Value));
                                recordersElement.SetAttribute("SerialNumber", SerialNumber.ToString());
                                recordersElement.SetAttribute("Camera", Camera);
                                recordersElement.SetAttribute("LSMID", LSMID.ToString());


                                newElement.AppendChild(newChildElement);

                                // On import, CheckTCFormat reads the hours, minutes, seconds and
                                // frames of this text from fixed character positions 0, 3, 6 and
                                // 9.
                                newChildElement = xmlDoc.CreateElement("TCIN");
                                newChildElement.InnerText = curBlock.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToString();


                                newElement.AppendChild(newChildElement);

                                newChildElement = xmlDoc.CreateElement("TCOUT");
                                newChildElement.InnerText = curBlock.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.ToString();

                                newElement.AppendChild(newChildElement);

                                // Dates are written apart from the timecodes. On import they are
                                // parsed as dd-MMM-yyyy with the invariant culture and applied to
                                // the timecodes with SetDate.
                                newChildElement = xmlDoc.CreateElement("DATEIN");
                                newChildElement.InnerText = curBlock.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToDateTime().ToString("dd-MMM-yyyy");

                                newElement.AppendChild(newChildElement);

                                newChildElement = xmlDoc.CreateElement("DATEOUT");
                                newChildElement.InnerText = curBlock.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.ToDateTime().ToString("dd-MMM-yyyy");
                                newElement.AppendChild(newChildElement);

                                newChildElement = xmlDoc.CreateElement("Name");
                                newChildElement.InnerText = curBlock.IngestBlock.AssetItem.Value.Name.Value;
                                newElement.AppendChild(newChildElement);
                                // Get information related to AssetID

                                List<AssetItem> assetItemList = this.GetAssetItems(curBlock.IngestBlock.Asset.Value.ID.Value);
                                // Only stream items become elements: MEDIUM_RES streams as Stream
                                // and LO_RES streams as StreamLoRes. Each value is the target
                                // directory from GetDefaultStreamTarget joined directly to the
                                // file name, with no separator inserted. A target that is not
                                // found yields just the file name.
                                if (assetItemList != null && assetItemList.Count != 0)
                                {
                                    foreach (AssetItem assetItem in assetItemList)
                                    {
                                        if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.STREAM
                                            && assetItem.Mode.Value == CIPRemoteConstants.Mode.MEDIUM_RES)
                                        {
                                            newChildElement = xmlDoc.CreateElement("Stream");
                                            newChildElement.InnerText = GetDefaultStreamTarget(assetItem.TargetID.Value) + assetItem.Filename.Value;
                                            newElement.AppendChild(newChildElement);
                                        }
                                        else if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.STREAM
                                            && assetItem.Mode.Value == CIPRemoteConstants.Mode.LO_RES)
                                        {
                                            newChildElement = xmlDoc.CreateElement("StreamLoRes");
                                            newChildElement.InnerText = GetDefaultStreamTarget(assetItem.TargetID.Value) + assetItem.Filename.Value;
                                            newElement.AppendChild(newChildElement);
                                        }
                                    }
                                }

                                // The Category element is created for every block but appended
                                // only when the asset has a category. Its text is the name loaded
                                // by ID, and on import that name is looked up again, or created.
                                IpdDataObject.Category oCategory = null;
                                newChildElement = xmlDoc.CreateElement("Category");
                                if (!curBlock.IngestBlock.Asset.Value.Category.IsNull)
                                {
                                    oCategory = new IpdDataObject.Category();
                                    oCategory.ID.Value = curBlock.IngestBlock.Asset.Value.Category.Value;
                                    oCategory.LoadFromDB();
                                    newChildElement.InnerText = oCategory.Name;
                                    newElement.AppendChild(newChildElement);
                                }

                                // Third-party metadata of the asset item is exported through the
                                // shared manager singleton, which returns the element through the
                                // out parameter. That element becomes the last child of the block.
                                ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.ExportIPDMetadata_V2(ExchangeObjectType.ASSET_ITEM, curBlock.IngestBlock.AssetItem.Value.ID.Value,
                                                                                                                        xmlDoc, out newChildElement);
                                newElement.AppendChild(newChildElement);
                               
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try, so an error while closing the reader or destroying the
                // connection is logged and does not replace the returned document.
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return xmlDoc;
        }


        /// <summary>
        /// Lets the user pick one or more XML files and imports each one through
        /// IngestListFromXMLToDB. Afterwards a single result window lists every file. Nothing
        /// happens if the dialog is cancelled. Files are handled one after another in the order the
        /// dialog returns them.
        /// </summary>
        internal void ImportIngestList()
        {
            try
            {

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = true;
                openFileDialog.Title = "Import Ingest";
                openFileDialog.Filter = " (*.xml)|*.xml";

                // Collects the report lines of all files so that one window shows them together.
                List<string> listMessage = new List<string>();

                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                    string[] fileNameList = openFileDialog.FileNames;


                    foreach (string fileName in fileNameList)
                    {

                        // Each file's section starts with its name and a separator line and ends
                        // with another separator, whatever the outcome.
                        List<string> listReturnCode = new List<string>();
                        listReturnCode.Add("Import file " + fileName);
                        listReturnCode.Add("------------------------------------------");


                        List<string> listReturnCodeWarning = new List<string>();
                        List<string> listReturnCodeError = new List<string>();

                        // Initalise XML Document
                        XmlDocument xmlDoc = new XmlDocument();
                        // With XmlResolver set to null, the document does not resolve external
                        // resources such as external DTDs or entities while it loads.
                        xmlDoc.XmlResolver = null;
                        // A file that fails to load or parse is reported in the result list, and
                        // the remaining files are still imported.
                        try
                        {
                            xmlDoc.Load(fileName);
                        }
                        catch (Exception exLoad)
                        {
                            CLog.Log.AddException(m_LogType, exLoad);
                            listReturnCode.Add("Import failed with Error:");
                            listReturnCode.Add(exLoad.Message);
                            listReturnCode.Add("------------------------------------------");
                            listMessage.AddRange(listReturnCode);
                            continue;
                        }
                        XmlElement imnElement = xmlDoc.DocumentElement;

                        // The root element is passed whatever its name is; only its IngestBlock
                        // and DeleteIngestBlock children are read.
                        List<XMLReturnCode> returnCodeList = this.IngestListFromXMLToDB(imnElement);

                        if (returnCodeList != null && returnCodeList.Count != 0)
                        {
                            // Return codes are sorted by severity, and codes of any other severity
                            // are left out of the report. An empty description falls back to the
                            // code's ToString text.
                            foreach (XMLReturnCode returnCode in returnCodeList)
                            {
                                if (returnCode.Type == XMLReturnCode.Severity.ERROR)
                                {
                                    if (returnCode.Description != "")
                                    {
                                        listReturnCodeError.Add(returnCode.Description);
                                    }
                                    else
                                    {
                                        listReturnCodeError.Add(returnCode.ToString());
                                    }
                                }
                                else if (returnCode.Type == XMLReturnCode.Severity.WARNING)
                                {
                                    if (returnCode.Description != "")
                                    {
                                        listReturnCodeWarning.Add(returnCode.Description);
                                    }
                                    else
                                    {
                                        listReturnCodeWarning.Add(returnCode.ToString());
                                    }
                                }
                            }

                            // The file counts as imported when no error came back, even if
                            // warnings did. Blocks with errors were skipped while other blocks of
                            // the same file may already have been created, so an error report does
                            // not mean nothing was written.
                            if (listReturnCodeError.Count == 0)
                            {
                                listReturnCode.Add("Import succeed");
                                if (listReturnCodeWarning.Count != 0)
                                {
                                    listReturnCode.Add("With warning:");
                                    listReturnCode.AddRange(listReturnCodeWarning);
                                }
                            }
                            else
                            {
                                listReturnCode.Add("Import failed with Error:");
                                listReturnCode.AddRange(listReturnCodeError);
                                if (listReturnCodeWarning.Count != 0)
                                {
                                    listReturnCode.Add("And warning:");
                                    listReturnCode.AddRange(listReturnCodeWarning);
                                }
                            }

                        }
                        else
                        {
                            // An empty return list means every block was created and no deletion
                            // failed.
                            listReturnCode.Add("Import succeed without warning");
                        }
                        listReturnCode.Add("------------------------------------------");

                        listMessage.AddRange(listReturnCode);
                    }

                    // ScreenManager places the report form before the collected lines are shown.
                    frmImportResult frmResult = new frmImportResult();
                    ScreenManager.ScreenManager.SetFormLocation(frmResult);
                    frmResult.ShowResult(listMessage.ToArray());

                }


            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }


        /// <summary>
        /// Finds the stream source item with the same LsmSerialNum and Num as the given item. It
        /// fills a query-by-example object and takes the first match. Returns null when nothing
        /// matches or the query throws.
        /// </summary>
        private SourceCtrlSourceItem GetStreamSourceItem(SourceCtrlSourceItem _SourceItem)
        {
            SourceCtrlSourceItem streamSourceItem = null;

            SourceCtrlSourceItem sourceItem = null;


            try
            {

                sourceItem = new SourceCtrlSourceItem();

                sourceItem.Type.Value = CIPRemoteConstants.SourceItemType.STREAM;
                sourceItem.LsmSerialNum.Value = _SourceItem.LsmSerialNum.Value;
                sourceItem.Num.Value = _SourceItem.Num.Value;

                List<SourceCtrlSourceItem> sourceItemList = sourceItem.SelectFromDB<SourceCtrlSourceItem>(true);
                if (null != sourceItemList && sourceItemList.Count > 0)
                {
                    streamSourceItem = sourceItemList[0];
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return streamSourceItem;
        }

        /// <summary>
        /// Imports an ingest list in the form ExportIngestToEdl writes (root "Ingest"): each
        /// IngestBlock is scheduled again on its recorders (found by UmID, else by name and
        /// camera, else by server serial number and camera, with their ganged and hi/lo-res
        /// channels), and DeleteIngestBlock elements remove the recordings of those third-party
        /// IDs. A block with an error is skipped; every problem is returned.
        /// </summary>
        private List<XMLReturnCode> IngestListFromXMLToDB(XmlElement _ingestNode)
        {
            List<XMLReturnCode> returnCodeList = new List<XMLReturnCode>();
            try
            {
                // Deletions run before any block is created, so their codes come first in the
                // returned list.
                if (_ingestNode.SelectSingleNode("DeleteIngestBlock") != null)
                    returnCodeList.AddRange(DoImportDeleteIngest(_ingestNode));

                // The current video format is read once per import and used for every timecode
                // parsed below. CheckTCFormat reads it again on each call.
                byte videoFormat = (byte)StatusPollingII.StatusPollingClient.GetSDTITcIn().VideoFormat;
                foreach (XmlNode node in _ingestNode.SelectNodes("IngestBlock"))
                {
                    XmlElement block = (XmlElement)node;
                    List<XMLReturnCode> blockCodes = new List<XMLReturnCode>();
                    // A missing TCIN becomes an empty string, which CheckTCFormat reports as an
                    // error. TCOUT is optional: an empty one is not checked, and the clip is then
                    // created without an out point or duration.
                    string tcIn = block["TCIN"] == null ? "" : block["TCIN"].InnerText.Trim();
                    string tcOut = block["TCOUT"] == null ? "" : block["TCOUT"].InnerText.Trim();
                    blockCodes.AddRange(CheckTCFormat(tcIn, "TCIN"));
                    if (tcOut != "")
                        blockCodes.AddRange(CheckTCFormat(tcOut, "TCOUT"));

                    List<SourceCtrlSourceItem> sourceItems = new List<SourceCtrlSourceItem>();
                    // Each recorder is resolved in up to three steps, each tried only if the
                    // previous one found nothing: by UmID, then by storage name with the first
                    // character of Camera, then by the parsed SerialNumber with that character.
                    // Example: Camera "B2" searches with Camera LIKE 'B'. An unresolved recorder
                    // adds an error, and the loop moves on to the next recorder.
                    foreach (XmlNode recNode in block.SelectNodes("Recorders/Recorder"))
                    {
                        XmlElement recorder = (XmlElement)recNode;
                        string camera = recorder.GetAttribute("Camera");
                        int serialNumber;
                        int itemID = recorder.GetAttribute("UmID") != "" ? GetSourceItemIDByLouthId(recorder.GetAttribute("UmID")) : -1;
                        if (itemID == -1 && camera != "" && recorder.GetAttribute("Name") != "")
                            itemID = GetSourceItemByNameCam(recorder.GetAttribute("Name"), camera[0]);
                        if (itemID == -1 && camera != "" && int.TryParse(recorder.GetAttribute("SerialNumber"), out serialNumber))
                            itemID = GetSourceItemIDByLsmCam(serialNumber, camera[0]);
                        if (itemID == -1)
                        {
                            blockCodes.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.PARAM_WRONG, recorder.GetAttribute("Name") + camera, "Recorder", "Recorder not found"));
                            continue;
                        }
                        SourceCtrlSourceItem item = new SourceCtrlSourceItem();
                        item.ID.Value = itemID;
                        // The item is loaded in full, and its current media item ID is set before
                        // it is scheduled.
                        item.LoadFromDB();
                        item.CurrentMediaItemID.Value = item.GetCorrespondingMediaItemID();
                        // Duplicates reported by Contains are skipped. Then the item's ganged
                        // items and the other same-type items of its source are added, so one
                        // recorder can expand into several source items.
                        if (!sourceItems.Contains(item))
                            sourceItems.Add(item);
                        GetAllGanged(item, sourceItems);
                        GetHiloSourceItem(item, sourceItems);
                    }
                    // A block with no resolved recorder gets an error, including when it had no
                    // Recorder elements at all.
                    if (sourceItems.Count == 0)
                        blockCodes.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.TAG_MISSING, "", "Recorders", "No recorder"));
                    returnCodeList.AddRange(blockCodes);
                    // All codes of the block are kept, but any error skips creating this block;
                    // the next block is still processed.
                    if (blockCodes.Exists(delegate (XMLReturnCode _code) { return _code.Type == XMLReturnCode.Severity.ERROR; }))
                        continue;

                    Clip clip = new Clip();
                    // The timecode text is parsed into a TimeCode of the current video format.
                    // When DATEIN parses as dd-MMM-yyyy in the invariant culture, it is stamped
                    // with that date; otherwise this code sets no date.
                    TimeCode tcInTOD = new TimeCode(videoFormat);
                    tcInTOD.FromString(tcIn);
                    DateTime date;
                    if (block["DATEIN"] != null && DateTime.TryParseExact(block["DATEIN"].InnerText.Trim(), "dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
                        tcInTOD.SetDate(date);
                    clip.TCInTOD.Value = tcInTOD;
                    clip.TCIn.Value = (TimeCode)tcInTOD.Clone();
                    if (tcOut != "")
                    {
                        TimeCode tcOutTOD = new TimeCode(videoFormat);
                        tcOutTOD.FromString(tcOut);
                        if (block["DATEOUT"] != null && DateTime.TryParseExact(block["DATEOUT"].InnerText.Trim(), "dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
                            tcOutTOD.SetDate(date);
                        clip.TCOutTOD.Value = tcOutTOD;
                        clip.TCOut.Value = (TimeCode)tcOutTOD.Clone();
                        // The duration exists only when TCOUT is given. It is the difference from
                        // SubTimeCode of out minus in, converted by ToIRQWithDate and stored as an
                        // int.
                        clip.TCDuration.Value = (int)TimeCode.SubTimeCode(tcOutTOD, tcInTOD).ToIRQWithDate();
                    }
                    if (block["Name"] != null)
                        clip.IPClipName.Value = block["Name"].InnerText;
                    if (block.HasAttribute("ThirdParty_ID"))
                        clip.ThirdParty_ID.Value = block.GetAttribute("ThirdParty_ID");
                    if (block["Category"] != null)
                    {
                        // GetCategoryID creates a missing category, so the Unknown category
                        // warning appears only when it returns -1 after an exception. The block is
                        // still created, without a category.
                        int categoryID = GetCategoryID(block["Category"].InnerText);
                        if (categoryID != -1)
                            clip.Category.Value = categoryID;
                        else
                            returnCodeList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.PARAM_WRONG, block["Category"].InnerText, "Category", "Unknown category"));
                    }
                    // The clip and all gathered source items go to sCreateOfflineAsset with empty
                    // arrays and an empty string. An empty result list is reported as Ingest not
                    // created.
                    if (CSourceControler.sCreateOfflineAsset(new List<Clip> { clip }, sourceItems, new int[0], new int[0], new int[0], new int[0], new int[0], "", CIPRemoteConstants.MakeClipSource.Ingest).Count == 0)
                        returnCodeList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.ErrorInsertFailed, clip.IPClipName.Value, "IngestBlock", "Ingest not created"));
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining blocks. It is logged and also returned as a
                // general error, so the report shows it.
                CLog.Log.AddException(m_LogType, ex);
                returnCodeList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.CEV_E_GENERAL, "", "Ingest", ex.Message));
            }
            return returnCodeList;
        }

        /// <summary>
        /// Collects the asset item IDs named by the ThirdParty_ID of the root's DeleteIngestBlock
        /// children and deletes them in one call. An ID with no asset item adds an error and is
        /// left out. Elements without the attribute are ignored. A false result from
        /// DeleteAssetItem adds one error for the whole batch. An exception is only logged, and the
        /// codes gathered so far are returned.
        /// </summary>
        public List<XMLReturnCode> DoImportDeleteIngest(XmlElement _IngestNode)
        {
            List<int> assetList = new List<int>();
            List<XMLReturnCode> returnCodeList = new List<XMLReturnCode>();

            try
            {
                // The clip manager is created with this instance as owner and is handed to
                // DeleteAssetItem.
                CIPClipManager oCIPClipManager = new CIPClipManager(this, "IngestManager", "");

                foreach (XmlNode xmlnode in _IngestNode.ChildNodes)
                {
                    if (xmlnode is XmlElement)
                    {
                        XmlElement element = (XmlElement)xmlnode;

                        if (element.Name == "DeleteIngestBlock")
                        {
                            if (element.HasAttribute("ThirdParty_ID"))
                            {
                                if (GetAssetItemIDForThirdPartyId(element.GetAttribute("ThirdParty_ID")) != -1)
                                {

                                    assetList.Add(GetAssetItemIDForThirdPartyId(element.GetAttribute("ThirdParty_ID")));
                                }
                                else
                                {
                                    returnCodeList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.CLIP_GUI_NOT_FOUND_SELECTED_ASSET_ITEM, element.GetAttribute("ThirdParty_ID"), "ThirdParty_ID", ""));
                                }
                            }
                        }
                    }
                }



                if (SourceControler.CSourceControler.DeleteAssetItem(assetList, oCIPClipManager) == false)
                {
                    returnCodeList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.CLIP_GUI_NOT_FOUND_SELECTED_ASSET, "", "", ""));
                }

            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return returnCodeList;
        }


        /// <summary>
        /// Returns the ID of the category with this exact name and creates the category when none
        /// exists. If several rows match, the last one read wins. -1 is returned only when an
        /// exception is caught.
        /// </summary>
        private int GetCategoryID(string _cateName)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            int cateId = -1;
            string stringQuery;
            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("AddNewCategory", m_LogType);
                stringQuery = "Select ID from Category where Name = @1";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _cateName);
                while (sqlReader.Read())
                {
                    cateId = sqlReader.GetInt32(0);
                }
                // InsertInDB followed by LoadFromDB fills in the ID of the new row, which becomes
                // the result.
                if (cateId == -1)
                { 
                    Category category = new Category();
                    category.Name.Value = _cateName;
                    category.InsertInDB();
                    category.LoadFromDB();
                    cateId = category.ID.Value;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return cateId;
        }

        /// <summary>
        /// Validates a timecode string by fixed positions: hours at 0, minutes at 3, seconds at 6
        /// and frames at 9, each two characters, so the separators at 2, 5 and 8 are not checked.
        /// Example: "10:30:15:12" splits into 10, 30, 15 and 12. A string that is too short or not
        /// numeric, or a SetDateTime call that throws, is reported as Invalid TC by the inner
        /// catch.
        /// </summary>
        private List<XMLReturnCode> CheckTCFormat(string _tc, string _tag)
        {
           
            List<XMLReturnCode> returnCodeList = new List<XMLReturnCode>();
            byte vsFormat = (byte)StatusPollingII.StatusPollingClient.GetSDTITcIn().VideoFormat;
            
            try
            {
                if (_tc == "" && _tag == "TCIN")
                {
                    returnCodeList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_GENERIC_INVALID_TAG_CONTENT, "", _tag, "TCIn null"));
                }
                else
                {
                    try
                    {
                        TimeCode tcObj = new TimeCode(vsFormat);
                        bool tcFormat = false;
                        bool frameMode = false;
                        string hour = _tc.Substring(0, 2);
                        int iHour = Convert.ToInt32(hour);
                        if (iHour < 0 || iHour > 23)
                            tcFormat = true;
                        string min = _tc.Substring(3, 2);
                        int iMin = Convert.ToInt32(min);
                        if (iMin < 0 || iMin > 59)
                            tcFormat = true;
                        string sec = _tc.Substring(6, 2);
                        int iSec = Convert.ToInt32(sec);
                        if (iSec < 0 || iSec > 59)
                            tcFormat = true;
                        string frame = _tc.Substring(9, 2);
                        int iFrame = Convert.ToInt32(frame);
                        // Video format 1 uses the cintPALFrame bound, and any other format uses
                        // the cintNSTCFrame bound.
                        if (vsFormat == 1)
                        {
                            if (iFrame < 0 || iFrame > cintPALFrame)
                                frameMode = true;
                        }
                        else
                        {
                            if (iFrame < 0 || iFrame > cintNSTCFrame)
                                frameMode = true;
                        }

                        // A 12-character string with '.' or ',' at index 11 is passed to
                        // SetDateTime as drop-frame and also sets frameMode, so it is reported
                        // with the A/V format code. Any other string is treated as non-drop-frame,
                        // and characters after the frames are not checked.
                        bool dropFrame = true;
                        if (_tc.Length == 12 && (_tc[11] == '.' || _tc[11] == ','))
                        {
                            frameMode = true;
                        }
                        else
                        {
                            dropFrame = false;
                        }
                        tcObj.SetDateTime((uint)iHour, (uint)iMin, (uint)iSec, (uint)iFrame, dropFrame);

                        // When both flags are set, only the format error is reported, because
                        // tcFormat is tested first.
                        if (tcFormat || frameMode)
                        {

                            if (tcFormat)
                            {
                                returnCodeList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.CEV_E_GENERAL, "", _tag, "TC invalid format"));
                            }
                            else
                            {
                                returnCodeList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.CEV_E_INVALID_TC_AV_FORMAT, "", _tag, "TC invalid A/V Format"));
                            }
                        }
                    }
                    catch
                    {
                        returnCodeList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.XML_IMPORT_INVALID_TC, "", _tag, "Invalid TC"));
                    }
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

            }
            return returnCodeList;
        }

        /// <summary>
        /// return all source items of a source
        /// </summary>
        /// <param name="_sourceId"></param>
        /// <returns></returns>
        private List<SourceCtrlSourceItem> GetSourceItems(int _sourceId)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            List<SourceCtrlSourceItem> sourceItemList = new List<SourceCtrlSourceItem>();
            string stringQuery;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetSourceItems", m_LogType);

                stringQuery = "Select ID from SourceItem where SourceID = @1";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _sourceId);

                if (sqlReader != null)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            SourceCtrlSourceItem curSourceItem = new SourceCtrlSourceItem();
                            curSourceItem.ID.Value = sqlReader.GetInt32(0);
                            curSourceItem.LoadFromDB();
                            sourceItemList.Add(curSourceItem);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return sourceItemList;
        }
        /// <summary>
        /// return all child asset item of a asset
        /// </summary>
        /// <param name="_assetId"></param>
        /// <returns></returns>
        private List<AssetItem> GetAssetItems(int _assetId)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            List<AssetItem> asetItemList = new List<AssetItem>();
            string stringQuery;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAssetItems", m_LogType);

                stringQuery = "Select ID from AssetItem where AssetID = @1";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _assetId);

                if (sqlReader != null)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            AssetItem curAssetItem = new AssetItem();
                            curAssetItem.ID.Value = sqlReader.GetInt32(0);
                            curAssetItem.LoadFromDB();
                            asetItemList.Add(curAssetItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return asetItemList;
        }


        /// <summary>
        /// Returns the Directory of the target with this ID, or an empty string when none is found.
        /// The XML export puts the result directly in front of stream file names.
        /// </summary>
        private string GetDefaultStreamTarget(int _targetID)
        {
            string directory = "";
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            string stringQuery;
            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetDefaultStreamTarget", m_LogType);
                stringQuery = "Select Directory from Target where ID = @1";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _targetID);
                if (sqlReader != null)
                {
                    while (sqlReader.Read())
                    {
                        directory = sqlReader.GetString(0);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return directory;
        }

        /// <summary>
        /// Returns the first non-null asset item ID with this third-party ID, or -1. The query has
        /// no ordering, so when several rows match, the database decides which comes first.
        /// </summary>
        private int GetAssetItemIDForThirdPartyId(string _thirdPartyId)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            int assetItemID = -1;
            string stringQuery;
            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAssetItemId", m_LogType);

                stringQuery = "Select ID from AssetItem where ThirdParty_ID = @1";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _thirdPartyId);
             
                if (sqlReader != null)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            assetItemID = sqlReader.GetInt32(0);
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return assetItemID;
        }

        /// <summary>
        /// Reads the LouthID of the source item's MediaItem of Type 1 and LsmID 0. It is exported
        /// as the recorder's UmID and later matched by GetSourceItemIDByLouthId. With several rows
        /// the last one read wins; with none, an empty string is returned.
        /// </summary>
        private string GetLouthIdForSourceItem(int _sourceItemId)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            string louthId = "";
            string stringQuery;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetLouthIdForSourceItem", m_LogType);

                stringQuery = "Select LouthID from MediaItem where SourceItemID = @1 and Type=1 and LsmID=0";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _sourceItemId);
                if (sqlReader != null)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            louthId = sqlReader.GetString(0);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return louthId;
        }
        /// <summary>
        /// Reads the same MediaItem row as the LouthID lookup and returns its Camera, or an empty
        /// string. On import only its first character is used.
        /// </summary>
        private string GetCameraForSourceItem(int _sourceItemId)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            string camera = "";
            string stringQuery;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetLouthIdForSourceItem", m_LogType);

                stringQuery = "Select Camera from MediaItem where SourceItemID = @1 and Type=1 and LsmID=0";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _sourceItemId);
                if (sqlReader != null)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            camera = sqlReader.GetString(0);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return camera;
        }
        /// <summary>
        /// Returns the Name of the same MediaItem row, or an empty string; it is exported as the
        /// Recorder Name attribute.
        /// </summary>
        private string GetNameForSourceItem(int _sourceItemId)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            string name = "";
            string stringQuery;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNameForSourceItem", m_LogType);

                stringQuery = "Select Name from MediaItem where SourceItemID = @1 and Type=1 and LsmID=0";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _sourceItemId);
                if (sqlReader != null)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            name = sqlReader.GetString(0);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return name;
        }
        /// <summary>
        /// Returns the LsmSerialNum of the same MediaItem row, or 0 when none exists. On import it
        /// is matched against MediaItem.LsmSerialNum together with the camera.
        /// </summary>
        private int GetSerialNumForSourceItem(int _sourceItemId)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            int serialNum = 0;
            string stringQuery;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetSerialNumForSourceItem", m_LogType);

                stringQuery = "Select LsmSerialNum from MediaItem where SourceItemID = @1 and Type=1 and LsmID=0";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _sourceItemId);
                if (sqlReader != null)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            serialNum = sqlReader.GetInt32(0);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return serialNum;
        }
        /// <summary>
        /// Returns the LsmID of the same MediaItem row, read as a 16-bit value, or 0 when no row
        /// matches.
        /// </summary>
        private short GetLsmIdForSourceItem(int _sourceItemId)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            short lsmId = 0;
            string stringQuery;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetLsmIdForSourceItem", m_LogType);

                stringQuery = "Select LsmID from MediaItem where SourceItemID = @1 and Type=1 and LsmID=0";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _sourceItemId);
                if (sqlReader != null)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            lsmId = sqlReader.GetInt16(0);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return lsmId;
        }
       
        /// <summary>
        /// Resolves a LouthID to the source item of one MediaItem with LsmID 0, chosen by Type
        /// descending, then online ascending, then newest ID. Returns -1 when the scalar call does
        /// not report OK or throws. A null scalar value fails the int cast, is caught, and also
        /// yields -1.
        /// </summary>
        private int GetSourceItemIDByLouthId(string _louthId)
        {
            int itemID = -1;

            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            
            string stringQuery;
            
            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetSourceItemIDByLouthID", m_LogType);
                stringQuery = "SELECT TOP 1 SourceItemID FROM MediaItem " + 
                                " WHERE LouthID=@1 and LsmID = 0" +
                                "ORDER BY Type DESC, ONLINE ASC, ID DESC";
                object oID = null;
                
                if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)IpRemoteDb.Scalar(ref oID, stringQuery, _louthId) ==
                    (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    itemID = (int)oID;
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return itemID;
        }

        /// <summary>
        /// Finds the newest online MEDIA item on the storage with this name for the given camera
        /// character. The storage name yields one serial number, and the search covers MediaItem
        /// rows with that LsmSerialNum, LsmID 0, Type MEDIA, Camera LIKE the character and online
        /// YES. Returns -1 when none is found or the call fails.
        /// </summary>
        private int GetSourceItemByNameCam(string _chanelName, char _cam)
        {
            int itemID = -1;

            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            
            string stringQuery;
            
            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetSourceItemIDByLouthID", m_LogType);
                stringQuery = "SELECT TOP 1 SourceItemID FROM MediaItem " + 
                                " WHERE LsmSerialNum in (Select TOP 1 SerialNumber from Storage where Name = @1) AND LsmID=0 AND Type=@2 AND Camera LIKE @3 AND online = @4 " +
                                "ORDER BY ID DESC";
                object oID = null;
               
                if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)IpRemoteDb.Scalar(ref oID, stringQuery, 
                    _chanelName,
                    (byte)CIPRemoteConstants.SourceItemType.MEDIA,
                    _cam,
                    (byte)CIPRemoteConstants.Online.YES) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    itemID = (int)oID;
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return itemID;
        }

        /// <summary>
        /// Same search as the name-based lookup, but with the serial number given directly. Returns
        /// -1 when no online MEDIA item matches or the call fails.
        /// </summary>
        private int GetSourceItemIDByLsmCam(int _lsmSerialNum, char _cam)
        {
            int itemID = -1;

            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            
            string stringQuery;
            
            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetSourceItemIDByLouthID", m_LogType);
                stringQuery = "SELECT TOP 1 SourceItemID FROM MediaItem " +
                                " WHERE LsmSerialNum=@1 AND LsmID=0 AND Type=@2 AND Camera LIKE @3 AND online = @4 " +
                                "ORDER BY ID DESC";
                object oID = null;
                
                if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)IpRemoteDb.Scalar(ref oID, stringQuery,
                    _lsmSerialNum,
                    (byte)CIPRemoteConstants.SourceItemType.MEDIA,
                    _cam,
                    (byte)CIPRemoteConstants.Online.YES) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    itemID = (int)oID;
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return itemID;
        }

        /// <summary>
        /// Returns the ID of the logsheet with this third-party ID. It returns -1 when the
        /// connection is not open, the query does not report OK, the result is null, or an
        /// exception occurs.
        /// </summary>
        private int GetLogsheetId(string _logsheetthridPartyId)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;

            int logsheetId = -1;

            object oLogsheetId;
            string stringQuery;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetLogsheetId", m_LogType);
                if (IpRemoteDb.Status == 1)
                {
                    oLogsheetId = null;
                    stringQuery = "SELECT ID FROM Logsheet WHERE ThirdParty_ID=@1";
               
                    if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)IpRemoteDb.Scalar(ref oLogsheetId, stringQuery, _logsheetthridPartyId) ==
                        (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (oLogsheetId != null)
                        {
                            logsheetId = Convert.ToInt32(oLogsheetId);
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return logsheetId;
        }

        /// <summary>
        /// Adds every other item of the same source that has the same Type as the given item,
        /// skipping those already in the list. The given item itself is never added here, and each
        /// candidate is loaded with its own LoadFromDB call.
        /// </summary>
        void GetHiloSourceItem(SourceCtrlSourceItem _curSourceItem,
                                              List<SourceCtrlSourceItem> _sourceItems)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;

            string stringQuery;
            int hiloSourceItemId;
            SourceCtrlSourceItem hiloSourceItem;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetHiloSourceItem", m_LogType);

                stringQuery = "Select ID from SourceItem where SourceID = @1";
                IpRemoteDb.Select(ref sqlReader, stringQuery, _curSourceItem.SourceID.Value);

                if (sqlReader != null)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            // get current source item
                            hiloSourceItemId = sqlReader.GetInt32(0);
                            if (hiloSourceItemId > 0)
                            {
                                // get current source item
                                hiloSourceItem = new SourceCtrlSourceItem();
                                hiloSourceItem.ID.Value = hiloSourceItemId;
                                hiloSourceItem.LoadFromDB();
                                if (_curSourceItem.Type.Value == hiloSourceItem.Type.Value &&
                                    hiloSourceItem.ID.Value != _curSourceItem.ID.Value &&
                                    !_sourceItems.Contains(hiloSourceItem))
                                {
                                    _sourceItems.Add(hiloSourceItem);
                                }
                            }
                            // source item retrieved
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// When the item's source has an MSListID, this adds every item of every source sharing
        /// that list that has the same Type and is not the given item or already listed. Example:
        /// sources 3 and 4 both have MSListID 7 and the item is a MEDIA item of source 3, so the
        /// MEDIA items of source 4 and any other MEDIA items of source 3 are added. A source
        /// without MSListID adds nothing.
        /// </summary>
        void GetAllGanged(SourceCtrlSourceItem _curSourceItem,
                                       List<SourceCtrlSourceItem> _sourceItemList)
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;

            Source source;
            string stringQuery;
            int ganggedItemId;
            SourceCtrlSourceItem ganggedItem;

            try
            {
                IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAllGanged", m_LogType);

                source = new Source();
                source.ID.Value = _curSourceItem.SourceID.Value;
                source.LoadFromDB();
                if (false == source.MSListID.IsNull)
                {
                    stringQuery = "Select SourceItem.ID from SourceItem where SourceID in ";
                    stringQuery += "(select Source.ID from Source where MSListID = @1)";
                    IpRemoteDb.Select(ref sqlReader, stringQuery, source.MSListID.Value);

                    if (sqlReader != null)
                    {
                        while (sqlReader.Read())
                        {
                            if (!sqlReader.IsDBNull(0))
                            {
                                // get ganged source item
                                ganggedItemId = sqlReader.GetInt32(0);
                                if (ganggedItemId > 0)
                                {
                                    // get current gang item
                                    ganggedItem = new SourceCtrlSourceItem();
                                    ganggedItem.ID.Value = ganggedItemId;
                                    ganggedItem.LoadFromDB();
                                    if (_curSourceItem.Type.Value == ganggedItem.Type.Value &&
                                        ganggedItem.ID.Value != _curSourceItem.ID.Value &&
                                        !_sourceItemList.Contains(ganggedItem))
                                    {
                                        _sourceItemList.Add(ganggedItem);
                                    }
                                    // source item retrieved
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (null != IpRemoteDb)
                    {
                        IpRemoteDb.Destroy();
                        IpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        #region Event handling

        private void newingest_eSave(object _Sender, FrmNewIngest.IngestArg _IngestObject)
        {
            try
            {

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
        /// <summary>
        /// Regular start: the form is shown only if the user preference asks for it.
        /// </summary>
        public void StartIngest(List<CSourceControler> _SourceControlers, List<SourceCtrlSourceItem> _SelectedSourceItems)
        {
            StartIngest(_SourceControlers, _SelectedSourceItems, false); // regular start ingest
        }

        public void StartIngest(List<CSourceControler> _SourceControlers, List<SourceCtrlSourceItem> _SelectedSourceItems,
            bool _ForceDisplayNewIngestWindow)
        {
            try
            {
                bool bDisplayNewIngestWindow = false;
                // The user setting is read into the flag. The form opens when forced or when the
                // setting is true. Otherwise the ingest is saved directly without showing the
                // form.
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.eeSID_USER_PREFERENCES_NEW_INGEST_GUI_BEFORE_INGEST_ON_PREVIEW,
                    ref bDisplayNewIngestWindow);
                if (_ForceDisplayNewIngestWindow || bDisplayNewIngestWindow)
                {
                    FrmNewIngest frmNewIngest;

                    frmNewIngest = new FrmNewIngest(_SourceControlers, _SelectedSourceItems);

                    Clip clip = new Clip();
                    SourceCtrlSourceItem sourceItem = new SourceCtrlSourceItem();
                    // The clip name comes from the autoname service, given an empty clip and the
                    // first selected source item, or an empty source item when nothing is
                    // selected.
                    if (_SelectedSourceItems.Count > 0)
                    { sourceItem = _SelectedSourceItems[0]; }
                    frmNewIngest.SetTxtClipName(
                                IpdUtilities.CAutoname.Instance().Autoname(clip, sourceItem,
                                    CAutoname.Autoname_Type.CAL_START_INGEST)
                             );

                    // The prepared form is handed to the scheduler's controller to open. This
                    // throws and is logged if the scheduler form could not be created.
                    m_FrmIngestScheduler.m_controller.OpenNewIngest(frmNewIngest);
                   
                }
                else
                {
                    // Without the form, the same controllers and selection are wrapped in a
                    // NewIngestObject and saved through the scheduler's controller with no user
                    // input.
                    FrmNewIngest.NewIngestObject ingestObject = new FrmNewIngest.NewIngestObject(_SourceControlers,
                                                                                                                    _SelectedSourceItems);
                    m_FrmIngestScheduler.m_controller.SaveIngest(ingestObject);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }      

    }
}
