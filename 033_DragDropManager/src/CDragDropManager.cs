/*
 * Builds two lookup tables of handler methods, one stored in m_MatrixOperationDragOver and one in
 * m_MatrixOperationDragDrop, each keyed by an ordered pair of DragDropComponent values. Every
 * AddOperation call binds one pair to one PerformDragOver_ or PerformDragDrop_ method of this
 * class, so later code can pick a handler by the two components alone, with no branching on their
 * kinds. The drop table repeats the drag-over table pair for pair, swapping only the handler
 * prefix, so the two stay in step. Some components share a row: both nearline values, both clip
 * values and both media values use the same handlers. The two asset values share a row except for
 * two entries. Any exception during the build is logged and not rethrown.
 */
using System;
using System.Windows.Forms;
using Log.CLog;
using ErrorManager;
using RenlaNix;

namespace DragDropManager
{
    public partial class CDragDropManager : IDragDropManager
    {
        //---------------------------------------------------------
        //--------INITIALIZE DELEGATES WTIH ADEQUATE METHODS --------
        //---------------------------------------------------------
        private void InitializeDelegateArray()
        {
            //------------------------------------------
            //-----------DRAG  OVER OPERATIONS ---------
            //------------------------------------------

            try
            {
                // A fresh MatrixOperation replaces whatever the field held before, so calling this
                // method a second time discards every earlier drag-over registration instead of
                // adding to it. The drop table further down is replaced the same way.
                m_MatrixOperationDragOver = new MatrixOperation();

                // NEAR_LINE as first key gets seven entries, one for each of CLIPDB_ASSET,
                // CLIPDB_XT, CLIP, NEAR_LINE_ROOT, NEAR_LINE, MEDIA and PRIMARY_MEDIA as second
                // key. No entry is made for CLIPDB_ASSET_ROOT or BIN as second key in this row.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.CLIPDB_ASSET, PerformDragOver_ClientDBNearline_ClientDBAssetRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.CLIPDB_XT, PerformDragOver_ClientDBNearline_ClientDBXTRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.CLIP, PerformDragOver_ClientDBNearline_ClientDBXT);
                // The second keys NEAR_LINE_ROOT and NEAR_LINE get separate handlers:
                // ..._ClientDBNearlineRoot here, ..._ClientDBNearline on the next line. A change
                // meant for both must therefore touch two methods.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.NEAR_LINE_ROOT, PerformDragOver_ClientDBNearline_ClientDBNearlineRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.NEAR_LINE, PerformDragOver_ClientDBNearline_ClientDBNearline);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.MEDIA, PerformDragOver_ClientDBNearline_ClientDBMedia);
                // PRIMARY_MEDIA as second key reuses the MEDIA handler from the line above. This
                // pairing holds in every row of both tables, so changing how a media second key is
                // handled changes both values at once.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.PRIMARY_MEDIA, PerformDragOver_ClientDBNearline_ClientDBMedia);

                // NEAR_LINE_ROOT copies the NEAR_LINE row entry for entry with the same handlers.
                // For example, (NEAR_LINE_ROOT, CLIP) resolves to
                // PerformDragOver_ClientDBNearline_ClientDBXT, exactly as (NEAR_LINE, CLIP) does.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.CLIPDB_ASSET, PerformDragOver_ClientDBNearline_ClientDBAssetRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.CLIPDB_XT, PerformDragOver_ClientDBNearline_ClientDBXTRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.CLIP, PerformDragOver_ClientDBNearline_ClientDBXT);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.NEAR_LINE_ROOT, PerformDragOver_ClientDBNearline_ClientDBNearlineRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.NEAR_LINE, PerformDragOver_ClientDBNearline_ClientDBNearline);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.MEDIA, PerformDragOver_ClientDBNearline_ClientDBMedia);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.PRIMARY_MEDIA, PerformDragOver_ClientDBNearline_ClientDBMedia);

                // The CLIP row covers the same seven second keys as the nearline rows, each bound
                // to a PerformDragOver_ClientDBXT_ handler.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIP, DragDropComponent.CLIPDB_ASSET, PerformDragOver_ClientDBXT_ClientDBAssetRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIP, DragDropComponent.CLIPDB_XT, PerformDragOver_ClientDBXT_ClientDBXTRoot);
                // (CLIP, CLIP) binds ..._ClientDBXT_ClientDBXT, while (CLIP, CLIPDB_XT) on the
                // line above binds ..._ClientDBXTRoot. As second keys, CLIP and CLIPDB_XT are told
                // apart, even though as first keys they share one row.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIP, DragDropComponent.CLIP, PerformDragOver_ClientDBXT_ClientDBXT);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIP, DragDropComponent.NEAR_LINE_ROOT, PerformDragOver_ClientDBXT_ClientDBNearlineRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIP, DragDropComponent.NEAR_LINE, PerformDragOver_ClientDBXT_ClientDBNearline);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIP, DragDropComponent.MEDIA, PerformDragOver_ClientDBXT_ClientDBMedia);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIP, DragDropComponent.PRIMARY_MEDIA, PerformDragOver_ClientDBXT_ClientDBMedia);

                // CLIPDB_XT as first key copies the CLIP row handler for handler. For example,
                // (CLIPDB_XT, NEAR_LINE) and (CLIP, NEAR_LINE) both land on
                // PerformDragOver_ClientDBXT_ClientDBNearline.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.CLIPDB_ASSET, PerformDragOver_ClientDBXT_ClientDBAssetRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.CLIPDB_XT, PerformDragOver_ClientDBXT_ClientDBXTRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.CLIP, PerformDragOver_ClientDBXT_ClientDBXT);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.NEAR_LINE_ROOT, PerformDragOver_ClientDBXT_ClientDBNearlineRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.NEAR_LINE, PerformDragOver_ClientDBXT_ClientDBNearline);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.MEDIA, PerformDragOver_ClientDBXT_ClientDBMedia);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.PRIMARY_MEDIA, PerformDragOver_ClientDBXT_ClientDBMedia);

                // BIN appears only as a first key. No row in either table registers BIN as a
                // second key, so every pair ending in BIN has no entry. Its seven entries all use
                // PerformDragOver_ClientDBBin_ handlers.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.BIN, DragDropComponent.CLIPDB_ASSET, PerformDragOver_ClientDBBin_ClientDBAssetRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.BIN, DragDropComponent.CLIPDB_XT, PerformDragOver_ClientDBBin_ClientDBXTRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.BIN, DragDropComponent.CLIP, PerformDragOver_ClientDBBin_ClientDBXT);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.BIN, DragDropComponent.NEAR_LINE_ROOT, PerformDragOver_ClientDBBin_ClientDBNearlineRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.BIN, DragDropComponent.NEAR_LINE, PerformDragOver_ClientDBBin_ClientDBNearline);
                // As in the other rows, MEDIA and PRIMARY_MEDIA on the next line both resolve to
                // PerformDragOver_ClientDBBin_ClientDBMedia.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.BIN, DragDropComponent.MEDIA, PerformDragOver_ClientDBBin_ClientDBMedia);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.BIN, DragDropComponent.PRIMARY_MEDIA, PerformDragOver_ClientDBBin_ClientDBMedia);

                // The CLIPDB_ASSET row has eight entries because CLIPDB_ASSET and
                // CLIPDB_ASSET_ROOT are the only first keys that also register CLIPDB_ASSET_ROOT
                // as a second key.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.CLIPDB_ASSET, PerformDragOver_ClientDBAssetRoot_ClientDBAssetRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.CLIPDB_XT, PerformDragOver_ClientDBAssetRoot_ClientDBXTRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.CLIP, PerformDragOver_ClientDBAssetRoot_ClientDBXT);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.NEAR_LINE_ROOT, PerformDragOver_ClientDBAssetRoot_ClientDBNearlineRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.NEAR_LINE, PerformDragOver_ClientDBAssetRoot_ClientDBNearline);
                // CLIPDB_ASSET_ROOT as second key reuses the AssetRoot_AssetRoot handler bound for
                // CLIPDB_ASSET at the start of this row, so within the asset rows the two asset
                // second keys behave alike.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.CLIPDB_ASSET_ROOT, PerformDragOver_ClientDBAssetRoot_ClientDBAssetRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.MEDIA, PerformDragOver_ClientDBAssetRoot_ClientDBMedia);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.PRIMARY_MEDIA, PerformDragOver_ClientDBAssetRoot_ClientDBMedia);

                // CLIPDB_ASSET_ROOT as first key mirrors the CLIPDB_ASSET row in six of its eight
                // entries. The two exceptions are the AssetItemRoot bindings two lines down.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.CLIPDB_ASSET, PerformDragOver_ClientDBAssetRoot_ClientDBAssetRoot);
                // This is where the two asset rows split. (CLIPDB_ASSET_ROOT, CLIPDB_XT) binds
                // PerformDragOver_ClientDBAssetItemRoot_ClientDBXTRoot, whereas (CLIPDB_ASSET,
                // CLIPDB_XT) binds PerformDragOver_ClientDBAssetRoot_ClientDBXTRoot.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.CLIPDB_XT, PerformDragOver_ClientDBAssetItemRoot_ClientDBXTRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.CLIP, PerformDragOver_ClientDBAssetRoot_ClientDBXT);
                // This is the second split. NEAR_LINE_ROOT goes to the AssetItemRoot handler here,
                // yet NEAR_LINE on the next line stays on the AssetRoot handler, just as it does
                // in the CLIPDB_ASSET row.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.NEAR_LINE_ROOT, PerformDragOver_ClientDBAssetItemRoot_ClientDBNearlineRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.NEAR_LINE, PerformDragOver_ClientDBAssetRoot_ClientDBNearline);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.CLIPDB_ASSET_ROOT, PerformDragOver_ClientDBAssetRoot_ClientDBAssetRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.MEDIA, PerformDragOver_ClientDBAssetRoot_ClientDBMedia);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.PRIMARY_MEDIA, PerformDragOver_ClientDBAssetRoot_ClientDBMedia);

                // The MEDIA row has six entries. CLIPDB_ASSET, CLIPDB_ASSET_ROOT and BIN are not
                // registered as second keys, so those three pairs have no handler in this table.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.MEDIA, DragDropComponent.CLIPDB_XT, PerformDragOver_ClientDBMedia_ClientDBXTRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.MEDIA, DragDropComponent.CLIP, PerformDragOver_ClientDBMedia_ClientDBXT);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.MEDIA, DragDropComponent.NEAR_LINE_ROOT, PerformDragOver_ClientDBMedia_ClientDBNearlineRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.MEDIA, DragDropComponent.NEAR_LINE, PerformDragOver_ClientDBMedia_ClientDBNearline);
                // (MEDIA, MEDIA) and (MEDIA, PRIMARY_MEDIA) on the next line share one handler.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.MEDIA, DragDropComponent.MEDIA, PerformDragOver_ClientDBMedia_ClientDBMedia);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.MEDIA, DragDropComponent.PRIMARY_MEDIA, PerformDragOver_ClientDBMedia_ClientDBMedia);

                // PRIMARY_MEDIA copies the MEDIA row. Any of the four media-with-media
                // combinations therefore lands on PerformDragOver_ClientDBMedia_ClientDBMedia.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.CLIPDB_XT, PerformDragOver_ClientDBMedia_ClientDBXTRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.CLIP, PerformDragOver_ClientDBMedia_ClientDBXT);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.NEAR_LINE_ROOT, PerformDragOver_ClientDBMedia_ClientDBNearlineRoot);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.NEAR_LINE, PerformDragOver_ClientDBMedia_ClientDBNearline);
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.MEDIA, PerformDragOver_ClientDBMedia_ClientDBMedia);
                // This is the last drag-over entry. The table now holds 63 pairs: 7 in each of the
                // five nearline, clip, CLIPDB_XT and bin rows (35), 8 in each asset row (16), and
                // 6 in each media row (12). No pair is added twice, so the contents do not depend
                // on how AddOperation treats a repeated key.
                m_MatrixOperationDragOver.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.PRIMARY_MEDIA, PerformDragOver_ClientDBMedia_ClientDBMedia);

                //------------------------------------------
                //-----------DRAG  DROP OPERATIONS ---------
                //------------------------------------------

                m_MatrixOperationDragDrop = new MatrixOperation();

                // The drop table is built only after the drag-over table has finished without
                // error. It matches that table pair for pair, each PerformDragOver_ handler
                // swapped for the PerformDragDrop_ handler with the same suffix. Adding a pair to
                // one table but not the other leaves them out of step for that pair.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.CLIPDB_ASSET, PerformDragDrop_ClientDBNearline_ClientDBAssetRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.CLIPDB_XT, PerformDragDrop_ClientDBNearline_ClientDBXTRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.CLIP, PerformDragDrop_ClientDBNearline_ClientDBXT);
                // As in drag-over, NEAR_LINE_ROOT and NEAR_LINE as second keys bind different drop
                // handlers.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.NEAR_LINE_ROOT, PerformDragDrop_ClientDBNearline_ClientDBNearlineRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.NEAR_LINE, PerformDragDrop_ClientDBNearline_ClientDBNearline);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.MEDIA, PerformDragDrop_ClientDBNearline_ClientDBMedia);
                // PRIMARY_MEDIA as second key reuses the MEDIA drop handler, as it does in every
                // row.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE, DragDropComponent.PRIMARY_MEDIA, PerformDragDrop_ClientDBNearline_ClientDBMedia);

                // NEAR_LINE_ROOT repeats the NEAR_LINE drop row with identical handlers.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.CLIPDB_ASSET, PerformDragDrop_ClientDBNearline_ClientDBAssetRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.CLIPDB_XT, PerformDragDrop_ClientDBNearline_ClientDBXTRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.CLIP, PerformDragDrop_ClientDBNearline_ClientDBXT);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.NEAR_LINE_ROOT, PerformDragDrop_ClientDBNearline_ClientDBNearlineRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.NEAR_LINE, PerformDragDrop_ClientDBNearline_ClientDBNearline);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.MEDIA, PerformDragDrop_ClientDBNearline_ClientDBMedia);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.NEAR_LINE_ROOT, DragDropComponent.PRIMARY_MEDIA, PerformDragDrop_ClientDBNearline_ClientDBMedia);

                // The CLIP row binds PerformDragDrop_ClientDBXT_ handlers for the same seven
                // second keys. The CLIPDB_XT row below is an exact copy.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIP, DragDropComponent.CLIPDB_ASSET, PerformDragDrop_ClientDBXT_ClientDBAssetRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIP, DragDropComponent.CLIPDB_XT, PerformDragDrop_ClientDBXT_ClientDBXTRoot);
                // (CLIP, CLIP) binds the ..._ClientDBXT_ClientDBXT drop handler, distinct from the
                // ..._ClientDBXTRoot one used for CLIPDB_XT on the line above.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIP, DragDropComponent.CLIP, PerformDragDrop_ClientDBXT_ClientDBXT);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIP, DragDropComponent.NEAR_LINE_ROOT, PerformDragDrop_ClientDBXT_ClientDBNearlineRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIP, DragDropComponent.NEAR_LINE, PerformDragDrop_ClientDBXT_ClientDBNearline);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIP, DragDropComponent.MEDIA, PerformDragDrop_ClientDBXT_ClientDBMedia);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIP, DragDropComponent.PRIMARY_MEDIA, PerformDragDrop_ClientDBXT_ClientDBMedia);

                // CLIPDB_XT as first key shares every drop handler with CLIP.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.CLIPDB_ASSET, PerformDragDrop_ClientDBXT_ClientDBAssetRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.CLIPDB_XT, PerformDragDrop_ClientDBXT_ClientDBXTRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.CLIP, PerformDragDrop_ClientDBXT_ClientDBXT);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.NEAR_LINE_ROOT, PerformDragDrop_ClientDBXT_ClientDBNearlineRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.NEAR_LINE, PerformDragDrop_ClientDBXT_ClientDBNearline);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.MEDIA, PerformDragDrop_ClientDBXT_ClientDBMedia);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_XT, DragDropComponent.PRIMARY_MEDIA, PerformDragDrop_ClientDBXT_ClientDBMedia);

                // The BIN drop row has seven entries and no BIN second key, matching its drag-over
                // counterpart.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.BIN, DragDropComponent.CLIPDB_ASSET, PerformDragDrop_ClientDBBin_ClientDBAssetRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.BIN, DragDropComponent.CLIPDB_XT, PerformDragDrop_ClientDBBin_ClientDBXTRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.BIN, DragDropComponent.CLIP, PerformDragDrop_ClientDBBin_ClientDBXT);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.BIN, DragDropComponent.NEAR_LINE_ROOT, PerformDragDrop_ClientDBBin_ClientDBNearlineRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.BIN, DragDropComponent.NEAR_LINE, PerformDragDrop_ClientDBBin_ClientDBNearline);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.BIN, DragDropComponent.MEDIA, PerformDragDrop_ClientDBBin_ClientDBMedia);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.BIN, DragDropComponent.PRIMARY_MEDIA, PerformDragDrop_ClientDBBin_ClientDBMedia);

                // The CLIPDB_ASSET drop row has eight entries, including CLIPDB_ASSET_ROOT as
                // second key, which shares the AssetRoot_AssetRoot handler with CLIPDB_ASSET.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.CLIPDB_ASSET, PerformDragDrop_ClientDBAssetRoot_ClientDBAssetRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.CLIPDB_XT, PerformDragDrop_ClientDBAssetRoot_ClientDBXTRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.CLIP, PerformDragDrop_ClientDBAssetRoot_ClientDBXT);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.NEAR_LINE_ROOT, PerformDragDrop_ClientDBAssetRoot_ClientDBNearlineRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.NEAR_LINE, PerformDragDrop_ClientDBAssetRoot_ClientDBNearline);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.CLIPDB_ASSET_ROOT, PerformDragDrop_ClientDBAssetRoot_ClientDBAssetRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.MEDIA, PerformDragDrop_ClientDBAssetRoot_ClientDBMedia);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET, DragDropComponent.PRIMARY_MEDIA, PerformDragDrop_ClientDBAssetRoot_ClientDBMedia);

                // CLIPDB_ASSET_ROOT copies the row above except for the two AssetItemRoot bindings
                // that follow.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.CLIPDB_ASSET, PerformDragDrop_ClientDBAssetRoot_ClientDBAssetRoot);
                // This is the same split as in drag-over: CLIPDB_XT as second key goes to
                // PerformDragDrop_ClientDBAssetItemRoot_ClientDBXTRoot here, but to
                // ..._ClientDBAssetRoot_ClientDBXTRoot in the CLIPDB_ASSET row.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.CLIPDB_XT, PerformDragDrop_ClientDBAssetItemRoot_ClientDBXTRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.CLIP, PerformDragDrop_ClientDBAssetRoot_ClientDBXT);
                // NEAR_LINE_ROOT also takes the AssetItemRoot drop handler, while NEAR_LINE on the
                // next line keeps the AssetRoot one.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.NEAR_LINE_ROOT, PerformDragDrop_ClientDBAssetItemRoot_ClientDBNearlineRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.NEAR_LINE, PerformDragDrop_ClientDBAssetRoot_ClientDBNearline);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.CLIPDB_ASSET_ROOT, PerformDragDrop_ClientDBAssetRoot_ClientDBAssetRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.MEDIA, PerformDragDrop_ClientDBAssetRoot_ClientDBMedia);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.CLIPDB_ASSET_ROOT, DragDropComponent.PRIMARY_MEDIA, PerformDragDrop_ClientDBAssetRoot_ClientDBMedia);

                // The MEDIA drop row has six entries. As in drag-over, the asset second keys and
                // BIN are left out.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.MEDIA, DragDropComponent.CLIPDB_XT, PerformDragDrop_ClientDBMedia_ClientDBXTRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.MEDIA, DragDropComponent.CLIP, PerformDragDrop_ClientDBMedia_ClientDBXT);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.MEDIA, DragDropComponent.NEAR_LINE_ROOT, PerformDragDrop_ClientDBMedia_ClientDBNearlineRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.MEDIA, DragDropComponent.NEAR_LINE, PerformDragDrop_ClientDBMedia_ClientDBNearline);
                // All four media-with-media pairs in the two media rows resolve to
                // PerformDragDrop_ClientDBMedia_ClientDBMedia.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.MEDIA, DragDropComponent.MEDIA, PerformDragDrop_ClientDBMedia_ClientDBMedia);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.MEDIA, DragDropComponent.PRIMARY_MEDIA, PerformDragDrop_ClientDBMedia_ClientDBMedia);

                // PRIMARY_MEDIA as first key reuses every MEDIA drop handler.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.CLIPDB_XT, PerformDragDrop_ClientDBMedia_ClientDBXTRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.CLIP, PerformDragDrop_ClientDBMedia_ClientDBXT);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.NEAR_LINE_ROOT, PerformDragDrop_ClientDBMedia_ClientDBNearlineRoot);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.NEAR_LINE, PerformDragDrop_ClientDBMedia_ClientDBNearline);
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.MEDIA, PerformDragDrop_ClientDBMedia_ClientDBMedia);
                // This is the last registration. The drop table also ends with 63 pairs in the
                // same layout as the drag-over table.
                m_MatrixOperationDragDrop.AddOperation(DragDropComponent.PRIMARY_MEDIA, DragDropComponent.PRIMARY_MEDIA, PerformDragDrop_ClientDBMedia_ClientDBMedia);
            }
            catch (Exception e)
            {
                // Any exception from a constructor or an AddOperation call lands here, is logged
                // under m_LogType and is not rethrown, so the caller returns normally.
                // Registrations after the failing call are skipped. If the failure happens while
                // the drag-over table is being built, m_MatrixOperationDragDrop keeps whatever it
                // held before this call.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
