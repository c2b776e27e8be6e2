/*
 * Loads a studio's EvnetroMetaDataProd rows into dataGridView1 and writes user edits back to the
 * same table. DisplayRequestsFromDB reads one result row per grid row and attaches a Tag that
 * carries the media (Prise), attachment (PJ), bin, as-run log file and player channel data. The
 * update methods later take that Tag back and rewrite selected columns. They find the row by
 * matching tag.UniqueID against ID, MetaDataProd.UniqueID against VarID, and the StudioID.
 * Database errors are logged through CLog and not rethrown, so callers see a false result, a
 * fallback value or no effect.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using CLog = Log.CLog;
using UserManager;
using ErrorManager;
using PlayerControler;
using DragDropManager;

using RenlaNix;
using CAVSP;

using IpdInterfaces;
using IpdConnection;
using IpdDataObject;
using ComponentManager;
using System.Data.SqlClient;


namespace Evnetro
{
    public partial class Evnetro : System.Windows.Forms.UserControl, IChildForm
    {
        /// <summary>
        /// Reloads the grid from the studio's rows in EvnetroMetaDataProd, oldest StartedOn first.
        /// It keeps the selected row across the reload by matching Tag.UniqueID. It reads through
        /// the alternate connection, while every update and delete below uses m_IpdConnection.
        /// </summary>
        private void DisplayRequestsFromDB(int studioID)
        {
            // Opened by Select and closed both at the end of the try and in finally; nulling it
            // after the first Close keeps finally from closing it again.
            SqlDataReader pSqlDataReader = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode;
            string rawQuery;
            string strID;
            string strAttachment = "";
            string strPlaylistPlayed = "";
            string strPlaylistAttachment = "";
            string strDefault = "Fichier CSV";
            META_DATA_PROD metaData;
            DateTime startTime;
            int idx = 0;

            // PlayListDetailExt
            short playlistWithoutName = 0;
            byte loopInTimeLine = 0;
            // PlayListAttachment
            short PlayListAttachment_WithoutName = 0;
            byte PlayListAttachment_LoopInTimeLine = 0;
            // Clip or ClipListExt
            short mediaIDWithoutName = 0;

            // Without the alternate connection the method returns at once and leaves the current
            // grid contents untouched.
            if (!IsAlternateConnected)
            {
                return;
            }

            try
            {
                // Resets the header sort arrows so that only DEFAULT_SORTED_COLUMN shows
                // ascending. This matches the ORDER BY StartedOn ASC of the query, since rows are
                // added in reader order.
                foreach (DataGridViewColumn dgvColumn in dataGridView1.Columns)
                {
                    if (dgvColumn.Index == DEFAULT_SORTED_COLUMN)
                    {
                        dgvColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                    }
                    else
                    {
                        dgvColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                    }
                }

                // The column order here is the contract for the reader loop below. Each field is
                // read by a running index (iParamResults), so inserting or moving a column means
                // changing every read after it.
                rawQuery = "SELECT ID, Status, StartedOn, Acronyme_Emission, Titre_Emission, Numero_Production, ID_Bin" +
                                ", TypePrise, IDPrise, TypePJ, IDPJ, Commentaire, Counter, AsRunLogChannelLsmSN, AsRunLogChannelNum, AsRunLogFile, VarID" +
                                " FROM EvnetroMetaDataProd WHERE StudioID = @1 ORDER BY StartedOn ASC";

                // studioID binds to @1. The reader comes back through the ref parameter and is
                // valid only when the return code is OK.
                returnCode = m_AlternateIpdConnection.pIpRemoteDb.Select(ref pSqlDataReader, rawQuery, studioID);

                // Any non-OK code throws with the query's debug text. The catch below logs it, and
                // the grid is left as it was because Rows.Clear has not run yet.
                if (returnCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)// if any error => throw and exception
                {
                    throw new ApplicationException(m_AlternateIpdConnection.pIpRemoteDb.QueryForDebug);
                }
                // -1 means no row is to be reselected after the reload.
                int rowSelectedToBeAfter = -1;
                string UniqueIdSelected = "";
                // The selection is captured before Rows.Clear wipes it. Only the first selected
                // row counts, and only if its Tag holds metadata.
                if (dataGridView1.SelectedRows != null && dataGridView1.SelectedRows.Count > 0
                    && dataGridView1.SelectedRows[0].Tag != null)
                {
                    Tag selectedTag = dataGridView1.SelectedRows[0].Tag as Tag;
                    if (selectedTag.MetaDataProd != null)
                    {
                        UniqueIdSelected = selectedTag.UniqueID;
                    }
                }
                // Clearing here, after the query succeeded, means a failed Select keeps the old
                // rows visible. An exception during the loop leaves the grid partly filled.
                dataGridView1.Rows.Clear();
                while (pSqlDataReader.Read())
                {
                    int iParamResults = 0;
                    // A fresh META_DATA_PROD is built for each row, and the text fields reset to
                    // "" or "?" so values from the previous row never carry over.
                    metaData = new META_DATA_PROD();
                    metaData.Job_Type = Convert.ToString((int)JobType.None);
                    metaData.NomClip = "";
                    strAttachment = "";
                    strDefault = "Fichier CSV";
                    metaData.Job_Src_User_Nb = "?";
                    metaData.Job_Src_Clip_Nb = "?";
                    metaData.Job_Src_Cam = "?";
                    metaData.InfoPieceJointe = "";
                    metaData.TLCE = "";
                    strPlaylistAttachment = "";

                    // UniqueID
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        // Column 0 is ID, kept in strID and handed to the Tag constructor; the
                        // column named VarID is read last into metaData.UniqueID. Strings are
                        // trimmed, so padded fixed-width values compare cleanly later.
                        strID = ((string)pSqlDataReader.GetSqlString(iParamResults)).Trim();
                    }
                    else
                    {
                        strID = "";
                    }
                    iParamResults++;
                    // Status
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        // A NULL Status falls back to Status.NoStatus. GetTypeFromStatus and
                        // GetStatusString then receive that value for the row's type and status
                        // cells.
                        metaData.Status = (int)pSqlDataReader.GetSqlInt32(iParamResults);
                    }
                    else
                    {
                        metaData.Status = (int)Status.NoStatus;
                    }
                    iParamResults++;
                    // StartedOn
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        // A NULL StartedOn becomes default(DateTime) and is still formatted into
                        // the date column.
                        startTime = (DateTime)pSqlDataReader.GetSqlDateTime(iParamResults);
                    }
                    else
                    {
                        startTime = new DateTime();
                    }
                    iParamResults++;
                    // Acronyme_Emission
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        metaData.Acronyme_Emission = ((string)pSqlDataReader.GetSqlString(iParamResults)).Trim();
                    }
                    else
                    {
                        metaData.Acronyme_Emission = "";
                    }
                    iParamResults++;
                    // Titre_Emission
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        metaData.Titre_Emission = ((string)pSqlDataReader.GetSqlString(iParamResults)).Trim();
                    }
                    else
                    {
                        metaData.Titre_Emission = "";
                    }
                    iParamResults++;
                    //  Numero_Production
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        metaData.Numero_Production = ((string)pSqlDataReader.GetSqlString(iParamResults)).Trim();
                    }
                    else
                    {
                        metaData.Numero_Production = "";
                    }
                    iParamResults++;
                    // ID_Bin
                    int Id_Bin;
                    // Integer columns default to 0 when NULL. Id_Bin 0 skips the bin lookup, and
                    // typePrise or typePJ 0 is compared against AttachTypes below.
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        Id_Bin = (int)pSqlDataReader.GetSqlInt32(iParamResults);
                    }
                    else
                    {
                        Id_Bin = 0;
                    }
                    iParamResults++;
                    // TypePrise
                    int typePrise;
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        typePrise = (int)pSqlDataReader.GetSqlInt32(iParamResults);
                    }
                    else
                    {
                        typePrise = 0;
                    }
                    iParamResults++;
                    // IDPrise
                    int idPrise;
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        idPrise = (int)pSqlDataReader.GetSqlInt32(iParamResults);
                    }
                    else
                    {
                        idPrise = 0;
                    }
                    iParamResults++;
                    // TypePJ
                    int typePJ;
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        typePJ = (int)pSqlDataReader.GetSqlInt32(iParamResults);
                    }
                    else
                    {
                        typePJ = 0;
                    }
                    iParamResults++;
                    // IDPJ
                    int idPJ;
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        idPJ = (int)pSqlDataReader.GetSqlInt32(iParamResults);
                    }
                    else
                    {
                        idPJ = 0;
                    }
                    iParamResults++;
                    // Commentaire
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        metaData.Commentaire = ((string)pSqlDataReader.GetSqlString(iParamResults)).Trim();
                    }
                    else
                    {
                        metaData.Commentaire = "";
                    }
                    iParamResults++;
                    // Counter
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        DateTime counter = (DateTime)pSqlDataReader.GetSqlDateTime(iParamResults);
                    }
                    else
                    {
                        new DateTime();
                    }
                    iParamResults++;
                    // AsRunLogChannelLsmSN
                    int serialNumber;
                    // The serial number and channel number both have to be above 0 for a channel
                    // to be shown or stored in the Tag.
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        serialNumber = (int)pSqlDataReader.GetSqlInt32(iParamResults);
                    }
                    else
                    {
                        serialNumber = 0;
                    }
                    iParamResults++;
                    // AsRunLogChannelNum
                    byte channelNum;
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        channelNum = (byte)pSqlDataReader.GetSqlByte(iParamResults);
                    }
                    else
                    {
                        channelNum = 0;
                    }
                    iParamResults++;
                    // AsRunLogFile
                    string AsRunLogFile;
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        AsRunLogFile = ((string)pSqlDataReader.GetSqlString(iParamResults)).Trim();
                    }
                    else
                    {
                        AsRunLogFile = "";
                    }
                    iParamResults++;
                    //  UniqueID
                    if (!pSqlDataReader.IsDBNull(iParamResults))
                    {
                        // VarID, the last column, ends the reads at index 16. The update methods
                        // match this value with VarID LIKE.
                        metaData.UniqueID = ((string)pSqlDataReader.GetSqlString(iParamResults)).Trim();
                    }
                    else
                    {
                        metaData.UniqueID = "";
                    }
                    iParamResults++;

                    // idx and mediaIDWithoutName are passed by ref to GetClipInfo, so they are
                    // reset to 0 before every row.
                    idx = 0;
                    mediaIDWithoutName = 0;

                    // Called for every row whatever typePrise is, with idPrise as the key. The
                    // branches below then read metaData.NomClip, which this call may fill.
                    GetClipInfo(ref metaData, ref idx, ref mediaIDWithoutName, idPrise);

                    if (Id_Bin > 0)
                    {
                        GetCodeBin(ref metaData, Id_Bin);
                    }
                    // TypePrise is 3 ClipList
                    if (typePrise == (int)AttachTypes.ClipList)
                    {
                        // For a ClipList the playlist name comes back through strPlaylistPlayed.
                        // loopInTimeLine goes into Job_Src_User_Nb and playlistWithoutName into
                        // Job_Src_Clip_Nb.
                        GetPlayListName(ref strPlaylistPlayed, ref loopInTimeLine, ref playlistWithoutName, idPrise);
                        metaData.Job_Src_User_Nb = Convert.ToString(loopInTimeLine);
                        metaData.Job_Src_Clip_Nb = Convert.ToString(playlistWithoutName);
                        if (strPlaylistPlayed.Length > 0)
                        {
                            strAttachment = strPlaylistPlayed;
                        }
                        else
                        {
                            // Fallback label when no playlist name came back. For example, a
                            // playlistWithoutName of 7 gives "ClipList ID:7".
                            strAttachment = "ClipList ID:" + metaData.Job_Src_Clip_Nb;
                        }
                    }
                    // Or Single Clip as Media
                    else if (typePrise == (int)AttachTypes.Clip)
                    {
                        if (metaData.NomClip.Length > 0)
                        {
                            strAttachment = metaData.NomClip;
                        }
                        else
                        {
                            // Fallback uses metaData.IDLouth, which is not read from this query
                            // and so comes from GetClipInfo or the default of META_DATA_PROD.
                            strAttachment = "Clip ID:" + metaData.IDLouth;
                        }
                    }
                    // Or TrainEditing 
                    else if (typePrise == (int)AttachTypes.TrainEdit)
                    {
                        if (metaData.NomClip.Length > 0)
                        {
                            strAttachment = metaData.NomClip;
                        }
                        else
                        {
                            // Job_Src_User_Nb starts each row as "?", so this label reads "Train
                            // #:?" unless GetClipInfo replaced it.
                            strAttachment = "Train #:" + metaData.Job_Src_User_Nb;
                        }
                    }
                    // Or TLCE (Timeline CleanEdit)
                    else if (typePrise == (int)AttachTypes.CleanEditTL)
                    {
                        string clipID = "";
                        string durationStr = "";
                        // The timeline lookup uses idPrise and may overwrite metaData.NomClip. The
                        // clipID and duration outputs are not used here.
                        GetTimelineInfo(ref metaData, ref clipID, ref durationStr, idPrise);
                        if (metaData.NomClip.Length > 0)
                        {
                            strAttachment = metaData.NomClip;
                        }
                        else
                        {
                            // Example: idPrise 42 with no timeline name gives "Timeline dbID=42".
                            strAttachment = "Timeline dbID=" + idPrise.ToString();
                        }
                    }
                        // Any other
                    else
                    {
                        metaData.Job_Type = Convert.ToString((int)JobType.None);
                        strAttachment = "";
                    }

                    // strDefault becomes the attachment (PJ) column text. Every case below assigns
                    // it, so the value set at the start of the row never reaches the grid.
                    switch (typePJ)
                    {
                        case (int)AttachTypes.PlayList:
                            metaData.InfoPieceJointe = Convert.ToString(idPJ);
                            // The attachment playlist uses its own out variables, so it does not
                            // disturb the values already copied from the media playlist.
                            GetPlayListName(ref strPlaylistAttachment, ref PlayListAttachment_LoopInTimeLine, ref PlayListAttachment_WithoutName, idPJ);
                            if (strPlaylistAttachment.Length > 0)
                            {
                                strDefault = strPlaylistAttachment;
                            }
                            else
                            {
                                strDefault = "PlayList ID:" + metaData.InfoPieceJointe;
                            }
                            break;
                        case (int)AttachTypes.CleanEditTL:
                            metaData.InfoPieceJointe = Convert.ToString(idPJ);
                            string clipIDTL = "";
                            string durationTLStr = "";
                            // metaData.NomClip is read after this call. If the timeline lookup
                            // leaves it unchanged, the name from the media step is what shows.
                            GetTimelineInfo(ref metaData, ref clipIDTL, ref durationTLStr, idPJ);
                            if (metaData.NomClip.Length > 0)
                            {
                                strDefault = metaData.NomClip;
                            }
                            else
                            {
                                strDefault = "Timeline dbID=" + idPJ.ToString();
                            }
                            break;
                        case (int)AttachTypes.AsRunLogFile:
                            if (AsRunLogFile.Length > 0)
                            {
                                // Only the file name part of the stored path is shown; the full
                                // path stays in tag.m_AsRunLogFile.
                                strDefault = Path.GetFileName(AsRunLogFile);
                            }
                            else
                            {
                                strDefault = "";
                            }
                            break;
                        default:
                            strDefault = "";
                            metaData.InfoPieceJointe = "";
                            break;
                    }

                    // Job_Type is recomputed here from both types and replaces the values set in
                    // the branches above. ClipList or Clip with a PlayList, CleanEditTL or
                    // AsRunLogFile attachment gives the ...PlusAttachment types. Clip with no
                    // attachment gives ClipNoAttachment. A CleanEditTL media gives TLCE whatever
                    // the attachment is. Anything else, such as ClipList with no attachment, gives
                    // None.
                    if (typePrise == (int)AttachTypes.ClipList
                        && (typePJ == (int)AttachTypes.AsRunLogFile || typePJ == (int)AttachTypes.PlayList || typePJ == (int)AttachTypes.CleanEditTL))
                    {
                        metaData.Job_Type = Convert.ToString((int)JobType.PlayListPlusAttachment);
                    }
                    else if (typePrise == (int)AttachTypes.Clip
                             && (typePJ == (int)AttachTypes.AsRunLogFile || typePJ == (int)AttachTypes.PlayList || typePJ == (int)AttachTypes.CleanEditTL))
                    {
                        metaData.Job_Type = Convert.ToString((int)JobType.ClipPlusAttachment);
                    }
                    else if (typePrise == (int)AttachTypes.Clip && typePJ == (int)AttachTypes.None)
                    {
                        metaData.Job_Type = Convert.ToString((int)JobType.ClipNoAttachment);
                    }
                    else if (typePrise == (int)AttachTypes.CleanEditTL)
                    {
                        metaData.Job_Type = Convert.ToString((int)JobType.TLCE);
                    }
                    else
                    {
                        metaData.Job_Type = Convert.ToString((int)JobType.None);
                    }

                    // Channel
                    string channelName;
                    // A channel name is looked up only when both values are present; otherwise the
                    // channel cell is blank.
                    if (serialNumber > 0 && channelNum > 0)
                    {
                        channelName = GetChannelName(serialNumber, channelNum);
                    }
                    else
                    {
                        channelName = "";
                    }

                    // The cell values must follow the grid's column order. The Numero_Production
                    // cell shows only the part that GetNumero_ProductionBeforeSlash returns.
                    int Ret = dataGridView1.Rows.Add(
                        GetTypeFromStatus(metaData.Status),
                        RenlaNix.CUtilities.CUtil.DateTimeToDateAndTimeString(startTime),
                        metaData.Acronyme_Emission,
                        metaData.Titre_Emission,
                        strAttachment,
                        strDefault,
                        GetStatusString(metaData.Status),
                        GetNumero_ProductionBeforeSlash(metaData.Numero_Production),
                        metaData.UniqueID,
                        channelName);
                    // Rows.Add returns the new row index. The Tag is attached only when that index
                    // is valid.
                    if (Ret > -1)
                    {
                        // The Tag holds everything the update methods need later: the type and ID
                        // of both the media and the attachment, the bin, the as-run file and the
                        // player channel.
                        Tag tag = new Tag(metaData, strID, EraseTimer.m_EraseAfterMinutes);
                        // Ajoute PJ infos
                        tag.m_IDPJ = idPJ;
                        // Ajoute Prise Info
                        tag.m_IDPrise = idPrise;
                        tag.m_TypePJ = (AttachTypes)typePJ;
                        tag.m_TypePrise = (AttachTypes)typePrise;
                        tag.m_IDBin = Id_Bin;
                        tag.m_AsRunLogFile = AsRunLogFile;
                        // m_PlayerInfo stays unset when there is no channel.
                        // UpdateDBWithPlayerInfo then writes zeros for such a Tag, and a reload
                        // reads zeros back as no channel.
                        if (serialNumber > 0 && channelNum > 0)
                        {
                            tag.m_PlayerInfo = new CExchangeObject();
                            tag.m_PlayerInfo.Channel_Num = channelNum;
                            tag.m_PlayerInfo.Channel_SerialNumber = serialNumber;
                            tag.m_PlayerInfo.Channel_Name = channelName;
                        }
                        dataGridView1.Rows[Ret].Tag = tag;
                        // The first row whose Tag UniqueID equals the captured one becomes the
                        // selection. An empty captured ID never matches.
                        if (UniqueIdSelected.Length > 0 && UniqueIdSelected == tag.UniqueID)
                        {
                            rowSelectedToBeAfter = Ret;
                        }
                    }
                }                

                // The bounds check guards the index against the final row count. Setting
                // CurrentCell also moves focus and scrolling to the restored row.
                if (rowSelectedToBeAfter >= 0 && rowSelectedToBeAfter < dataGridView1.Rows.Count)
                {
                    dataGridView1.Rows[rowSelectedToBeAfter].Selected = true;
                    dataGridView1.CurrentCell = dataGridView1.Rows[rowSelectedToBeAfter].Cells[0];
                }

                if (pSqlDataReader != null)
                {
                    pSqlDataReader.Close();
                    pSqlDataReader = null;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The caller gets no signal, and the grid may be empty or
                // partly filled.
                CLog.Log.AddException(m_LogType, ex);
            }            
            finally
            {
                if (pSqlDataReader != null)
                {
                    pSqlDataReader.Close();
                    pSqlDataReader = null;
                }
            }
        }

        /// <summary>
        /// Writes the Tag's comment. The ID and VarID filters end in "%", so they are prefix
        /// matches: an ID "A1" also matches "A10". Unlike UpdateCommentaireInDB, it does not check
        /// how many rows changed and reports nothing back.
        /// </summary>
        private void UpdateCommentairesInDb(Tag tag, int studioID)
        {
            try
            {
                int iQueryResults;
                string strQuery = "UPDATE EvnetroMetaDataProd SET Commentaire = @1 WHERE ID LIKE @2 AND VarID LIKE @3 AND StudioID = @4";
                // The argument order follows @1 to @4: comment, ID prefix, VarID prefix, studio.
                if (m_IpdConnection.pIpRemoteDb.Update(out iQueryResults, strQuery, tag.MetaDataProd.Commentaire, tag.UniqueID + "%" , tag.MetaDataProd.UniqueID + "%", studioID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets Status on the row whose VarID equals uniqueID exactly and whose ID starts with iD.
        /// It returns true only if the call succeeded and changed at least one row.
        /// </summary>
        private bool UpdateStatusInDB(int updateProdStatus, string uniqueID, string iD, int studioID)
        {
            int iQueryResults;
            string strQuery;
            bool isSuccess;

            try
            {
                strQuery = "UPDATE EvnetroMetaDataProd SET Status = @1 WHERE VarID = @2 AND ID LIKE @3 AND StudioID = @4";
                // A row count of 0 (no match) or -1 is treated like a failed call. All three cases
                // throw, are logged, and end as false.
                if (m_IpdConnection.pIpRemoteDb.Update(out iQueryResults, strQuery
                                        , updateProdStatus, uniqueID, iD + "%", studioID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                    || iQueryResults == 0 || iQueryResults == -1)
                {
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                }
                isSuccess = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Rewrites the media type and ID and the attachment type and ID in one statement from the
        /// Tag. It returns true even when no row matched, because the affected row count is not
        /// checked.
        /// </summary>
        private bool UpdatePriseAndPJInDB(Tag tag, int studioID)
        {
            string strQuery;
            int iQueryResults;
            bool isSuccess;

            try
            {
                // The AttachTypes values are cast to int to match the integer columns read by
                // DisplayRequestsFromDB.
                strQuery = "UPDATE EvnetroMetaDataProd SET TypePrise = @1, IDPrise = @2, TypePJ = @3, IDPJ = @4 WHERE ID LIKE @5 AND VarID LIKE @6 AND StudioID = @7";
                if (m_IpdConnection.pIpRemoteDb.Update(out iQueryResults, strQuery
                                        , (int)tag.m_TypePrise, tag.m_IDPrise, (int)tag.m_TypePJ, tag.m_IDPJ, tag.UniqueID + "%", tag.MetaDataProd.UniqueID + "%", studioID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                }
                isSuccess = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Same update as UpdateCommentairesInDb, but with VarID bound before ID. It reports false
        /// when no row was changed.
        /// </summary>
        private bool UpdateCommentaireInDB(Tag tag, int studioID)
        {
            int iQueryResults;
            string strQuery;
            bool isSuccess;

            try
            {
                strQuery = "UPDATE EvnetroMetaDataProd SET Commentaire = @1 WHERE VarID LIKE @2 AND ID LIKE @3 AND StudioID= @4";
                // The parameter order here is comment, VarID prefix, ID prefix, studio, which
                // matches @1 to @4 of this query and not those of UpdateCommentairesInDb.
                if (m_IpdConnection.pIpRemoteDb.Update(out iQueryResults, strQuery
                                        , tag.MetaDataProd.Commentaire, tag.MetaDataProd.UniqueID + "%", tag.UniqueID + "%", studioID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                    || iQueryResults == 0 || iQueryResults == -1)
                {
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                }
                isSuccess = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Stores pk as the new IDPrise while keeping the TypePrise already in the Tag. A null Tag
        /// returns false before any query runs.
        /// </summary>
        private bool UpdateDBWithMediaInfo(Tag tag, int pk, int studioID)
        {
            int iQueryResults;
            string strQuery;
            bool isSuccess;

            try
            {
                if (tag == null)
                {
                    return false;
                }

                // Unlike the other update methods, tag.m_TypePrise is passed as the enum value
                // itself, without an int cast.
                strQuery = "UPDATE EvnetroMetaDataProd SET IDPrise = @1, TypePrise = @2 WHERE VarID LIKE @3 AND ID LIKE @4 AND StudioID = @5";
                if (m_IpdConnection.pIpRemoteDb.Update(out iQueryResults, strQuery
                                        , pk, tag.m_TypePrise, tag.MetaDataProd.UniqueID + "%", tag.UniqueID + "%", studioID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                    || iQueryResults == 0 || iQueryResults == -1)
                {
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                }
                isSuccess = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Saves the Tag's player channel into the AsRunLog channel columns, or zeros when the Tag
        /// has none.
        /// </summary>
        private bool UpdateDBWithPlayerInfo(Tag tag, int studioID)
        {
            int iQueryResults;
            string strQuery;
            bool isSuccess;
            int serialNumber = 0;
            byte channelNum = 0;

            try
            {
                if (tag == null)
                {
                    return false;
                }
                // Without player info, serialNumber and channelNum keep their initial 0.
                // DisplayRequestsFromDB treats that pair as no channel.
                if (tag.m_PlayerInfo != null)
                {
                    serialNumber = tag.m_PlayerInfo.Channel_SerialNumber;
                    channelNum = tag.m_PlayerInfo.Channel_Num;
                }
                // Fails when no row matches, so a Tag whose row was deleted gives false.
                strQuery = "UPDATE EvnetroMetaDataProd SET AsRunLogChannelLsmSN = @1, AsRunLogChannelNum = @2 WHERE VarID LIKE @3 AND ID LIKE @4 AND StudioID = @5";
                if (m_IpdConnection.pIpRemoteDb.Update(out iQueryResults, strQuery
                                        , serialNumber, channelNum, tag.MetaDataProd.UniqueID + "%"
                                        , tag.UniqueID + "%", studioID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                    || iQueryResults == 0 || iQueryResults == -1)
                {
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                }
                isSuccess = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Acts only for the PJ column and a non-empty file name; otherwise it returns false
        /// without touching the database. A null m_AsRunLogFile throws here, is logged, and returns
        /// false.
        /// </summary>
        private bool UpdateDBWithAsRunLogFileInfo(Tag tag, Columns column, int studioID)
        {
            try
            {
                if (tag == null)
                {
                    return false;
                }

                if (column == Columns.PJ && tag.m_AsRunLogFile.Length > 0)
                {
                    int iQueryResults;
                    // IDPJ is forced to 0 because an as-run log attachment is identified by
                    // AsRunLogFile and not by an ID.
                    string strQuery = "UPDATE EvnetroMetaDataProd SET IDPJ = 0, TypePJ = @1, AsRunLogFile = @2 WHERE VarID LIKE @3 AND ID LIKE @4 AND StudioID = @5";
                    if (m_IpdConnection.pIpRemoteDb.Update(out iQueryResults, strQuery
                                           , tag.m_TypePJ, tag.m_AsRunLogFile, tag.MetaDataProd.UniqueID + "%", tag.UniqueID + "%", studioID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                       || iQueryResults == 0 || iQueryResults == -1)
                    {
                        throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Handles a drop or change in either the PJ or the Media column. pk is the new ID, and pk
        /// 0 clears the slot by setting its type to None.
        /// </summary>
        private bool UpdateDBWithPlayListOrClipListInfo(Tag tag, int pk, Columns column, int studioID, bool isTL)
        {
            int iQueryResults;
            string strQuery;
            AttachTypes attachTypes = AttachTypes.None;

            try
            {
                if (tag == null)
                {
                    return false;
                }

                // For PJ, isTL picks between PlayList and CleanEditTL. For example, pk 15 with
                // isTL false stores IDPJ 15 and TypePJ PlayList.
                if (column == Columns.PJ)
                {
                    if (pk == 0)
                    {
                        attachTypes = AttachTypes.None;
                    }
                    else if (!isTL)
                    {
                        attachTypes = AttachTypes.PlayList;
                    }
                    else
                    {
                        attachTypes = AttachTypes.CleanEditTL;
                    }

                    // AsRunLogFile is emptied, so a playlist or timeline attachment replaces any
                    // as-run log file stored before.
                    strQuery = "UPDATE EvnetroMetaDataProd SET IDPJ = @1, TypePJ = @2, AsRunLogFile = @3 WHERE VarID LIKE @4 AND ID LIKE @5 AND StudioID = @6";
                    if (m_IpdConnection.pIpRemoteDb.Update(out iQueryResults, strQuery
                                           , pk, attachTypes, "", tag.MetaDataProd.UniqueID + "%", tag.UniqueID + "%", studioID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                       || iQueryResults == 0 || iQueryResults == -1)
                    {
                        throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                    }
                    return true;
                }
                else if (column == Columns.Media)
                {
                    // The Media column can only receive a ClipList here, or None when pk is 0.
                    if (pk == 0)
                    {
                        attachTypes = AttachTypes.None;
                    }
                    else
                    {
                        attachTypes = AttachTypes.ClipList;
                    }
                    strQuery = "UPDATE EvnetroMetaDataProd SET IDPrise = @1, TypePrise = @2 WHERE VarID LIKE @3 AND ID LIKE @4 AND StudioID = @5";
                    if (m_IpdConnection.pIpRemoteDb.Update(out iQueryResults, strQuery
                                            , pk, attachTypes, tag.MetaDataProd.UniqueID + "%", tag.UniqueID + "%", studioID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                        || iQueryResults == 0 || iQueryResults == -1)
                    {
                        throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                    }
                    return true;
                }
                // Any column other than PJ or Media changes nothing and returns false.
                return false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Counts the studio's rows in either of the two DébutDeProduction statuses. When
        /// disconnected, or when the query fails, it returns true, so an unknown state looks the
        /// same as a production in progress.
        /// </summary>
        private bool IsSomeProductionStarted(int studioID)
        {
            SqlDataReader pSqlDataReader = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode;
            string rawQuery;
            int prodInProgress = 0;

            if (!IsConnected)
            {
                return true;
            }

            try
            {
                // COUNT(*) yields exactly one row, so the loop below reads that single value.
                rawQuery = "SELECT COUNT(*) FROM EvnetroMetaDataProd WHERE (Status = @1 or Status = @2) AND StudioID = @3";
                returnCode = m_IpdConnection.pIpRemoteDb.Select(ref pSqlDataReader, rawQuery
                                                   , Status.ENREGISTREMENT.DébutDeProduction
                                                        , Status.ENRPOSTPROD.DébutDeProduction
                                                        , studioID);

                if (returnCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)// if any error => throw and exception
                {
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                }
                while (pSqlDataReader.Read())
                {
                    prodInProgress = (int)pSqlDataReader.GetSqlInt32(0);
                }

                if (pSqlDataReader != null)
                {
                    pSqlDataReader.Close();
                    pSqlDataReader = null;
                }
                // Returns true for one or more matching rows and false for zero.
                return (prodInProgress > 0) ? true : false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return true;
            }
            finally
            {
                if (pSqlDataReader != null)
                {
                    pSqlDataReader.Close();
                    pSqlDataReader = null;
                }
            }
        }

        /// <summary>
        /// Reads the current time from the database server, so timestamps follow the server clock
        /// and not the local one.
        /// </summary>
        private DateTime GetCurrentTimeOnSQLServer()
        {
            SqlDataReader pSqlDataReader = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode;
            string rawQuery;
            DateTime currentTime = new DateTime();

            // When disconnected or on error, the local DateTime.Now is returned instead, so
            // callers cannot tell which clock was used.
            if (!IsConnected)
            {
                return DateTime.Now;
            }

            try
            {
                rawQuery = "SELECT GetDate()";
                returnCode = m_IpdConnection.pIpRemoteDb.Select(ref pSqlDataReader, rawQuery);

                if (returnCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)// if any error => throw and exception
                {
                    throw new ApplicationException(m_IpdConnection.pIpRemoteDb.QueryForDebug);
                }
                // GetDate returns one row. If none came back, the method would return
                // default(DateTime).
                while (pSqlDataReader.Read())
                {
                    currentTime = (DateTime)pSqlDataReader.GetSqlDateTime(0);
                }

                if (pSqlDataReader != null)
                {
                    pSqlDataReader.Close();
                    pSqlDataReader = null;
                }
                return currentTime;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return DateTime.Now;
            }
            finally
            {
                if (pSqlDataReader != null)
                {
                    pSqlDataReader.Close();
                    pSqlDataReader = null;
                }
            }
        }

        /// <summary>
        /// Deletes by exact ID with no StudioID filter. It returns false without logging when
        /// nothing was deleted, and logs only thrown exceptions.
        /// </summary>
        private bool DeleteFromDb(string id)
        {
            string strQuery;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode;
            int iQueryResults;

            try
            {
                strQuery = "DELETE EvnetroMetaDataProd WHERE ID = @1 ";
                returnCode = m_IpdConnection.pIpRemoteDb.Delete(out iQueryResults, strQuery, id);
                // The affected row count must be above 0; -1 is also counted as failure.
                if (returnCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK || iQueryResults == 0 || iQueryResults == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Removes every row of the studio. It returns false when the studio had no rows, even
        /// though nothing failed.
        /// </summary>
        private bool DeleteEveryRowFromDb(int studioID)
        {
            string strQuery;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode;
            int iQueryResults;

            try
            {
                strQuery = "DELETE EvnetroMetaDataProd WHERE StudioID = @1";
                returnCode = m_IpdConnection.pIpRemoteDb.Delete(out iQueryResults, strQuery, studioID);
                // Same success rule as DeleteFromDb: an OK code and at least one deleted row.
                if (returnCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK || iQueryResults == 0 || iQueryResults == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }
    }
}
