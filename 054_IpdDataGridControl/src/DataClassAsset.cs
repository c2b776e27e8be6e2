/*
 * Builds asset rows for a data grid. It decides which columns each display mode shows, turns one
 * SQL result row into a GridManagedData of strings and icon arrays, draws thumbnail tiles, and
 * lists an asset's asset-item children for tree expansion. GetDefaultListColumn and
 * GetStaticColumns build a column layout, and SetDisplayMode adds or removes a fixed block of
 * columns at its front. CreateRowByReader later walks that same list, so the field order each
 * block declares is what decoding relies on. AddSpecialColumn extends the row query with
 * VideoFormat, AssetOnline, IsTrain and Type, which CreateRowByReader and GetThumbnail read even
 * when no visible column asks for them.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
#region Using String

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;

using TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix;
using static RenlaNix.CUtilities;
using IpdDataObject;
using static RenlaNix.CPing;

using LanlaVo;
using LorviDor;
using CIpRemoteDb;
using Log.CLog;
#endregion

namespace IpdDataGridControl
{
    /// <summary>
    /// Grid data class for ASSET elements backed by the Asset table, keyed by ID. Each instance
    /// owns its per-mode icon images and releases them in Dispose. The icons the static thumbnail
    /// code draws are static fields: they are loaded once by the static constructor and shared by
    /// every instance.
    /// </summary>
    public class DataClassAsset : DataClassBase
    {
        #region Members Variables
        /// <summary>
        /// Shared caption brush for thumbnail tiles. GetThumbnail and GetThumbnailOLD clone it
        /// before use because they dispose their own brush in finally, which must not reach this
        /// static one. The virtual key caption is drawn with it directly and is never disposed.
        /// </summary>
        private static Brush m_DrawBrush = Brushes.MidnightBlue;
        /// <summary>
        /// Backing field of IsVisibleAssetItem. When true and the mode is not BIN, rows become
        /// expandable ASSET_ITEM parents and GetListSon queries their children. Both constructors
        /// keep it false for the last level.
        /// </summary>
        private bool m_IsVisibleAssetItem;
        /// <summary>
        /// Archive icons for the TransferEngines column. They are chosen from the status stored
        /// under engine number 99: one icon for archived, one for still to archive.
        /// </summary>
        private Image m_icoArchived;
        private Image m_icoToarchive;
        /// <summary>
        /// The three interest-level icons are static because the static GetThumbnail draws them
        /// onto BIN tiles. The static constructor loads them, CreateRowByReader also uses them for
        /// the INTEREST column, and Dispose never touches them.
        /// </summary>
        private static Image m_icoLevelUn1 = null;
        private static Image m_icoLevelUn2 = null;
        private static Image m_icoLevelUn3 = null;
        /// <summary>
        /// Fill and key icons are static for the same reason: the static BIN tile drawing uses
        /// them. The VIRTDISPLAYLSMKEY column of each row uses them too.
        /// </summary>
        private static Image m_icoFill = null;
        private static Image m_icoKey = null;
        private Image m_icoGang;
        /// <summary>
        /// Protection icons for the OWNGRPID column. Each of the two packed bytes shows IpdProtect
        /// when bit 0 is set, or OtherProtect when only other bits are set.
        /// </summary>
        private Image m_icoIpdProtect;
        private Image m_icoOtherProtect;
        /// <summary>
        /// Transfer engine status icons in green, yellow and red triples. CreateRowByReader hands
        /// one triple per engine number 0 to 4 to AddTransferEngineIcon, in the order File, CE,
        /// Braveren, FCP, XT.
        /// </summary>
        private Image m_Braveren_Green;
        private Image m_Braveren_Yellow;
        private Image m_Braveren_Red;
        private Image m_CE_Green;
        private Image m_CE_Yellow;
        private Image m_CE_Red;
        private Image m_FCP_Green;
        private Image m_FCP_Yellow;
        private Image m_FCP_Red;
        private Image m_File_Green;
        private Image m_File_Yellow;
        private Image m_File_Red;
        private Image m_XT_Green;
        private Image m_XT_Yellow;
        private Image m_XT_Red;
        /// <summary>
        /// Icons for the four ONLINESTATUS slots: clip high, clip low, file high and file low. Only
        /// the two file slots have offline variants.
        /// </summary>
        private Image m_Clip_LoOnline;
        private Image m_Clip_HiOnline;
        private Image m_File_LoOnline;
        private Image m_File_HiOnline;
        private Image m_File_LoOffline;
        private Image m_File_HiOffline;
        /// <summary>
        /// Transparent placeholders of three sizes fill an icon slot when nothing applies. This
        /// keeps the slot count of an icon column fixed from row to row. Dispose only drops these
        /// references and never disposes them.
        /// </summary>
        private Image m_Transparent;
        private Image m_Transparent2;
        private Image m_Transparent3;
        /// <summary>
        /// Digit icons for the FillAndKeyPos value. CreateRowByReader puts them into a ten-element
        /// array so a position picks the icon of the same index, e.g. 3 picks m_ico3.
        /// </summary>
        private Image m_ico0 = null;
        private Image m_ico1 = null;
        private Image m_ico2 = null;
        private Image m_ico3 = null;
        private Image m_ico4 = null;
        private Image m_ico5 = null;
        private Image m_ico6 = null;
        private Image m_ico7 = null;
        private Image m_ico8 = null;
        private Image m_ico9 = null;

        #endregion

        #region Properties
        /// <summary>
        /// Tells whether asset rows expose their asset items as children; CreateRowByReader,
        /// GetTypeSon and GetListSon read it. Unlike the constructors, the setter does not apply
        /// the last-level rule, so a value set later is taken as given.
        /// </summary>
        public bool IsVisibleAssetItem
        {
            get
            {
                return m_IsVisibleAssetItem;
            }
            set
            {
                m_IsVisibleAssetItem = value;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Chains to the five-argument constructor, then stores the requested visibility. ANDing
        /// with !_isLastLevel means a last-level asset never offers children: (true, last level)
        /// stores false, and (true, not last level) stores true.
        /// </summary>
        public DataClassAsset(int _level, bool _isLastLevel, CIPRemoteConstants.PluginDisplayMode _displayMode,int _DisplayOrder, PluginGrid _PluginFather, bool _IsVisibleAssetItem)
            : this(_level, _isLastLevel, _displayMode, _DisplayOrder, _PluginFather)
        {
            // Runs after the chained constructor, so this value replaces anything that constructor
            // set.
            IsVisibleAssetItem = _IsVisibleAssetItem && !_isLastLevel;
        }

        /// <summary>
        /// Sets up the base class as element type ASSET, then loads the per-instance icons and adds
        /// the fixed row filter. Any exception, such as an image index outside its list, is logged
        /// and not thrown. The icons after the failing line then stay null, and the filter is not
        /// added.
        /// </summary>
        public DataClassAsset(int _level, bool _isLastLevel, CIPRemoteConstants.PluginDisplayMode _displayMode, int _DisplayOrder, PluginGrid _PluginFather)
            : base(_level, _isLastLevel, _displayMode, CIPRemoteConstants.GridElementType.ASSET,_DisplayOrder, _PluginFather)
            {
            try
            {
                // ID is the primary key column, and m_maintTableName is the prefix
                // AddSpecialColumn puts before VideoFormat in the select list.
                m_PKName = "ID";
                m_maintTableName = "Asset ";
                // A last-level asset never shows asset items, whatever the six-argument
                // constructor is later asked to store.
                if (_isLastLevel)
                {
                    m_IsVisibleAssetItem = false;
                }

                // Per-instance images are taken from the shared image lists by index. Each
                // instance holds its own references, which its Dispose later disposes and clears.
                m_icoArchived = IpdImages.ipdImage.ImageList16x16.Images[201];
                m_icoToarchive = IpdImages.ipdImage.ImageList16x16.Images[202];
                m_icoGang = IpdImages.ipdImage.ImageList24x24.Images[3];
                m_icoIpdProtect = IpdImages.ipdImage.ImageList20x20.Images[12];
                m_icoOtherProtect = IpdImages.ipdImage.ImageList20x20.Images[13];
                m_Braveren_Green = IpdImages.ipdImage.ImageList16x16.Images[209];
                m_Braveren_Yellow = IpdImages.ipdImage.ImageList16x16.Images[274];
                m_Braveren_Red = IpdImages.ipdImage.ImageList16x16.Images[211];
                m_CE_Green = IpdImages.ipdImage.ImageList16x16.Images[213];
                m_CE_Yellow = IpdImages.ipdImage.ImageList16x16.Images[276];
                m_CE_Red = IpdImages.ipdImage.ImageList16x16.Images[214];
                m_FCP_Green = IpdImages.ipdImage.ImageList16x16.Images[215];
                m_FCP_Yellow = IpdImages.ipdImage.ImageList16x16.Images[275];
                m_FCP_Red = IpdImages.ipdImage.ImageList16x16.Images[217];
                m_File_Green = IpdImages.ipdImage.ImageList16x16.Images[268];
                m_File_Yellow = IpdImages.ipdImage.ImageList16x16.Images[222];
                m_File_Red = IpdImages.ipdImage.ImageList16x16.Images[225];
                m_XT_Green = IpdImages.ipdImage.ImageList20x20.Images[29];
                m_XT_Yellow = IpdImages.ipdImage.ImageList20x20.Images[31];
                m_XT_Red = IpdImages.ipdImage.ImageList20x20.Images[30];
                m_Clip_LoOnline = IpdImages.ipdImage.ImageList16x16.Images[141];
                m_Clip_HiOnline = IpdImages.ipdImage.ImageList16x16.Images[140];
                m_File_LoOnline = IpdImages.ipdImage.ImageList16x16.Images[143];
                m_File_HiOnline = IpdImages.ipdImage.ImageList16x16.Images[142];
                m_File_LoOffline = IpdImages.ipdImage.ImageList16x16.Images[175];
                m_File_HiOffline = IpdImages.ipdImage.ImageList16x16.Images[174];
                m_Transparent = IpdImages.ipdImage.Transparent32x32;
                m_Transparent2 = IpdImages.ipdImage.Transparent20x20;
                m_Transparent3 = IpdImages.ipdImage.Transparent13x21;
                m_ico0 = IpdImages.ipdImage.ImageList16x16.Images[237];
                m_ico1 = IpdImages.ipdImage.ImageList16x16.Images[238];
                m_ico2 = IpdImages.ipdImage.ImageList16x16.Images[239];
                m_ico3 = IpdImages.ipdImage.ImageList16x16.Images[240];
                m_ico4 = IpdImages.ipdImage.ImageList16x16.Images[241];
                m_ico5 = IpdImages.ipdImage.ImageList16x16.Images[242];
                m_ico6 = IpdImages.ipdImage.ImageList16x16.Images[243];
                m_ico7 = IpdImages.ipdImage.ImageList16x16.Images[244];
                m_ico8 = IpdImages.ipdImage.ImageList16x16.Images[245];
                m_ico9 = IpdImages.ipdImage.ImageList16x16.Images[246];

                // Every query built from m_WhereClause is limited to asset items whose Type is not
                // 3. The byte cast only shapes the text, which reads "AssetItem.Type != 3".
                m_WhereClause.Add("AssetItem.Type != " + (byte)3);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs once before the first use of the type, including a first call to the static
        /// GetThumbnail or GetKeyThumbnail. It loads the icons shared by all instances. A failure
        /// is logged, and the icons not yet assigned stay null.
        /// </summary>
        static DataClassAsset()
        {
            try
            {
                m_icoLevelUn1 = IpdImages.ipdImage.ImageList32x32.Images[29];
                m_icoLevelUn2 = IpdImages.ipdImage.ImageList32x32.Images[31];
                m_icoLevelUn3 = IpdImages.ipdImage.ImageList32x32.Images[33];
                m_icoFill = IpdImages.ipdImage.ImageList16x16.Images[278];
                m_icoKey = IpdImages.ipdImage.ImageList16x16.Images[279];
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region public method

        /// <summary>
        /// Releases the base resources first, then disposes and clears each per-instance icon. The
        /// three transparent images are only cleared, and the static icons are left for other
        /// instances and the static drawing code. The null checks make a second call a no-op for
        /// every field handled here.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (m_icoArchived != null)
            {
                m_icoArchived.Dispose();
                m_icoArchived = null;
            }

            if (m_icoToarchive != null)
            {
                m_icoToarchive.Dispose();
                m_icoToarchive = null;
            }
            if (m_icoGang != null)
            {
                m_icoGang.Dispose();
                m_icoGang = null;
            }
            if (m_icoIpdProtect != null)
            {
                m_icoIpdProtect.Dispose();
                m_icoIpdProtect = null;
            }
            if (m_icoOtherProtect != null)
            {
                m_icoOtherProtect.Dispose();
                m_icoOtherProtect = null;
            }
            if (m_Braveren_Green != null)
            {
                m_Braveren_Green.Dispose();
                m_Braveren_Green = null;
            }
            if (m_Braveren_Yellow != null)
            {
                m_Braveren_Yellow.Dispose();
                m_Braveren_Yellow = null;
            }
            if (m_Braveren_Red != null)
            {
                m_Braveren_Red.Dispose();
                m_Braveren_Red = null;
            }
            if (m_CE_Green != null)
            {
                m_CE_Green.Dispose();
                m_CE_Green = null;
            }
            if (m_CE_Yellow != null)
            {
                m_CE_Yellow.Dispose();
                m_CE_Yellow = null;
            }
            if (m_CE_Red != null)
            {
                m_CE_Red.Dispose();
                m_CE_Red = null;
            }
            if (m_FCP_Green != null)
            {
                m_FCP_Green.Dispose();
                m_FCP_Green = null;
            }
            if (m_FCP_Yellow != null)
            {
                m_FCP_Yellow.Dispose();
                m_FCP_Yellow = null;
            }
            if (m_FCP_Red != null)
            {
                m_FCP_Red.Dispose();
                m_FCP_Red = null;
            }
            if (m_File_Green != null)
            {
                m_File_Green.Dispose();
                m_File_Green = null;
            }
            if (m_File_Yellow != null)
            {
                m_File_Yellow.Dispose();
                m_File_Yellow = null;
            }
            if (m_File_Red != null)
            {
                m_File_Red.Dispose();
                m_File_Red = null;
            }
            if (m_XT_Green != null)
            {
                m_XT_Green.Dispose();
                m_XT_Green = null;
            }
            if (m_XT_Yellow != null)
            {
                m_XT_Yellow.Dispose();
                m_XT_Yellow = null;
            }
            if (m_XT_Red != null)
            {
                m_XT_Red.Dispose();
                m_XT_Red = null;
            }
            if (m_Clip_LoOnline != null)
            {
                m_Clip_LoOnline.Dispose();
                m_Clip_LoOnline = null;
            }
            if (m_Clip_HiOnline != null)
            {
                m_Clip_HiOnline.Dispose();
                m_Clip_HiOnline = null;
            }
            if (m_File_LoOnline != null)
            {
                m_File_LoOnline.Dispose();
                m_File_LoOnline = null;
            }
            if (m_File_HiOnline != null)
            {
                m_File_HiOnline.Dispose();
                m_File_HiOnline = null;
            }
            if (m_File_LoOffline != null)
            {
                m_File_LoOffline.Dispose();
                m_File_LoOffline = null;
            }
            if (m_File_HiOffline != null)
            {
                m_File_HiOffline.Dispose();
                m_File_HiOffline = null;
            }
            // The transparent placeholders lose their reference only; no Dispose call is made on
            // them.
            if (m_Transparent != null)
            {
                m_Transparent = null;
            }
            if (m_Transparent2 != null)
            {
                m_Transparent2 = null;
            }
            if (m_Transparent3 != null)
            {
                m_Transparent3 = null;
            }
            if (m_ico0 != null)
            {
                m_ico0.Dispose();
                m_ico0 = null;
            }
            if (m_ico1 != null)
            {
                m_ico1.Dispose();
                m_ico1 = null;
            }
            if (m_ico2 != null)
            {
                m_ico2.Dispose();
                m_ico2 = null;
            }
            if (m_ico3 != null)
            {
                m_ico3.Dispose();
                m_ico3 = null;
            }
            if (m_ico4 != null)
            {
                m_ico4.Dispose();
                m_ico4 = null;
            }
            if (m_ico5 != null)
            {
                m_ico5.Dispose();
                m_ico5 = null;
            }
            if (m_ico6 != null)
            {
                m_ico6.Dispose();
                m_ico6 = null;
            }
            if (m_ico7 != null)
            {
                m_ico7.Dispose();
                m_ico7 = null;
            }
            if (m_ico8 != null)
            {
                m_ico8.Dispose();
                m_ico8 = null;
            }
            if (m_ico9 != null)
            {
                m_ico9.Dispose();
                m_ico9 = null;
            }
            
        }

        /// <summary>
        /// Applies a mode change to the live column list. The private overload edits m_ColumnsList
        /// in place from the current mode's layout, and only afterwards is m_DisplayMode set,
        /// because the overload needs the old mode to know which block to remove. If the edit
        /// throws, the exception is logged and m_DisplayMode keeps its old value, even if some
        /// edits were already made.
        /// </summary>
        public override void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _mode)
        {
            try
            {
                SetDisplayMode(m_DisplayMode, _mode, ref m_ColumnsList);
                m_DisplayMode = _mode;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Converts a column list from the layout of _current to that of _new by editing one block
        /// at its front. Each mode owns a fixed block: LIST and DETAILLED none, THUMBNAIL_D one
        /// column, THUMBNAIL_S two, BIN one, LOWRES_F seven. The removal counts below must
        /// therefore match what the insertions add. Equal modes with an existing list leave it
        /// untouched; a null list is first rebuilt in LIST layout.
        /// </summary>
        private void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _current, CIPRemoteConstants.PluginDisplayMode _new, ref ListColumn _columnlist)
        {
            PredefinedColumn duration = null;
            try
            {
                if (_current != _new || _columnlist == null)
                {
                    if (_columnlist == null)
                    {
                        // The rebuilt list is in LIST layout; the branch chosen below still
                        // follows _current.
                        _columnlist = GetDefaultListColumn(CIPRemoteConstants.PluginDisplayMode.LIST, true);
                    }

                    if (_columnlist != null)
                    {
                        // i is where the mode block starts: 0 normally, or 1 when a VERSION column
                        // leads, so the block sits after it. GetStaticColumns adds VERSION for bin
                        // parents. With VERSION first, for example, a THUMBNAIL_S block occupies
                        // positions 1 and 2.
                        int i = 0;
                        if (_columnlist.Count > 0 && _columnlist[0].ColumnName == ColumnName.VERSION)
                        {
                            i = 1;
                        }

                        // From LIST or DETAILLED there is no block to remove, so only the target's
                        // columns are inserted. A target with no case here, such as LIST, inserts
                        // nothing.
                        if (_current == CIPRemoteConstants.PluginDisplayMode.LIST || _current == CIPRemoteConstants.PluginDisplayMode.DETAILLED)
                        {
                            // ajouter les colonnes
                            switch (_new)
                            {
                                case CIPRemoteConstants.PluginDisplayMode.DETAILLED:
                                    {
                                        break;
                                    }
                                // THUMBNAIL_D adds a single TC thumbnail column at i.
                                case CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_D:
                                    {
                                        // AJOUT THUMBNAIL TC
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        break;
                                    }
                                // THUMBNAIL_S adds the TC thumbnail at i and the key thumbnail
                                // right after it, at i + 1.
                                case CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_S:
                                    {
                                        // AJOUT THUMBNAIL TC
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        // AJOUT THUMBNAIL KEY 
                                        _columnlist.Insert(i + 1, ColumnFactory.GetColumn(ColumnName.KEYTHUMBNAILREF, m_Level, m_Type, true, false));
                                        break;
                                    }
                                // LOWRES_F adds seven columns in this order: TC thumbnail, key
                                // thumbnail, level, a composite duration column, interest,
                                // marks-in and virtual key. The duration column is built by hand
                                // with five fields. CreateRowByReader's DURATION case reads them
                                // by position: index 0 is TCDuration, and 1 to 4 are TCIn, TCOut,
                                // LimitIn and LimitOut.
                                case CIPRemoteConstants.PluginDisplayMode.LOWRES_F:
                                    {
                                        // AJOUT THUMBNAIL TC
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        // AJOUT THUMBNAIL KEY 
                                        _columnlist.Insert(i + 1, ColumnFactory.GetColumn(ColumnName.KEYTHUMBNAILREF, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 2, ColumnFactory.GetColumn(ColumnName.LEVEL, m_Level, m_Type, true, false));

                                        // AJOUT LIMIT IN/OUT - MARK OUT - DURATION
                                        duration = new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", ColumnName.DURATION, m_Level, m_Type, 150, CIPRemoteConstants.ColumnAlign.LEFT, true, true, ColumnType.TIMECODE);
                                        duration.Field.Add(new ColumnField("TCDuration", "Asset"));
                                        duration.Field.Add(new ColumnField("TCIn", "Asset"));
                                        duration.Field.Add(new ColumnField("TCOut", "Asset"));
                                        duration.Field.Add(new ColumnField("LimitIn", "Asset"));
                                        duration.Field.Add(new ColumnField("LimitOut", "Asset"));
                                        // IsMovable is cleared on the duration column. A later
                                        // RemoveRange(i, 7) assumes the seven block columns are
                                        // still at positions i to i + 6.
                                        duration.IsMovable = false;
                                        _columnlist.Insert(i + 3, duration);

                                        _columnlist.Insert(i + 4, ColumnFactory.GetColumn(ColumnName.INTEREST, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 5, ColumnFactory.GetColumn(ColumnName.MARKSIN, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 6, ColumnFactory.GetColumn(ColumnName.VIRTDISPLAYLSMKEY, m_Level, m_Type, true, false));

                                        break;
                                    }
                                // BIN adds a single drawn-tile column at i. The tile itself
                                // carries the name, timecodes and icons, which GetThumbnail draws.
                                case CIPRemoteConstants.PluginDisplayMode.BIN:
                                    {
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.BINTHUMBNAIL, m_Level, m_Type, true, false));
                                        break;
                                    }
                            }

                        }
                        else if (_current == CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_D)
                        {
                            //SUPPRESSION THUMBNAIL TC 
                            _columnlist.RemoveAt(i);

                            // ajouter les colonnes
                            switch (_new)
                            {
                                // Here the single THUMBNAIL_D column at i has just been removed,
                                // and the target block goes in at the same index. THUMBNAIL_D as
                                // the target cannot occur, because equal modes were filtered out
                                // above. LIST or DETAILLED as the target leaves no block.
                                case CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_S:
                                    {
                                        // AJOUT THUMBNAIL TC
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        // AJOUT THUMBNAIL KEY 
                                        _columnlist.Insert(i + 1, ColumnFactory.GetColumn(ColumnName.KEYTHUMBNAILREF, m_Level, m_Type, true, false));
                                        break;
                                    }
                                case CIPRemoteConstants.PluginDisplayMode.LOWRES_F:
                                    {
                                        // AJOUT THUMBNAIL TC
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        // AJOUT THUMBNAIL KEY 
                                        _columnlist.Insert(i + 1, ColumnFactory.GetColumn(ColumnName.KEYTHUMBNAILREF, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 2, ColumnFactory.GetColumn(ColumnName.LEVEL, m_Level, m_Type, true, false));

                                        // AJOUT LIMIT IN/OUT - MARK OUT - DURATION
                                        duration = new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", ColumnName.DURATION, m_Level, m_Type, 150, CIPRemoteConstants.ColumnAlign.LEFT, true, true, ColumnType.TIMECODE);
                                        duration.Field.Add(new ColumnField("TCDuration", "Asset"));
                                        duration.Field.Add(new ColumnField("TCIn", "Asset"));
                                        duration.Field.Add(new ColumnField("TCOut", "Asset"));
                                        duration.Field.Add(new ColumnField("LimitIn", "Asset"));
                                        duration.Field.Add(new ColumnField("LimitOut", "Asset"));
                                        duration.IsMovable = false;
                                        _columnlist.Insert(i + 3, duration);

                                        _columnlist.Insert(i + 4, ColumnFactory.GetColumn(ColumnName.INTEREST, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 5, ColumnFactory.GetColumn(ColumnName.MARKSIN, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 6, ColumnFactory.GetColumn(ColumnName.VIRTDISPLAYLSMKEY, m_Level, m_Type, true, false));

                                        break;
                                    }
                                case CIPRemoteConstants.PluginDisplayMode.BIN:
                                    {
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.BINTHUMBNAIL, m_Level, m_Type, true, false));
                                        break;
                                    }
                            }
                        }
                        else if (_current == CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_S)
                        {
                            // SUPPRESSION de deux  colonnes
                            _columnlist.RemoveRange(i, 2);

                            // ajouter les colonnes
                            switch (_new)
                            {
                                // Here RemoveRange has just dropped THUMBNAIL_S's two thumbnail
                                // columns, positions 1 and 2 when i is 1, and the target block is
                                // inserted at i. DETAILLED and LIST have no case here and end with
                                // no block.
                                case CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_D:
                                    {
                                        // AJOUT THUMBNAIL TC 
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        break;
                                    }
                                case CIPRemoteConstants.PluginDisplayMode.LOWRES_F:
                                    {
                                        // AJOUT THUMBNAIL TC
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        // AJOUT THUMBNAIL KEY 
                                        _columnlist.Insert(i + 1, ColumnFactory.GetColumn(ColumnName.KEYTHUMBNAILREF, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 2, ColumnFactory.GetColumn(ColumnName.LEVEL, m_Level, m_Type, true, false));

                                        // AJOUT LIMIT IN/OUT - MARK OUT - DURATION
                                        duration = new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", ColumnName.DURATION, m_Level, m_Type, 150, CIPRemoteConstants.ColumnAlign.LEFT, true, true, ColumnType.TIMECODE);
                                        duration.Field.Add(new ColumnField("TCDuration", "Asset"));
                                        duration.Field.Add(new ColumnField("TCIn", "Asset"));
                                        duration.Field.Add(new ColumnField("TCOut", "Asset"));
                                        duration.Field.Add(new ColumnField("LimitIn", "Asset"));
                                        duration.Field.Add(new ColumnField("LimitOut", "Asset"));
                                        duration.IsMovable = false;
                                        _columnlist.Insert(i + 3, duration);

                                        _columnlist.Insert(i + 4, ColumnFactory.GetColumn(ColumnName.INTEREST, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 5, ColumnFactory.GetColumn(ColumnName.MARKSIN, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 6, ColumnFactory.GetColumn(ColumnName.VIRTDISPLAYLSMKEY, m_Level, m_Type, true, false));

                                        break;
                                    }
                                case CIPRemoteConstants.PluginDisplayMode.BIN:
                                    {
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.BINTHUMBNAIL, m_Level, m_Type, true, false));
                                        break;
                                    }
                            }
                        }
                        else if (_current == CIPRemoteConstants.PluginDisplayMode.LOWRES_F)
                        {
                            // SUPPRESSION de sept colonnes
                            _columnlist.RemoveRange(i, 7);

                            // ajouter les colonnes
                            switch (_new)
                            {
                                // Here RemoveRange(i, 7) has dropped the whole LOWRES_F block,
                                // positions 1 to 7 when i is 1. The seven columns must still be at
                                // those positions. Otherwise other columns are removed, or the
                                // call fails and the catch logs it.
                                case CIPRemoteConstants.PluginDisplayMode.DETAILLED:
                                    {
                                        break;
                                    }
                                case CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_D:
                                    {
                                        // AJOUT THUMBNAIL TC 
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        break;
                                    }
                                case CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_S:
                                    {
                                        // AJOUT THUMBNAIL TC 
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        //AJOUT THUMBNAIL Key 
                                        _columnlist.Insert(i + 1, ColumnFactory.GetColumn(ColumnName.KEYTHUMBNAILREF, m_Level, m_Type, true, false));
                                        break;
                                    }
                                case CIPRemoteConstants.PluginDisplayMode.BIN:
                                    {
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.BINTHUMBNAIL, m_Level, m_Type, true, false));
                                        break;
                                    }
                            }
                        }
                        else if (_current == CIPRemoteConstants.PluginDisplayMode.BIN)
                        {
                            // BIN owns one column, the tile at i. It is removed before the target
                            // block is inserted; a DETAILLED or LIST target then leaves the list
                            // with no block.
                            _columnlist.RemoveAt(i);

                            switch (_new)
                            {
                                case CIPRemoteConstants.PluginDisplayMode.DETAILLED:
                                    {
                                        break;
                                    }
                                case CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_D:
                                    {
                                        // AJOUT THUMBNAIL TC 
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        break;
                                    }
                                case CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_S:
                                    {
                                        // AJOUT THUMBNAIL TC
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        // AJOUT THUMBNAIL KEY 
                                        _columnlist.Insert(i + 1, ColumnFactory.GetColumn(ColumnName.KEYTHUMBNAILREF, m_Level, m_Type, true, false));
                                        break;
                                    }
                                case CIPRemoteConstants.PluginDisplayMode.LOWRES_F:
                                    {
                                        // AJOUT THUMBNAIL TC
                                        _columnlist.Insert(i, ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                                        // AJOUT THUMBNAIL KEY 
                                        _columnlist.Insert(i + 1, ColumnFactory.GetColumn(ColumnName.KEYTHUMBNAILREF, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 2, ColumnFactory.GetColumn(ColumnName.LEVEL, m_Level, m_Type, true, false));

                                        // AJOUT LIMIT IN/OUT - MARK OUT - DURATION
                                        duration = new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", ColumnName.DURATION, m_Level, m_Type, 150, CIPRemoteConstants.ColumnAlign.LEFT, true, true, ColumnType.TIMECODE);
                                        duration.Field.Add(new ColumnField("TCDuration", "Asset"));
                                        duration.Field.Add(new ColumnField("TCIn", "Asset"));
                                        duration.Field.Add(new ColumnField("TCOut", "Asset"));
                                        duration.Field.Add(new ColumnField("LimitIn", "Asset"));
                                        duration.Field.Add(new ColumnField("LimitOut", "Asset"));
                                        duration.IsMovable = false;
                                        _columnlist.Insert(i + 3, duration);
                                        _columnlist.Insert(i + 4, ColumnFactory.GetColumn(ColumnName.INTEREST, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 5, ColumnFactory.GetColumn(ColumnName.MARKSIN, m_Level, m_Type, true, false));
                                        _columnlist.Insert(i + 6, ColumnFactory.GetColumn(ColumnName.VIRTDISPLAYLSMKEY, m_Level, m_Type, true, false));

                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part-way is only logged. The list keeps whatever insertions and
                // removals already happened.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds the complete asset column set in LIST layout, then converts it to _mode through
        /// SetDisplayMode, starting from LIST. If _ApplyMode is set, _mode also becomes the current
        /// mode, so a later SetDisplayMode starts from the matching layout. Any exception returns
        /// null, which the private SetDisplayMode treats as nothing to edit.
        /// </summary>
        public override ListColumn GetDefaultListColumn(CIPRemoteConstants.PluginDisplayMode _mode, bool _ApplyMode)
        {
            ListColumn l_columnDefaultlist = null;
            Column colMarkin = null;
            Column colMarkout = null;

            try
            {
                // A new list for this level and element type; every column below is created by
                // ColumnFactory for the same level and type.
                l_columnDefaultlist = new ListColumn(m_Level, m_Type,true);

                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.LEVEL, m_Level, m_Type, true));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.ONLINESTATUS, m_Level, m_Type, true));
                Column name = ColumnFactory.GetColumn(ColumnName.NAME , m_Level, m_Type, true);
                // NAME sorts ascending by default, except when the parent plugin is a PluginLogs.
                // A null parent counts as not being PluginLogs.
                if (m_PluginFather == null || !(m_PluginFather is PluginLogs))
                {
                    name.Order = CIPRemoteConstants.ColumnOrder.ASC;
                }
                l_columnDefaultlist.Add(name);
                // The last argument differs from column to column; columns passed false here, such
                // as CLIPID, are still added to the list.
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.CLIPID, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.FILEID, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.TransferEngines, m_Level, m_Type, true));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.OWNGRPID, m_Level, m_Type, true));

                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.TCIN, m_Level, m_Type, true));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATEIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.TCOUT, m_Level, m_Type, true));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATEOUT, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.TCDUR, m_Level, m_Type, true));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.MODIFDATE, m_Level, m_Type, true));

                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.LIMITIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATELIMITIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.LIMITOUT, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATELIMITOUT, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.LIMITDUR, m_Level, m_Type, false));

                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.MARKIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATEMARKIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.MARKOUT, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATEMARKOUT, m_Level, m_Type, false));

                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.RECTCIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATERECIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.RECTCOUT, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATERECOUT, m_Level, m_Type, false));

                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.ORIGTCIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATEORIGIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.ORIGTCOUT, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATEORIGOUT, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.USERTCIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATEUSERIN, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.USERTCOUT, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DATEUSEROUT, m_Level, m_Type, false));

                // Marks-in and marks-out are linked to each other as sister columns, but only when
                // ColumnFactory returned both. Both are added to the list either way.
                colMarkin = ColumnFactory.GetColumn(ColumnName.MARKSIN, m_Level, m_Type, true);
                colMarkout = ColumnFactory.GetColumn(ColumnName.MARKSOUT, m_Level, m_Type, true);
                if (colMarkin != null && colMarkout != null)
                {
                    colMarkin.SisterColumn = colMarkout;
                    colMarkout.SisterColumn = colMarkin;
                }
                l_columnDefaultlist.Add(colMarkin);
                l_columnDefaultlist.Add(colMarkout);

                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.INTEREST, m_Level, m_Type, true));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.MSPARENTS, m_Level, m_Type, true));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.VIRTDISPLAYLSMKEY, m_Level, m_Type, true));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.ARCHIVENAME, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.TAPE, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.ARCHIVEDELETIONS, m_Level, m_Type, true));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.DETENCODING, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.FILMMARK, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.ONLINESTORAGE, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.OWNER, m_Level, m_Type, true));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.COMMENT, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.MEDIAEXTTYPE, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.REELID, m_Level, m_Type, false));
                l_columnDefaultlist.Add(ColumnFactory.GetColumn(ColumnName.ISLOWREXT, m_Level, m_Type, false));
                // User field columns from the current profile are appended only at level 0, after
                // all the fixed columns.
                if (m_Level == 0)
                {
                    DisplayUF(GetCurrentProfile().ToArray(), l_columnDefaultlist);
                }
                // The list was built for LIST, so converting from LIST only inserts the target's
                // block. No VERSION column leads this list, so the block starts at index 0;
                // THUMBNAIL_S, for example, puts two thumbnail columns before LEVEL.
                if (_mode != CIPRemoteConstants.PluginDisplayMode.LIST)
                {
                    SetDisplayMode(CIPRemoteConstants.PluginDisplayMode.LIST, _mode, ref l_columnDefaultlist);
                    if (_ApplyMode)
                    {
                        m_DisplayMode = _mode;
                    }
                }
                // The list is flagged for display only on the success path; the catch returns null
                // instead.
                l_columnDefaultlist.IsDisplay = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                l_columnDefaultlist = null;
            }
            return l_columnDefaultlist;
        }

        /// <summary>
        /// Returns the base static columns plus the columns this class pins for the current mode.
        /// For a bin parent in BIN, THUMBNAIL_D, LIST or THUMBNAIL_S, VERSION is appended before
        /// the mode block. The block matches what SetDisplayMode inserts, so both paths agree on
        /// positions. There is no try/catch, so a null m_PluginFather throws to the caller.
        /// </summary>
        public override ListColumn GetStaticColumns()
        {
            ListColumn staticColumns = base.GetStaticColumns();

            if (DisplayMode == CIPRemoteConstants.PluginDisplayMode.BIN || DisplayMode == CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_D || DisplayMode == CIPRemoteConstants.PluginDisplayMode.LIST || DisplayMode == CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_S)
            {
                if (m_PluginFather.IsBin)
                {
                    staticColumns.Add(ColumnFactory.GetColumn(ColumnName.VERSION, m_Level, m_Type, true));
                }
                
            }
            // The block appended for each mode holds the same columns in the same order as in
            // SetDisplayMode. LIST and any mode without a case add nothing.
            switch (m_DisplayMode)
            {
                case CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_D:
                    {

                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                        break;
                    }
                case CIPRemoteConstants.PluginDisplayMode.THUMBNAIL_S:
                    {
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.KEYTHUMBNAILREF, m_Level, m_Type, true, false));
                        break;
                    }
                case CIPRemoteConstants.PluginDisplayMode.LOWRES_F:
                    {
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.THUMBNAILTCREF, m_Level, m_Type, true, false));
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.KEYTHUMBNAILREF, m_Level, m_Type, true, false));
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.LEVEL, m_Level, m_Type, true, false));

                        // AJOUT LIMIT IN/OUT - MARK OUT - DURATION
                        PredefinedColumn duration = new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", ColumnName.DURATION, m_Level, m_Type, 150, CIPRemoteConstants.ColumnAlign.LEFT, true, true, ColumnType.TIMECODE);
                        duration.Field.Add(new ColumnField("TCDuration", "Asset"));
                        duration.Field.Add(new ColumnField("TCIn", "Asset"));
                        duration.Field.Add(new ColumnField("TCOut", "Asset"));
                        duration.Field.Add(new ColumnField("LimitIn", "Asset"));
                        duration.Field.Add(new ColumnField("LimitOut", "Asset"));
                        duration.IsMovable = false;
                        staticColumns.Add(duration);

                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.INTEREST, m_Level, m_Type, true, false));
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.MARKSIN, m_Level, m_Type, true, false));
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.VIRTDISPLAYLSMKEY, m_Level, m_Type, true, false));
                        break;
                    }
                case CIPRemoteConstants.PluginDisplayMode.BIN:
                    {
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.BINTHUMBNAIL, m_Level, m_Type, true, false));

                        break;
                    }
                case CIPRemoteConstants.PluginDisplayMode.DETAILLED:
                    {
                        break;
                    }

            }

            return staticColumns;
        }

        /// <summary>
        /// Turns the current reader row into a GridManagedData whose Datas holds one entry per
        /// visible column, keyed by column name and filled in list order. Static columns are
        /// decoded by ColumnName into a string, a string array or an Image array; columns of any
        /// other origin are user fields. Column 0 of the reader must be the integer asset ID, and
        /// _ColumnPosition maps field names to ordinals. Any exception not handled locally is
        /// logged and null is returned.
        /// </summary>
        public override GridManagedData CreateRowByReader(SqlDataReader _Reader, Dictionary<string, int> _ColumnPosition)
        {
            int index = -1;
            byte bstatus = 0;
            byte videostd = 0;
            string value = "";
            string[] values = null;
            Image[] iValues = null;
            List<Image> iListValues = null;
            GridManagedData row = null;
            CIPRemoteConstants.OnlineStatus assetOnline = CIPRemoteConstants.OnlineStatus.ONLINE;
            try
            {
                // A row becomes an expandable ASSET_ITEM parent only when asset items are visible
                // and the mode is not BIN. Otherwise it is a plain row of element type NONE. Both
                // ID arguments come from column 0.
                if (IsVisibleAssetItem && m_DisplayMode != CIPRemoteConstants.PluginDisplayMode.BIN)
                {
                    row = new GridManagedData(_Reader.GetInt32(0), false, true, m_Level, _Reader.GetInt32(0), m_Type, CIPRemoteConstants.GridElementType.ASSET_ITEM);
                }
                else
                {
                    row = new GridManagedData(_Reader.GetInt32(0), false, false, m_Level, _Reader.GetInt32(0), m_Type, CIPRemoteConstants.GridElementType.NONE);
                }

                try
                {

                    // videostd keeps the low three bits of VideoFormat and drives every timecode
                    // conversion below; e.g. 0x0A & 7 gives 2. A null value takes the video format
                    // reported by StatusPollingClient instead, and any exception while reading
                    // gives 1.
                    if (!_Reader.IsDBNull(GetIndexColumnName("VideoFormat", _ColumnPosition)))
                    {
                        videostd = Convert.ToByte((Convert.ToByte(_Reader.GetValue(GetIndexColumnName("VideoFormat", _ColumnPosition))) & 7));
                    }
                    else
                    {
                        videostd = (byte)StatusPollingII.StatusPollingClient.GetSDTIDate().VideoFormat;
                    }
                }
                catch
                {
                    videostd = 1;
                }

                // Get Asset Online
                try
                {
                    // AssetOnline is the computed column AddSpecialColumn adds. A null or
                    // unreadable value keeps the ONLINE default, which matters only for the
                    // Offline row status set at the end.
                    if (!_Reader.IsDBNull(GetIndexColumnName("AssetOnline", _ColumnPosition)))
                    {
                        assetOnline = (CIPRemoteConstants.OnlineStatus)(byte)Convert.ToInt32(_Reader.GetValue(GetIndexColumnName("AssetOnline", _ColumnPosition)));

                    }
                }
                catch
                {
                }
                // parcourir toutes les colonnes
                foreach (Column col in m_ColumnsList)
                {
                    // Invisible columns get no entry in Datas at all.
                    if (col.Visible)
                    {
                        // Static columns are decoded by name below. Any other origin goes to the
                        // final else, which casts the column to UserfieldColumn.
                        if (col.Origin == ColumnOrigin.STATIC)
                        {
                            switch (col.ColumnName)
                            {
                                // Produces "list/position" with a 1-based position: MSListID 12
                                // with MSListPos 3 gives "12/4". A negative position leaves just
                                // "12", and empty fields are skipped. MSListID has to come before
                                // MSListPos in the field list, because the ID assignment replaces
                                // the whole string.
                                case ColumnName.MSPARENTS:
                                    {
                                        string msList = string.Empty;
                                        for (int j = 0; j < col.Field.Count; j++)
                                        {
                                            value = _Reader.GetValue(GetIndexColumnName(col.Field[j].Name, _ColumnPosition)).ToString();
                                            if (value != "")
                                            {
                                                switch (col.Field[j].Name)
                                                {
                                                    case "MSListID":
                                                        msList = Convert.ToInt32(value).ToString();
                                                        break;
                                                    case "MSListPos":
                                                        if (Convert.ToInt32(value) >= 0)
                                                        {
                                                            msList = msList + "/" + (Convert.ToInt32(value) + 1).ToString();
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                        row.Datas.Add(col.Name.ToString(), msList);
                                        break;
                                    }
                                // Builds one icon per field. FillAndKeyType shows the fill or key
                                // icon, and any other value, including empty, shows a transparent
                                // slot. FillAndKeyPos shows the digit icon for 0 to 9; 12 falls
                                // back to m_ico0, and empty or negative shows the other
                                // transparent slot. Non-numeric text throws, and the whole row
                                // becomes null.
                                case ColumnName.VIRTDISPLAYLSMKEY:
                                    {
                                        Image[] posIcons = new Image[] { m_ico0, m_ico1, m_ico2, m_ico3, m_ico4, m_ico5, m_ico6, m_ico7, m_ico8, m_ico9 };
                                        iListValues = new List<Image>();
                                        for (int j = 0; j < col.Field.Count; j++)
                                        {
                                            value = _Reader.GetValue(GetIndexColumnName(col.Field[j].Name, _ColumnPosition)).ToString();
                                            switch (col.Field[j].Name)
                                            {
                                                case "FillAndKeyType":
                                                    {
                                                        if (value == "")
                                                        {
                                                            iListValues.Add(m_Transparent2);
                                                        }
                                                        else if ((byte)Convert.ToInt32(value) == (byte)CIPRemoteConstants.FillAndKeyType.FILL)
                                                        {
                                                            iListValues.Add(m_icoFill);
                                                        }
                                                        else if ((byte)Convert.ToInt32(value) == (byte)CIPRemoteConstants.FillAndKeyType.KEY)
                                                        {
                                                            iListValues.Add(m_icoKey);
                                                        }
                                                        else
                                                        {
                                                            iListValues.Add(m_Transparent2);
                                                        }
                                                        break;
                                                    }
                                                case "FillAndKeyPos":
                                                    {
                                                        if (value == "" || Convert.ToInt32(value) < 0)
                                                        {
                                                            iListValues.Add(m_Transparent3);
                                                        }
                                                        else
                                                        {
                                                            int pos = Convert.ToInt32(value);
                                                            iListValues.Add(pos < posIcons.Length ? posIcons[pos] : m_ico0);
                                                        }
                                                        break;
                                                    }
                                            }
                                        }
                                        // A list can hold two VIRTDISPLAYLSMKEY columns, because
                                        // LOWRES_F inserts one at the front of a default list that
                                        // already has one. The first copy visited fills the entry,
                                        // and later copies are skipped.
                                        if (!row.Datas.ContainsKey(col.Name.ToString()))
                                        {
                                            row.Datas.Add(col.Name.ToString(), iListValues.ToArray());
                                        }
                                        break;
                                    }
                                // Always four slots from the status byte. Bit 8 gives clip high,
                                // bit 4 clip low, bit 2 file high online or else bit 32 file high
                                // offline, and bit 1 file low online or else bit 16 file low
                                // offline; an empty slot is transparent. E.g. 10 (8 + 2) gives
                                // clip high, blank, file high online, blank. Text that is not a
                                // byte, such as an empty value, adds no entry.
                                case ColumnName.ONLINESTATUS:
                                    {
                                        value = _Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();
                                        if (byte.TryParse(value, out bstatus))
                                        {
                                            value = "";
                                            iListValues = new List<Image>();
                                            if ((bstatus & 8) == 8)
                                            {
                                                iListValues.Add(m_Clip_HiOnline);
                                            }
                                            else
                                            {
                                                iListValues.Add(m_Transparent);
                                            }
                                            if ((bstatus & 4) == 4)
                                            {
                                                iListValues.Add(m_Clip_LoOnline);
                                            }
                                            else
                                            {
                                                iListValues.Add(m_Transparent);
                                            }
                                            if ((bstatus & 2) == 2)
                                            {
                                                iListValues.Add(m_File_HiOnline);
                                            }
                                            else if ((bstatus & 32) == 32)
                                            {
                                                iListValues.Add(m_File_HiOffline);
                                            }
                                            else
                                            {
                                                iListValues.Add(m_Transparent);
                                            }
                                            if ((bstatus & 1) == 1)
                                            {
                                                iListValues.Add(m_File_LoOnline);
                                            }
                                            else if ((bstatus & 16) == 16)
                                            {
                                                iListValues.Add(m_File_LoOffline);
                                            }
                                            else
                                            {
                                                iListValues.Add(m_Transparent);
                                            }
                                            row.Datas.Add(col.Name.ToString(), iListValues.ToArray());
                                        }
                                        break;
                                    }
                                // Parses "engine#status" pairs separated by ';' into a map; a
                                // later duplicate engine overwrites an earlier one. One icon is
                                // then added for each engine 0 to 4, followed by an archive slot.
                                // Null or empty text stores an empty icon array. A pair without
                                // '#' or with non-numeric parts throws, and the row becomes null.
                                case ColumnName.TransferEngines:
                                    {
                                        iListValues = new List<Image>();
                                        index = GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                        if (!_Reader.IsDBNull(index))
                                        {
                                            value = _Reader.GetValue(index).ToString();
                                            if (value.Length > 0)
                                            {
                                                Dictionary<int, int> engineStatus = new Dictionary<int, int>();
                                                values = value.Split(new char[] { ';' });
                                                for (int j = 0; j < values.Length; j++)
                                                {
                                                    int engine = Convert.ToInt32(values[j].Split(new char[] { '#' })[0]);
                                                    int status = Convert.ToInt32(values[j].Split(new char[] { '#' })[1]);
                                                    engineStatus[engine] = status;
                                                }
                                                // The fixed call order gives fixed slot positions:
                                                // File, CE, Braveren, FCP, XT, then the archive
                                                // slot.
                                                AddTransferEngineIcon(iListValues, engineStatus, 0, m_File_Green, m_File_Yellow, m_File_Red);
                                                AddTransferEngineIcon(iListValues, engineStatus, 1, m_CE_Green, m_CE_Yellow, m_CE_Red);
                                                AddTransferEngineIcon(iListValues, engineStatus, 2, m_Braveren_Green, m_Braveren_Yellow, m_Braveren_Red);
                                                AddTransferEngineIcon(iListValues, engineStatus, 3, m_FCP_Green, m_FCP_Yellow, m_FCP_Red);
                                                AddTransferEngineIcon(iListValues, engineStatus, 4, m_XT_Green, m_XT_Yellow, m_XT_Red);
                                                // Entry 99 holds archive flags: bit 2 shows the
                                                // archived icon, or else bit 1 shows the to-archive
                                                // icon, or else a blank slot. E.g. "99#3" shows
                                                // archived, because bit 2 is tested first. A status
                                                // above 255 fails Convert.ToByte and loses the row.
                                                if (engineStatus.ContainsKey(99))
                                                {
                                                    byte archiveStatus = Convert.ToByte(engineStatus[99]);
                                                    if ((archiveStatus & 2) != 0)
                                                    {
                                                        iListValues.Add(m_icoArchived);
                                                    }
                                                    else if ((archiveStatus & 1) != 0)
                                                    {
                                                        iListValues.Add(m_icoToarchive);
                                                    }
                                                    else
                                                    {
                                                        iListValues.Add(m_Transparent);
                                                    }
                                                }
                                                else
                                                {
                                                    iListValues.Add(m_Transparent);
                                                }
                                            }
                                        }
                                        row.Datas.Add(col.Name.ToString(), iListValues.ToArray());
                                        break;
                                    }
                                // Field values are joined with spaces and trimmed. Only exactly
                                // "True" or "False" becomes YES or NO. Anything else, such as an
                                // empty value or a join of several fields, is shown as read.
                                case ColumnName.ISLOWREXT:
                                    {
                                        value = "";
                                        foreach (ColumnField field in col.Field)
                                        {
                                            value = value + _Reader.GetValue(GetIndexColumnName(field.Name, _ColumnPosition)).ToString() + " ";
                                        }
                                        switch (value.Trim())
                                        {
                                            case "True":
                                                value = "YES";
                                                break;
                                            case "False":
                                                value = "NO";
                                                break;
                                        }
                                        row.Datas.Add(col.Name.ToString(), value);
                                        break;
                                    }
                                // Expects the five fields of the hand-built duration column in
                                // order. Index 0, TCDuration, is an integer loaded with SetIRQ and
                                // shown in the ToString(false, true, true) form. Indices 1 to 4
                                // are database timecodes loaded with FromDB and shown in the
                                // ToString(false, false, true) form. Empty or unconvertible values
                                // become the localised DBCLIENT_N_A text. A column with fewer than
                                // five fields throws and loses the row.
                                case ColumnName.DURATION:
                                    {
                                        values = new string[5];
                                        for (int j = 0; j < 5; j++)
                                        {
                                            values[j] = _Reader.GetValue(GetIndexColumnName(col.Field[j].Name, _ColumnPosition)).ToString();
                                            try
                                            {
                                                if (values[j] != null && values[j] != "")
                                                {
                                                    TimeCode tc = new TimeCode(videostd);
                                                    if (j == 0)
                                                    {
                                                        tc.SetIRQ(Convert.ToUInt32(values[j]));
                                                        values[j] = tc.ToString(false, true, true);
                                                    }
                                                    else
                                                    {
                                                        tc.FromDB(Convert.ToUInt64(values[j]));
                                                        values[j] = tc.ToString(false, false, true);
                                                    }
                                                }
                                                else
                                                {
                                                    values[j] = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                                }
                                            }
                                            catch
                                            {
                                                values[j] = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                            }
                                        }
                                        // Each entry is prefixed with its localised label and " :
                                        // ", e.g. the TC in label followed by " : " and the
                                        // formatted timecode. The grid gets a five-element string
                                        // array.
                                        values[0] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_DURATION") + " : " + values[0];
                                        values[1] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_TCIN") + " : " + values[1];
                                        values[2] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_TCOUT") + " : " + values[2];
                                        values[3] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_LIMITIN") + " : " + values[3];
                                        values[4] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_LIMITOUT") + " : " + values[4];
                                        row.Datas.Add(col.Name.ToString(), values);
                                        break;
                                    }
                                // The 16-bit value packs two protection bytes: the low byte for
                                // own and the high byte for mom. E.g. 513 (0x0201) gives own 1,
                                // shown as IpdProtect, and mom 2, shown as OtherProtect because a
                                // bit other than 0 is set. A null value stores an empty array. A
                                // value above 32767 overflows Convert.ToInt16 and loses the row.
                                case ColumnName.OWNGRPID:
                                    {
                                        iListValues = new List<Image>();
                                        index = GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                        if (!_Reader.IsDBNull(index))
                                        {
                                            // Split du int UInt16 - OwnGrpID / momGrpID
                                            short valUInt = Convert.ToInt16(_Reader.GetValue(index).ToString());
                                            int valOwn = valUInt % 256;
                                            int valMom = valUInt / 256;

                                            if ((valOwn & 1) == 1)
                                            {
                                                iListValues.Add(m_icoIpdProtect);
                                            }
                                            else if ((valOwn & (~1)) != 0)
                                            {
                                                iListValues.Add(m_icoOtherProtect);
                                            }
                                            else
                                            {
                                                iListValues.Add(m_Transparent2);
                                            }
                                            if ((valMom & 1) == 1)
                                            {
                                                iListValues.Add(m_icoIpdProtect);
                                            }
                                            else if ((valMom & (~1)) != 0)
                                            {
                                                iListValues.Add(m_icoOtherProtect);
                                            }
                                            else
                                            {
                                                iListValues.Add(m_Transparent2);
                                            }
                                        }
                                        row.Datas.Add(col.Name.ToString(), iListValues.ToArray());
                                        break;
                                    }
                                // Detected encoding text "2" or "3" becomes "2x" or "3x". Anything
                                // else, including null, shows blank.
                                case ColumnName.DETENCODING:
                                    {
                                        value = "";
                                        int ictrl = GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                        if (!_Reader.IsDBNull(ictrl))
                                        {
                                            value = _Reader.GetValue(ictrl).ToString().Trim();
                                        }
                                        switch (value)
                                        {
                                            case "2":
                                                value = "2x";
                                                break;
                                            case "3":
                                                value = "3x";
                                                break;
                                            default:
                                                value = "";
                                                break;
                                        }
                                        row.Datas.Add(col.Name.ToString(), value);
                                        break;
                                    }
                                // The three AssetInterest level constants map to the static level
                                // icons. Any other integer stores a null array instead of an icon.
                                // Text that does not convert to an integer throws and loses the
                                // row. The add is skipped for a second INTEREST column, which
                                // LOWRES_F can place at the front.
                                case ColumnName.INTEREST:
                                    {
                                        iValues = new Image[1];
                                        Int32 interest = Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString());
                                        switch (interest)
                                        {
                                            case((int)AssetInterest.C_INTEREST_LEVEL1):
                                                    {
                                                        iValues[0] = m_icoLevelUn1;
                                                        break;
                                                    }
                                            case ((int)AssetInterest.C_INTEREST_LEVEL2):
                                                    {
                                                        iValues[0] = m_icoLevelUn2;
                                                        break;
                                                    }
                                            case ((int)AssetInterest.C_INTEREST_LEVEL3):
                                                    {
                                                        iValues[0] = m_icoLevelUn3;
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        iValues = null;
                                                        break;
                                                    }
                                        }
                                        if (!row.Datas.Contains(col.Name.ToString()))
                                        {
                                            row.Datas.Add(col.Name.ToString(), iValues);
                                        }
                                        break;
                                    }
                                // No default image is used here. If KeyThumbnail names no existing
                                // file and the mode is not BIN, GetThumbnail returns null and the
                                // cell holds a null image.
                                case ColumnName.KEYTHUMBNAILREF:
                                    {
                                        iValues = new Image[1];
                                        iValues[0] = GetThumbnail(_Reader, "KeyThumbnail", false, videostd, m_DisplayMode, _ColumnPosition);
                                        row.Datas.Add(col.Name.ToString(), iValues);
                                        break;
                                    }
                                // The list thumbnail and the BIN tile both come from
                                // ThumbnailTCRefPath with the default image as fallback.
                                // GetThumbnail draws the full tile only when m_DisplayMode is BIN;
                                // otherwise it copies the image.
                                case ColumnName.THUMBNAILTCREF:
                                case ColumnName.BINTHUMBNAIL:
                                    {
                                        iValues = new Image[1];
                                        iValues[0] = GetThumbnail(_Reader, "ThumbnailTCRefPath", true, videostd, m_DisplayMode, _ColumnPosition);
                                        row.Datas.Add(col.Name.ToString(), iValues);
                                        break;
                                    }
                                // Database timecodes are loaded with FromDB using the row's video
                                // standard and shown in the default ToString form. An empty value
                                // stays empty, and any conversion failure shows the localised
                                // DBCLIENT_N_A text.
                                case ColumnName.TCIN:
                                case ColumnName.TCOUT:
                                case ColumnName.LIMITIN:
                                case ColumnName.LIMITOUT:
                                case ColumnName.MARKIN:
                                case ColumnName.MARKOUT:
                                case ColumnName.RECTCIN:
                                case ColumnName.RECTCOUT:
                                case ColumnName.ORIGTCIN:
                                case ColumnName.ORIGTCOUT:
                                case ColumnName.USERTCIN:
                                case ColumnName.USERTCOUT:
                                    {
                                        value = _Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();
                                        try
                                        {
                                            TimeCode tc = null;
                                            if (value != "")
                                            {
                                                tc = new TimeCode(videostd);
                                                tc.FromDB(Convert.ToUInt64(value));
                                                value = tc.ToString();
                                            }
                                        }
                                        catch
                                        {
                                            value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                        }

                                        row.Datas.Add(col.Name.ToString(), value);
                                        break;
                                    }
                                // Same decoding as the timecode columns, but the timecode's
                                // ToDateTime is shown through CUtil.DateTimeToDateString.
                                case ColumnName.DATEIN:
                                case ColumnName.DATEOUT:
                                case ColumnName.DATELIMITIN:
                                case ColumnName.DATELIMITOUT:
                                case ColumnName.DATEMARKIN:
                                case ColumnName.DATEMARKOUT:
                                case ColumnName.DATERECIN:
                                case ColumnName.DATERECOUT:
                                case ColumnName.DATEORIGIN:
                                case ColumnName.DATEORIGOUT:
                                case ColumnName.DATEUSERIN:
                                case ColumnName.DATEUSEROUT:
                                    {
                                        value = _Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();
                                        try
                                        {
                                            TimeCode tc = null;
                                            if (value != "")
                                            {
                                                tc = new TimeCode(videostd);
                                                tc.FromDB(Convert.ToUInt64(value));
                                                value = CUtil.DateTimeToDateString(tc.ToDateTime());
                                            }
                                        }
                                        catch
                                        {
                                            value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                        }

                                        row.Datas.Add(col.Name.ToString(), value);
                                        break;
                                    }
                                // There is no local try here. A value Convert.ToDateTime rejects,
                                // such as DBNull, reaches the outer catch, and the row is null.
                                case ColumnName.MODIFDATE:
                                case ColumnName.CMD_DATE:
                                    {
                                        row.Datas.Add(col.Name, CUtil.DateTimeToDateAndTimeString(Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)))));
                                        break;
                                    }
                                // Values that parse as uint go through SetIRQ; a result equal to
                                // TimeCode.Empty shows blank, and anything else shows the duration
                                // form. Non-numeric text is left exactly as read.
                                case ColumnName.TCDUR:
                                case ColumnName.LIMITDUR:
                                    {
                                        value = _Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();
                                        try
                                        {
                                            uint uli = 0;

                                            if (value != "" && uint.TryParse(value, out uli))
                                            {
                                                TimeCode tc = new TimeCode(videostd);

                                                tc.SetIRQ(Convert.ToUInt32(value));

                                                if (tc != TimeCode.Empty)
                                                {
                                                    value = tc.ToString(false, true, true);
                                                }
                                                else
                                                {
                                                    value = "";
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                        }
                                        row.Datas.Add(col.Name.ToString(), value);
                                        break;
                                    }

                                // Only text that Boolean.TryParse reads as true shows "Yes". Null,
                                // unparsable or false values show "No", and the add is skipped if
                                // the key already exists.
                                case ColumnName.LOCK_CONSOLIDATE:
                                case ColumnName.FILMMARK:
                                    {
                                        bool boolVal = false;
                                        if (!Boolean.TryParse(_Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString(), out boolVal))
                                        {
                                            boolVal = false;
                                        }

                                        if (boolVal)
                                        {
                                            value = "Yes";
                                        }
                                        else
                                        {
                                            value = "No";
                                        }
                                        if (!row.Datas.ContainsKey(col.Name.ToString()))
                                        {
                                            row.Datas.Add(col.Name.ToString(), value);
                                        }
                                        break;
                                    }
                                // A null or whitespace owner shows the localised
                                // DBCLIENT_XT_GENERIC_USER text instead of a blank.
                                case ColumnName.OWNER:
                                    {
                                        value = string.Empty;
                                        index = GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                        if (!_Reader.IsDBNull(index))
                                        {
                                            value = _Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();
                                        }
                                        if (value.Trim() == String.Empty)
                                        {
                                            value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_XT_GENERIC_USER");
                                        }
                                        row.Datas.Add(col.Name.ToString(), value);
                                        break;
                                    }
                                // Every other static column joins its fields' text, each followed
                                // by a space; two fields "A" and "B" give "A B ". ONLINESTORAGE
                                // uses its offline field set whenever it has one. Other columns
                                // use theirs only when the parent view shows offline items. Fields
                                // with a negative index are skipped, and an existing entry for the
                                // name is replaced rather than kept.
                                default:
                                    {
                                        // fort heureusement suivant les colonnes sa se décode facilement
                                        value = "";
                                        // ATTENTION Spécifique a la resolution de la colonne stockage online
                                        List<ColumnField> cols = null;
                                        if (col.ColumnName == ColumnName.ONLINESTORAGE)
                                        {
                                            if (col.IsFieldOffline)
                                            {
                                                cols = col.FieldOffline;
                                            }
                                            else
                                            {
                                                cols = col.Field;
                                            }
                                        }
                                        else if (m_PluginFather.m_View.ShowOffline && col.IsFieldOffline)
                                        {
                                            cols = col.FieldOffline;
                                        }
                                        else
                                        {
                                            cols = col.Field;
                                        }

                                        foreach (ColumnField c in cols)
                                        {
                                            index = GetIndexColumnName(c.Name, _ColumnPosition);
                                            if (index >= 0)
                                            {
                                                value += _Reader.GetValue(index).ToString() + " ";
                                            }
                                        }

                                        if (row.Datas.ContainsKey(col.Name.ToString()))
                                        {
                                            row.Datas.Remove(col.Name.ToString());
                                        }
                                        row.Datas.Add(col.Name.ToString(), value);
                                        break;
                                    }

                            }
                        }
                        else if (!row.Datas.ContainsKey(col.Name.ToString()))
                        {
                            // User field columns are decoded by DecodeUserfield. The column must
                            // actually be a UserfieldColumn, or the cast throws and the row is
                            // lost. The first column of a given name wins.
                            row.Datas.Add(col.Name.ToString(), DecodeUserfield(_Reader, (UserfieldColumn)col, _ColumnPosition));
                        }
                    }
                }

                // Row status comes from the IsTrain and Type values AddSpecialColumn adds to the
                // query. A row whose Type reads "1" and whose IsTrain reads "True" is marked
                // Train. Offline is set or cleared from the AssetOnline value read earlier.
                if (GetIndexColumnName("IsTrain", _ColumnPosition) != 1 && GetIndexColumnName("Type", _ColumnPosition) != 1)
                {
                    value = _Reader.GetValue(GetIndexColumnName("IsTrain", _ColumnPosition)).ToString().Trim();

                    if (_Reader.GetValue(GetIndexColumnName("Type", _ColumnPosition)).ToString() == "1")
                    {
                        if (value == (true).ToString())
                        {
                            row.SetStatus(RowType.Train, true);
                        }
                    }
                    if (assetOnline == CIPRemoteConstants.OnlineStatus.OFFLINE)
                    {
                        row.SetStatus(RowType.Offline, true);
                    }
                    else
                    {
                        row.SetStatus(RowType.Offline, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any unhandled failure discards the partly filled row, and null is returned.
                Log.CLog.Log.AddException(m_LogType, ex);
                row = null;
            }

            return row;
        }

        /// <summary>
        /// Adds exactly one icon per engine: green for completed, yellow for queued, running or
        /// suspended, red for failed or cancelled. A status outside these cases adds a transparent
        /// slot, so the later icons keep their slots.
        /// </summary>
        private void AddTransferEngineIcon(List<Image> _icons, Dictionary<int, int> _engineStatus, int _engine, Image _green, Image _yellow, Image _red)
        {
            // An engine missing from the parsed text also gets a transparent slot, so the caller's
            // fixed positions hold either way.
            if (_engineStatus.ContainsKey(_engine))
            {
                // The stored int is cut to a byte before the enum cast, so 258, for example, is
                // read as 2.
                switch ((CIPRemoteConstants.TargetJobHistoryStatus)(byte)_engineStatus[_engine])
                {
                    case CIPRemoteConstants.TargetJobHistoryStatus.COMPLETED:
                        _icons.Add(_green);
                        break;
                    case CIPRemoteConstants.TargetJobHistoryStatus.QUEUED:
                    case CIPRemoteConstants.TargetJobHistoryStatus.RUNNING:
                    case CIPRemoteConstants.TargetJobHistoryStatus.SUSPENDED:
                        _icons.Add(_yellow);
                        break;
                    case CIPRemoteConstants.TargetJobHistoryStatus.FAILED:
                    case CIPRemoteConstants.TargetJobHistoryStatus.CANCELLED:
                        _icons.Add(_red);
                        break;
                    default:
                        _icons.Add(m_Transparent);
                        break;
                }
            }
            else
            {
                _icons.Add(m_Transparent);
            }
        }

        /// <summary>
        /// Appends to the select list the extra columns that CreateRowByReader and GetThumbnail
        /// read whatever columns are visible. These are VideoFormat, AssetOnline computed by
        /// dbo.TorbetorFct_IsAssetOnline, and AssetItem.IsTrain and Type, which need the AssetItem
        /// join. Presence is tested by substring on the request as passed in. On an exception, the
        /// text built so far is returned.
        /// </summary>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            string request = _Request;
            try
            {
                if (!_Request.Contains(this.m_maintTableName + ".VideoFormat"))
                {
                    request = request + ", " + this.m_maintTableName + ".VideoFormat ";
                }

                if (!_Request.Contains("AssetOnline"))
                {
                    request += ", dbo.TorbetorFct_IsAssetOnline(Asset.ID) AS AssetOnline ";
                }

                if (!_Request.Contains("AssetItem.IsTrain") || !_Request.Contains("AssetItem.Type"))
                {
                    // The join text must match the stored entry exactly for this check to prevent
                    // a second join.
                    if (!_ListFrom.Contains(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID "))
                    {
                        _ListFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                    }

                    if (!_Request.Contains("AssetItem.IsTrain"))
                    {
                        request += ", AssetItem.IsTrain ";
                    }
                    if (!_Request.Contains("AssetItem.Type"))
                    {
                        request += ", AssetItem.Type ";
                    }
                }


            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return request;
        }
        #endregion
		#region Static
        /// <summary>
        /// Finds the key asset paired with _AssetID and draws its BIN tile. The first query reads
        /// the asset's FillAndKeyID and FillAndKeyGuid. If that ID is positive, the second query
        /// selects the KEY asset with the same pair, with the columns BIN drawing reads. The first
        /// matching row goes to GetThumbnail, and that bitmap is returned. No asset, a non-positive
        /// ID, no key row or any error gives null, since RetBitmap is never assigned.
        /// </summary>
        public static Bitmap GetKeyThumbnail(int _AssetID)
        {
            string column = "ThumbnailTCRefPath";
            byte VideoFormat = 0;
            String CLMN = "";
            Bitmap RetBitmap = null;
            CIPRemoteConstants.PluginDisplayMode Thumbmode = CIPRemoteConstants.PluginDisplayMode.BIN;

            int FillAndKeyId = -1;
            Guid FillAndKeyGuid = new Guid();
            
            Dictionary<string, int> columnPositions = new Dictionary<string, int>();
            CIpRemoteDb.CIpRemoteDb l_RemoteDBAccess = null;
            SqlDataReader Reader = null;
            try
            {
                l_RemoteDBAccess = new CIpRemoteDb.CIpRemoteDb("GetThumbnail(int AssetID)", LogType.DATAGRID);
                CLMN = "SELECT ID,FillAndKeyID,FillAndKeyGuid FROM Asset WHERE ID = @1";
                if (l_RemoteDBAccess.Select(ref Reader, CLMN, _AssetID) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK && Reader != null)
                {
                    // A missing asset leaves FillAndKeyId at -1, so the second query is skipped
                    // and null is returned.
                    if (Reader.Read()) // Get Fill ID
                    {
                        FillAndKeyId = Reader.GetInt32(1);
                        FillAndKeyGuid = Reader.GetGuid(2);
                    }
                    Reader.Close();
                    Reader = null;

                    if (FillAndKeyId > 0)
                    {
                        CLMN = "SELECT Asset.ID, Asset.ThumbnailTCRefPath, Asset.Name, Asset.InterestLevel, Asset.FillAndKeyType, Asset.TCIn, Asset.TCDuration, Asset .VideoFormat , AssetItem.IsTrain, AssetItem.Type, Asset.VirtualDisplayLsmKey FROM Asset JOIN AssetItem ON Asset.ID = AssetItem.AssetID WHERE Asset.FillAndKeyType = @1 AND Asset.FillAndKeyID = @2 AND Asset.FillAndKeyGuid = @3";
                        if (l_RemoteDBAccess.Select(ref Reader, CLMN, (byte)CIPRemoteConstants.FillAndKeyType.KEY, FillAndKeyId, FillAndKeyGuid) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK && Reader != null)
                        {
                            // The ordinal map is built from the reader's own column names, so
                            // GetThumbnail finds Name, TCIn and the rest by name.
                            for (int i = 0; i < Reader.FieldCount; i++)
                            {
                                columnPositions.Add(Reader.GetName(i), i);
                            }
                            if (Reader.Read()) // directement la key correpondant
                            {

                                try
                                {
                                    // Same low-three-bit rule as CreateRowByReader, but a null
                                    // value or any failure gives 1 here rather than the polled
                                    // video format.
                                    if (!Reader.IsDBNull(CUtil.GetIndexColumnName("VideoFormat", Reader)))
                                    {
                                        VideoFormat = Convert.ToByte((Convert.ToByte(Reader.GetValue(CUtil.GetIndexColumnName("VideoFormat", Reader))) & 7));
                                    }
                                    else
                                    {
                                        VideoFormat = 1;
                                    }
                                }
                                catch
                                {
                                    VideoFormat = 1;
                                }

                                // The return is inside the try. The finally block still closes the
                                // reader and destroys the connection before the bitmap reaches the
                                // caller.
                                return GetThumbnail(Reader, column, true, VideoFormat, Thumbmode, columnPositions);

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(LogType.DATAGRID, ex);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {

                        Reader.Close();
                        Reader = null;
                    }

                    if (l_RemoteDBAccess != null)
                    {
                        l_RemoteDBAccess.Destroy();
                        l_RemoteDBAccess = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(LogType.DATAGRID, ex);
                }
            }

            return RetBitmap;
        }
        /// <summary>
        /// Produces a cell image from the file path in column _ColumnName. Outside BIN it is a
        /// same-size copy of the loaded image, or null when there is none. In BIN it is an
        /// s_thumbSize square tile: the image, name, virtual key, fill or key icon, interest icon,
        /// TC in and duration. The caller owns the returned bitmap; the source image, graphics,
        /// font and brush are disposed in finally. Any exception is logged and gives null.
        /// </summary>
        protected static Bitmap GetThumbnail(SqlDataReader _Reader, string _ColumnName, bool _isDefaultThumbnail, byte _VideoFormat, CIPRemoteConstants.PluginDisplayMode _DisplayMode, Dictionary<string, int> _ColumnPosition)
        {
            Brush DrawBrush = null;
            Bitmap RetBitmap = null;
            Graphics grfx = null;
            Bitmap thumbnail = null;
            System.Drawing.Font tileFont = null;
            CIPRemoteConstants.OnlineStatus assetOnline = CIPRemoteConstants.OnlineStatus.ONLINE;
            try
            {
                string test = "";
                // A negative index, meaning the column is absent, leaves the path empty, so no
                // file is tried.
                int index = GetIndexColumnName(_ColumnName, _ColumnPosition);
                if (index > -1)
                {
                    test = _Reader.GetValue(index).ToString();
                }

                // A path is used only if Ping.FileExist confirms it. Loading a real image clears
                // _isDefaultThumbnail, which later chooses a black backing box. If the file fails
                // to load, the default image is used, but the caller's flag is kept.
                if (test != "" && Ping.FileExist(test))
                {
                    try
                    {
                        thumbnail = new Bitmap(test);

                        _isDefaultThumbnail = false;
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(LogType.DATAGRID, ex);
                        thumbnail = new Bitmap(IpdImages.ipdImage.imageList128x98.Images[0]);
                    }
                }
                else if (_isDefaultThumbnail)
                {
                    // Without a usable file, only callers asking for a default get one; otherwise
                    // thumbnail stays null.
                    thumbnail = new Bitmap(IpdImages.ipdImage.imageList128x98.Images[0]);
                }
                //valeur par defaut

                if (_DisplayMode == CIPRemoteConstants.PluginDisplayMode.BIN)
                {
                    // BIN tiles are square whatever the source size. Other modes copy the source's
                    // width and height, and get no bitmap when there is no source.
                    RetBitmap = new Bitmap(s_thumbSize, s_thumbSize, PixelFormat.Format32bppArgb);
                }
                else if (thumbnail != null)
                {
                    RetBitmap = new Bitmap(thumbnail.Width, thumbnail.Height, PixelFormat.Format32bppArgb);
                }
                if (RetBitmap != null)
                {
                    grfx = Graphics.FromImage(RetBitmap);

                    // The bitmap is cleared to fully transparent over an s_thumbSize square, which
                    // covers a BIN tile exactly.
                    using (Brush clearBrush = new SolidBrush(Color.FromArgb(0, 0, 0, 0)))
                    {
                        grfx.FillRectangle(clearBrush, new Rectangle(0, 0, s_thumbSize, s_thumbSize));
                    }

                }

                // Get Asset Online
                try
                {
                    // The same AssetOnline read as in CreateRowByReader: null or an error keeps
                    // ONLINE.
                    if (!_Reader.IsDBNull(GetIndexColumnName("AssetOnline", _ColumnPosition)))
                    {
                        assetOnline = (CIPRemoteConstants.OnlineStatus)(byte)Convert.ToInt32(_Reader.GetValue(GetIndexColumnName("AssetOnline", _ColumnPosition)));

                    }
                }
                catch
                {
                }
                if (assetOnline == CIPRemoteConstants.OnlineStatus.OFFLINE)
                {
                    // Offline assets draw their name, TC in and duration with a separate solid
                    // colour.
                    DrawBrush = new SolidBrush(Color.FromArgb(255, 50, 50, 255));
                }
                else
                {
                    // Online assets use a clone of the shared static brush, because DrawBrush is
                    // disposed in finally.
                    DrawBrush = (Brush)m_DrawBrush.Clone();
                }
                if (_DisplayMode == CIPRemoteConstants.PluginDisplayMode.BIN)
                {

                    // Integer division runs before the float conversion, so a spare width of 25
                    // gives 12, not 12.5. The image box is centred horizontally and sits a third
                    // of the way down the spare height.
                    float posXthumbnail = (s_thumbSize - s_imageSizeX) / 2;
                    float posYthumbnail = (s_thumbSize - s_imageSizeY) / 3;
                    string Asset_name = _Reader.GetValue(GetIndexColumnName("Name", _ColumnPosition)).ToString();
                    // A blank or whitespace name shows the localised NO_NAME text in angle
                    // brackets.
                    Asset_name = Asset_name.Trim().Length < 1 ? "<" + JallaDex.JallaDex.RsxMgr.GetString("NO_NAME") + ">" : Asset_name;

                    string virtualKey = _Reader.GetValue(GetIndexColumnName("VirtualDisplayLsmKey", _ColumnPosition)).ToString();
                    virtualKey = virtualKey.Trim();

                    string interestLevel = _Reader.GetValue(GetIndexColumnName("InterestLevel", _ColumnPosition)).ToString();
                    string fillandKeyType = _Reader.GetValue(GetIndexColumnName("FillAndKeyType", _ColumnPosition)).ToString();
                    // The numeric type becomes a tag: /N, /F or /K. Only /F and /K draw an icon
                    // later. An unrecognised value keeps its text and draws nothing.
                    if (fillandKeyType.Trim() == ((byte)CIPRemoteConstants.FillAndKeyType.NO_FILL_NO_KEY).ToString())
                    {
                        fillandKeyType = "/N";
                    }
                    else if (fillandKeyType.Trim() == ((byte)CIPRemoteConstants.FillAndKeyType.FILL).ToString())
                    {
                        fillandKeyType = "/F";
                    }
                    else if (fillandKeyType.Trim() == ((byte)CIPRemoteConstants.FillAndKeyType.KEY).ToString())
                    {
                        fillandKeyType = "/K";
                    }
                    string asset_TCIn;
                    try
                    {
                        // TCIn is a database timecode loaded with FromDB. An empty formatted value
                        // shows the localised GRIDCTRL_NO_TCIN text, and a null or unconvertible
                        // value shows the fixed text "<No TC IN>".
                        TimeCode tc = new TimeCode(_VideoFormat);
                        tc.FromDB(Convert.ToUInt64(_Reader.GetValue(GetIndexColumnName("TCIn", _ColumnPosition))));
                        asset_TCIn = tc.ToString();
                        asset_TCIn = asset_TCIn.Trim().Length < 1 ? "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_TCIN") + ">" : asset_TCIn;
                    }
                    catch
                    {
                        asset_TCIn = "<No TC IN>";
                    }

                    string asset_Duration;
                    try
                    {
                        // Unlike TCIn, the duration is loaded with SetIRQ. A result equal to
                        // TimeCode.Empty shows the localised GRIDCTRL_NO_DURATION text, and any
                        // failure shows "<No duration>".
                        TimeCode tc = new TimeCode(_VideoFormat);
                        tc.SetIRQ(Convert.ToUInt32(_Reader.GetValue(GetIndexColumnName("TCDuration", _ColumnPosition))));
                        asset_Duration = tc.ToString();
                        asset_Duration = tc == TimeCode.Empty ? "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_DURATION") + ">" : asset_Duration;
                    }
                    catch
                    {
                        asset_Duration = "<No duration>";
                    }
                    //pour garder le rapport largeur/hauteur
                    float ratio = (float)(thumbnail.Width) / (float)(thumbnail.Height);
                    // The image is drawn at full box width with its aspect ratio kept, and a
                    // shorter result is centred vertically. E.g. a 2000x1000 source has ratio 2.
                    // In a box 120 wide and 90 high it is drawn 60 high, with YOffset (90 - 60) /
                    // 2 = 15.
                    int drawSizeY = (int)(s_imageSizeX / ratio);
                    int YOffset = 0;
                    if (drawSizeY < s_imageSizeY)
                    {
                        YOffset = (s_imageSizeY - drawSizeY) / 2;
                    }

                    // Default images sit on a transparent box and real images on a black one. The
                    // box, like the image, is drawn 2 pixels below posYthumbnail.
                    if (_isDefaultThumbnail)
                    {
                        using (Brush clearBrush = new SolidBrush(Color.FromArgb(0, 0, 0, 0)))
                        {
                            grfx.FillRectangle(clearBrush, new Rectangle((int)posXthumbnail, (int)posYthumbnail + 2, s_imageSizeX, s_imageSizeY));
                        }
                    }
                    else
                    {
                        grfx.FillRectangle(Brushes.Black, new Rectangle((int)posXthumbnail, (int)posYthumbnail + 2, s_imageSizeX, s_imageSizeY));
                    }
                    grfx.DrawImage(thumbnail, new RectangleF(posXthumbnail, posYthumbnail + YOffset + 2, s_imageSizeX, drawSizeY));
                    // One font serves every caption on the tile and is disposed in finally.
                    tileFont = new System.Drawing.Font("Arial", 8, FontStyle.Bold);
                    // The name runs across the top at y = 3 in a 12-pixel-high box. The virtual
                    // key goes just under the image in the shared brush, so it does not change
                    // colour for offline assets.
                    grfx.DrawString(Asset_name, tileFont, DrawBrush, new RectangleF(posXthumbnail, 3, s_thumbSize - 16, 12));
                    grfx.DrawString(virtualKey, tileFont, m_DrawBrush, new RectangleF(posXthumbnail, posYthumbnail + s_imageSizeY + 3, s_thumbSize - 16, s_thumbSize - 16));

                    // The fill or key icon sits left of the image's horizontal centre, and the
                    // interest icon near the right edge. Both are 22x22 and drawn on the image's
                    // bottom line.
                    if (fillandKeyType == "/F")
                    {
                        grfx.DrawImage(m_icoFill, new RectangleF(s_imageSizeX / 2 + posXthumbnail - 28, posYthumbnail + s_imageSizeY, 22, 22));
                    }
                    else if (fillandKeyType == "/K")
                    {
                        grfx.DrawImage(m_icoKey, new RectangleF(s_imageSizeX / 2 + posXthumbnail - 28, posYthumbnail + s_imageSizeY, 22, 22));
                    }
                    if (interestLevel.Trim() == ((int)AssetInterest.C_INTEREST_LEVEL1).ToString())
                    {
                        grfx.DrawImage(m_icoLevelUn1, new RectangleF(s_thumbSize - posXthumbnail - 26, posYthumbnail + s_imageSizeY, 22, 22));
                    }
                    else if (interestLevel.Trim() == ((int)AssetInterest.C_INTEREST_LEVEL2).ToString())
                    {
                        grfx.DrawImage(m_icoLevelUn2, new RectangleF(s_thumbSize - posXthumbnail - 26, posYthumbnail + s_imageSizeY, 22, 22));
                    }
                    else if (interestLevel.Trim() == ((int)AssetInterest.C_INTEREST_LEVEL3).ToString())
                    {
                        grfx.DrawImage(m_icoLevelUn3, new RectangleF(s_thumbSize - posXthumbnail - 26, posYthumbnail + s_imageSizeY, 22, 22));
                    }

                    // TC in goes under the left half and the duration from the centre plus 12,
                    // both 16 pixels below the image.
                    grfx.DrawString(asset_TCIn, tileFont, DrawBrush, new RectangleF(posXthumbnail, posYthumbnail + s_imageSizeY + 16, s_thumbSize - 16, s_thumbSize - 16));
                    grfx.DrawString(asset_Duration, tileFont, DrawBrush, new RectangleF(s_imageSizeX / 2 + posXthumbnail + 12, posYthumbnail + s_imageSizeY + 16, s_thumbSize - 16, s_thumbSize - 16));
                }

                else if (thumbnail != null)
                {
                    // Outside BIN, the source is copied 1:1 onto the transparent bitmap of the
                    // same size.
                    grfx.DrawImage(thumbnail, 0, 0, thumbnail.Width, thumbnail.Height);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(LogType.DATAGRID, ex);
                RetBitmap = null;
            }
            finally
            {
                // RetBitmap is deliberately left alive here; only the drawing helpers and the
                // source image are released.
                if (tileFont != null)
                {
                    tileFont.Dispose();
                    tileFont = null;
                }
                if (grfx != null)
                {
                    grfx.Dispose();
                    grfx = null;
                }
                if (thumbnail != null)
                {
                    thumbnail.Dispose();
                    thumbnail = null;
                }
                if (DrawBrush != null)
                {
                    DrawBrush.Dispose();
                    DrawBrush = null;
                }
            }
            return RetBitmap;
        }

        /// <summary>
        /// Draws the same content as GetThumbnail, but always onto an s_thumbSize square. Outside
        /// BIN, the image is stretched to fill the square. In BIN, it fills the whole image box
        /// without keeping its aspect ratio, with slightly different text and icon offsets and the
        /// duration in the ToString(false, true, true) form. A non-BIN call with no image returns a
        /// transparent square rather than null.
        /// </summary>
        protected static Bitmap GetThumbnailOLD(SqlDataReader _Reader, string _ColumnName, bool _isDefaultThumbnail, byte _VideoFormat, CIPRemoteConstants.PluginDisplayMode _DisplayMode, Dictionary<string, int> _ColumnPosition)
        {
            Brush DrawBrush = null;
            Bitmap RetBitmap = null;
            Graphics grfx = null;
            Bitmap thumbnail = null;
            CIPRemoteConstants.OnlineStatus assetOnline = CIPRemoteConstants.OnlineStatus.ONLINE;
            try
            {
                // The square is allocated before anything is read, so every successful call
                // returns a bitmap, with or without an image on it.
                RetBitmap = new Bitmap(s_thumbSize, s_thumbSize, PixelFormat.Format32bppArgb);
                grfx = Graphics.FromImage(RetBitmap);
                grfx.FillRectangle((Brush)new SolidBrush(Color.FromArgb(0, 0, 0, 0)), new Rectangle(0, 0, s_thumbSize, s_thumbSize));

                // Get Asset Online
                try
                {
                    if (!_Reader.IsDBNull(GetIndexColumnName("AssetOnline", _ColumnPosition)))
                    {
                        assetOnline = (CIPRemoteConstants.OnlineStatus)(byte)Convert.ToInt32(_Reader.GetValue(GetIndexColumnName("AssetOnline", _ColumnPosition)));

                    }
                }
                catch
                {
                }
                if (assetOnline == CIPRemoteConstants.OnlineStatus.OFFLINE)
                {
                    DrawBrush = new SolidBrush(Color.FromArgb(255, 50, 50, 255));
                }
                else
                {
                    DrawBrush = (Brush)m_DrawBrush.Clone();
                }

                string test = "";
                int index = GetIndexColumnName(_ColumnName, _ColumnPosition);
                if (index > -1)
                {
                    test = _Reader.GetValue(index).ToString();
                }

                    // The same file test and default fallback as GetThumbnail, but
                    // _isDefaultThumbnail is never cleared, since no backing box depends on it
                    // here.
                    if (test != "" && Ping.FileExist(test))
                    {
                        try
                        {
                            thumbnail = new Bitmap(test);
                        }
                        catch ( Exception ex )
                        {
                            Log.CLog.Log.AddException(LogType.DATAGRID, ex);
                            thumbnail = new Bitmap(IpdImages.ipdImage.imageList128x98.Images[0]);
                        }
                    }
                    else if (_isDefaultThumbnail)
                    {
                        thumbnail = new Bitmap(IpdImages.ipdImage.imageList128x98.Images[0]);
                    }
                    //valeur par defaut

                if (_DisplayMode == CIPRemoteConstants.PluginDisplayMode.BIN)
                {

                    float posXthumbnail = (s_thumbSize - s_imageSizeX) / 2;
                    float posYthumbnail = (s_thumbSize - s_imageSizeY) / 3;
                    string Asset_name = _Reader.GetValue(GetIndexColumnName("Name", _ColumnPosition)).ToString();
                    Asset_name = Asset_name.Trim().Length < 1 ? "<" + JallaDex.JallaDex.RsxMgr.GetString("NO_NAME") + ">" : Asset_name;

                    string virtualKey = _Reader.GetValue(GetIndexColumnName("VirtualDisplayLsmKey", _ColumnPosition)).ToString();
                    virtualKey = virtualKey.Trim();

                    string interestLevel = _Reader.GetValue(GetIndexColumnName("InterestLevel", _ColumnPosition)).ToString();
                    string fillandKeyType = _Reader.GetValue(GetIndexColumnName("FillAndKeyType", _ColumnPosition)).ToString();
                    if (fillandKeyType.Trim() == ((byte)CIPRemoteConstants.FillAndKeyType.NO_FILL_NO_KEY).ToString())
                    {
                        fillandKeyType = "/N";
                    }
                    else if (fillandKeyType.Trim() == ((byte)CIPRemoteConstants.FillAndKeyType.FILL).ToString())
                    {
                        fillandKeyType = "/F";
                    }
                    else if (fillandKeyType.Trim() == ((byte)CIPRemoteConstants.FillAndKeyType.KEY).ToString())
                    {
                        fillandKeyType = "/K";
                    }
                    string asset_TCIn;
                    try
                    {
                        TimeCode tc = new TimeCode(_VideoFormat);
                        tc.FromDB(Convert.ToUInt64(_Reader.GetValue(GetIndexColumnName("TCIn", _ColumnPosition))));
                        asset_TCIn = tc.ToString();
                        asset_TCIn = asset_TCIn.Trim().Length < 1 ? "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_TCIN") + ">" : asset_TCIn;
                    }
                    catch
                    {
                        asset_TCIn = "<No TC IN>";
                    }

                    string asset_Duration;
                    try
                    {
                        TimeCode tc = new TimeCode(_VideoFormat);
                        tc.SetIRQ(Convert.ToUInt32(_Reader.GetValue(GetIndexColumnName("TCDuration", _ColumnPosition))));
                        asset_Duration = tc.ToString(false, true, true);
                        asset_Duration = tc == TimeCode.Empty ? "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_DURATION") + ">" : asset_Duration;
                    }
                    catch
                    {
                        asset_Duration = "<No duration>";
                    }
                    // No aspect handling: the image is scaled to exactly s_imageSizeX by
                    // s_imageSizeY.
                    grfx.DrawImage(thumbnail, new RectangleF(posXthumbnail, posYthumbnail, s_imageSizeX, s_imageSizeY));
                    grfx.DrawString(Asset_name, new System.Drawing.Font("Arial", 8, FontStyle.Bold), DrawBrush, new RectangleF(posXthumbnail, 3, s_thumbSize - 16, s_thumbSize - 16));
                    grfx.DrawString(virtualKey, new System.Drawing.Font("Arial", 8, FontStyle.Bold), m_DrawBrush, new RectangleF(posXthumbnail, posYthumbnail + s_imageSizeY + 2, s_thumbSize - 16, s_thumbSize - 16));

                    if (fillandKeyType == "/F")
                    {
                        grfx.DrawImage(m_icoFill, new RectangleF(s_imageSizeX / 2 + posXthumbnail - 24, posYthumbnail + s_imageSizeY, 22, 22));
                    }
                    else if (fillandKeyType == "/K")
                    {
                        grfx.DrawImage(m_icoKey, new RectangleF(s_imageSizeX / 2 + posXthumbnail - 24, posYthumbnail + s_imageSizeY, 22, 22));
                    }
                    if (interestLevel.Trim() == ((int)AssetInterest.C_INTEREST_LEVEL1).ToString())
                    {
                        grfx.DrawImage(m_icoLevelUn1, new RectangleF(s_thumbSize - posXthumbnail - 22, posYthumbnail + s_imageSizeY, 22, 22));
                    }
                    else if (interestLevel.Trim() == ((int)AssetInterest.C_INTEREST_LEVEL2).ToString())
                    {
                        grfx.DrawImage(m_icoLevelUn2, new RectangleF(s_thumbSize - posXthumbnail - 22, posYthumbnail + s_imageSizeY, 22, 22));
                    }
                    else if (interestLevel.Trim() == ((int)AssetInterest.C_INTEREST_LEVEL3).ToString())
                    {
                        grfx.DrawImage(m_icoLevelUn3, new RectangleF(s_thumbSize - posXthumbnail - 22, posYthumbnail + s_imageSizeY, 22, 22));
                    }

                    // TC in and duration sit 20 pixels below the image here, against 16 in
                    // GetThumbnail.
                    grfx.DrawString(asset_TCIn, new System.Drawing.Font("Arial", 8, FontStyle.Bold), DrawBrush, new RectangleF(posXthumbnail, posYthumbnail + s_imageSizeY + 20, s_thumbSize - 16, s_thumbSize - 16));
                    grfx.DrawString(asset_Duration, new System.Drawing.Font("Arial", 8, FontStyle.Bold), DrawBrush, new RectangleF(s_imageSizeX / 2 + posXthumbnail + 12, posYthumbnail + s_imageSizeY + 20, s_thumbSize - 16, s_thumbSize - 16));
                }

                else if (thumbnail != null)
                {
                    // Outside BIN, the image is stretched to the full square, whatever its own
                    // proportions.
                    grfx.DrawImage(thumbnail, 0, 0, s_thumbSize, s_thumbSize);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(LogType.DATAGRID, ex);
                RetBitmap = null;
            }
            finally
            {
                // Only the graphics, source image and brush are released; the returned square
                // belongs to the caller.
                if (grfx != null)
                {
                    grfx.Dispose();
                    grfx = null;
                }
                if (thumbnail != null)
                {
                    thumbnail.Dispose();
                    thumbnail = null;
                }
                if (DrawBrush != null)
                {
                    DrawBrush.Dispose();
                    DrawBrush = null;
                }
            }
            return RetBitmap;
        }
        #endregion
        
        #region TreeView
        /// <summary>
        /// Children of an asset are asset items only while IsVisibleAssetItem is set; otherwise the
        /// result is NONE. _id is not consulted, so every asset row of one instance gets the same
        /// answer. An exception is logged and also gives NONE.
        /// </summary>
        public override CIPRemoteConstants.GridElementType GetTypeSon(int _id)
        {
            CIPRemoteConstants.GridElementType sonType = CIPRemoteConstants.GridElementType.NONE;

            try
            {
                if (IsVisibleAssetItem)
                {
                    sonType = CIPRemoteConstants.GridElementType.ASSET_ITEM;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return sonType;
        }

        /// <summary>
        /// Returns the IDs of asset items belonging to asset _Id, sorted by the first ordered
        /// column of _SonListColumn or else by ID. The result is null when items are hidden, the
        /// mode is BIN, nothing matches or the query fails. The SQL is assembled from a FROM list,
        /// WHERE clauses and an ORDER BY. It runs on a CIpRemoteDb connection that finally
        /// destroys, together with the reader.
        /// </summary>
        public override int[] GetListSon(int _Id, ListColumn _SonListColumn)
        {
            ArrayList sonList = new ArrayList();
            CIpRemoteDb.CIpRemoteDb ipremoteDb = null;
            SqlDataReader reader = null;

            try
            {
                if (IsVisibleAssetItem && m_DisplayMode != CIPRemoteConstants.PluginDisplayMode.BIN)
                {
                    string order = "";
                    List<string> listFrom = new List<string>();
                    List<string> listWhere = new List<string>();

                    // FROM starts with the bare table name; joins that the ordering columns need
                    // are appended after it.
                    listFrom.Add("assetitem");
                    // Showing offline items widens the filter only under a PluginAsset or
                    // PluginMedia parent. There it admits online items plus items with Type 2 and
                    // Status below 128. Every other case keeps online items only.
                    if (m_PluginFather.m_View.ShowOffline)
                    {
                        if (this.m_PluginFather is PluginAsset || m_PluginFather is PluginMedia)
                        {
                            listWhere.Add("(AssetItem.Online = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128))");
                        }
                        else
                        {
                            listWhere.Add("AssetItem.Online = 1");
                        }
                    }
                    else
                    {
                        listWhere.Add("AssetItem.Online = 1");
                    }
                    // The asset ID is concatenated as an integer, and the clause from UserManager
                    // is ANDed in like the others.
                    listWhere.Add("AssetItem.AssetID = " + _Id.ToString());
                    listWhere.Add(UserManager.CUserManager.UserManager.AssetItemClause);
                    // Recherche de los clauses speciales (interest, virtual,...) qui influe sur les filteres de requêtes 
                    bool ordered = false;
                    // Only the first column with a sort order is used; the break stops the loop.
                    // Its joins go into listFrom, and each of its fields adds one key with ASC or
                    // DESC. E.g. AssetItem fields Name and TCIn, ascending, give " ORDER BY
                    // AssetItem.Name ASC, AssetItem.TCIn ASC".
                    foreach (Column col in _SonListColumn)
                    {
                        if (col.Order != CIPRemoteConstants.ColumnOrder.NONE)
                        {
                            order += " ORDER BY ";
                            ColumnFactory.GetJointuresColumn("assetitem", col, listFrom);
                            foreach (ColumnField colField in col.Field)
                            {
                                // The comma depends on the trailing space of " ORDER BY ", so only
                                // the first key goes without one.
                                if (!order.EndsWith(" "))
                                {
                                    order += ", ";
                                }
                                // A name with a space after its first character is cut at that
                                // space and prefixed by its table, so "Name X" gives Table.Name.
                                // Otherwise a non-empty Function is used as the whole expression,
                                // and failing that Table.Name.
                                if (colField.Name.IndexOf(" ") > 0)
                                {
                                    order += colField.Table + "." + colField.Name.Substring(0, colField.Name.IndexOf(" "));
                                }
                                else if (colField.Function != "")
                                {
                                    order += colField.Function;
                                }
                                else
                                {
                                    order += colField.Table + "." + colField.Name;
                                }
                                if (col.Order == CIPRemoteConstants.ColumnOrder.DESC)
                                {
                                    order += " DESC";
                                }
                                else
                                {
                                    order += " ASC";
                                }
                            }
                            ordered = true;
                            break;
                        }
                    }
                    // Without an ordered column, rows come back in ascending asset item ID.
                    if (!ordered)
                    {
                        order += " ORDER BY AssetItem.ID ASC ";
                    }

                    // Each WHERE clause is wrapped in parentheses and followed by AND, and the
                    // trailing 1=1 closes the chain, e.g. " WHERE  (AssetItem.Online = 1) AND
                    // (AssetItem.AssetID = 42) AND ... 1=1  ORDER BY AssetItem.ID ASC ".
                    string request = "SELECT AssetItem.ID FROM ";
                    foreach (string join in listFrom)
                    {
                        request += join + " ";
                    }
                    request += " WHERE ";
                    foreach (string where in listWhere)
                    {
                        request += " (" + where + ") AND ";
                    }
                    request += " 1=1 " + order;

                    ipremoteDb = new CIpRemoteDb.CIpRemoteDb("GetListSon", m_LogType);
                    // Rows are read only when Select reports OK and returns a reader. Any other
                    // return code leaves the list empty.
                    if (ipremoteDb.Select(ref reader, request) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK && reader != null)
                    {
                        while (reader.Read())
                        {
                            sonList.Add(reader.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (ipremoteDb != null)
                    {
                        ipremoteDb.Destroy();
                        ipremoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            // An empty result gives null rather than an empty array, so callers must check for
            // null.
            if (sonList.Count != 0)
            {
                return (int[])sonList.ToArray(typeof(int));
            }
            return null;
        }
        #endregion
    }
}
