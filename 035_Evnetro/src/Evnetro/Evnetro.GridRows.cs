/*
 * Helpers for the Evnetro control's grid: they find the selected row, the row under the mouse and
 * the rows that share a production number, colour rows by status, enable the production buttons,
 * and handle the context menu, timers and double-click on dataGridView1. Each grid row's Tag holds
 * a Tag object, and its MetaDataProd drives the colours, the button states and the row matching.
 * Most helpers read either the selected row (GetSelectedRow/GetTag) or the row hit-tested at the
 * current mouse position. Selection changes go through dataGridView1_RowStateChanged, which
 * PerformClickOnSelectedRow also calls directly, to refresh the buttons, the description and the
 * counter label that timer1_Tick advances by one second per tick. tmrErase_Tick greys or deletes
 * rows whose countdown ends, and GenerateCSV writes playlist elements to a delimited file. Every
 * method catches and logs its exceptions through CLog and returns a neutral value.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.IO;

using CLog = Log.CLog;
using TorvoLinReturnCode;
using CAVSP;
using IpdConnection;
using PlayerControler;
using IpdInterfaces;
using LorviDor;
using IpdDataObject;
using RenlaNix;

namespace Evnetro
{
    public partial class Evnetro : System.Windows.Forms.UserControl, IChildForm
    {
        /// <summary>
        /// Collects every grid row whose production number, as returned by
        /// GetNumero_ProductionBeforeSlash, matches that of the currently selected row (taken
        /// through GetTag); the row argument is only checked for null. titleNoTrain receives the
        /// Titre_Emission of the first matching row that is ARCHIVE with no train attached, or
        /// stays "" if there is none. The method returns null on any exception.
        /// </summary>
        private List<DataGridViewRow> GetRowsWithSameProductionNumber(DataGridViewRow row, ref string titleNoTrain)
        {
            List<DataGridViewRow> list = new List<DataGridViewRow>();

            // Reset before the try block, so a caller sees "" rather than a stale title when the
            // method fails or finds no qualifying row.
            titleNoTrain = "";
            bool first = true;

            try
            {
                if (row == null)
                    throw new ApplicationException("GetRowsWithSameProductionNumber was called with a null argument.");

                Tag tag = GetTag();
                string prodNum = GetNumero_ProductionBeforeSlash(tag.MetaDataProd.Numero_Production.Trim());

                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    tag = (Tag)r.Tag;
                    if (tag == null)
                        continue;

                    if (prodNum != GetNumero_ProductionBeforeSlash(tag.MetaDataProd.Numero_Production.Trim()))
                        continue;

                    // Only the first ARCHIVE row without a train sets the title; later ones are
                    // still added to the list but do not overwrite it.
                    if (tag.MetaDataProd.Status == TorvoLinStatusCode.Status.Default.ARCHIVE && !tag.IsTrainAttached())
                    {
                        if (first)
                        {
                            titleNoTrain = tag.MetaDataProd.Titre_Emission;
                            first = false;
                        }
                    }

                    list.Add(r);
                }

                return list;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Looks at the rows that share the selected row's production-number prefix. It returns
        /// true at the first one with a train attached. With no train attached, it returns false
        /// only if some matching row has a status from 50 to 59. Example: no trains and statuses 52
        /// and 30 gives false; no trains and status 30 only gives true. Exceptions give false.
        /// </summary>
        private bool OneTrainAttachedInAllRowsWithSameProductionNumber(DataGridViewRow row)
        {
            try
            {
                if (row == null)
                    throw new ApplicationException("NoTrainAttachedInAllRowsWithSameProductionNumber was called with a null argument.");

                Tag tag = GetTag();
                Boolean oneWaitingForTrain = false;

                string prodNum = GetNumero_ProductionBeforeSlash(tag.MetaDataProd.Numero_Production.Trim());
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    tag = (Tag)r.Tag;
                    if (tag == null)
                        continue;

                    if (prodNum != GetNumero_ProductionBeforeSlash(tag.MetaDataProd.Numero_Production.Trim()))
                        continue;

                    // An attached train ends the scan at once, so the status range check below
                    // never matters once any matching row has a train.
                    if (tag.IsTrainAttached())
                        return true;
                    if (tag.MetaDataProd.Status < 60 &&
                        tag.MetaDataProd.Status > 49)
                    {
                        oneWaitingForTrain = true;
                    }
                }

                if (!oneWaitingForTrain)
                    return true;

                return false;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Compares the trimmed N_PROD cell text of the row at index with that of the selected row.
        /// This is the full cell text, unlike the before-slash prefix used by the two methods
        /// above. It returns false when nothing is selected or the index is out of range; the range
        /// error is thrown and logged.
        /// </summary>
        private bool OneRowWithSameProdNumIsSelected(int index)
        {
            try
            {
                if (index < 0 || index > dataGridView1.Rows.Count - 1)
                    throw new ApplicationException(String.Format("index is invalid ({0})", index));

                string numProd = dataGridView1.Rows[index].Cells[(int)Columns.N_PROD].Value.ToString().Trim();

                DataGridViewRow row = null;
                GetSelectedRow(ref row);

                if (row == null)
                    return false;

                if (row.Cells[(int)Columns.N_PROD].Value.ToString().Trim() == numProd)
                    return true;

                return false;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Makes the row at index the only selected row and clears Selected on all others. An index
        /// past the last row returns false with the selection untouched. A negative index matches
        /// no row, so it clears the whole selection and still returns true.
        /// </summary>
        private bool SelectRow(int index)
        {
            try
            {
                if (index > dataGridView1.Rows.Count - 1)
                    return false;

                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    if (r.Index == index)
                        r.Selected = true;
                    else
                        r.Selected = false;
                }

                return true;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Hit-tests the grid at the mouse cursor's current screen position, not at the grid's
        /// current cell. Outside any cell, HitTest reports -1 for the row and column. If an
        /// exception occurs, the ref arguments keep what the caller passed in.
        /// </summary>
        private void GetSelectedCell(ref int rowIndex, ref int colIndex)
        {
            try
            {
                Point screenPoint = new Point(Cursor.Position.X, Cursor.Position.Y);
                Point clientPoint = dataGridView1.PointToClient(screenPoint);

                DataGridView.HitTestInfo myHitTest = dataGridView1.HitTest(clientPoint.X, clientPoint.Y);

                rowIndex = myHitTest.RowIndex;
                colIndex = myHitTest.ColumnIndex;

                return;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return;
            }
        }

        /// <summary>
        /// Same hit test, with the column index also cast to the Columns enum so callers can
        /// compare it with named columns.
        /// </summary>
        private void GetSelectedCell(ref int rowIndex, ref int colIndex, ref Columns column)
        {
            try
            {
                GetSelectedCell(ref rowIndex, ref colIndex);
                column = (Columns)colIndex;

                return;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return;
            }
        }

        /// <summary>
        /// Resolves the row hit-tested under the mouse by scanning for a matching Index. It sets
        /// row to null when the mouse is not over a data row. If an exception occurs, row keeps the
        /// caller's value.
        /// </summary>
        private void GetRowUnderMouse(ref DataGridViewRow row)
        {
            try
            {
                int yo = -1, yoo = -1;
                // Only the row index from the hit test is used; the column index is discarded.
                GetSelectedCell(ref yo, ref yoo);

                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    if (r.Index == yo)
                    {
                        row = r;
                        return;
                    }
                }

                row = null;
                return;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return;
            }
        }

        /// <summary>
        /// Sets the four production buttons to one shared state. PerformClickOnSelectedRow uses it
        /// to disable them all when nothing is selected.
        /// </summary>
        private void UpdateEnableStatusForButtons(bool commonStatusForAll)
        {
            try
            {
                btnAnnuler.Enabled = commonStatusForAll;
                btnDébutProd.Enabled = commonStatusForAll;
                btnEnvoyer.Enabled = commonStatusForAll;
                btnFinProd.Enabled = commonStatusForAll;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Recomputes the button states from the selected row's status. All four buttons start
        /// disabled, so a missing tag or metadata leaves them all off. Each status then enables at
        /// most one button. Envoyer is enabled separately by job type and status. Start is forced
        /// off at the end whenever some production is already started in this studio.
        /// </summary>
        private void UpdateEnableStatusForButtons()
        {
            try
            {
                btnAnnuler.Enabled = false;
                btnDébutProd.Enabled = false;
                btnEnvoyer.Enabled = false;
                btnFinProd.Enabled = false;

                Tag tag = GetTag();
                if (tag == null)
                    return;

                if (tag.MetaDataProd == null)
                    return;


                switch (tag.MetaDataProd.Status)
                {
                    case TorvoLinStatusCode.Status.Default.AIRWAITED:
                        // Start production needs at least one train attached across rows with the
                        // same production number, as decided by OneTrainAtLeastHasBeenAttached.
                        if (OneTrainAtLeastHasBeenAttached())
                            btnDébutProd.Enabled = true;
                        break;
                    case TorvoLinStatusCode.Status.Default.STARTEDVIRTUAL:
                        btnFinProd.Enabled = true;
                        break;
                    case TorvoLinStatusCode.Status.Default.ARCHIVE:
                        if (OneTrainAtLeastHasBeenAttached())
                            btnDébutProd.Enabled = true;
                        break;
                    case TorvoLinStatusCode.Status.Default.STARTEDARCHIVE:
                        btnFinProd.Enabled = true;
                        break;
                    // on peut annuler dans STARTED TRAIN
                    case TorvoLinStatusCode.Status.Default.STARTEDTRAIN:
                        btnAnnuler.Enabled = true;
                        break;

                    case TorvoLinStatusCode.Status.Default.WAITINGVIRTUAL:
                        // Do nothing
                        break;
                    case TorvoLinStatusCode.Status.Default.


		WAITINGARCHIVE:
                        // Do nothing
                        break;
                }

                // "Envoyer maintenant" n'est activé que si l'émission est une prise ou une playlist
                // "Envoyer maintenant" ne peut pas être activé tant que le départ prod n'est pas actionné
                bool EnvoyerIsPossible = ((Convert.ToInt32(tag.MetaDataProd.Job_Type) == TorvoLinStatusCode.JobType.ID_SingleClip) ||
                                          (Convert.ToInt32(tag.MetaDataProd.Job_Type) == TorvoLinStatusCode.JobType.ID_Playlist) ||
                                          (Convert.ToInt32(tag.MetaDataProd.Job_Type) == 0) ||
                                          (Convert.ToInt32(tag.MetaDataProd.Job_Type) == TorvoLinStatusCode.JobType.ID_TrainList))
                                          && (tag.m_IDPJ != 0 || tag.m_IDPrise != 0);

                // Even when the job type allows sending, the button is enabled only for AIRWAITED
                // or the raw statuses 43 and 49.
                if (EnvoyerIsPossible)
                {
                    bool blnBouton = (tag.MetaDataProd.Status == TorvoLinStatusCode.Status.Default.AIRWAITED) ||
                                     (tag.MetaDataProd.Status == 43) ||
                                     (tag.MetaDataProd.Status == 49);
                    if (blnBouton)
                    {
                        btnEnvoyer.Enabled = true;
                    }
                }
                // Runs last so it overrides any enabling of the start button done by the status
                // switch above.
                if (IsSomeProductionStarted(m_StudioID))
                    btnDébutProd.Enabled = false;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Wrapper that applies OneTrainAttachedInAllRowsWithSameProductionNumber to the selected
        /// row. It returns false when nothing is selected.
        /// </summary>
        private bool OneTrainAtLeastHasBeenAttached()
        {
            try
            {
                DataGridViewRow row = null;
                GetSelectedRow(ref row);

                if (row == null)
                    return false;

                return OneTrainAttachedInAllRowsWithSameProductionNumber(row);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Reads the CSV delimiter setting and maps its name to a character: SEMICOLON to ";",
        /// COMMA to ",", TAB to tab and SPACE to a space. Anything else falls back to tab, and so
        /// does an exception. It returns "dbnotconnected" without querying when IsConnected is
        /// false.
        /// </summary>
        private string GetSeparator()
        {
            SqlDataReader pReader = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode pCode;
            string query;
            // "void" stays in place when the query returns no rows; it matches no case below, so
            // the result becomes a tab.
            string separator = "void";
            string retseparator = "\t";

            if (!IsConnected)
            {
                return "dbnotconnected";
            }

            try
            {


                query = "SELECT  ParameterValue FROM Parameter WHERE ParameterKey LIKE 'CSVDelimiter%'";
                pCode = m_IpdConnection.pIpRemoteDb.Select(ref pReader, query);
                if (pCode != TorvoLinReturnCode.General.Default.OK)
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);

                // When several parameter keys match 'CSVDelimiter%', each row overwrites
                // separator, so the last row read wins. A NULL value counts as tab.
                while (pReader.Read())
                {
                    if (!pReader.IsDBNull(0))
                    {
                        separator = ((SqlString)pReader.GetSqlValue(0)).Value.Trim();
                    }
                    else
                    {
                        separator = "\t";
                    }
                }

                // Closed and nulled here so the finally block only closes the reader when an
                // exception skipped this point.
                pReader.Close();
                pReader = null;

                switch (separator)
                {
                    case "SEMICOLON":
                        retseparator = ";";
                        break;
                    case "COMMA":
                        retseparator = ",";
                        break;
                    case "TAB":
                        retseparator = "\t";
                        break;
                    case "SPACE":
                        retseparator = " ";
                        break;
                    default:
                        retseparator = "\t";
                        break;
                }
                return retseparator;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return "\t";
            }
            finally
            {
                if (pReader != null)
                {
                    pReader.Close();
                    pReader = null;
                }
            }
        }

        /// <summary>
        /// Returns the Tag object stored on the selected row, or null when GetSelectedRow reports
        /// no selection or an exception occurs. Most status, button and matching logic in this
        /// class reads the selected row through this method.
        /// </summary>
        private Tag GetTag()
        {
            try
            {
                DataGridViewRow row = new DataGridViewRow();

                if (!GetSelectedRow(ref row))
                    return null;


                return (Tag)(dataGridView1.Rows[row.Index].Tag);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Returns the Tag of the row under the mouse cursor, or null when the cursor is not over a
        /// data row.
        /// </summary>
        private Tag GetTagUnderMouse()
        {
            try
            {
                DataGridViewRow row = new DataGridViewRow();
                GetRowUnderMouse(ref row);

                if (row == null)
                    return null;

                return (Tag)(dataGridView1.Rows[row.Index].Tag);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Direct index lookup; an out-of-range index throws inside the try block and yields null
        /// after logging.
        /// </summary>
        private Tag GetTag(int rowIndex)
        {
            try
            {
                return (Tag)(dataGridView1.Rows[rowIndex].Tag);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Replays the selection handling for the current selected row by raising a synthetic
        /// Selected state change, so the buttons, description and counter are refreshed as if the
        /// user had clicked it. With no selection, it clears the description and disables all four
        /// buttons instead.
        /// </summary>
        private void PerformClickOnSelectedRow()
        {
            try
            {
                DataGridViewRow row = new DataGridViewRow();
                if (!GetSelectedRow(ref row))
                {
                    txtDescription.Text = "";
                    txtDescription.Refresh();

                    UpdateEnableStatusForButtons(false);
                    return;
                }

                DataGridViewRowStateChangedEventArgs args = new DataGridViewRowStateChangedEventArgs(row, DataGridViewElementStates.Selected);
                dataGridView1_RowStateChanged(this, args);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return;
            }
        }

        /// <summary>
        /// Fills production metadata for an attachment, passed by ref so the caller sees the
        /// changes. For a PlayList or ClipList it loads the playlist by _PK and writes one
        /// delimited line per element to a file under m_IP_OUT. It then sets MarkIn/SOM,
        /// MarkOut/EOM, DureeClip and InfoPieceJointe. For CleanEditTL and AsRunLogFile it only
        /// sets InfoPieceJointe. Fields set before a failure, such as NomClip, remain changed even
        /// when the method returns false.
        /// </summary>
        private bool GenerateCSV(ref META_DATA_PROD _metadataprod, int _PK, AttachTypes _typePJ, string _asRunLogFile)
        {
            string FilePath = "";
            TextWriter tWriter = null;
            PlaylistItem pPlaylistItem;
            int i, StartOnAir = 0, Duration = 0;
            TimeCode BeginTC, scratchTC;

            byte VideoFormat = 0;

            try
            {
                if (_typePJ == AttachTypes.PlayList || _typePJ == AttachTypes.ClipList)
                {
                    pPlaylistItem = new PlaylistItem();
                    pPlaylistItem.ID.Value = _PK;
                    pPlaylistItem.LoadFromDBEx();

                    if (pPlaylistItem == null)
                        return false;

                    string playlistName = pPlaylistItem.Name.Value.Trim();
                    _metadataprod.NomClip = playlistName;
                    // A name shorter than two characters is replaced by the key. Example: name "A"
                    // with _PK 42 gives "_42.csv", while "News" gives "_News.csv"; the result then
                    // passes through XML_SERIAL.PutDateBeforeFileName.
                    if (playlistName.Length < 2)
                        playlistName = "_" + Convert.ToString(_PK);
                    else
                        playlistName = "_" + playlistName;

                    FilePath = Path.Combine(m_IP_OUT, XML_SERIAL.PutDateBeforeFileName(playlistName + ".csv"));

                    // The first timecode is either the configured EDL offset or the first
                    // element's LTC in-point in that element's video format. The second choice
                    // reads PlaylistElems[0], so an empty playlist throws and the method returns
                    // false.
                    if (m_EDLWithOffset)
                        BeginTC = m_TimeCodeOffsetForEDL;
                    else
                    {
                        BeginTC = new TimeCode(((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<PlaylistCtrlPlaylistElem>)pPlaylistItem.PlaylistElems[0]).Value.VideoFormat.Value);
                        BeginTC.SetValue(((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<PlaylistCtrlPlaylistElem>)pPlaylistItem.PlaylistElems[0]).Value.VideoTCInLTC).Value.Clone() as TimeCode);
                    }

                    tWriter = new StreamWriter(FilePath);
                    i = 0;
                    bool FirstLoop = true;

                    // Each line holds, separated by m_Separator: clip name, a 0-based running
                    // index, start timecode, end timecode, the literal umIDGico, ClipLouthID,
                    // duration timecode and VarID, ending in CRLF. Each end timecode becomes the
                    // next start. Example: start T with clips of 5 s and 3 s gives T to T+5 s,
                    // then T+5 s to T+8 s.
                    foreach (PlaylistCtrlPlaylistElem pElem in pPlaylistItem.PlaylistElems)
                    {
                        tWriter.Write(pElem.ClipName.Value);            // si on a CM machine en entrée < 8 catactères alors 40801 ERROR_INCONNUE
                        tWriter.Write(m_Separator);
                        tWriter.Write(Convert.ToString(i++));           // clipName (string+int, mais peut potentiellement 
                        tWriter.Write(m_Separator);                         // ne pas être unique, bug LtAg backup (cf bas de doc)), 1er chanmp de cette ligne = authoring tool
                        tWriter.Write(BeginTC.ToString());              // 1er trait début clip
                        // MarkIn, SOM and the video format used later for DureeClip come from the
                        // first element only.
                        if (FirstLoop)
                        {
                            FirstLoop = false;
                            _metadataprod.MarkIn = BeginTC.ToString();
                            _metadataprod.SOM = BeginTC.ToString();
                            VideoFormat = pElem.VideoFormat.Value;
                        }
                        tWriter.Write(m_Separator);

                        scratchTC = new TimeCode(pElem.GetVideoDuration());
                        // Total duration is kept as a sum of ToIRQ values in an int. The timeline
                        // itself advances BeginTC by the same amount.
                        Duration = Duration + (int)pElem.GetVideoDuration().ToIRQ();
                        BeginTC = BeginTC + (long)scratchTC.ToIRQ();

                        tWriter.Write(BeginTC.ToString());              // 3ème trait entre
                        tWriter.Write(m_Separator);
                        tWriter.Write(@"umIDGico");
                        tWriter.Write(m_Separator);
                        tWriter.Write(pElem.ClipLouthID.Value);         // ID machine -> Rien / type IdMachineBase
                        tWriter.Write(m_Separator);
                        scratchTC = new TimeCode(pElem.GetVideoDuration());
                        tWriter.Write(scratchTC.ToString());            // 2ème trait fin clip
                        tWriter.Write(m_Separator);
                        tWriter.Write(pElem.VarID.Value);               // CM1CM
                        tWriter.Write("\r\n");
                    }

                    tWriter.Close();
                    // After the loop BeginTC is the end of the last clip, so in the example above
                    // MarkOut and EOM become T+8 s.
                    _metadataprod.MarkOut = BeginTC.ToString();
                    _metadataprod.EOM = BeginTC.ToString();

                    // The summed IRQ count is turned back into a timecode in the first element's
                    // format. The example gives a DureeClip of 8 s.
                    scratchTC = new TimeCode(VideoFormat);
                    scratchTC.SetIRQ((uint)Duration);
                    _metadataprod.DureeClip = scratchTC.ToString();

                    _metadataprod.InfoPieceJointe = FilePath;
                    return true;
                }
                else if (_typePJ == AttachTypes.CleanEditTL)
                {
                    string titreTL = "";
                    string FullPath = "";
                    META_DATA_PROD tlProps = null;
                    // The timeline's full path is the attachment information; its other properties
                    // are fetched but not stored.
                    if (!GetTimelineInfo(ref tlProps, ref titreTL, ref FullPath, _PK))
                        return false;

                    _metadataprod.InfoPieceJointe = FullPath;
                    return true;
                }
                else if (_typePJ == AttachTypes.AsRunLogFile)
                {
                    _metadataprod.InfoPieceJointe = _asRunLogFile;
                    return true;
                }
                else
                    return false;

            }
            catch (Exception e)
            {
                // Closes a half-written file if the exception happened after the writer was
                // opened.
                if (tWriter != null)
                    tWriter.Close();
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Paints every cell of one row with the colour for its status. The colour also depends on
        /// whether the selected row shares its N_PROD text. The same colour goes into
        /// SelectionBackColor so the selection highlight does not hide it, and the text is reset to
        /// black. A row whose first cell already has the VaBientôtêtreEffacée colour is left as it
        /// is.
        /// </summary>
        private void SetOneRowToItsMatchingColour(int index)
        {
            try
            {
                if (index > dataGridView1.Rows.Count - 1 || index < 0)
                    throw new ApplicationException("SetOneRowToItsMatchingColour was called with an invalid index");

                if (dataGridView1.Rows[index].Cells[0].Style.BackColor == Colours.GetColorObject(Colours.VaBientôtêtreEffacée))
                    return;

                Tag tag = GetTag(index);
                if (tag == null)
                    return;

                System.Drawing.Color color;

                color = Colours.GetColourFromStatus(tag.MetaDataProd.Status, OneRowWithSameProdNumIsSelected(index), false);

                for (int k = 0; k < dataGridView1.Rows[index].Cells.Count; k++)
                {
                    dataGridView1.Rows[index].Cells[k].Style.BackColor = color;
                    dataGridView1.Rows[index].Cells[k].Style.SelectionBackColor = color;
                    dataGridView1.Rows[index].Cells[k].Style.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same painting as SetOneRowToItsMatchingColour, but passes true as the last
        /// GetColourFromStatus argument. tmrErase_Tick uses it for rows whose countdown reports
        /// Gray. It does not skip rows that already carry the VaBientôtêtreEffacée colour.
        /// </summary>
        private void SetOneOldRowInGray(int index)
        {
            try
            {
                if (index > dataGridView1.Rows.Count - 1 || index < 0)
                    throw new ApplicationException("SetOneOldRowInGray was called with an invalid index");

                Tag tag = GetTag(index);

                System.Drawing.Color color;

                color = Colours.GetColourFromStatus(tag.MetaDataProd.Status, OneRowWithSameProdNumIsSelected(index), true);

                for (int k = 0; k < dataGridView1.Rows[index].Cells.Count; k++)
                {
                    dataGridView1.Rows[index].Cells[k].Style.BackColor = color;
                    dataGridView1.Rows[index].Cells[k].Style.SelectionBackColor = color;
                    dataGridView1.Rows[index].Cells[k].Style.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Repaints all rows, but does nothing when no row is selected. The colours depend on the
        /// selection, so this runs after selection changes, menu open and close, and erase ticks.
        /// </summary>
        private void SetEveryRowToItsMatchingColour()
        {
            try
            {
                DataGridViewRow row = null;
                GetSelectedRow(ref row);

                if (row == null)
                    return;

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    SetOneRowToItsMatchingColour(i);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Advances the counter label, formatted " DD:HH:MM:SS", by one second. An all-zero label
        /// is left alone. When the elapsed time passes EraseTimer.m_StopBackUpOfTrainAfterMinutes
        /// for a STARTEDARCHIVE row, it triggers the end-of-production click.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                string mystr = lblTimer.Text;
                mystr.TrimStart(new char[] { ' ', ':' });
                mystr = lblTimer.Text;
                mystr.TrimEnd(new char[] { ' ', ':' });

                if (lblTimer.Text.Contains("00:00:00:00"))
                    return;

                // Get input
                string strTimer = lblTimer.Text;

                // Field positions come from the colons. Example: " 01:02:03:04" has its first
                // colon at 3, second at 6 and last at 9, giving days 01, hours 02, minutes 03 and
                // seconds 04. With only two colons the second and last positions coincide and the
                // tick is ignored.
                int pos_1ereter = strTimer.IndexOf(':');
                int pos_2emeter = pos_1ereter + 3;
                int pos_3emeter = strTimer.LastIndexOf(':');

                if ((pos_1ereter == pos_2emeter) || (pos_2emeter == pos_3emeter) ||
                    (pos_1ereter == -1) || (pos_2emeter == -1) || (pos_3emeter == -1))
                    return;

                int jours = Convert.ToInt32(strTimer.Substring(pos_1ereter - 2, 2));
                int hours = Convert.ToInt32(strTimer.Substring(pos_2emeter - 2, 2));
                int mins = Convert.ToInt32(strTimer.Substring(pos_3emeter - 2, 2));
                int secs = Convert.ToInt32(strTimer.Substring(pos_3emeter + 1, 2));

                // Update counter
                secs++;
                // Seconds carry into minutes, and minutes carry into hours.
                if (secs == 60)
                {
                    secs = 0;
                    mins++;
                }
                if (mins == 60)
                {
                    secs = 0;
                    mins = 0;
                    hours++;
                }
                // Rolling a day resets seconds to 0.
                if (hours == 24)
                {
                    hours = 0;
                    mins = 0;
                    secs = 0;
                    jours++;
                }

                // The minute limit is checked once per minute, when seconds reach 2. minutesInSecs
                // counts hours and minutes in minutes and ignores the days field.
                if (secs == 2)
                {
                    int minutesInSecs = mins + hours * 60;
                    DataGridViewRow row = null;
                    GetSelectedRow(ref row);
                    if (row == null)
                        return;

                    // Ending the production this way returns before the label is rewritten; the
                    // new label then comes from the stop handling.
                    if (((Tag)row.Tag).MetaDataProd.Status == TorvoLinStatusCode.Status.Default.STARTEDARCHIVE && minutesInSecs > EraseTimer.m_StopBackUpOfTrainAfterMinutes
                        )
                    {
                        // No more backup
                        btnFinProd_Click(this, new EventArgs());
                        return;
                       
                    }
                    
                }

                // Display
                if (jours > 30)
                    lblTimer.Text = "00:00:00:00";
                else
                    lblTimer.Text = String.Format(" {0:00}:{1:00}:{2:00}:{3:00}", jours, hours, mins, secs);
            }
            catch (Exception ee)
            {
                CLog.Log.AddException(m_LogType, ee);
                return;
            }
        }

        /// <summary>
        /// Runs each row's erase countdown. Fire deletes the row from the database and then from
        /// the grid. Gray repaints it with the old-row colour. Afterwards the buttons and colours
        /// are refreshed. A failed database delete throws, which stops the pass for the remaining
        /// rows and skips both refreshes until the next tick.
        /// </summary>
        private void tmrErase_Tick(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    EraseTimer.Status status = EraseTimer.CountDown(dataGridView1.Rows[i]);
                    if (status == EraseTimer.Status.Fire)
                    {
                        if (!DeleteFromDb(((Tag)dataGridView1.Rows[i].Tag).UniqueID))
                            throw new ApplicationException(String.Format("Cannot delete row {0} ID:{1} ",
                                                                         dataGridView1.Rows[i].ToString(),
                                                                         ((Tag)dataGridView1.Rows[i].Tag).UniqueID));
                        dataGridView1.Rows.RemoveAt(i);
                        // RemoveAt shifts the following rows up by one, so the index steps back to
                        // process the row that moved into position i.
                        i--;
                    }
                    else if (status == EraseTimer.Status.Gray)
                    {
                        SetOneOldRowInGray(dataGridView1.Rows[i].Index);
                    }
                }
                UpdateEnableStatusForButtons();
                SetEveryRowToItsMatchingColour();
            }
            catch (Exception ee)
            {
                CLog.Log.AddException(m_LogType, ee);
                return;
            }
        }

        /// <summary>
        /// Runs the context-menu command on the row and column recorded when the menu opened.
        /// AssociateAsRunLog is handled before the attachment check, so it works on rows that have
        /// no clip yet. Delete and Properties require a clip, an attachment or an as-run log file.
        /// Afterwards the selected row's display is refreshed, because a comment may have changed.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            byte FrameRate = 0;
            Int16 Duration = 0;

            try
            {
                if (e.ClickedItem == ViewEdits)
                    return;

                if (m_RowUnderMouse == null)
                    return;

                if (e.ClickedItem == AssociateAsRunLog)
                {
                    AssociateAsRunLog_Click();
                    return;
                }

                // UN CELL::click sur une piece jointe
                frmProperties om;
                frmProperties2 om2;
                Tag tag = (Tag)m_RowUnderMouse.Tag;
                // A row with no clip, no attachment and no as-run log file shows the
                // EVNETRO_ERROR_NOCLIPASSOCIATED error and stops here.
                if (tag.m_IDPrise == 0 && tag.m_IDPJ == 0 && tag.m_AsRunLogFile.Length == 0)
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(this.ParentForm, "EVNETRO_ERROR_NOCLIPASSOCIATED");
                    return;
                }

                // Items are matched by Name or by reference.
                if (e.ClickedItem.Name == "Supprimer" || e.ClickedItem == Supprimer)
                {
                    EraseCell(m_ColumnMenuOpening, m_RowUnderMouse);
                }
                else if (e.ClickedItem.Name == "Propriétés" || e.ClickedItem == Propriétés)
                {
                    // In the Media column the dialog depends on the clip type. Clip and Train use
                    // frmProperties, flagged true for Train. ClipList uses frmProperties2 with the
                    // playlist name, frame rate and duration. CleanEditTL uses frmPropertiesTL,
                    // which saves no comment. Any other type throws and is logged.
                    if (m_ColumnMenuOpening == Columns.Media)
                    {
                        if (tag.m_TypePrise == AttachTypes.Clip ||
                            tag.m_TypePrise == AttachTypes.Train)
                        {
                            if (tag.m_TypePrise == AttachTypes.Train)
                                om = new frmProperties(tag.MetaDataProd, true);
                            else
                                om = new frmProperties(tag.MetaDataProd, false);

                            // Only an OK result copies the edited comment back onto the tag and
                            // writes it to the database.
                            if (om.ShowDialog() == DialogResult.OK)
                            {
                                tag.MetaDataProd.Commentaire = om.MetaDataProd.Commentaire;
                                UpdateCommentaireInDB(tag, m_StudioID);
                            }
                            om.Dispose();
                        }
                        else if (tag.m_TypePrise == AttachTypes.ClipList)
                        {
                            string cliplistName = "";
                            GetPlayListName(ref cliplistName, ref FrameRate, ref Duration, tag.m_IDPrise);
                            om2 = new frmProperties2(tag.MetaDataProd,
                                                     GetPlayListDuration(tag.m_IDPrise),
                                                     cliplistName,
                                                     Convert.ToString(FrameRate), Convert.ToString(Duration), m_ColumnMenuOpening);
                            if (om2.ShowDialog() == DialogResult.OK)
                            {
                                tag.MetaDataProd.Commentaire = om2.MetaDataProd.Commentaire;
                                UpdateCommentaireInDB(tag, m_StudioID);
                            }
                            om2.Dispose();
                        }
                        else if (tag.m_TypePrise == AttachTypes.CleanEditTL)
                        {
                            frmPropertiesTL om3 = new frmPropertiesTL(tag.m_IDPrise, m_IpdConnection);
                            om3.ShowDialog();
                            om3.Dispose();
                        }
                        else
                            throw new ApplicationException("contextMenuStrip1_ItemClicked Error: m_TypePrise worths :" + Convert.ToString(tag.m_TypePrise));
                    }
                    else if (m_ColumnMenuOpening == Columns.PJ)
                    {
                        // In the PJ column a timeline attachment gets the timeline dialog, and
                        // every other attachment type is treated as a playlist.
                        if (tag.m_TypePJ == AttachTypes.CleanEditTL)
                        {
                            frmPropertiesTL om3 = new frmPropertiesTL(tag.m_IDPJ, m_IpdConnection);
                            om3.ShowDialog();
                            om3.Dispose();
                        }
                        else
                        {
                            string cliplistName = "";
                            GetPlayListName(ref cliplistName, ref FrameRate, ref Duration, tag.m_IDPJ);
                            om2 = new frmProperties2(tag.MetaDataProd,
                                                     GetPlayListDuration(tag.m_IDPJ),
                                                     cliplistName,
                                                     Convert.ToString(FrameRate), Convert.ToString(Duration), m_ColumnMenuOpening);
                            if (om2.ShowDialog() == DialogResult.OK)
                            {
                                tag.MetaDataProd.Commentaire = om2.MetaDataProd.Commentaire;
                                UpdateCommentaireInDB(tag, m_StudioID);
                            }
                            om2.Dispose();
                        }
                    }
                }

                PerformClickOnSelectedRow();
            }
            catch (Exception ee)
            {
                CLog.Log.AddException(m_LogType, ee);
                return;
            }
            finally
            {
                // Cleared in all cases so that a later click without a fresh menu opening returns
                // early instead of acting on a stale row.
                m_RowUnderMouse = null;
            }
        }

        /// <summary>
        /// Records the row, column and row under the mouse when the menu opens, because the cursor
        /// can move before an item is clicked. It then shows menu items by column. A Media or PJ
        /// cell with content shows Properties and Delete and paints the cell text red until the
        /// next repaint. AssociateAsRunLog is offered in the PJ column, or on an empty cell, and is
        /// enabled only when the row has an as-run log file. Opening outside a row repaints the
        /// grid and cancels the menu.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                GetSelectedCell(ref m_RowIndexMenuOpening, ref m_ColIndexMenuOpening, ref m_ColumnMenuOpening);
                GetRowUnderMouse(ref m_RowUnderMouse);

                if (m_RowIndexMenuOpening > -1)
                {
                    // Column ?
                    if (m_ColumnMenuOpening == Columns.Media || m_ColumnMenuOpening == Columns.PJ)
                    {
                        bool status = false;
                        if (((string)(dataGridView1.Rows[m_RowIndexMenuOpening].Cells[(int)Columns.AsRunLogFile].Value)).Length > 0)
                            status = true;

                        // Content in the cell ?
                        if (((string)(dataGridView1.Rows[m_RowIndexMenuOpening].Cells[m_ColIndexMenuOpening].Value)).Length > 0)
                        {
                            System.Windows.Forms.DataGridViewCell cell;
                            cell = dataGridView1.Rows[m_RowIndexMenuOpening].Cells[m_ColIndexMenuOpening];
                            cell.Style.ForeColor = IpdColors.Red;

                            Propriétés.Visible = true;
                            toolStripSeparator1.Visible = true;
                            toolStripSeparator2.Visible = true;
                            Supprimer.Visible = true;

                            if (m_ColumnMenuOpening == Columns.Media)
                            {
                                AssociateAsRunLog.Visible = false;
                                toolStripSeparator3.Visible = false;
                            }
                            else
                            {
                                AssociateAsRunLog.Visible = true;
                                AssociateAsRunLog.Enabled = status;
                                toolStripSeparator3.Visible = true;
                            }
                        }
                        else
                        {
                            Propriétés.Visible = false;
                            toolStripSeparator1.Visible = false;
                            toolStripSeparator2.Visible = false;
                            Supprimer.Visible = false;

                            AssociateAsRunLog.Visible = true;
                            AssociateAsRunLog.Enabled = status;
                            toolStripSeparator3.Visible = true;
                        }
                    }
                    else if (m_ColumnMenuOpening != Columns.Unknown)
                    {
                        Propriétés.Visible = false;
                        toolStripSeparator1.Visible = false;
                        toolStripSeparator2.Visible = false;
                        Supprimer.Visible = false;
                        AssociateAsRunLog.Visible = false;
                        toolStripSeparator3.Visible = false;
                    }
                }
                else
                {
                    SetEveryRowToItsMatchingColour();
                    e.Cancel = true;
                }
            }
            catch (Exception ee)
            {
                CLog.Log.AddException(m_LogType, ee);
                return;
            }
        }

        /// <summary>
        /// Repainting on close resets the red text set on the clicked cell when the menu opened.
        /// </summary>
        private void contextMenuStrip1_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            try
            {
                SetEveryRowToItsMatchingColour();
            }
            catch (Exception ee)
            {
                CLog.Log.AddException(m_LogType, ee);
                return;
            }
        }

        /// <summary>
        /// Handles selection of the selected row only. It refreshes the buttons, shows the row's
        /// comment in txtDescription and loads the counter label that timer1_Tick then advances.
        /// </summary>
        private void dataGridView1_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                // Mono hands the row's whole state, not only the state that changed
                if ((e.StateChanged & DataGridViewElementStates.Selected) == 0)
                    return;

                // When nothing is selected the placeholder row stays detached with Index -1, so it
                // never equals the event row and the handler returns.
                DataGridViewRow row = new DataGridViewRow();
                GetSelectedRow(ref row);
                if (e.Row.Index != row.Index)
                    return;

                // Update the enabling of start and stop buttons
                UpdateEnableStatusForButtons();

                if (dataGridView1.Rows[e.Row.Index].Tag == null)
                    return;

                // description
                string st = ((Tag)dataGridView1.Rows[e.Row.Index].Tag).MetaDataProd.Commentaire;
                // The description box is assigned and refreshed only when its text actually
                // differs.
                if (txtDescription.Text != st)
                {
                    txtDescription.Text = st;
                    txtDescription.Refresh();
                }

                // Timer
                lblTimer.Text = GetCounterValue(((Tag)dataGridView1.Rows[e.Row.Index].Tag));
            }
            catch (Exception ee)
            {
                CLog.Log.AddException(m_LogType, ee);
                return;
            }
        }

        /// <summary>
        /// The row colours depend on which production number is selected, so all rows are repainted
        /// on every selection change.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Update the colors
                SetEveryRowToItsMatchingColour();
            }
            catch (Exception ee)
            {
                CLog.Log.AddException(m_LogType, ee);
                return;
            }
        }

        /// <summary>
        /// Double-clicking the XTChannel cell of a row clears its player information. It detaches
        /// the information from the tag, writes the change to the database and, on success, empties
        /// the AsRunLogFile cell. Rows without a tag, or already without player information and
        /// as-run file, are ignored.
        /// </summary>
        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int yo = -1, yo2 = -1;
                DataGridViewRow row = null;
                Columns column = Columns.Unknown;

                GetRowUnderMouse(ref row);
                GetSelectedCell(ref yo, ref yo2, ref column);

                // Invalid rows/cells
                if (yo <= -1 || row == null || column != Columns.XTChannel)
                    return;

                // meta data not attached
                if (((Tag)row.Tag) == null)
                    return;
                
                // corresponding row is already empty
                if (((Tag)row.Tag).m_PlayerInfo == null & (string)row.Cells[(int)Columns.AsRunLogFile].Value == "")
                    return;

                // Passing null detaches the player information from the row's tag before the
                // database is updated.
                AttachPlayerInfoInTag(ref row, null);

                // The database update uses the tag of the row at the hit-tested index, which is
                // the same row found under the mouse.
                if (UpdateDBWithPlayerInfo(((Tag)dataGridView1.Rows[yo].Tag), m_StudioID))
                    row.Cells[(int)Columns.AsRunLogFile].Value = "";
            }
            catch (Exception ee)
            {
                CLog.Log.AddException(m_LogType, ee);
                return;
            }
        }
    }
}
