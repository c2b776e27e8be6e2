/*
 * Moves a contiguous run of elements of the current offline playlist to a new place by rewriting
 * their stored positions in the database, one short statement at a time. The method reloads the
 * playlist to turn the first, last and destination SQL IDs into IpdPosition values. It then splits
 * the affected range into two adjacent blocks and swaps them: the later block shifts up while the
 * earlier block is parked under the Virtual status, then the parked block shifts down and returns
 * to Offline. Along the way it reapplies or clears grouping membership and colors, attaches the
 * moved rows to a loop when one is given, and trims that loop's edges. On success it calls
 * UpdateCurrentPLaylist and broadcasts the change to other clients.
 */
#region using...
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CAVSP;
using TorvoLinReturnCode;
using static RenlaNix.CIPRemoteConstants;
using CIpRemoteCom;
using ErrorManager;
using IpdConnection;
using IpdDataObject;
using LorviDor;
using CLog = Log.CLog;
using MagicManager;
using QuickFilterManager;
using UndoManager;
using UserManager;
using ScreenManager;
using Utilities = RenlaNix.CIPRemoteConstants.Utilities;	// Permet de raccourcir l'accès aux fonctions et constantes intégrées dans l'enum Utilities
#endregion using...

namespace PlaylistControler
{
    /// <summary>
    /// Cette classe permet de gérer les playlists.
    /// </summary>
    public partial class PlaylistXT
    {
        /// <summary>
        /// Déplace l'endroit des playlist sélectionnée dans la bd. Cette fonction effectuée segment par segment (messages courts et bloquant) pour le temps maximum sur le serveur soit minimal.
        /// Les éléments de la playlist ne sont rechargée qu'une fois (à la fin). Après un déplacement d'élément d'une playlist, la playlist doit être rafraichi
        /// </summary>
        /// <param name="_firstIDSql">ID sql du premier élément de la playlist à traiter</param>
        /// <param name="_lastIDSql">ID sql du dernier élément de la playlist à traiter</param>
        /// <param name="_IDSqlDest">ID sql de l'élément avant lequel seront déplacés les éléments à partir du _firstIpdPos. (si _IDSqlDest &lt;= 0 on déplace les éléments à la fin de la playlist destination. pour éviter de charger la playlist destination)</param> 
        /// <param name="_AppendGroupID">Id Sql du grouping à inserer (si =0 pas de grouping à insérer)</param>
        /// <param name="_AppendLoopID">Id Sql du loop à inserer (si=0 pas de loop à inserer)</param>
        /// <returns>Vrai si la playlist est déplacée un élément d'un autre endroit(sinon faux)
        /// </returns>
        bool MoveElemsInPLOffline(int _firstIDSql, int _lastIDSql, int _IDSqlDest, int _AppendGroupID, uint _AppendLoopID)
        {
            // Success flag shared by the phases below. Most phases run only while it is still
            // true, so the first failing statement stops the guarded phases that follow.
            // Statements that already ran stay applied, because this method never undoes them.
            bool ret = true;
            // Set only after a loop ID has been written onto the moved rows without error. It
            // gates the loop clean-up queries near the end.
            bool bVirtualPlaylist = false;
           
            // Holds the result of the latest database call. Several checks read it after a pair of
            // updates, so only the last call of the pair decides them.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode iRet;
            string request;
            object data = null;
            int intRowAffected = -1;

            //variables utilisée pour le decouage des plsession 
            int nbElemBlock1, nbElemBlock2;
            //nombre de positions des éléments normaux de chaque bloc
            int nbPosBlock1 = 0, nbPosBlock2 = 0;
            // Block 1 spans intFirstPosBloc1..intFirstPosBloc2-1 and block 2 spans
            // intFirstPosBloc2..lastID. Block 1 always lies before block 2. Block 1 moves down by
            // the size of block 2 and block 2 moves up by the size of block 1. lastID holds an
            // IpdPosition, not an SQL ID.
            int intFirstPosBloc1, intFirstPosBloc2;
            int lastID;
            //ID du grouping appliqué au bloc qui monte et au bloc qui descend
            int groupIDMonting = -1, groupIDDescend = -1;
            //les couleurs de PlaylistElem de type grouping
            Color forecolor = new Color(), backcolor = new Color();


            // Declared outside the try so the finally block can close the reader and destroy the
            // connection wrapper on every exit path, including exceptions.
            CIpRemoteDb.CIpRemoteDb remoteDb = null;
            SqlDataReader dr = null;
            // Set only when no group is found or given and the selection starts with a Rundown
            // element. In that case the block carrying the selection has its group ID cleared and
            // its grouping colors zeroed while it moves.
            bool isInGroup_Monting = false;
            bool isInGroup_Descend = false;
            // Collects normal elements inside the selection that belong to a group whose grouping
            // element is not itself inside the selection. When no group is applied to the move,
            // their group link and colors are cleared at the end, because their grouping stays
            // behind.
            List<int> lstElemIdsToDel = new List<int>();
            List<int> lstElemIdsToSet = new List<int>();
            // Holds the SQL IDs of the Grouping elements met inside the selection. Members of
            // those groupings travel with them and so are left out of lstElemIdsToDel.
            List<int> lstNotGroupingdIdsSelection = new List<int>();
            try
            {
                remoteDb = new CIpRemoteDb.CIpRemoteDb("MoveElementPlaylistInfoInDB", m_LogType);

                int iIpdPosSelectedStart = -1;
                int iIpdPosSelectedEnd = -1;
                int iIpdPosDest = -1;
                // The element list is read again from the database through a fresh PlaylistItem.
                // The IpdPosition values used for every UPDATE below therefore come from the
                // stored rows and not from the in-memory list held by m_PlaylistItem.
                PlaylistItem playlistItem = new PlaylistItem();
                playlistItem.ID.Value = m_PlaylistItem.ID.Value;
                playlistItem.LoadFromDBEx();
                // Stays true until both selection bounds are found, so the grouping scan below
                // only looks at rows from the first selected element through the last one.
                bool CheckIdLoopInSelection = true;
                // Run of consecutive looped Rundown elements seen most recently. It is emptied
                // whenever a non-Rundown element outside the selection is met, so when the last
                // selected element is reached it holds only the looped rundowns that are adjacent
                // to the selection or inside it.
                List<PlaylistCtrlPlaylistElem> plElemsLoopTest = new List<PlaylistCtrlPlaylistElem>();
                // SQL IDs whose IDLoop is cleared (set to null, NbRunLoop to uint.MaxValue) before
                // any block moves, so rundowns at the edge of a loop do not stay attached once the
                // selection leaves.
                List<int> plElemLoopToUpdate = new List<int>();

                bool bLoopFirstElemSelection = false;

                // A single pass over the reloaded elements in list order finds the three
                // positions, gathers the loop and grouping bookkeeping, and stops as soon as every
                // position it needs is known.
                for (int intKlt = 0; intKlt < playlistItem.PlaylistElems.Count; intKlt++)
                {
                    //sauvegarde les positions de premier et dernier element traite en fonction des id sql 
                    if (iIpdPosSelectedStart < 0 && playlistItem.PlaylistElems[intKlt].Value.ID == _firstIDSql)
                    {
                        // Remembers that the selection begins on the first element of a loop. The
                        // last-element branch below then releases that loop's surrounding rundowns
                        // even when the last selected element is neither the first nor the last of
                        // its loop.
                        if (playlistItem.PlaylistElems[intKlt].Value.IsFirstElemOfLoop == true)
                        {
                            // Si l'élément est le premier élément de loop, on note que la sélection
                            // commence par le premier element de loop
                            bLoopFirstElemSelection = true;                           
                        }
                        // A selection bound is taken from the first element whose ID matches. The
                        // `< 0` guard keeps a later duplicate from moving it.
                        iIpdPosSelectedStart = playlistItem.PlaylistElems[intKlt].Value.IpdPosition;
                    }
                    if (iIpdPosSelectedEnd < 0 && playlistItem.PlaylistElems[intKlt].Value.ID == _lastIDSql)
                    {
                        // Only IDLoop > 0 matters below. Releasing loop edges is needed when the
                        // selection touches a loop boundary (first or last loop element) or starts
                        // on a loop's first element.
                        iIpdPosSelectedEnd = playlistItem.PlaylistElems[intKlt].Value.IpdPosition;

                        //ajoute a la fin de l'element end son playlistSessio le cas échéant 
                        if (playlistItem.PlaylistElems[intKlt].Value.IDLoop > 0)
                        {
                            // When this condition holds, the rundowns collected just before or
                            // inside the selection and the non-normal element just after it lose
                            // their loop, so the loop no longer wraps rows that are about to
                            // leave.
                            if (playlistItem.PlaylistElems[intKlt].Value.IsFirstElemOfLoop == true || playlistItem.PlaylistElems[intKlt].Value.IsLastElemOfLoop == true ||
                                bLoopFirstElemSelection == true)
                            {
                                 //ajoute au element a supprimer le premier element du poaylist (s'ils sont nécéssaires)
                                if (plElemsLoopTest.Count > 0)
                                {
                                    // Only the collected rundowns that belong to the same loop as
                                    // the last selected element are released. For example, if the
                                    // collected list holds rundowns of loops 4 and 7 and the last
                                    // element has IDLoop 7, only the loop-7 rundowns are added.
                                    for (int intKltloop = 0; intKltloop < plElemsLoopTest.Count; intKltloop++)
                                    {
                                        if (plElemsLoopTest[intKltloop].IDLoop.Value == playlistItem.PlaylistElems[intKlt].Value.IDLoop)
                                        {
                                            plElemLoopToUpdate.Add(plElemsLoopTest[intKltloop].ID.Value);
                                        }
                                    }
                                }
                                // The bounds test on Count prevents an index past the end when the
                                // last selected element is the final one. The following element is
                                // released only if it is looped, is not a normal Element, and has
                                // IsInGroupID <= 0.
                                if (playlistItem.PlaylistElems.Count > intKlt + 1 &&
                                    playlistItem.PlaylistElems[intKlt + 1].Value.IDLoop > 0 &&
                                    playlistItem.PlaylistElems[intKlt + 1].Value.ElemType.Value != ElemPlsType.Element &&
                                    playlistItem.PlaylistElems[intKlt + 1].Value.IsInGroupID <= 0)
                                {
                                    // L'élément suivant la zone sélectionnée est aussi mis à jour
                                    // s'il n'est pas un élément normal et ne fait pas partie d'un groupe
                                    plElemLoopToUpdate.Add(playlistItem.PlaylistElems[intKlt + 1].Value.ID);
                                }
                            }
                        }

                    }
                    //sauvegarde les positions de premier et dernier element dans la destination en fonction des id sql
                    if (_IDSqlDest > 0 && iIpdPosDest == -1 && playlistItem.PlaylistElems[intKlt].Value.ID == _IDSqlDest)
                        iIpdPosDest = playlistItem.PlaylistElems[intKlt].Value.IpdPosition;


                    // A position counts as found only when it is greater than zero, so a stored
                    // IpdPosition of 0 is treated like a missing one here and in the checks below.
                    if (iIpdPosSelectedStart > 0)
                    {
                        if (CheckIdLoopInSelection == true)
                        {
                            // Order matters: a grouping must be met before its members for them to
                            // be excluded. A grouped element met before its own grouping, or whose
                            // grouping lies outside the selection, lands in lstElemIdsToDel.
                            if (playlistItem.PlaylistElems[intKlt].Value.ElemType.Value == ElemPlsType.Grouping)
                            {
                                // On ajoute les ID des groupings de cette zone de selection
                                lstNotGroupingdIdsSelection.Add(playlistItem.PlaylistElems[intKlt].Value.ID.Value);
                            }
                            else if (playlistItem.PlaylistElems[intKlt].Value.IsInGroupID.Value > 0
                            && !lstNotGroupingdIdsSelection.Contains(playlistItem.PlaylistElems[intKlt].Value.IsInGroupID.Value)
                            && playlistItem.PlaylistElems[intKlt].Value.ElemType.Value == ElemPlsType.Element)
                            {
                                // On ajoute les ID des éléments normaux de cette zone de selection
                                // faisant partie d'un groupe
                                lstElemIdsToDel.Add(playlistItem.PlaylistElems[intKlt].Value.ID.Value);
                            }
                        }
                    }


                    //les bornes de la selection sont trouvées
                    if (iIpdPosSelectedStart > 0 && iIpdPosSelectedEnd > 0)
                    {
                        // Turned off once both bounds are known. The element at the last selected
                        // position was already examined in this same pass, so the selection scan
                        // includes both ends.
                        CheckIdLoopInSelection = false;
                    }
                    //toutes les positions recherchées sont trouvées : fin du parcours
                    if (iIpdPosSelectedStart > 0 && iIpdPosSelectedEnd > 0 &&
                        (_IDSqlDest <= 0 || iIpdPosDest > 0))
                    {
                        // The scan stops when both bounds are known and the destination is either
                        // not requested (_IDSqlDest <= 0) or found. The break comes before the
                        // rundown bookkeeping, so the current row is never added to
                        // plElemsLoopTest.
                        break;
                    }
                    //si element rundown appartenant a une loop......
                    if (playlistItem.PlaylistElems[intKlt].Value.ElemType.Value == ElemPlsType.Rundown &&
                        playlistItem.PlaylistElems[intKlt].Value.IDLoop > 0)
                    {
                        // Looped rundowns accumulate even before the selection starts, so rundowns
                        // directly preceding the selection are available when the last selected
                        // element is reached.
                        plElemsLoopTest.Add((PlaylistCtrlPlaylistElem)playlistItem.PlaylistElems[intKlt]);
                    }
                    else
                    {
                        //si la premiere position de la selection n'est pas trouvée (avant) on efface toute la liste sauf les element rundown
                        if (iIpdPosSelectedStart == -1 || playlistItem.PlaylistElems[intKlt].Value.IpdPosition < iIpdPosSelectedStart ||
                            (iIpdPosSelectedEnd > -1 &&
                                playlistItem.PlaylistElems[intKlt].Value.IpdPosition > iIpdPosSelectedEnd))
                        {
                            // Any non-Rundown row before the selection start, or after its end,
                            // breaks the run of adjacent rundowns, so the collected list is reset.
                            // Non-Rundown rows inside the selection keep it.
                            plElemsLoopTest.Clear();
                        }
                    }

                }

                //si pas de destination spécifiée : on ajoute la playlist à la fin
                if (iIpdPosDest < 0)
                {
                    // Without a destination ID, the element count becomes the destination
                    // position. For example, with 10 elements and a selection at 3..5, block 1 is
                    // 3..5 and block 2 is 6..9, so the selection ends up at 7..9.
                    iIpdPosDest = playlistItem.PlaylistElems.Count;
                }
                //intialiser les positions dans l'ordre ascendant ou descendant
                if (iIpdPosSelectedStart >= iIpdPosDest)
                {
                    // Moving up (selection at or after the destination). Block 1 is the rows from
                    // the destination up to just before the selection, and block 2 is the
                    // selection. For a selection at 5..7 and destination 2, block 1 is 2..4 and
                    // block 2 is 5..7, which swap places.
                    intFirstPosBloc1 = iIpdPosDest;
                    intFirstPosBloc2 = iIpdPosSelectedStart;
                    lastID = iIpdPosSelectedEnd;
                }
                else
                {
                    // Moving down. Block 1 is the selection and block 2 is the rows between it and
                    // the destination, which stays in place. For a selection at 2..3 and
                    // destination 7, block 1 is 2..3 and block 2 is 4..6, giving 4..6 → 2..4 and
                    // 2..3 → 5..6.
                    intFirstPosBloc1 = iIpdPosSelectedStart;
                    intFirstPosBloc2 = iIpdPosSelectedEnd + 1;
                    lastID = iIpdPosDest - 1;
                }

                // Writes the computed block ranges to the log, labelled with the same descriptive
                // text used for the database wrapper.
                Log.CLog.Log.AddError(m_LogType, "MoveElementPlaylistInfoInDB  : \r\n Descend bloc " + intFirstPosBloc1 + " to " + (intFirstPosBloc2 - 1) + "\r\n Monting bloc " + intFirstPosBloc2 + " to " + lastID + "\r\n");

                // Row counts used to shift IpdPosition. With block 1 at 2..4 and block 2 at 5..7,
                // both counts are 3. A selection starting exactly at the destination gives an
                // empty block 1 (count 0), so block 2 does not move.
                nbElemBlock1 = (intFirstPosBloc2 - 1) - intFirstPosBloc1 + 1;
                nbElemBlock2 = lastID - intFirstPosBloc2 + 1;


                // IdLoop je remet tous les elem rundown en normal :
                foreach (int elemId in plElemLoopToUpdate)
                {
                    // Each collected ID loses its loop. A failure here is only logged and leaves
                    // ret unchanged, so the move goes on even if some loop edges could not be
                    // released.
                    iRet = remoteDb.Update(out intRowAffected, "Update PlaylistElem set IDLoop = @1, NbRunLoop = @2 where ID = @3", null, uint.MaxValue, elemId);
                    if (iRet != TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "Error while updating offline elem playlist : " + elemId);
                    }
                }

                if (ret == true)
                {
                    // Without an explicit group, the move inherits the group of the offline row
                    // currently at the destination position. An explicit _AppendGroupID takes
                    // precedence and skips this query.
                    request = "Select IsInGroupID FROM PlaylistElem " +
                        "WHERE PlaylistItemID = @1 AND SQLStatus = @2 AND IpdPosition = @3";

                    int intTempID = -1;

                    if (_AppendGroupID <= 0)
                    {
                        //Ici on récupére l'ID du groupe suivant :
                        iRet = remoteDb.Select(ref dr, request,
                            Convert.ToInt32(m_PlaylistItem.ID.Value),      // @1
                            (byte)eSQLStatus.Offline,    // @2
                            Convert.ToInt16(iIpdPosDest));             // @3

                        if (iRet != TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = false;
                        }
                        else
                        {
                            // Every row at that position with a positive IsInGroupID overwrites
                            // the previous one, so the last row read wins. A NULL or non-positive
                            // value leaves the defaults of -1.
                            while (dr.Read())
                            {
                                if (!dr.IsDBNull(0) && dr.GetInt32(0) > 0)
                                {
                                    intTempID = dr.GetInt32(0);

                                    // The group always goes to the block that carries the
                                    // selection. That is block 2 (moving up, "Monting") when the
                                    // selection is at or after the destination, and block 1
                                    // (moving down, "Descend") otherwise.
                                    if (iIpdPosSelectedStart >= iIpdPosDest)
                                    {
                                        groupIDMonting = dr.GetInt32(0);
                                    }
                                    else
                                    {
                                        groupIDDescend = dr.GetInt32(0);
                                    }
                                }
                            }
                            dr.Close();
                            dr = null;
                        }
                    }
                    else
                    {
                        // An explicit group is assigned the same way as the looked-up one: to
                        // whichever block holds the selection.
                        intTempID = _AppendGroupID;
                        if (iIpdPosSelectedStart >= iIpdPosDest)
                        {
                            groupIDMonting = _AppendGroupID;
                        }
                        else
                        {
                            groupIDDescend = _AppendGroupID;
                        }
                    }

                    if (intTempID > 0)
                    {
                        // The colors of the Grouping row whose ID equals the group ID are later
                        // copied onto the moved non-Rundown rows. If no such row exists, forecolor
                        // and backcolor keep their default values.
                        request = "Select ForeColor_R,ForeColor_G,ForeColor_B,BackColor_R,BackColor_G,BackColor_B from PlaylistElem where PlaylistItemID = @1 and SQLStatus = @2 and ElemType = @3 and ID = @4";
                        if (remoteDb.Select(ref dr, request, Convert.ToInt32(m_PlaylistItem.ID.Value),
                            (byte)eSQLStatus.Offline,
                            (byte)ElemPlsType.Grouping,
                            Convert.ToInt32(intTempID)) == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (dr.Read())
                            {
                                //Recupére les couleurs de la tuile mere :
                                forecolor = Color.FromArgb(dr.GetByte(0), dr.GetByte(1), dr.GetByte(2));
                                backcolor = Color.FromArgb(dr.GetByte(3), dr.GetByte(4), dr.GetByte(5));
                            }
                        }
                        // The reader is closed right away because the same variable is reused by
                        // later selects and is otherwise closed only in the finally block.
                        dr.Close();
                        dr = null;
                    }

                    // When no group applies, the element type at the first selected position is
                    // checked. A Rundown there sets the flag for the selection's block, which
                    // later clears group membership and colors from it.
                    if (groupIDMonting == -1 && groupIDDescend == -1)
                    {
                        request = "Select ElemType FROM PlaylistElem " +
                           "WHERE PlaylistItemID = @1 AND SQLStatus = @2 AND IpdPosition = @3";
                        iRet = remoteDb.Scalar(ref data, request,
                            Convert.ToInt32(m_PlaylistItem.ID.Value),      // @1
                            (byte)eSQLStatus.Offline,    // @2
                            Convert.ToInt16(iIpdPosSelectedStart));             // @3

                        if (iRet != TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = false;
                        }
                        else
                        {
                            // Si la première position de la sélection est un rundown
                            if (data != null && data != DBNull.Value && data is Byte && (Byte)data == (byte)ElemPlsType.Rundown)
                            {
                                if (iIpdPosSelectedStart >= iIpdPosDest)
                                {
                                    isInGroup_Monting = true;
                                }
                                else
                                {
                                    isInGroup_Descend = true;
                                }
                            }
                        }
                    }
                }

                object objRetour = null;
                // Stays 0 when no row with the given loop ID is found. The unboxing cast to short
                // requires the stored NbRunLoop to come back as a 16-bit integer; any other type
                // throws and ends the method through the catch.
                short iNbLoopRun = 0;
                bool bLoop_selectedElem_FirstElem = false;
                bool bLoop_selectedElem_LastElem = false;
                if (ret == true)
                {
                    request = "Select NbRunLoop from PlaylistElem where IDLoop = @1 and PlaylistItemID =@2";
                    // The query runs even when _AppendLoopID is 0. The value it reads is also
                    // written by the no-loop branch below.
                    iRet = remoteDb.Scalar(ref objRetour, request, _AppendLoopID, m_PlaylistItem.ID.Value);
                    if (iRet == TorvoLinReturnCode.General.Default.OK && objRetour != null && objRetour != DBNull.Value)
                    {
                        iNbLoopRun = ((short)objRetour);
                    }

                    // Si l'element de la zone de selection est le premier element de la loop
                    bLoop_selectedElem_FirstElem = false;
                    // Si l'element de la zone de selection est le dernier element de la loop
                    bLoop_selectedElem_LastElem = false;
                    if (bLoop_selectedElem_FirstElem == false || bLoop_selectedElem_LastElem == false)
                    {
                        // With a loop to append, the selection's rows get the loop ID and run
                        // count before they move, using their pre-move positions. Grouping rows in
                        // the selection are first stripped of any loop.
                        if (_AppendLoopID > 0)
                        {
                            request = "UPDATE PlaylistElem SET NbRunLoop=@1, IDLoop = @2 WHERE IpdPosition >= @3 AND IpdPosition <= @4 and PlaylistItemID =@5 AND ElemType=@6";
                            // True only when moving up, because block 1 then starts at the
                            // destination. The selection is block 2 in this case and block 1 in
                            // the other branch.
                            if (intFirstPosBloc1 >= iIpdPosDest)
                            {
                                iRet = remoteDb.Update(out intRowAffected, request,
                                uint.MaxValue,        // @1
                                null,                 // @2
                                Convert.ToInt16(intFirstPosBloc2),      // @3
                                Convert.ToInt16(lastID),      // @4
                                m_PlaylistItem.ID.Value,
                                (byte)ElemPlsType.Grouping);// @6
                                if (iRet != TorvoLinReturnCode.General.Default.OK)
                                {
                                    ret = false;
                                }


                                // Rows in the selection range receive the loop, except a Grouping
                                // at the very first position of the range. That grouping is
                                // included only if a looped row sits at destination minus one,
                                // which is the row that will directly precede the moved selection
                                // in both directions.
                                request = "UPDATE PlaylistElem SET NbRunLoop=@1, IDLoop = @2 WHERE IpdPosition >= @3 AND IpdPosition <= @4 and PlaylistItemID =@5 AND (ElemType!=@6 OR IpdPosition>@3 OR (EXISTS(SELECT 0 FROM PlaylistElem WHERE PlaylistItemID =@5 AND IDLoop>0 AND IpdPosition=@7)))";// @6
                                iRet = remoteDb.Update(out intRowAffected, request,
                                    iNbLoopRun,           // @1
                                    _AppendLoopID,        // @2
                                    Convert.ToInt16(intFirstPosBloc2),      // @3
                                    Convert.ToInt16(lastID),      // @4
                                    m_PlaylistItem.ID.Value,
                                    (byte)ElemPlsType.Grouping,// @6
                                    iIpdPosDest - 1); //@7

                                if (iRet != TorvoLinReturnCode.General.Default.OK)
                                {
                                    ret = false;
                                }
                            }
                            else
                            {
                                // Moving down: the same two updates are applied to block 1, which
                                // holds the selection. Destination minus one is the last row of
                                // block 2, which ends up just before the selection after the swap.
                                iRet = remoteDb.Update(out intRowAffected, request,
                                uint.MaxValue,        // @1
                                null,                 // @2
                                Convert.ToInt16(intFirstPosBloc1),      // @3
                                Convert.ToInt16(intFirstPosBloc2 - 1),      // @4
                                m_PlaylistItem.ID.Value, (byte)ElemPlsType.Grouping);// @6
                                if (iRet != TorvoLinReturnCode.General.Default.OK)
                                {
                                    ret = false;
                                }

                                request = "UPDATE PlaylistElem SET NbRunLoop=@1, IDLoop = @2 WHERE IpdPosition >= @3 AND IpdPosition <= @4 and PlaylistItemID =@5 AND (ElemType!=@6 OR IpdPosition>@3 OR (EXISTS(SELECT 0 FROM PlaylistElem WHERE PlaylistItemID =@5 AND IDLoop>0 AND IpdPosition=@7)))";// @6
                                iRet = remoteDb.Update(out intRowAffected, request,
                                    iNbLoopRun,           // @1
                                    _AppendLoopID,        // @2
                                    Convert.ToInt16(intFirstPosBloc1),      // @3
                                    Convert.ToInt16(intFirstPosBloc2 - 1),      // @4
                                    m_PlaylistItem.ID.Value,
                                    (byte)ElemPlsType.Grouping,// @6
                                    iIpdPosDest - 1); //@7
                                if (iRet != TorvoLinReturnCode.General.Default.OK)
                                {
                                    ret = false;
                                }
                            }
                            if (ret == true)
                            {
                                // Enables the clean-up that re-spans the loop once the rows have
                                // moved. It is not set if any of the loop updates failed.
                                bVirtualPlaylist = true;
                            }
                        }
                        else
                        {
                            // Without a loop to append, the selection's rows get the loop ID and
                            // run count that were read above. No grouping exception is made and no
                            // SQLStatus filter is used.
                            request = "UPDATE PlaylistElem SET NbRunLoop=@1, IDLoop = @2 WHERE IpdPosition >= @3 AND IpdPosition <= @4 and PlaylistItemID =@5";
                            if (intFirstPosBloc1 >= iIpdPosDest)
                            {
                                iRet = remoteDb.Update(out intRowAffected, request,
                                    iNbLoopRun,           // @1
                                    _AppendLoopID,        // @2
                                    Convert.ToInt16(intFirstPosBloc2),      // @3
                                    Convert.ToInt16(lastID),      // @4
                                    m_PlaylistItem.ID.Value);// @5
                                if (iRet != TorvoLinReturnCode.General.Default.OK)
                                {
                                    ret = false;
                                }
                            }
                            else
                            {
                                iRet = remoteDb.Update(out intRowAffected, request,
                                    iNbLoopRun,           // @1
                                    _AppendLoopID,        // @2
                                    Convert.ToInt16(intFirstPosBloc1),      // @3
                                    Convert.ToInt16(intFirstPosBloc2 - 1),      // @4
                                    m_PlaylistItem.ID.Value);// @5
                                if (iRet != TorvoLinReturnCode.General.Default.OK)
                                {
                                    ret = false;
                                }
                            }
                        }
                    }
                }
                if (ret == true)
                {
                    // Position shifts use the span of Position values among normal Elements, not
                    // the row count. For example, Positions 4, 5 and 6 give 3. A block without
                    // offline normal Elements yields NULL and keeps its count at 0, and only an
                    // Int32 result is accepted.
                    request = "Select (Max(Position) - Min(Position)) + 1 FROM PlaylistElem " +
                       "WHERE PlaylistItemID = @1 AND SQLStatus = @2 AND IpdPosition >= @3 AND IpdPosition <= @4 and ElemType = @5";
                    iRet = remoteDb.Scalar(ref data, request,
                    Convert.ToInt32(m_PlaylistItem.ID.Value),      // @1
                    (byte)eSQLStatus.Offline,    // @2
                    Convert.ToInt16(intFirstPosBloc1),      // @3
                    Convert.ToInt16(intFirstPosBloc2 - 1),      // @4
                    (byte)ElemPlsType.Element);// @5

                    if (iRet != TorvoLinReturnCode.General.Default.OK)
                    {
                        ret = false;
                    }
                    else if (data != null && data != DBNull.Value && data is Int32)
                    {
                        nbPosBlock1 = (int)data;
                    }
                    request = "Select (Max(Position) - Min(Position)) + 1 FROM PlaylistElem " +
                       "WHERE PlaylistItemID = @1 AND SQLStatus = @2 AND IpdPosition >= @3 AND IpdPosition <= @4 and ElemType = @5";
                    iRet = remoteDb.Scalar(ref data, request,
                    Convert.ToInt32(m_PlaylistItem.ID.Value),      // @1
                    (byte)eSQLStatus.Offline,    // @2
                    Convert.ToInt16(intFirstPosBloc2),      // @3
                    Convert.ToInt16(lastID),      // @4
                    (byte)ElemPlsType.Element);// @5

                    if (iRet != TorvoLinReturnCode.General.Default.OK)
                    {
                        ret = false;
                    }
                    else if (data != null && data != DBNull.Value && data is Int32)
                    {
                        nbPosBlock2 = (int)data;
                    }
                }
                if (ret == true)
                {
                    // Block 1 is parked under the Virtual status before anything moves. After
                    // block 2 shifts up into block 1's positions, the Virtual status is the only
                    // thing that lets the next step select block 1's original rows apart from the
                    // arrivals.
                    request = "UPDATE PlaylistElem SET SQLStatus = @1 WHERE PlaylistItemID = @2 AND SQLStatus = @3 AND IpdPosition >= @4 AND IpdPosition <= @5";
                    iRet = remoteDb.Update(out intRowAffected, request,
                        (byte)eSQLStatus.Virtual,                  // @1
                        Convert.ToInt32(m_PlaylistItem.ID.Value),  // @2
                        (byte)eSQLStatus.Offline,                  // @3
                        Convert.ToInt16(intFirstPosBloc1),         // @4
                        Convert.ToInt16(intFirstPosBloc2 - 1));    // @5

                    if (iRet != TorvoLinReturnCode.General.Default.OK)
                    {
                        ret = false;
                    }
                }
                if (ret == true)
                {
                    string request2 = String.Empty;
                    // Block 2 moves up and joins the group found or given. Non-Rundown rows take
                    // the grouping's colors, while rundowns, updated separately, take only the
                    // group ID and keep their colors.
                    if (groupIDMonting > -1)
                    {
                        // For example, with nbPosBlock1 = 3 and nbElemBlock1 = 3, a non-Rundown
                        // row at Position 10 and IpdPosition 6 becomes Position 7 and IpdPosition
                        // 3. Only Offline rows in block 2's range are matched, so parked block-1
                        // rows are untouched.
                        request = "UPDATE PlaylistElem SET Position = Position - @1, IpdPosition = IpdPosition - @2,IsInGroupID =@7,ForeColor_R=@8, " +
                                    "ForeColor_G=@9, ForeColor_B=@10, BackColor_R=@11, BackColor_G=@12, BackColor_B=@13  WHERE PlaylistItemID = @3 AND SQLStatus = @4 AND IpdPosition >= @5 AND IpdPosition <= @6 AND ElemType != @14";
                        iRet = remoteDb.Update(out intRowAffected, request,
                            Convert.ToInt16(nbPosBlock1),               // @1
                            Convert.ToInt16(nbElemBlock1),              // @2
                            Convert.ToInt32(m_PlaylistItem.ID.Value),   // @3
                            (byte)eSQLStatus.Offline,                   // @4
                            Convert.ToInt16(intFirstPosBloc2),          // @5
                            Convert.ToInt16(lastID),                    // @6
                            groupIDMonting,                             // @7
                            forecolor.R,                                // @8
                            forecolor.G,                                // @9
                            forecolor.B,                                // @10
                            backcolor.R,                                // @11
                            backcolor.G,                                // @12
                            backcolor.B,                                // @13
                            (byte)ElemPlsType.Rundown);                 // @14   
                        if (iRet != TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = false;
                        }

                        request2 = "UPDATE PlaylistElem SET Position = Position - @1, IpdPosition = IpdPosition - @2,IsInGroupID =@7 " +
                                    "WHERE PlaylistItemID = @3 AND SQLStatus = @4 AND IpdPosition >= @5 AND IpdPosition <= @6 AND ElemType = @8";
                        iRet = remoteDb.Update(out intRowAffected, request2,
                            Convert.ToInt16(nbPosBlock1),               // @1
                            Convert.ToInt16(nbElemBlock1),              // @2
                            Convert.ToInt32(m_PlaylistItem.ID.Value),   // @3
                            (byte)eSQLStatus.Offline,                   // @4
                            Convert.ToInt16(intFirstPosBloc2),          // @5
                            Convert.ToInt16(lastID),                    // @6
                            groupIDMonting,                             // @7
                            (byte)ElemPlsType.Rundown);                 // @8
                    }
                    else if (isInGroup_Monting)
                    {
                        // Block 2 moves up and leaves any group. Non-Rundown rows get a null group
                        // and zero colors, and rundowns get only the null group.
                        request = "UPDATE PlaylistElem SET Position = Position - @1, IpdPosition = IpdPosition - @2,IsInGroupID =@7,ForeColor_R=@8, " +
                                    " ForeColor_G=@9, ForeColor_B=@10, BackColor_R=@11, BackColor_G=@12, BackColor_B=@13  WHERE PlaylistItemID = @3 AND SQLStatus = @4 AND IpdPosition >= @5 AND IpdPosition <= @6 AND ElemType != @14";
                        iRet = remoteDb.Update(out intRowAffected, request,
                            Convert.ToInt16(nbPosBlock1),               // @1
                            Convert.ToInt16(nbElemBlock1),              // @2
                            Convert.ToInt32(m_PlaylistItem.ID.Value),   // @3
                            (byte)eSQLStatus.Offline,                   // @4
                            Convert.ToInt16(intFirstPosBloc2),          // @5
                            Convert.ToInt16(lastID),                    // @6
                            null,                                       // @7
                            0,                                          // @8
                            0,                                          // @9
                            0,                                          // @10
                            0,                                          // @11
                            0,                                          // @12
                            0,                                          // @13
                            (byte)ElemPlsType.Rundown);                 // @14
                        if (iRet != TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = false;
                        }

                        request2 = "UPDATE PlaylistElem SET Position = Position - @1, IpdPosition = IpdPosition - @2,IsInGroupID =@7 " +
                                    "WHERE PlaylistItemID = @3 AND SQLStatus = @4 AND IpdPosition >= @5 AND IpdPosition <= @6 AND ElemType = @8";
                        iRet = remoteDb.Update(out intRowAffected, request2,
                            Convert.ToInt16(nbPosBlock1),               // @1
                            Convert.ToInt16(nbElemBlock1),              // @2
                            Convert.ToInt32(m_PlaylistItem.ID.Value),   // @3
                            (byte)eSQLStatus.Offline,                   // @4
                            Convert.ToInt16(intFirstPosBloc2),          // @5
                            Convert.ToInt16(lastID),                    // @6
                            null,                                       // @7
                            (byte)ElemPlsType.Rundown);                 // @8
                    }
                    else
                    {
                        // Plain move of block 2 with no group change. Grouping and Rundown rows
                        // get Position 0, so only normal Elements carry a nonzero Position.
                        // IpdPosition shifts for every type.
                        request = "UPDATE PlaylistElem SET Position = (CASE ElemType WHEN @7 THEN 0 WHEN @8 THEN 0 ELSE Position - @1 END), IpdPosition = IpdPosition - @2  WHERE PlaylistItemID = @3 AND SQLStatus = @4 AND IpdPosition >= @5 AND IpdPosition <= @6";
                        iRet = remoteDb.Update(out intRowAffected, request,
                            Convert.ToInt16(nbPosBlock1),               // @1
                            Convert.ToInt16(nbElemBlock1),              // @2
                            Convert.ToInt32(m_PlaylistItem.ID.Value),   // @3
                            (byte)eSQLStatus.Offline,                   // @4
                            Convert.ToInt16(intFirstPosBloc2),          // @5
                            Convert.ToInt16(lastID),                    // @6
                            (byte)ElemPlsType.Grouping,                 // @7
                            (byte)ElemPlsType.Rundown);                 // @8
                    }

                    // Only the result of the most recent update is checked here. A failure of the
                    // first update in a pair was already recorded in ret above.
                    if (iRet != TorvoLinReturnCode.General.Default.OK)
                    {
                        ret = false;
                    }
                }

                if (ret == true)
                {
                    // On décale vers le bas la sélection pour la
                    // descendre à sa destination
                    string request3 = string.Empty;
                    // Si un grouping est à appliquer au bloc qui descend
                    if (groupIDDescend > -1)
                    {
                        // Block 1 is picked up by its Virtual status and range, shifted down by
                        // block 2's size and set back to Offline. Non-Rundown rows also join the
                        // selection's group and take its colors.
                        request = "UPDATE PlaylistElem SET Position = Position + @1, IpdPosition = IpdPosition + @2, SQLStatus=@7, IsInGroupID =@8,ForeColor_R=@9," +
                            " ForeColor_G=@10, ForeColor_B=@11, BackColor_R=@12, BackColor_G=@13, BackColor_B=@14 WHERE PlaylistItemID = @3 AND SQLStatus = @4 AND IpdPosition >= @5 AND IpdPosition <= @6 AND ElemType != @15";
                        iRet = remoteDb.Update(out intRowAffected, request,
                            Convert.ToInt16(nbPosBlock2),               // @1
                            Convert.ToInt16(nbElemBlock2),              // @2
                            Convert.ToInt32(m_PlaylistItem.ID.Value),   // @3
                            (byte)eSQLStatus.Virtual,                   // @4
                            Convert.ToInt16(intFirstPosBloc1),          // @5
                            Convert.ToInt16(intFirstPosBloc2 - 1),      // @6
                            (byte)eSQLStatus.Offline,                   // @7
                            groupIDDescend,                             // @8
                            forecolor.R,                                // @9
                            forecolor.G,                                // @10
                            forecolor.B,                                // @11
                            backcolor.R,                                // @12
                            backcolor.G,                                // @13
                            backcolor.B,                                // @14
                            (byte)ElemPlsType.Rundown);                 // @15
                        if (iRet != TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = false;
                        }

                        // Rundowns in block 1 shift only their IpdPosition and keep their
                        // Position. They are set back to Offline and given the group ID with their
                        // colors untouched.
                        request3 = "UPDATE PlaylistElem SET IpdPosition = IpdPosition + @1, SQLStatus=@6, IsInGroupID =@7 " +
                            " WHERE PlaylistItemID = @2 AND SQLStatus = @3 AND IpdPosition >= @4 AND IpdPosition <= @5 AND ElemType = @8";
                        iRet = remoteDb.Update(out intRowAffected, request3,
                            Convert.ToInt16(nbElemBlock2),              // @1
                            Convert.ToInt32(m_PlaylistItem.ID.Value),   // @2
                            (byte)eSQLStatus.Virtual,                   // @3
                            Convert.ToInt16(intFirstPosBloc1),          // @4
                            Convert.ToInt16(intFirstPosBloc2 - 1),      // @5
                            (byte)eSQLStatus.Offline,                   // @6
                            groupIDDescend,                             // @7
                            (byte)ElemPlsType.Rundown);                 // @8
                    }
                    else if (isInGroup_Descend)
                    {
                        // Block 1 moves down, returns to Offline and leaves any group. Non-Rundown
                        // rows get a null group and zero colors, and rundowns get a null group.
                        request = "UPDATE PlaylistElem SET Position = Position + @1, IpdPosition = IpdPosition + @2, SQLStatus=@7, IsInGroupID =@8,ForeColor_R=@9," +
                            " ForeColor_G=@10, ForeColor_B=@11, BackColor_R=@12, BackColor_G=@13, BackColor_B=@14 WHERE PlaylistItemID = @3 AND SQLStatus = @4 AND IpdPosition >= @5 AND IpdPosition <= @6 AND ElemType != @15 ";
                        iRet = remoteDb.Update(out intRowAffected, request,
                            Convert.ToInt16(nbPosBlock2),               // @1
                            Convert.ToInt16(nbElemBlock2),              // @2
                            Convert.ToInt32(m_PlaylistItem.ID.Value),   // @3
                            (byte)eSQLStatus.Virtual,                   // @4
                            Convert.ToInt16(intFirstPosBloc1),          // @5
                            Convert.ToInt16(intFirstPosBloc2 - 1),      // @6
                            (byte)eSQLStatus.Offline,                   // @7
                            null,                                       // @8
                            0,                                          // @9
                            0,                                          // @10
                            0,                                          // @11
                            0,                                          // @12
                            0,                                          // @13
                            0,                                          // @14
                            (byte)ElemPlsType.Rundown);                 // @15
                        if (iRet != TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = false;
                        }

                        request3 = "UPDATE PlaylistElem SET IpdPosition = IpdPosition + @1, SQLStatus=@6, IsInGroupID =@7 " +
                            " WHERE PlaylistItemID = @2 AND SQLStatus = @3 AND IpdPosition >= @4 AND IpdPosition <= @5 AND ElemType = @8 ";
                        iRet = remoteDb.Update(out intRowAffected, request3,
                            Convert.ToInt16(nbElemBlock2),              // @1
                            Convert.ToInt32(m_PlaylistItem.ID.Value),   // @2
                            (byte)eSQLStatus.Virtual,                   // @3
                            Convert.ToInt16(intFirstPosBloc1),          // @4
                            Convert.ToInt16(intFirstPosBloc2 - 1),      // @5
                            (byte)eSQLStatus.Offline,                   // @6
                            null,                                       // @7
                            (byte)ElemPlsType.Rundown);                 // @8
                    }
                    else
                    {
                        // Plain move of block 1. It returns to Offline, Grouping and Rundown rows
                        // get Position 0, and normal rows shift Position by block 2's span.
                        request = "UPDATE PlaylistElem SET Position =  (CASE ElemType WHEN @8 THEN 0 WHEN @9 THEN 0 ELSE Position + @1 END), IpdPosition = IpdPosition + @2, SQLStatus=@7 WHERE PlaylistItemID = @3 AND SQLStatus = @4 AND IpdPosition >= @5 AND IpdPosition <= @6";
                        iRet = remoteDb.Update(out intRowAffected, request,
                            Convert.ToInt16(nbPosBlock2),               // @1
                            Convert.ToInt16(nbElemBlock2),              // @2
                            Convert.ToInt32(m_PlaylistItem.ID.Value),   // @3
                            (byte)eSQLStatus.Virtual,                   // @4
                            Convert.ToInt16(intFirstPosBloc1),          // @5
                            Convert.ToInt16(intFirstPosBloc2 - 1),      // @6
                            (byte)eSQLStatus.Offline,                   // @7
                            (byte)ElemPlsType.Grouping,                 // @8
                            (byte)ElemPlsType.Rundown);                 // @9
                    }

                    if (iRet != TorvoLinReturnCode.General.Default.OK)
                    {
                        ret = false;
                    }

                    // Only when no group was applied to either block (and none was given) are
                    // grouped members whose grouping stayed outside the selection detached.
                    if (_AppendGroupID <= 0 && groupIDMonting <= 0 && groupIDDescend <= 0)
                    {
                        if (lstElemIdsToDel.Count > 0)
                        {
                            StringBuilder listElemsToDelSortie = new StringBuilder();

                            for (int intlstIds = 0; intlstIds < lstElemIdsToDel.Count; intlstIds++)
                            {
                                // The IDs are joined with a leading comma that is cut off below.
                                // For example, [12, 15] builds ",12,15" and ToString(1, Length -
                                // 1) gives "12,15".
                                listElemsToDelSortie.Append("," + lstElemIdsToDel[intlstIds].ToString());
                            }

                            request = "UPDATE PlaylistElem SET IsInGroupID=@1, ForeColor_R=@2, ForeColor_G=@3, ForeColor_B=@4, BackColor_R=@5, BackColor_G=@6, BackColor_B=@7 WHERE ID IN (" + listElemsToDelSortie.ToString(1, listElemsToDelSortie.Length - 1) + ")";
                            iRet = remoteDb.Update(out intRowAffected, request,
                                            null,   // @1
                                            0,      // @2
                                            0,      // @3
                                            0,      // @4
                                            0,       // @5
                                            0,        // @6
                                            0);       // @7
                        }
                        // If the list was empty, this tests the result of the last block-1 update
                        // instead.
                        if (iRet != TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = false;
                        }

                        if (ret == true && lstElemIdsToSet.Count > 0)
                        {
                            StringBuilder listElemsToSetSortie = new StringBuilder();

                            for (int intlstIds = 0; intlstIds < lstElemIdsToSet.Count; intlstIds++)
                            {
                                listElemsToSetSortie.Append("," + lstElemIdsToSet[intlstIds].ToString());
                            }

                            request = "UPDATE PlaylistElem SET IsInGroupID=@1 WHERE ID IN (" + listElemsToSetSortie.ToString(1, listElemsToSetSortie.Length - 1) + ")";
                            iRet = remoteDb.Update(out intRowAffected, request, new object[] { null });
                        }
                        if (iRet != TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = false;
                        }
                    }
                }

                // si l'on doit rappeler les min et max de la playlistsession
                if (bVirtualPlaylist == true)
                {
                    //****** mise à jour de la playlistsession régénérée (on garde que les num loop des éléments rundowns)
                    request = "UPDATE PlaylistElem SET NbRunLoop=@1, IDLoop = @2  where PlaylistItemID =@3 and ElemType != @4 " +
                        "and IpdPosition > (select min(IpdPosition) from PlaylistElem where IDLoop = @2 and PlaylistItemID = @3) " +
                        "and IpdPosition < (select max(IpdPosition) from PlaylistElem where IDLoop = @2 and PlaylistItemID = @3) ";
                    // After the move, every non-Element row strictly between the loop's lowest and
                    // highest IpdPosition joins the loop. Rundowns or groupings that landed inside
                    // the loop's span therefore run with it.
                    iRet = remoteDb.Update(out intRowAffected, request, iNbLoopRun, _AppendLoopID, m_PlaylistItem.ID.Value,
                    (byte)ElemPlsType.Element);

                    if (iRet != TorvoLinReturnCode.General.Default.OK)
                    {
                        ret = false;
                    }

                    // data is reset so a failed or empty scalar cannot leave a value from an
                    // earlier query in it.
                    data = null;
                    // Requete pour savoir quel est l'ID DB du dernier objet de la loop
                    int intlow = -1;
                    // ID of the looped row with the highest IpdPosition, or -1 if none is returned
                    // as an int.
                    request = "Select Top 1 ID from PlaylistElem where PlaylistItemID =@1 and IDLoop = @2 order by IpdPosition desc";
                    iRet = remoteDb.Scalar(ref data, request, m_PlaylistItem.ID.Value, _AppendLoopID);
                    if (iRet == TorvoLinReturnCode.General.Default.OK && data != null && data is int)
                    {
                        intlow = (int)data;
                    }

                    // Requete pour savoir quel est l'ID DB du dernier objet du groupe
                    int inthigh = -1;
                    // ID of the row with the highest IpdPosition in group _AppendGroupID, or -1.
                    // The two IDs are compared in the next update.
                    request = "Select Top 1 ID from PlaylistElem where PlaylistItemID =@1 and IsInGroupID = @2 order by IpdPosition desc";
                    iRet = remoteDb.Scalar(ref data, request, m_PlaylistItem.ID.Value, _AppendGroupID);
                    if (iRet == TorvoLinReturnCode.General.Default.OK && data != null && data is int)
                    {
                        inthigh = (int)data;
                    }

                    //retire de la loop les rundowns situés hors des éléments normaux de la loop
                    request = "UPDATE PlaylistElem SET NbRunLoop=@1, IDLoop = @2 " +
                        "where IDLoop = @5 and PlaylistItemID =@3 and ElemType = @4 " +
                        "and ((IpdPosition <= (select min(IpdPosition) " +
                        "from PlaylistElem where IDLoop = @5 and PlaylistItemID = @3 and ElemType = @7) " +
                        "and ((IsInGroupID <= 0 OR IsInGroupID IS NULL) OR ( @8 !=  @9 )))";
                    request += " OR (IpdPosition > (select max(IpdPosition) " +
                        "from PlaylistElem where IDLoop = @5 and PlaylistItemID = @3 " +
                        "and ElemType = @7) ))";
                    // Rundowns at or before the first normal Element of the loop leave it when
                    // they are ungrouped, or when the loop's last row differs from the group's
                    // last row. Rundowns after the last normal Element of the loop always leave
                    // it.
                    iRet = remoteDb.Update(out intRowAffected, request, uint.MaxValue, null, m_PlaylistItem.ID.Value,
                    (byte)ElemPlsType.Rundown, _AppendLoopID, _AppendGroupID, (byte)ElemPlsType.Element, intlow, inthigh);
                    if (iRet != TorvoLinReturnCode.General.Default.OK)
                    {
                        ret = false;
                    }


                    //retire de la loop les groupings situés avant le premier élément normal de la loop
                    request = "UPDATE PlaylistElem SET NbRunLoop=@1, IDLoop = @2 " +
                        "where IDLoop = @5 and PlaylistItemID =@3 and ElemType = @4 " +
                        "and IpdPosition <= (select min(IpdPosition) from PlaylistElem where IDLoop = @5 and PlaylistItemID = @3 and ElemType = @6)";
                    // Groupings at or before the first normal Element of the loop also leave it,
                    // so the loop starts at its first normal Element or at a rundown kept by the
                    // query above.
                    iRet = remoteDb.Update(out intRowAffected, request, uint.MaxValue, null, m_PlaylistItem.ID.Value,
                    (byte)ElemPlsType.Grouping, _AppendLoopID, (byte)ElemPlsType.Element);
                    if (iRet != TorvoLinReturnCode.General.Default.OK)
                    {
                        ret = false;
                    }

                }

                if (ret == true)
                {
                    // The in-memory playlist is brought in line with the database, and the
                    // offline-update and element-moved notifications are sent only when every
                    // guarded step succeeded.
                    UpdateCurrentPLaylist();
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLElemMoved(0, m_PlaylistItem.ID.Value);
                }
            }
            catch (Exception e)
            {
                // Any exception, including an OverflowException from Convert.ToInt16 when a
                // position exceeds 32767 or a failed unboxing cast, is logged and turns the result
                // into failure. Updates already executed are not reverted.
                Log.CLog.Log.AddException(m_LogType, e);
                ret = false;
            }
            finally
            {
                try
                {
                    // The reader and the database wrapper are released on every exit path. Errors
                    // raised while releasing them are only logged, so they cannot replace the
                    // result.
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (remoteDb != null)
                    {
                        remoteDb.Destroy();
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            // True only if every guarded step succeeded and no exception was thrown.
            return ret;
        }
    }
}
