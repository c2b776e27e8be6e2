/*
 * Turns AssetItem query rows into grid rows and keeps the grid's column layout in step with the
 * display mode. The constructor loads icons and names the table and key. GetDefaultListColumn
 * builds the list in Tree order, then the private SetDisplayMode strips the old mode's leading
 * columns and inserts the new mode's. AddSpecialColumn adds VideoFormat, IsTrain, Type and Online
 * to the select list, and CreateRowByReader walks the visible entries of m_ColumnsList to build
 * each GridManagedData. Thumbnail drawing reads m_DisplayMode, so the mode must be set before rows
 * are read.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IpdDataGridControl
{
    using RenlaNix;
    using static RenlaNix.CUtilities;
    using CLog = Log.CLog;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using IpdDataObject;
    using LorviDor;
    using LanlaVo;
    using System.Data.SqlClient;
    using static RenlaNix.CPing;
    using CodecManager;
    using StatusPollingII;

    /// <summary>
    /// Cette class permet de gérer les data du plugin GridControl.
    /// </summary>
    public class DataClassAssetItem : DataClassBase
    {
        /// <summary>
        /// Indique si c'est le premier élément de la liste.
        /// </summary>
        private bool m_IsFirstLevel;

        /// <summary>
        /// Image.
        /// </summary>
        private Image m_icoArchived;
        /// <summary>
        /// The icon fields below are filled once by the constructor and read by CreateRowByReader
        /// and GetThumbnail. Each transfer target has a Green, Yellow and Red image. Green is used
        /// for a Complete job state, Yellow for InProgress, Pending or Suspended, and Red for
        /// Failed or Canceled.
        /// </summary>
        private Image m_icoToarchive;
        private Image m_icoLevelUn1;
        private Image m_icoLevelUn2;
        private Image m_icoLevelUn3;
        private Image m_icoFill;
        private Image m_icoKey;
        private Image m_icoGang;
        private Image m_icoIpdProtect;
        private Image m_icoOtherProtect;
        private Image m_icoHi;
        private Image m_icoLo;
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
        /// <summary>
        /// Placeholder pushed into a transfer status array when a target has no entry, so the
        /// images that follow keep their places; m_Transparent2 plays the same role in the
        /// FillAndKeyType array.
        /// </summary>
        private Image m_Transparent;
        private Image m_Transparent2;
        private Image m_XT_Green;
        private Image m_XT_Yellow;
        private Image m_XT_Red;

        /// <summary>
        /// Indique si c'est le premier élément de la liste.
        /// </summary>
        public bool IsFirstLevel
        {
            get
            {
                return this.m_IsFirstLevel;
            }
            set
            {
                this.m_IsFirstLevel = value;
            }
        }   
        
        /// <summary>
        /// Retourne la clauses utilisateur.
        /// </summary>
        internal override string UserClause
        {
            get
            {
                return UserManager.CUserManager.UserManager.AssetItemClause;
            }
        }

        /// <summary>
        /// Constructeur de la class DataClass.
        /// Donnée associé à la table AsserItem
        /// </summary>
        /// <param name="_level">Niveau de la ligne dans l'arbre.</param>
        /// <param name="_isLastLevel">Indique si dernier level.</param>
        /// <param name="_displayMode">Le mode d'affichage.</param>
        /// <param name="_DisplayOrder">l'odre d'affichage dans l'arbre.</param>
        /// <param name="_PluginFather">Le plugin associé.</param>
        public DataClassAssetItem(int _level, bool _isLastLevel, CIPRemoteConstants.PluginDisplayMode _displayMode, int _DisplayOrder, PluginGrid _PluginFather)
            : base(_level, _isLastLevel, _displayMode, CIPRemoteConstants.GridElementType.AssetItem, _DisplayOrder, _PluginFather)
        {
            // If any image lookup throws, the exception is logged and construction still
            // completes. Icons not assigned before the failure stay null, and later code draws or
            // stores those nulls as they are.
            try
            {
                #region Image
                // Set before the icon lookups so the table name and key exist even if an image
                // index fails. AddSpecialColumn builds its qualified column names from
                // m_maintTableName.
                this.m_maintTableName = "AssetItem";
                this.m_PKName = "ID";

                // The indices point into the shared image lists of several sizes (16, 20, 24 and
                // 32 pixels). Changing one changes the icon shown in every row that uses this
                // field.
                this.m_icoArchived = IpdImages.ipdImage.ImageList16x16.Images[201];
                this.m_icoToarchive = IpdImages.ipdImage.ImageList16x16.Images[202];
                this.m_icoLevelUn1 = IpdImages.ipdImage.ImageList32x32.Images[29];
                this.m_icoLevelUn2 = IpdImages.ipdImage.ImageList32x32.Images[31];
                this.m_icoLevelUn3 = IpdImages.ipdImage.ImageList32x32.Images[33];
                this.m_icoFill = IpdImages.ipdImage.ImageList16x16.Images[278];
                this.m_icoKey = IpdImages.ipdImage.ImageList16x16.Images[279];
                this.m_icoGang = IpdImages.ipdImage.ImageList24x24.Images[3];
                this.m_icoIpdProtect = IpdImages.ipdImage.ImageList20x20.Images[12];
                this.m_icoOtherProtect = IpdImages.ipdImage.ImageList20x20.Images[13];
                this.m_icoHi = IpdImages.ipdImage.ImageList32x32.Images[61];
                this.m_icoLo = IpdImages.ipdImage.ImageList32x32.Images[62];
                this.m_Braveren_Green = IpdImages.ipdImage.ImageList16x16.Images[209];
                this.m_Braveren_Yellow = IpdImages.ipdImage.ImageList16x16.Images[274];
                this.m_Braveren_Red = IpdImages.ipdImage.ImageList16x16.Images[211];
                this.m_CE_Green = IpdImages.ipdImage.ImageList16x16.Images[213];
                this.m_CE_Yellow = IpdImages.ipdImage.ImageList16x16.Images[276];
                this.m_CE_Red = IpdImages.ipdImage.ImageList16x16.Images[214];
                this.m_FCP_Green = IpdImages.ipdImage.ImageList16x16.Images[215];
                this.m_FCP_Yellow = IpdImages.ipdImage.ImageList16x16.Images[275];
                this.m_FCP_Red = IpdImages.ipdImage.ImageList16x16.Images[217];
                this.m_File_Green = IpdImages.ipdImage.ImageList16x16.Images[268];
                this.m_File_Yellow = IpdImages.ipdImage.ImageList16x16.Images[222];
                this.m_File_Red = IpdImages.ipdImage.ImageList16x16.Images[225];
                this.m_XT_Green = IpdImages.ipdImage.ImageList20x20.Images[29];
                this.m_XT_Yellow = IpdImages.ipdImage.ImageList20x20.Images[31];
                this.m_XT_Red = IpdImages.ipdImage.ImageList20x20.Images[30];
                // The two transparent images come from properties rather than from list indices,
                // and Dispose only drops its references to them instead of disposing them.
                this.m_Transparent = IpdImages.ipdImage.Transparent32x32;
                this.m_Transparent2 = IpdImages.ipdImage.Transparent20x20;
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
            }
        }

        public override void Dispose()
        {
            // Base cleanup runs before any icon is released, and base.Dispose is invoked again at
            // the end of the try block. A base implementation must therefore tolerate being called
            // twice.
            base.Dispose();
            try
            {
                // Each icon is disposed and then set to null, so calling Dispose again finds null
                // and skips it. The same pattern repeats for every icon field up to m_XT_Red.
                if (this.m_icoArchived != null)
                {
                    this.m_icoArchived.Dispose();
                    this.m_icoArchived = null;
                }

                if (this.m_icoToarchive != null)
                {
                    this.m_icoToarchive.Dispose();
                    this.m_icoToarchive = null;
                }
                
                if (this.m_icoLevelUn1 != null)
                {
                    this.m_icoLevelUn1.Dispose();
                    this.m_icoLevelUn1 = null;
                }

                if (this.m_icoLevelUn2 != null)
                {
                    this.m_icoLevelUn2.Dispose();
                    this.m_icoLevelUn2 = null;
                }
                
                if (this.m_icoLevelUn3 != null)
                {
                    this.m_icoLevelUn3.Dispose();
                    this.m_icoLevelUn3 = null;
                }
                
                if (this.m_icoFill != null)
                {
                    this.m_icoFill.Dispose();
                    this.m_icoFill = null;
                }
                
                if (this.m_icoKey != null)
                {
                    this.m_icoKey.Dispose();
                    this.m_icoKey = null;
                }
                
                if (this.m_icoGang != null)
                {
                    this.m_icoGang.Dispose();
                    this.m_icoGang = null;
                }

                if (this.m_icoHi != null)
                {
                    this.m_icoHi.Dispose();
                    this.m_icoHi = null;
                }

                if (this.m_icoLo != null)
                {
                    this.m_icoLo.Dispose();
                    this.m_icoLo = null;
                }
                
                if (this.m_icoIpdProtect != null)
                {
                    this.m_icoIpdProtect.Dispose();
                    this.m_icoIpdProtect = null;
                }
                
                if (this.m_icoOtherProtect != null)
                {
                    this.m_icoOtherProtect.Dispose();
                    this.m_icoOtherProtect = null;
                }

                if (this.m_Braveren_Green != null)
                {
                    this.m_Braveren_Green.Dispose();
                    this.m_Braveren_Green = null;
                }

                if (this.m_Braveren_Yellow != null)
                {
                    this.m_Braveren_Yellow.Dispose();
                    this.m_Braveren_Yellow = null;
                }

                if (this.m_Braveren_Red != null)
                {
                    this.m_Braveren_Red.Dispose();
                    this.m_Braveren_Red = null;
                }

                if (this.m_CE_Green != null)
                {
                    this.m_CE_Green.Dispose();
                    this.m_CE_Green = null;
                }

                if (this.m_CE_Yellow != null)
                {
                    this.m_CE_Yellow.Dispose();
                    this.m_CE_Yellow = null;
                }

                if (this.m_CE_Red != null)
                {
                    this.m_CE_Red.Dispose();
                    this.m_CE_Red = null;
                }

                if (this.m_FCP_Green != null)
                {
                    this.m_FCP_Green.Dispose();
                    this.m_FCP_Green = null;
                }

                if (this.m_FCP_Yellow != null)
                {
                    this.m_FCP_Yellow.Dispose();
                    this.m_FCP_Yellow = null;
                }

                if (this.m_FCP_Red != null)
                {
                    this.m_FCP_Red.Dispose();
                    this.m_FCP_Red = null;
                }

                if (this.m_File_Green != null)
                {
                    this.m_File_Green.Dispose();
                    this.m_File_Green = null;
                }

                if (this.m_File_Yellow != null)
                {
                    this.m_File_Yellow.Dispose();
                    this.m_File_Yellow = null;
                }

                if (this.m_File_Red != null)
                {
                    this.m_File_Red.Dispose();
                    this.m_File_Red = null;
                }

                if (this.m_XT_Green != null)
                {
                    this.m_XT_Green.Dispose();
                    this.m_XT_Green = null;
                }

                if (this.m_XT_Yellow != null)
                {
                    this.m_XT_Yellow.Dispose();
                    this.m_XT_Yellow = null;
                }

                if (this.m_XT_Red != null)
                {
                    this.m_XT_Red.Dispose();
                    this.m_XT_Red = null;
                }             
              
                // The transparent placeholders are only dereferenced here, not disposed, unlike
                // every icon above.
                if (this.m_Transparent != null)
                {
                    this.m_Transparent = null;
                }

                if (this.m_Transparent2 != null)
                {
                    this.m_Transparent2 = null;
                }

                base.Dispose();
            }
            catch (Exception e)
            {
                // An exception from any single Dispose call ends the sequence here. Fields after
                // the failing one stay referenced, and the second base.Dispose call is skipped.
                CLog.Log.AddException(DataClassBase.m_LogType, e);
            }
        }
       
        /// <summary>
        /// Initialise le mode d'affichage.
        /// </summary>
        /// <param name="_mode">Le mode d'affichage.</param>
        public override void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _mode)
        {
            try
            {
                // m_DisplayMode is passed as the source mode because the current m_ColumnsList has
                // that mode's leading columns. The private overload catches its own exceptions, so
                // the assignment on the next line runs even if reshaping stopped part way.
                this.SetDisplayMode(this.m_DisplayMode, _mode, ref this.m_ColumnsList);
                this.m_DisplayMode = _mode;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
            }
        }

        /// <summary>
        /// Fonction récursive permettant de remodeler l'ensemble des colonnes.
        /// </summary>
        /// <param name="_current">Le mode d'affichage actuel.</param>
        /// <param name="_new">Le nouveau mode d'affichage.</param>
        /// <param name="_columnlist">La liste des colonnes de l'arbre.</param>
        private void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _current, CIPRemoteConstants.PluginDisplayMode _new, ref ListColumn _columnlist)
        {
            // One variable is reused for both composite columns in each Data branch. Each instance
            // is inserted into the list before the variable is reassigned.
            LanlaVo.Column TmpColumn = null;

            try
            {
                // Nothing happens when the modes match and a list exists. Calling again with the
                // same mode is therefore harmless, while a null list is always rebuilt.
                if (_current != _new || _columnlist == null)
                {
                    if (_columnlist == null)
                    {
                        // GetDefaultListColumn with Tree skips its own SetDisplayMode call, so
                        // this does not recurse. The list it returns has the Tree shape with no
                        // mode-specific leading columns.
                        _columnlist = this.GetDefaultListColumn(CIPRemoteConstants.PluginDisplayMode.Tree, true);
                    }

                    if (_columnlist != null)
                    {
                        #region Mode Tree.
                        // Each mode owns a fixed number of leading columns: none for Tree and
                        // Matrix, one for ListNoHier and Thumbnail, two for ListHier, and seven
                        // for Data. A switch removes the old mode's count from the front and then
                        // inserts the new mode's columns. Tree and Matrix carry none, so this
                        // branch only inserts. Moving to Tree from any mode matches no case and
                        // just leaves the list with no leading columns.
                        if (_current == CIPRemoteConstants.PluginDisplayMode.Tree || _current == CIPRemoteConstants.PluginDisplayMode.Matrix)
                        {
                            switch (_new)
                            {
                                case CIPRemoteConstants.PluginDisplayMode.Matrix:
                                    // Pas de modif particuliere fortait que si virtual.
                                    break;

                                // ListNoHier adds a single PluginColor column at index 0, which
                                // the ListNoHier branch later removes with RemoveAt(0).
                                case CIPRemoteConstants.PluginDisplayMode.ListNoHier:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    break;

                                // ListHier puts PluginColor at 0 and KeyFill at 1, the two entries
                                // that RemoveRange(0, 2) removes when ListHier is left.
                                case CIPRemoteConstants.PluginDisplayMode.ListHier:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(1, ColumnFactory.GetColumn(ColumnName.KeyFill, this.m_Level, this.m_Type, true));
                                    break;

                                // The Data prefix has seven entries in this order: PluginColor,
                                // KeyFill, the name composite, the duration composite,
                                // InterestLevel, AssetItemLockingUser and FillAndKeyType. Leaving
                                // Data removes exactly these seven by position.
                                case CIPRemoteConstants.PluginDisplayMode.Data:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(1, ColumnFactory.GetColumn(ColumnName.KeyFill, this.m_Level, this.m_Type, true));

                                    // The name composite reads three AssetItem fields in the order
                                    // Name, DisplayLsmKey, CameraPref. CreateRowByReader labels
                                    // Field[0], Field[1] and Field[2] in that order in Data mode.
                                    // IsMovable is cleared because leaving Data removes columns by
                                    // index.
                                    TmpColumn = new LanlaVo.PredefinedColumn("GRIDCTRL_COLUMN_NAME", ColumnName.AssetItemNameLsmIdCameraPref, this.m_Level, this.m_Type, 150, CIPRemoteConstants.ColumnAlign.Left, true, true, ColumnType.String);
                                    TmpColumn.Field.Add(new ColumnField("Name", "AssetItem", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("DisplayLsmKey", "AssetItem", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("CameraPref", "AssetItem", string.Empty));
                                    TmpColumn.IsMovable = false;
                                    _columnlist.Insert(2, TmpColumn);

                                    // The field order matters: CreateRowByReader decodes Field[0]
                                    // (TCDuration) with SetIRQ and Fields 1 to 4 with FromDB.
                                    // Reordering them would decode in and out points as durations.
                                    TmpColumn = new LanlaVo.PredefinedColumn("GRIDCTRL_COLUMN_DURATION", ColumnName.AssetItemDurationInoutLimit, this.m_Level, this.m_Type, 150, CIPRemoteConstants.ColumnAlign.Left, true, true, ColumnType.String);
                                    TmpColumn.Field.Add(new ColumnField("TCDuration", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("TCIn", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("TCOut", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("LimitIn", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("LimitOut", "Asset", string.Empty));
                                    TmpColumn.IsMovable = false;
                                    _columnlist.Insert(3, TmpColumn);

                                    _columnlist.Insert(4, ColumnFactory.GetColumn(ColumnName.InterestLevel, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(5, ColumnFactory.GetColumn(ColumnName.AssetItemLockingUser, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(6, ColumnFactory.GetColumn(ColumnName.FillAndKeyType, this.m_Level, this.m_Type, true));
                                    break;
                                    
                                case CIPRemoteConstants.PluginDisplayMode.Thumbnail:
                                    // Coming from Tree or Matrix, Thumbnail gets the thumbnail variant of
                                    // the plugin colour column. From the other modes it gets
                                    // PluginColor. Either way it is one column, which matches the
                                    // single RemoveAt(0) when leaving Thumbnail.
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColorThumbnail, this.m_Level, this.m_Type, true));
                                    break;
                            }
                            return;
                        }
                        #endregion

                        #region Mode List No Hier.
                        if (_current == CIPRemoteConstants.PluginDisplayMode.ListNoHier)
                        {
                            // Drops the single PluginColor column that ListNoHier added. The
                            // switch below then inserts the target mode's leading columns at the
                            // front of the list.
                            _columnlist.RemoveAt(0);

                            switch (_new)
                            {
                                case CIPRemoteConstants.PluginDisplayMode.ListHier:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(1, ColumnFactory.GetColumn(ColumnName.KeyFill, this.m_Level, this.m_Type, true));
                                    break;

                                case CIPRemoteConstants.PluginDisplayMode.Data:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(1, ColumnFactory.GetColumn(ColumnName.KeyFill, this.m_Level, this.m_Type, true));

                                    TmpColumn = new LanlaVo.PredefinedColumn("GRIDCTRL_COLUMN_NAME", ColumnName.AssetItemNameLsmIdCameraPref, this.m_Level, this.m_Type, 150, CIPRemoteConstants.ColumnAlign.Left, true, true, ColumnType.String);
                                    TmpColumn.Field.Add(new ColumnField("Name", "AssetItem", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("DisplayLsmKey", "AssetItem", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("CameraPref", "AssetItem", string.Empty));
                                    TmpColumn.IsMovable = false;
                                    _columnlist.Insert(2, TmpColumn);

                                    TmpColumn = new LanlaVo.PredefinedColumn("GRIDCTRL_COLUMN_DURATION", ColumnName.AssetItemDurationInoutLimit, this.m_Level, this.m_Type, 150, CIPRemoteConstants.ColumnAlign.Left, true, true, ColumnType.String);
                                    TmpColumn.Field.Add(new ColumnField("TCDuration", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("TCIn", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("TCOut", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("LimitIn", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("LimitOut", "Asset", string.Empty));
                                    TmpColumn.IsMovable = false;
                                    _columnlist.Insert(3, TmpColumn);

                                    _columnlist.Insert(4, ColumnFactory.GetColumn(ColumnName.InterestLevel, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(5, ColumnFactory.GetColumn(ColumnName.AssetItemLockingUser, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(6, ColumnFactory.GetColumn(ColumnName.FillAndKeyType, this.m_Level, this.m_Type, true));
                                    break;

                                // From this mode the Thumbnail prefix is PluginColor, not the
                                // thumbnail variant. It is still a single column, so the later
                                // RemoveAt(0) stays balanced.
                                case CIPRemoteConstants.PluginDisplayMode.Thumbnail:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    break;
                            }
                            return;
                        }
                        #endregion

                        #region Mode List Hier.
                        if (_current == CIPRemoteConstants.PluginDisplayMode.ListHier)
                        {
                            // Removes PluginColor and KeyFill. A list with fewer than two entries
                            // makes RemoveRange throw, which the catch below logs.
                            _columnlist.RemoveRange(0, 2);

                            switch (_new)
                            {
                                case CIPRemoteConstants.PluginDisplayMode.ListNoHier:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    break;

                                case CIPRemoteConstants.PluginDisplayMode.Data:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(1, ColumnFactory.GetColumn(ColumnName.KeyFill, this.m_Level, this.m_Type, true));

                                    TmpColumn = new LanlaVo.PredefinedColumn("GRIDCTRL_COLUMN_NAME", ColumnName.AssetItemNameLsmIdCameraPref, this.m_Level, this.m_Type, 150, CIPRemoteConstants.ColumnAlign.Left, true, true, ColumnType.String);
                                    TmpColumn.Field.Add(new ColumnField("Name", "AssetItem", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("DisplayLsmKey", "AssetItem", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("CameraPref", "AssetItem", string.Empty));
                                    TmpColumn.IsMovable = false;
                                    _columnlist.Insert(2, TmpColumn);

                                    TmpColumn = new LanlaVo.PredefinedColumn("GRIDCTRL_COLUMN_DURATION", ColumnName.AssetItemDurationInoutLimit, this.m_Level, this.m_Type, 150, CIPRemoteConstants.ColumnAlign.Left, true, true, ColumnType.String);
                                    TmpColumn.Field.Add(new ColumnField("TCDuration", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("TCIn", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("TCOut", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("LimitIn", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("LimitOut", "Asset", string.Empty));
                                    TmpColumn.IsMovable = false;
                                    _columnlist.Insert(3, TmpColumn);

                                    _columnlist.Insert(4, ColumnFactory.GetColumn(ColumnName.InterestLevel, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(5, ColumnFactory.GetColumn(ColumnName.AssetItemLockingUser, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(6, ColumnFactory.GetColumn(ColumnName.FillAndKeyType, this.m_Level, this.m_Type, true));
                                    break;

                                case CIPRemoteConstants.PluginDisplayMode.Thumbnail:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    break;
                            }
                            return;
                        }
                        #endregion

                        #region Mode Data
                        if (_current == CIPRemoteConstants.PluginDisplayMode.Data)
                        {
                            // Removes the seven Data columns by position. For example, a 60-entry
                            // Data list becomes 53 entries before the target mode's columns are
                            // inserted.
                            _columnlist.RemoveRange(0, 7);

                            switch (_new)
                            {
                                case CIPRemoteConstants.PluginDisplayMode.Matrix:
                                    // Pas de modif particuliere fortait que si virtual.
                                    break;

                                case CIPRemoteConstants.PluginDisplayMode.ListNoHier:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    break;

                                case CIPRemoteConstants.PluginDisplayMode.ListHier:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(1, ColumnFactory.GetColumn(ColumnName.KeyFill, this.m_Level, this.m_Type, true));
                                    break;

                                case CIPRemoteConstants.PluginDisplayMode.Thumbnail:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    break;
                            }
                            return;
                        }
                        #endregion

                        #region Mode Thumbnail
                        if (_current == CIPRemoteConstants.PluginDisplayMode.Thumbnail)
                        {
                            // Leaving Thumbnail drops only the first entry, whichever of the two
                            // plugin colour columns was put there.
                            _columnlist.RemoveAt(0);

                            switch (_new)
                            {
                                // Matrix adds nothing, so after the RemoveAt above the list is
                                // left in plain Tree order.
                                case CIPRemoteConstants.PluginDisplayMode.Matrix:
                                    // Pas de modif particuliere fortait que si virtual.
                                    break;

                                case CIPRemoteConstants.PluginDisplayMode.ListNoHier:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    break;

                                case CIPRemoteConstants.PluginDisplayMode.ListHier:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(1, ColumnFactory.GetColumn(ColumnName.KeyFill, this.m_Level, this.m_Type, true));
                                    break;

                                case CIPRemoteConstants.PluginDisplayMode.Data:
                                    _columnlist.Insert(0, ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(1, ColumnFactory.GetColumn(ColumnName.KeyFill, this.m_Level, this.m_Type, true));

                                    TmpColumn = new LanlaVo.PredefinedColumn("GRIDCTRL_COLUMN_NAME", ColumnName.AssetItemNameLsmIdCameraPref, this.m_Level, this.m_Type, 150, CIPRemoteConstants.ColumnAlign.Left, true, true, ColumnType.String);
                                    TmpColumn.Field.Add(new ColumnField("Name", "AssetItem", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("DisplayLsmKey", "AssetItem", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("CameraPref", "AssetItem", string.Empty));
                                    TmpColumn.IsMovable = false;
                                    _columnlist.Insert(2, TmpColumn);

                                    TmpColumn = new LanlaVo.PredefinedColumn("GRIDCTRL_COLUMN_DURATION", ColumnName.AssetItemDurationInoutLimit, this.m_Level, this.m_Type, 150, CIPRemoteConstants.ColumnAlign.Left, true, true, ColumnType.String);
                                    TmpColumn.Field.Add(new ColumnField("TCDuration", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("TCIn", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("TCOut", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("LimitIn", "Asset", string.Empty));
                                    TmpColumn.Field.Add(new ColumnField("LimitOut", "Asset", string.Empty));
                                    TmpColumn.IsMovable = false;
                                    _columnlist.Insert(3, TmpColumn);

                                    _columnlist.Insert(4, ColumnFactory.GetColumn(ColumnName.InterestLevel, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(5, ColumnFactory.GetColumn(ColumnName.AssetItemLockingUser, this.m_Level, this.m_Type, true));
                                    _columnlist.Insert(6, ColumnFactory.GetColumn(ColumnName.FillAndKeyType, this.m_Level, this.m_Type, true));
                                    break;
                            }
                            return;
                        }
                        #endregion
                    }
                }                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, e);
            }
        }

        /// <summary>
        /// Retourne un tableau de couples contenant le nom des colonnes et la largeur associées. (utilisé dans le changement de Layout)
        /// </summary>
        /// <param name="_mode">Le mode d'affichage actuel.</param>
        /// <param name="_ApplyMode">Si true: Applique le mode.</param>
        /// <returns>Liste des colonnes par default.</returns>
        public override ListColumn GetDefaultListColumn(CIPRemoteConstants.PluginDisplayMode _mode, bool _ApplyMode)
        {
            // All three locals start null, so a failure before construction ends in the catch and
            // returns null.
            ListColumn columnList = null;
            LanlaVo.Column localColumn = null;
            LanlaVo.Column accessColumn = null;

            try
            {
                // The list is built in Tree order. Any mode prefix is inserted at the front
                // afterwards by SetDisplayMode.
                columnList = new ListColumn(this.m_Level, this.m_Type, true);

                #region Filling the column list
                // The order of these Add calls is the default left-to-right order shown in Tree
                // mode; the final argument to GetColumn varies from column to column.
                columnList.Add(ColumnFactory.GetColumn(ColumnName.AssetItemType, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.AssetItemNameLsmIdCameraPref, this.m_Level, this.m_Type, true));

                // AssetItemName is the only column in this list that is given a sort order,
                // ascending.
                LanlaVo.Column columnAscending = ColumnFactory.GetColumn(ColumnName.AssetItemName, this.m_Level, this.m_Type, true);
                columnAscending.Order = CIPRemoteConstants.ColumnOrder.Ascending;

                columnList.Add(columnAscending);
                columnList.Add(ColumnFactory.GetColumn(ColumnName.LevelShortNoHier, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.ElementTypeShortNoHier, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.ProjectName, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.VideoSubType, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.AssetItemTransferStatus, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.Protection, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.TCIn, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateIn, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.TCOut, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateOut, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.Duration, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.LimitIn, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateLimitIn, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.LimitOut, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateLimitOut, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.LimitDuration, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.CreationDate, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.TCIn2, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateIn2, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.TCOut2, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateOut2, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.TCIn3, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateIn3, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.TCOut3, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateOut3, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.TCIn4, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateIn4, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.TCOut4, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateOut4, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.TCIn5, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateIn5, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.TCOut5, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DateOut5, this.m_Level, this.m_Type, false));

                // TCDuration and LastAccess are linked to each other as sister columns. The link
                // is made only when the factory returned both.
                localColumn = ColumnFactory.GetColumn(ColumnName.TCDuration, this.m_Level, this.m_Type, true);
                accessColumn = ColumnFactory.GetColumn(ColumnName.LastAccess, this.m_Level, this.m_Type, true);
                if (localColumn != null && accessColumn != null)
                {
                    localColumn.SisterColumn = accessColumn;
                    accessColumn.SisterColumn = localColumn;
                }

                columnList.Add(localColumn);
                columnList.Add(accessColumn);
                columnList.Add(ColumnFactory.GetColumn(ColumnName.InterestLevel, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.AssetItemMSListIDListPos, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.FillAndKeyType, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.AssetItemHiLowRes, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.IdAssetItem, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.LsmId, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.DisplayLsmKey, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.SuperMotion, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.IsInShowcase, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.Codec, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.ImportKey, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.CameraPref, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.AssetItemLockingUser, this.m_Level, this.m_Type, true));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.UserFirstName, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.UserLastName, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.VideoFormat, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.AudioFormat, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.Resolution, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.Bitrate, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.Description, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.OnAir, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.Keywords, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.Archived, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.Status, this.m_Level, this.m_Type, false));
                columnList.Add(ColumnFactory.GetColumn(ColumnName.IsTrain, this.m_Level, this.m_Type, false));
                #endregion

                // Gestion des userFed custom
                if (this.m_Level == 0)
                {
                    // Applies the current profile's user fields, but only for level-0 data
                    // classes. It runs before the mode reshaping below, so any mode prefix is
                    // inserted ahead of whatever it adds.
                    this.DisplayUF(this.GetCurrentProfile().ToArray(), columnList);
                }

                // Gestion du mode.
                if (_mode != CIPRemoteConstants.PluginDisplayMode.Tree)
                {
                    // Tree is passed as the source mode because the freshly built list has Tree
                    // shape, whatever m_DisplayMode currently holds.
                    this.SetDisplayMode(CIPRemoteConstants.PluginDisplayMode.Tree, _mode, ref columnList);

                    // On remet le bon mode.
                    if (_ApplyMode == true)
                    {
                        // With _ApplyMode false the caller gets a list shaped for _mode while
                        // m_DisplayMode is left unchanged. For example, GetDefaultListColumn(Data,
                        // false) returns seven leading Data columns while m_DisplayMode can still
                        // be Tree.
                        this.m_DisplayMode = _mode;
                    }
                }

                columnList.IsDisplay = true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, e);
                // Callers get null on any failure rather than a partly filled list. When the
                // private SetDisplayMode rebuilds its list through this method, that null makes it
                // skip all reshaping.
                columnList = null;
            }
            return columnList;
        }

        /// <summary>
        /// Retourne la liste des colonnes statiques.
        /// </summary>
        public override LanlaVo.ListColumn GetStaticColumns()
        {
            // Starts from the base class's static columns and appends ones chosen by the current
            // mode. Tree and Matrix add nothing. In Data mode six entries are appended, matching
            // SetDisplayMode's Data prefix minus the name composite.
            LanlaVo.ListColumn staticColumns = base.GetStaticColumns();
            try
            {
                switch (this.m_DisplayMode)
                {
                    case CIPRemoteConstants.PluginDisplayMode.ListNoHier:
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                        break;

                    case CIPRemoteConstants.PluginDisplayMode.ListHier:
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.KeyFill, this.m_Level, this.m_Type, true));
                        break;

                    case CIPRemoteConstants.PluginDisplayMode.Data:
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.PluginColor, this.m_Level, this.m_Type, true));
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.KeyFill, this.m_Level, this.m_Type, true));
                        // The duration composite is built here with the same five Asset fields, in
                        // the same order, as in SetDisplayMode, so CreateRowByReader decodes both
                        // the same way.
                        LanlaVo.Column TmpColumn = new LanlaVo.PredefinedColumn("GRIDCTRL_COLUMN_DURATION", ColumnName.AssetItemDurationInoutLimit, this.m_Level, this.m_Type, 150, CIPRemoteConstants.ColumnAlign.Left, true, true, ColumnType.String);
                        TmpColumn.Field.Add(new ColumnField("TCDuration", "Asset", string.Empty));
                        TmpColumn.Field.Add(new ColumnField("TCIn", "Asset", string.Empty));
                        TmpColumn.Field.Add(new ColumnField("TCOut", "Asset", string.Empty));
                        TmpColumn.Field.Add(new ColumnField("LimitIn", "Asset", string.Empty));
                        TmpColumn.Field.Add(new ColumnField("LimitOut", "Asset", string.Empty));
                        TmpColumn.IsMovable = false;
                        staticColumns.Add(TmpColumn);
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.InterestLevel, this.m_Level, this.m_Type, true));
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.AssetItemLockingUser, this.m_Level, this.m_Type, true));
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.FillAndKeyType, this.m_Level, this.m_Type, true));
                        break;

                    case CIPRemoteConstants.PluginDisplayMode.Thumbnail:
                        // Thumbnail always uses the thumbnail plugin colour variant here,
                        // whichever mode the column list entered Thumbnail from.
                        staticColumns.Add(ColumnFactory.GetColumn(ColumnName.PluginColorThumbnail, this.m_Level, this.m_Type, true));
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, e);
            }
            return staticColumns;
        }

        /// <summary>
        /// Construit la GridManagedData suivant la requete specifique associé a la classe Fille.
        /// </summary>
        /// <param name="_Reader">le SqlDataReader associé a la requète.</param>
        /// <param name="_ColumnPosition">La position des colonnes dans le dataReader.</param>
        /// <returns>Retourne une GridManagedData.</returns>
        public override GridManagedData CreateRowByReader(SqlDataReader _Reader, Dictionary<string, int> _ColumnPosition)
        {
            // index, value, ColumnValue, Tab and the image holders are shared by every case of the
            // loop below. Each case assigns them before reading them.
            int index = -1; 
            int indexImage = 0;
            int value = -1;

            byte VideoFormat = 0;
            string ColumnValue = "";
            string[] Tab = null;
            List<Image> imageList = null;
            Image[] imageArray = null;
            GridManagedData data = null;
            CIPRemoteConstants.OnlineStatus AssetOnlineStatus = CIPRemoteConstants.OnlineStatus.Online;

            try
            {
                // Reader column 0 is used as both identifiers, so the query must select the
                // integer primary key first. A non-integer or null value there throws, and the
                // outer catch returns null for the row.
                data = new GridManagedData(_Reader.GetInt32(0), false, false, this.m_Level, _Reader.GetInt32(0), this.m_Type, CIPRemoteConstants.GridElementType.NoType);

                try
                {
                    if (!_Reader.IsDBNull(DataClassAssetItem.GetIndexColumnName("VideoFormat", _ColumnPosition)))
                    {
                        // Only the low three bits are kept (0x1 + 0x2 + 0x4 = 7). For example, a
                        // stored 13 becomes 13 & 7 = 5, and that byte is given to every TimeCode
                        // built for this row.
                        VideoFormat = Convert.ToByte(Convert.ToByte(_Reader.GetValue(DataClassAssetItem.GetIndexColumnName("VideoFormat", _ColumnPosition))) & (0x1 + 0x2 + 0x4));
                    }
                    else
                    {
                        // A null VideoFormat falls back to the format reported by the status
                        // polling client.
                        VideoFormat = (byte)StatusPollingClient.GetSDTIDate().VideoFormat;
                    }
                }
                catch
                {
                    // Any failure here falls back to format 1. That includes a VideoFormat column
                    // missing from the position map, or a status polling call that throws.
                    VideoFormat = 1;   
                }

                try
                {
                    if (!_Reader.IsDBNull(DataClassAssetItem.GetIndexColumnName("Online", _ColumnPosition)))
                    {
                        // The value is cast through byte to the OnlineStatus enum. If reading
                        // fails, the status stays at its Online default, so the row is not flagged
                        // Offline.
                        AssetOnlineStatus = (CIPRemoteConstants.OnlineStatus)(byte)Convert.ToInt32(_Reader.GetValue(DataClassAssetItem.GetIndexColumnName("Online", _ColumnPosition)));
                    }
                }
                catch
                {
                }

                #region Filling the columns
                // Row contents follow the current m_ColumnsList, so the display mode's leading
                // columns decide which cases run. Invisible columns add no entry.
                foreach (LanlaVo.Column curColumn in this.m_ColumnsList)
                {
                    if (curColumn.Visible == true)
                    {
                        #region Special Codec Manager Column
                        // Codec manager columns are handled before the Origin test and skip the
                        // switch entirely.
                        if (curColumn is CodecManagerIIDataColumn)
                        {
                            int CMID = int.MinValue;

                            index = DataClassAssetItem.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition);

                            ColumnValue = _Reader.GetValue(index).ToString().Trim();

                            // The stored value is an integer id resolved to text by the column. A
                            // null reads as an empty string, fails the parse and gets the empty
                            // item's text.
                            if (int.TryParse(ColumnValue, out CMID))
                            {
                                ColumnValue = ((CodecManagerIIDataColumn)curColumn).GetText(CMID);
                            }
                            else
                            {
                                ColumnValue = CodecManagerIIDataItem.Empty().Text;
                            }

                            data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                            continue;
                        }
                        #endregion

                        // Only Normal-origin columns go through the switch. Every other origin is
                        // decoded at the end of the loop as a user field.
                        if (curColumn.Origin == ColumnOrigin.Normal)
                        {
                            switch (curColumn.ColumnName)
                            {
                                #region Archived
                                case ColumnName.Archived:
                                    {
                                        // The value is parsed from its string form, so a null
                                        // reads as an empty string. Convert.ToInt32 then throws,
                                        // and the outer catch returns null for the whole row.
                                        value = Convert.ToInt32(_Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString());

                                        // A value of 1 maps to upper-cased NO and 2 to upper-cased
                                        // YES. Both 0 and any other number give an empty cell.
                                        switch (value)
                                        {
                                            case 0:
                                                ColumnValue = string.Empty;
                                                break;
                                            case 1:
                                                ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("NO").ToUpper();
                                                break;
                                            case 2:
                                                ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("YES").ToUpper();
                                                break;
                                            default:
                                                ColumnValue = string.Empty;
                                                break;
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion

                                #region IsInShowcase / IsExported
                                case ColumnName.IsInShowcase:
                                case ColumnName.IsExported:
                                    {
                                        // The value is parsed from its text, so only the strings
                                        // True and False convert; anything else throws into the
                                        // outer catch.
                                        bool boolValue = Convert.ToBoolean(_Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString());

                                        ColumnValue = boolValue ? "Yes" : "No";

                                        // Guarded so that if a column with this name is already in
                                        // the row, the first value is kept and Add is not called
                                        // again.
                                        if (!data.Datas.ContainsKey(curColumn.Name.ToString()))
                                        {
                                            data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                        }
                                    }
                                    break;
                                #endregion

                                #region AssetItemDurationInoutLimit
                                case ColumnName.AssetItemDurationInoutLimit:
                                    {
                                        // Reads the five fields in the order SetDisplayMode
                                        // defined. Each value is then turned into text prefixed
                                        // with its label.
                                        Tab = new string[5];

                                        for (int i = 0; i < 5; i++)
                                        {
                                            Tab[i] = _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[i].Name, _ColumnPosition)).ToString();

                                            try
                                            {
                                                if (Tab[i] != null && Tab[i] != "")
                                                {
                                                    TimeCode tmpTimecode = new TimeCode(VideoFormat);

                                                    // La durée est en IRQ, les autres timecodes viennent de la base.
                                                    if (i == 0)
                                                    {
                                                        // Field 0 is a duration held as an IRQ count, so it
                                                        // is loaded with SetIRQ. The in, out and limit
                                                        // points are stored timecodes loaded with FromDB.
                                                        tmpTimecode.SetIRQ(System.Convert.ToUInt32(Tab[i]));
                                                    }
                                                    else
                                                    {
                                                        tmpTimecode.FromDB(System.Convert.ToUInt64(Tab[i]));
                                                    }

                                                    Tab[i] = tmpTimecode.ToString(false, true, true);
                                                }
                                                else
                                                {
                                                    // An empty value, or one that fails to convert,
                                                    // becomes the N/A resource text. One bad field never
                                                    // blocks the other four.
                                                    Tab[i] = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                                }
                                            }
                                            catch
                                            {
                                                Tab[i] = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                            }
                                        }

                                        // Each entry becomes "label : value". For example, an
                                        // empty TCIn ends up as the TCIN label, a colon, then the
                                        // N/A text.
                                        Tab[0] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_DURATION") + " : " + Tab[0];
                                        Tab[1] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_TCIN") + " : " + Tab[1];
                                        Tab[2] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_TCOUT") + " : " + Tab[2];
                                        Tab[3] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_LIMITIN") + " : " + Tab[3];
                                        Tab[4] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_LIMITOUT") + " : " + Tab[4];

                                        data.Datas.Add(curColumn.Name.ToString(), Tab);
                                    }
                                    break;
                                #endregion

                                #region SuperMotion
                                case ColumnName.SuperMotion:
                                    {
                                        ColumnValue = "";

                                        index = DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition);

                                        // A null stays empty. The switch below turns 2 and 3 into
                                        // 2x and 3x, and any other value, including 1, into an
                                        // empty cell.
                                        if (!_Reader.IsDBNull(index))
                                        {
                                            ColumnValue = _Reader.GetValue(index).ToString().Trim();
                                        }

                                        switch (ColumnValue)
                                        {
                                            case "2":
                                                ColumnValue = "2x";
                                                break;
                                            case "3":
                                                ColumnValue = "3x";
                                                break;
                                            default:
                                                ColumnValue = "";
                                                break;
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion

                                #region VideoSubType
                                case ColumnName.VideoSubType:
                                    {
                                        // The initial 0 means a null value falls to the default
                                        // case and shows an empty cell. Only 1 and 2 get a label.
                                        ColumnValue = "0";

                                        index = DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition);

                                        if (!_Reader.IsDBNull(index))
                                        {
                                            ColumnValue = _Reader.GetValue(index).ToString().Trim();
                                        }

                                        switch (ColumnValue)
                                        {
                                            case "1":
                                                ColumnValue = "Principal";
                                                break;
                                            case "2":
                                                ColumnValue = "Secondary";
                                                break;
                                            default:
                                                ColumnValue = "";
                                                break;
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion

                                #region IsTrain
                                case ColumnName.IsTrain:
                                    {
                                        ColumnValue = "";

                                        foreach (LanlaVo.ColumnField curColumnField in curColumn.Field)
                                        {
                                            // All fields are joined, each followed by a space, and
                                            // then trimmed for the test. Only a single-field True
                                            // or False gets translated. Any other value is stored
                                            // untrimmed with its trailing space.
                                            ColumnValue += _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumnField.Name, _ColumnPosition)).ToString() + " ";
                                        }

                                        switch (ColumnValue.Trim())
                                        {
                                            case "True":
                                                ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("YES").ToUpper();
                                                break;

                                            case "False":
                                                ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("NO").ToUpper();
                                                break;
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion

                                #region KeyFill
                                case ColumnName.KeyFill:
                                    {
                                        imageArray = new Image[1];

                                        // No default image is requested, so a missing or empty
                                        // KeyThumbnail path can leave a null entry in the array.
                                        imageArray[0] = this.GetThumbnail(_Reader, "KeyThumbnail", false, VideoFormat, _ColumnPosition);

                                        data.Datas.Add(curColumn.Name.ToString(), imageArray);
                                    }
                                    break;
                                #endregion

                                #region AssetItemTransferStatus
                                case ColumnName.AssetItemTransferStatus:
                                    {
                                        imageList = new List<Image>();

                                        // The value is a list of "id#status" pairs separated by
                                        // ';', for example "0#2;3#5". An empty value stores an
                                        // empty image array.
                                        ColumnValue = _Reader.GetValue(
                                                            DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)
                                                        ).ToString();

                                        if (ColumnValue.Length > 0)
                                        {
                                            int assetItemID = 0;
                                            int transferStatus = 0;
                                            Dictionary<int, int> keyValueList = new Dictionary<int, int>();

                                            Tab = ColumnValue.Split(new char[] { ';' });

                                            for (int j = 0; j < Tab.Length; j++)
                                            {
                                                // An entry without a '#' or with non-numeric parts
                                                // throws. A repeated id makes Dictionary.Add throw
                                                // too. Either way, the outer catch returns null for
                                                // the row.
                                                assetItemID = Convert.ToInt32(Tab[j].Split(new char[] { '#' })[0]);
                                                transferStatus = Convert.ToInt32(Tab[j].Split(new char[] { '#' })[1]);

                                                keyValueList.Add(assetItemID, transferStatus);
                                            }

                                            // Transfert de type file
                                            if (keyValueList.ContainsKey(0))
                                            {
                                                // Slots are filled in a fixed id order: 0, 1, 2, 3,
                                                // 4, then 99. A missing id takes a transparent
                                                // placeholder, so when every id resolves the array
                                                // holds six images in that order.
                                                transferStatus = keyValueList[0];
                                                // The status is cast through byte to the job history
                                                // enum. Complete gives the green icon, InProgress,
                                                // Pending or Suspended the yellow one, and Failed or
                                                // Canceled the red one.
                                                switch ((CIPRemoteConstants.TargetJobHistoryStatus)(byte)transferStatus)
                                                {
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Complete:
                                                        imageList.Add(this.m_File_Green);
                                                        break;

                                                    case CIPRemoteConstants.TargetJobHistoryStatus.InProgress:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Pending:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Suspended:
                                                        imageList.Add(this.m_File_Yellow);
                                                        break;

                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Failed:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Canceled:
                                                        imageList.Add(this.m_File_Red);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                imageList.Add(this.m_Transparent);
                                            }

                                            // Transfert de type CE
                                            if (keyValueList.ContainsKey(1))
                                            {
                                                transferStatus = keyValueList[1];
                                                switch ((CIPRemoteConstants.TargetJobHistoryStatus)(byte)transferStatus)
                                                {
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Complete:
                                                        imageList.Add(this.m_CE_Green);
                                                        break;

                                                    case CIPRemoteConstants.TargetJobHistoryStatus.InProgress:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Pending:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Suspended:
                                                        imageList.Add(this.m_CE_Yellow);
                                                        break;

                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Failed:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Canceled:
                                                        imageList.Add(this.m_CE_Red);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                imageList.Add(this.m_Transparent);
                                            }

                                            // Transfert vers Braveren
                                            if (keyValueList.ContainsKey(2))
                                            {
                                                transferStatus = keyValueList[2];
                                                switch ((CIPRemoteConstants.TargetJobHistoryStatus)(byte)transferStatus)
                                                {
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Complete:
                                                        imageList.Add(this.m_Braveren_Green);
                                                        break;

                                                    case CIPRemoteConstants.TargetJobHistoryStatus.InProgress:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Pending:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Suspended:
                                                        imageList.Add(this.m_Braveren_Yellow);
                                                        break;

                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Failed:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Canceled:
                                                        imageList.Add(this.m_Braveren_Red);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                imageList.Add(this.m_Transparent);
                                            }

                                            // Transfert vers FCP
                                            if (keyValueList.ContainsKey(3))
                                            {
                                                transferStatus = keyValueList[3];
                                                switch ((CIPRemoteConstants.TargetJobHistoryStatus)(byte)transferStatus)
                                                {
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Complete:
                                                        imageList.Add(this.m_FCP_Green);
                                                        break;

                                                    case CIPRemoteConstants.TargetJobHistoryStatus.InProgress:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Pending:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Suspended:
                                                        imageList.Add(this.m_FCP_Yellow);
                                                        break;

                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Failed:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Canceled:
                                                        imageList.Add(this.m_FCP_Red);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                imageList.Add(this.m_Transparent);
                                            }

                                            // Transfert vers XT
                                            if (keyValueList.ContainsKey(4))
                                            {
                                                transferStatus = keyValueList[4];
                                                switch ((CIPRemoteConstants.TargetJobHistoryStatus)(byte)transferStatus)
                                                {
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Complete:
                                                        imageList.Add(this.m_XT_Green);
                                                        break;

                                                    case CIPRemoteConstants.TargetJobHistoryStatus.InProgress:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Pending:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Suspended:
                                                        imageList.Add(this.m_XT_Yellow);
                                                        break;

                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Failed:
                                                    case CIPRemoteConstants.TargetJobHistoryStatus.Canceled:
                                                        imageList.Add(this.m_XT_Red);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                imageList.Add(this.m_Transparent);
                                            }

                                            // Flag d'archivage
                                            if (keyValueList.ContainsKey(99)) // 99 pour le flag d'archivage.
                                            {
                                                transferStatus = keyValueList[99];
                                                // Bit 0x02 wins over bit 0x01. For example, a flag
                                                // of 3 shows the archived icon, 1 shows the
                                                // to-archive icon, and 0 shows the placeholder.
                                                byte archiveFlag = Convert.ToByte(transferStatus);

                                                if ((archiveFlag & 0x02) != 0)
                                                    imageList.Add(this.m_icoArchived);
                                                else if ((archiveFlag & 0x01) != 0)
                                                    imageList.Add(this.m_icoToarchive);
                                                else
                                                    imageList.Add(this.m_Transparent);
                                            }
                                            else
                                            {
                                                imageList.Add(this.m_Transparent);
                                            }
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), imageList.ToArray());
                                    }
                                    break;
                                #endregion

                                #region AssetItemLockingUser
                                case ColumnName.AssetItemLockingUser:
                                    {
                                        ColumnValue = string.Empty;

                                        index = DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition);

                                        if (!_Reader.IsDBNull(index))
                                        {
                                            // The reader is asked for the same index again rather
                                            // than reusing index. A null or blank value is
                                            // replaced below by the generic user resource text.
                                            ColumnValue = _Reader.GetValue(
                                                            DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)
                                                            ).ToString();
                                        }

                                        if (ColumnValue.Trim() == string.Empty)
                                        {
                                            ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_XT_GENERIC_USER");
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion

                                #region Thumbnail
                                case ColumnName.Thumbnail:
                                case ColumnName.PluginColorThumbnail:
                                    {
                                        imageArray = new Image[1];

                                        // The default image is requested, so an asset with no
                                        // usable ThumbnailTCRefPath still gets the placeholder
                                        // picture.
                                        imageArray[0] = this.GetThumbnail(_Reader, "ThumbnailTCRefPath", true, VideoFormat, _ColumnPosition);

                                        data.Datas.Add(curColumn.Name.ToString(), imageArray);
                                    }
                                    break;
                                #endregion

                                #region Compression
                                case ColumnName.Compression:
                                    // Compression and audio sample rate are fixed texts and are
                                    // not read from the reader.
                                    data.Datas.Add(curColumn.Name.ToString(), "Uncompressed");
                                    break;
                                #endregion

                                #region AudioSampleRate
                                case ColumnName.AudioSampleRate:
                                    data.Datas.Add(curColumn.Name.ToString(), "48KHz Audio");
                                    break;
                                #endregion

                                #region CreationDate / ModificationDate
                                case ColumnName.CreationDate:
                                case ColumnName.ModificationDate:
                                    // The raw value goes through Convert.ToDateTime. A null date
                                    // throws, and the outer catch returns null for the row.
                                    data.Datas.Add(curColumn.Name, CUtil.DateTimeToDateAndTimeString(Convert.ToDateTime(_Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)))));
                                    break;
                                #endregion

                                #region FillAndKeyType
                                case ColumnName.FillAndKeyType:
                                    {
                                        imageList = new List<Image>();

                                        // Every field is read, but only the one named
                                        // FillAndKeyType produces an image. A value of 1 gives the
                                        // fill icon, 2 the key icon, and anything else, including
                                        // empty, the second transparent placeholder.
                                        for (int i = 0; i < curColumn.Field.Count; i++)
                                        {
                                            ColumnValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[i].Name, _ColumnPosition)).ToString();

                                            if (curColumn.Field[i].Name == "FillAndKeyType")
                                            {
                                                if (ColumnValue != "")
                                                {
                                                    if ((byte)Convert.ToInt32(ColumnValue) == 1)
                                                    {
                                                        imageList.Add(this.m_icoFill);
                                                    }
                                                    else if ((byte)Convert.ToInt32(ColumnValue) == 2)
                                                    {
                                                        imageList.Add(this.m_icoKey);
                                                    }
                                                    else
                                                    {
                                                        imageList.Add(this.m_Transparent2);
                                                    }
                                                }
                                                else
                                                {
                                                    imageList.Add(this.m_Transparent2);
                                                }
                                            }
                                        }

                                        if (!data.Datas.ContainsKey(curColumn.Name.ToString()))
                                        {
                                            data.Datas.Add(curColumn.Name.ToString(), imageList.ToArray());
                                        }
                                    }
                                    break;
                                #endregion

                                #region AssetItemMSListIDListPos
                                case ColumnName.AssetItemMSListIDListPos:
                                    {
                                        // Field order matters: MSListID sets the text and
                                        // MSListPos appends to it. For example, ID 12 with
                                        // position 0 gives "12/1", while a negative position
                                        // leaves "12".
                                        string listPosition = string.Empty;

                                        for (int i = 0; i < curColumn.Field.Count; i++)
                                        {
                                            ColumnValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[i].Name, _ColumnPosition)).ToString();

                                            if (ColumnValue != "")
                                            {
                                                switch (curColumn.Field[i].Name)
                                                {
                                                    case "MSListID":
                                                        listPosition = Convert.ToInt32(ColumnValue).ToString();
                                                        break;

                                                    case "MSListPos":
                                                        // The stored position counts from zero and is shown
                                                        // from one, hence the + 1.
                                                        if (Convert.ToInt32(ColumnValue) >= 0)
                                                        {
                                                            listPosition = listPosition + "/" + (Convert.ToInt32(ColumnValue) + 1).ToString();
                                                        }
                                                        break;
                                                }
                                            }
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), listPosition);
                                    }
                                    break;
                                #endregion

                                #region InterestLevel
                                case ColumnName.InterestLevel:
                                    {
                                        imageArray = new Image[1];
                                        value = Convert.ToInt32(_Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString());

                                        // Levels 1 to 3 each get their own icon. Any other number
                                        // stores a null array rather than an empty one.
                                        switch (value)
                                        {
                                            case 1:
                                                imageArray[0] = this.m_icoLevelUn1;
                                                break;

                                            case 2:
                                                imageArray[0] = this.m_icoLevelUn2;                                           
                                                break;

                                            case 3:
                                                imageArray[0] = this.m_icoLevelUn3;
                                                break;

                                            // rien
                                            default:
                                                imageArray = null;
                                                break;
                                        }

                                        if (!data.Datas.ContainsKey(curColumn.Name.ToString()))
                                        {
                                            data.Datas.Add(curColumn.Name.ToString(), imageArray);
                                        }
                                    }
                                    break;
                                #endregion

                                #region ArchiveDate
                                case ColumnName.ArchiveDate:
                                    {
                                        ColumnValue = CUtil.DateTimeToDateAndTimeString(Convert.ToDateTime(_Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition))));

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion

                                #region AssetItemHiLowRes
                                case ColumnName.AssetItemHiLowRes:
                                    {
                                        imageArray = new Image[1];

                                        // The raw reader object is cast straight to the Mode enum.
                                        // High and Low each set an icon; any other mode leaves the
                                        // single slot null.
                                        switch ((CIPRemoteConstants.Mode)_Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)))
                                        {
                                            case CIPRemoteConstants.Mode.High:
                                                imageArray[0] = this.m_icoHi;
                                                break;
                                            case CIPRemoteConstants.Mode.Low:
                                                imageArray[0] = this.m_icoLo;
                                                break;
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), imageArray);
                                    }
                                    break;
                                #endregion

                                #region AssetItemNameLsmIdCameraPref
                                case ColumnName.AssetItemNameLsmIdCameraPref:
                                    {
                                        // Data mode stores three labelled lines: name, LSM id and
                                        // camera preference. Every other mode stores only the
                                        // first field's text.
                                        if (this.m_DisplayMode == CIPRemoteConstants.PluginDisplayMode.Data)
                                        {
                                            if (curColumn.Field.Count > 1)
                                            {
                                                Tab = new string[3];

                                                Tab[0] = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_NAME")
                                                        + _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString();
                                                Tab[1] = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_LSMID")
                                                        + _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[1].Name, _ColumnPosition)).ToString();
                                                Tab[2] = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_CAMPREF")
                                                        + _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[2].Name, _ColumnPosition)).ToString();

                                                data.Datas.Add(curColumn.Name.ToString(), Tab);
                                            }
                                        }
                                        else
                                        {
                                            ColumnValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString();

                                            data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                        }
                                    }
                                    break;
                                #endregion

                                #region Protection
                                case ColumnName.Protection:
                                    {
                                        imageList = new List<Image>();

                                        index = DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition);

                                        if (!_Reader.IsDBNull(index))
                                        {
                                            // Bit 0 means the product's own protection; any other
                                            // bit means protection set elsewhere. For example, 5
                                            // shows both icons, 4 only the second, and null leaves
                                            // the array empty.
                                            short protectFlags = Convert.ToInt16(_Reader.GetValue(index).ToString());

                                            // Protection posée par le produit
                                            if ((protectFlags & 1) == 1)
                                            {
                                                imageList.Add(this.m_icoIpdProtect);
                                            }

                                            // Protection posée par un autre
                                            if ((protectFlags & ~1) != 0)
                                            {
                                                imageList.Add(this.m_icoOtherProtect);
                                            }
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), imageList.ToArray());
                                    }
                                    break;
                                #endregion

                                #region Duration
                                case ColumnName.Duration:
                                case ColumnName.LimitDuration:
                                    {
                                        try
                                        {
                                            // A timecode is built per case from the row's masked
                                            // VideoFormat. In Data mode it is rebuilt for each of
                                            // the five values.
                                            TimeCode tmpTimecode = new TimeCode(VideoFormat);

                                            // Data mode expects the same five-field layout as the
                                            // duration composite. Elsewhere only Field[0] is read,
                                            // as an IRQ duration.
                                            if (this.m_DisplayMode == CIPRemoteConstants.PluginDisplayMode.Data)
                                            {
                                                Tab = new string[5];

                                                for (int i = 0; i < 5; i++)
                                                {
                                                    Tab[i] = _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[i].Name, _ColumnPosition)).ToString();

                                                    try
                                                    {
                                                        tmpTimecode = new TimeCode(VideoFormat);

                                                        // La durée est en IRQ, les autres timecodes viennent de la base.
                                                        if (i == 0)
                                                        {
                                                            tmpTimecode.SetIRQ(System.Convert.ToUInt32(Tab[i]));
                                                        }
                                                        else
                                                        {
                                                            tmpTimecode.FromDB(System.Convert.ToUInt64(Tab[i]));
                                                        }

                                                        Tab[i] = tmpTimecode.ToString(false, true, true);
                                                    }
                                                    catch
                                                    {
                                                        Tab[i] = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                                    }
                                                }

                                                Tab[0] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_DURATION") + " : " + Tab[0];
                                                Tab[1] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_TCIN") + " : " + Tab[1];
                                                Tab[2] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_TCOUT") + " : " + Tab[2];
                                                Tab[3] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_LIMITIN") + " : " + Tab[3];
                                                Tab[4] = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_LIMITOUT") + " : " + Tab[4];

                                                data.Datas.Add(curColumn.Name.ToString(), Tab);
                                            }
                                            else
                                            {
                                                ColumnValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString();

                                                try
                                                {
                                                    tmpTimecode.SetIRQ(System.Convert.ToUInt32(ColumnValue));

                                                    // An empty timecode shows as an empty cell rather
                                                    // than as zeros. A value that fails to convert shows
                                                    // the N/A text.
                                                    if (tmpTimecode != TimeCode.Empty)
                                                    {
                                                        ColumnValue = tmpTimecode.ToString(false, true, true);
                                                    }
                                                    else
                                                    {
                                                        ColumnValue = "";
                                                    }
                                                }
                                                catch
                                                {
                                                    ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                                }

                                                data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Failures outside the inner handlers are logged here,
                                            // and this column gets no entry while the rest of the
                                            // row continues.
                                            CLog.Log.AddException(DataClassBase.m_LogType, ex);
                                        }
                                    }
                                    break;
                                #endregion

                                #region Timecodes
                                case ColumnName.TCIn:
                                case ColumnName.TCOut:
                                case ColumnName.LimitIn:
                                case ColumnName.LimitOut:
                                case ColumnName.TCIn2:
                                case ColumnName.TCOut2:
                                case ColumnName.TCIn3:
                                case ColumnName.TCOut3:
                                case ColumnName.TCIn4:
                                case ColumnName.TCOut4:
                                case ColumnName.TCIn5:
                                case ColumnName.TCOut5:
                                    {
                                        // In and out points are stored timecodes decoded with
                                        // FromDB and printed with the default ToString. The
                                        // duration cases above print with ToString(false, true,
                                        // true).
                                        ColumnValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString();

                                        try
                                        {
                                            // An empty value stays empty; only a value that fails
                                            // to convert becomes N/A.
                                            if (ColumnValue != "")
                                            {
                                                TimeCode tmpTimecode = new TimeCode(VideoFormat);
                                                tmpTimecode.FromDB(System.Convert.ToUInt64(ColumnValue));
                                                ColumnValue = tmpTimecode.ToString();
                                            }
                                        }
                                        catch
                                        {
                                            ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion

                                #region Dates des timecodes
                                case ColumnName.DateIn:
                                case ColumnName.DateOut:
                                case ColumnName.DateLimitIn:
                                case ColumnName.DateLimitOut:
                                case ColumnName.DateIn2:
                                case ColumnName.DateOut2:
                                case ColumnName.DateIn3:
                                case ColumnName.DateOut3:
                                case ColumnName.DateIn4:
                                case ColumnName.DateOut4:
                                case ColumnName.DateIn5:
                                case ColumnName.DateOut5:
                                    {
                                        // The same stored timecode as the matching TC column is
                                        // decoded here, but only its date part is shown, through
                                        // ToDateTime.
                                        ColumnValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString();

                                        try
                                        {
                                            if (ColumnValue != "")
                                            {
                                                TimeCode tmpTimecode = new TimeCode(VideoFormat);
                                                tmpTimecode.FromDB(System.Convert.ToUInt64(ColumnValue));
                                                ColumnValue = CUtil.DateTimeToDateString(tmpTimecode.ToDateTime());
                                            }
                                        }
                                        catch
                                        {
                                            ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion

                                #region AssetItemType
                                case ColumnName.AssetItemType:
                                    {
                                        try
                                        {
                                            // Only XT and File have labels. Other numbers and
                                            // unparsable values, including null, show the UNKNOWN
                                            // resource text.
                                            value = Convert.ToInt32(_Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString());

                                            switch ((CIPRemoteConstants.AssetItemType)(byte)value)
                                            {
                                                case CIPRemoteConstants.AssetItemType.XT:
                                                    ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_STATUS_XT");
                                                    break;
                                                case CIPRemoteConstants.AssetItemType.File:
                                                    ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_MENU_FILE");
                                                    break;
                                                default:
                                                    ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                                                    break;
                                            }
                                        }
                                        catch
                                        {
                                            ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion

                                #region OnAir
                                case ColumnName.OnAir:
                                    {
                                        ColumnValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString().Trim();

                                        // Only the exact text 1 counts as on. Null, 0 and any
                                        // other value show the OFF resource text.
                                        ColumnValue = ColumnValue == "1" ? JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_ON") : JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_OFF");

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion

                                #region Bitrate
                                case ColumnName.Bitrate:
                                    {
                                        try
                                        {
                                            ColumnValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumn.Field[0].Name, _ColumnPosition)).ToString().Trim();

                                            // An empty value stays empty and 0 shows N/A. Any
                                            // other value gets the unit appended; for example, 25
                                            // becomes "25 " followed by the unit text.
                                            if (ColumnValue != "")
                                            {
                                                if (ColumnValue == "0")
                                                {
                                                    ColumnValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                                }
                                                else
                                                {
                                                    ColumnValue = ColumnValue + " " + JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MB_SEC");
                                                }
                                            }

                                            data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                        }
                                        catch (Exception ex)
                                        {
                                            CLog.Log.AddException(DataClassBase.m_LogType, ex);
                                        }
                                    }
                                    break;
                                #endregion

                                #region XTFileStatus
                                case ColumnName.XTFileStatus:
                                    {
                                        indexImage = 0;
                                        imageArray = new Image[1];

                                        imageArray[0] = null;
                                        byte fileStatus = 255;
                                        // The fixed reader column XFileStatus is read, not the
                                        // column's own field.
                                        ColumnValue = _Reader.GetValue(DataClassAssetItem.GetIndexColumnName("XFileStatus", _ColumnPosition)).ToString();

                                        if (ColumnValue != NULL && ColumnValue != "")
                                        {
                                            fileStatus = Convert.ToByte(ColumnValue.Trim());

                                            // The same bit rule as the archive flag applies: 0x02
                                            // gives the archived icon, otherwise 0x01 gives the
                                            // to-archive icon. With neither bit set, the single
                                            // slot stays null.
                                            if ((fileStatus & 0x02) != 0)
                                                imageArray[indexImage++] = this.m_icoArchived;
                                            else if ((fileStatus & 0x01) != 0)
                                                imageArray[indexImage++] = this.m_icoToarchive;
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), imageArray);
                                    }
                                    break;
                                #endregion

                                #region Autres colonnes
                                default:
                                    {
                                        // Columns with no special case get all their field values
                                        // joined, each followed by a space. For example, fields A
                                        // and B store "A B ".
                                        ColumnValue = "";

                                        foreach (LanlaVo.ColumnField curColumnField in curColumn.Field)
                                        {
                                            ColumnValue += _Reader.GetValue(DataClassBase.GetIndexColumnName(curColumnField.Name, _ColumnPosition)).ToString() + " ";
                                        }

                                        data.Datas.Add(curColumn.Name.ToString(), ColumnValue);
                                    }
                                    break;
                                #endregion
                            }

                        #region Traitement des autres types de colonnes
                        }
                        else if (!data.Datas.ContainsKey(curColumn.Name.ToString()))
                        {
                            // Any column whose Origin is not Normal is passed to DecodeUserfield
                            // as a UserfieldColumn. It is added only if the name is not already in
                            // the row.
                            data.Datas.Add(curColumn.Name.ToString(), this.DecodeUserfield(_Reader, curColumn as UserfieldColumn, _ColumnPosition));
                        }
                        #endregion
                    }
                }
                #endregion

                #region IsTrain
                // Runs only when the reader carries both IsTrain and Type, which AddSpecialColumn
                // appends. If either is missing, the row gets neither a Train flag nor an Offline
                // flag.
                if (DataClassAssetItem.GetIndexColumnName("IsTrain", _ColumnPosition) != -1
                    && DataClassAssetItem.GetIndexColumnName("Type", _ColumnPosition) != -1)
                {
                    ColumnValue = _Reader.GetValue(DataClassAssetItem.GetIndexColumnName("IsTrain", _ColumnPosition)).ToString().Trim();

                    // Type and IsTrain are compared as text. The Train flag is set only for an XT
                    // item whose IsTrain reads True.
                    if (_Reader.GetValue(DataClassAssetItem.GetIndexColumnName("Type", _ColumnPosition)).ToString() == ((int)CIPRemoteConstants.AssetItemType.XT).ToString())
                    {
                        if (ColumnValue == true.ToString())
                        {
                            data.SetStatus(RowType.Train, true);
                        }
                    }

                    // The Offline flag is set or cleared explicitly, so it always matches the
                    // Online value read at the top of the method.
                    if (AssetOnlineStatus == CIPRemoteConstants.OnlineStatus.Offline)
                    {
                        data.SetStatus(RowType.Offline, true);
                    }
                    else
                    {
                        data.SetStatus(RowType.Offline, false);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure not handled in a case lands here, and the caller receives null for
                // the whole row.
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
                data = null;
            }
            return data;
        }

        /// <summary>
        /// Fonction permettant d'ajouter des clauses à notre request.
        /// </summary>
        /// <param name="_Request">La requète initial.</param>
        /// <param name="_ListFrom">La liste des tables associées à cette requète.</param>
        /// <param name="_ListWhere">La liste des clauses Where associées à cette requête.</param>
        /// <returns>Retourne une chaine de caractère correspondant à la requête modifiée.</returns>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            string requete = _Request;

            try
            {
                // Each check looks for the qualified name in the request text and appends it only
                // when absent. For example, "SELECT AssetItem.ID" becomes "SELECT AssetItem.ID,
                // AssetItem.VideoFormat , AssetItem.IsTrain , AssetItem.Type , AssetItem.Online ".
                if (!_Request.Contains(this.m_maintTableName + ".VideoFormat"))
                {
                    requete = requete + ", " + this.m_maintTableName + ".VideoFormat ";
                }

                if (!_Request.Contains(this.m_maintTableName + ".IsTrain"))
                {
                    requete = requete + ", " + this.m_maintTableName + ".IsTrain ";
                }

                if (!_Request.Contains(this.m_maintTableName + ".Type"))
                {
                    requete = requete + ", " + this.m_maintTableName + ".Type ";
                }

                // This check looks for the bare word Online anywhere in the request, not the
                // qualified name. Any occurrence of it stops AssetItem.Online from being added.
                if (!_Request.Contains("Online"))
                {
                    requete += ", AssetItem.Online ";
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
            }

            return requete;
        }

        /// <summary>
        /// Retourne le bitmap associé au nom de colonne (Contient les actions vers les bases de données).
        /// </summary>
        /// <param name="_Reader">Le datareader</param>
        /// <param name="_ColumnName">Le nom de la colonne.</param>
        /// <param name="_isDefaultThumbnail">Si un thumbnail doit être mis par défaut s'il est introuvable.</param>
        /// <param name="_ColumnPosition">La liste des colonnes.</param>
        /// <returns>Le Bitmap.</returns>
        protected Bitmap GetThumbnail(SqlDataReader _Reader, string _ColumnName, bool _isDefaultThumbnail, byte _VideoFormat, Dictionary<string, int> _ColumnPosition)
        {
            // Reads an image path from the named column, loads it, and returns a new bitmap that
            // the caller owns. In Thumbnail mode it composes a square card with the name, LSM key,
            // icons and timecodes. In other modes it returns a copy at the source's size. The
            // source image, font, brush and Graphics are released in the finally block.
            Bitmap bitmap = null;
            Graphics graphics = null;
            Bitmap thumb = null;
            Font drawFont = null;
            SolidBrush clearBrush = null;

            try
            {
                #region Get Thumbnail
                //Récupération du path du thumbnail si il existe:
                string path = _Reader.GetValue(DataClassAssetItem.GetIndexColumnName(_ColumnName, _ColumnPosition)).ToString();

                //Chargement du bitmap qui nous intéresse:
                if (path != "" && Ping.FileExist(path))
                {
                    try
                    {
                        // A real image was loaded, so the flag is cleared. The picture is then
                        // drawn over a black box instead of a transparent one.
                        thumb = new Bitmap(path);
                        _isDefaultThumbnail = false;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(DataClassBase.m_LogType, ex);
                        // A file that exists but cannot be loaded is logged and replaced with the
                        // placeholder. The flag keeps the value the caller passed.
                        thumb = new Bitmap(IpdImages.ipdImage.imageList128x98.Images[0]);
                    }
                }
                else
                {
                    // With no usable path, the placeholder is used only when the caller asked for
                    // it; otherwise thumb stays null.
                    if (_isDefaultThumbnail)
                        thumb = new Bitmap(IpdImages.ipdImage.imageList128x98.Images[0]);
                }
                #endregion

                if (m_DisplayMode == CIPRemoteConstants.PluginDisplayMode.Thumbnail)
                {
                    // Thumbnail mode always draws on a square 32-bit ARGB canvas of the shared
                    // cell size, so every card has the same dimensions.
                    bitmap = new Bitmap(s_thumbSize, s_thumbSize, PixelFormat.Format32bppArgb);
                }
                else
                {
                    if (thumb == null)
                    {
                        // Outside Thumbnail mode, no source means no image. The finally block
                        // still runs and releases anything created so far.
                        return null;
                    }

                    bitmap = new Bitmap(thumb.Width, thumb.Height, PixelFormat.Format32bppArgb);
                }

                graphics = Graphics.FromImage(bitmap);

                clearBrush = new SolidBrush(Color.FromArgb(0, 0, 0, 0));
                // The fill uses a fully transparent colour over the source's dimensions, so
                // unpainted areas stay see-through.
                graphics.FillRectangle(clearBrush, new Rectangle(0, 0, thumb.Width, thumb.Height));

                if (m_DisplayMode == CIPRemoteConstants.PluginDisplayMode.Thumbnail)
                {
                    // The image box is centred horizontally and sits one third of the spare height
                    // from the top. For example, a cell 40 wider and 30 taller than the image
                    // gives 20 on each side and 10 above.
                    float offsetEmptyX = (s_thumbSize - s_imageSizeX) / 2;
                    float offsetEmptyY = (s_thumbSize - s_imageSizeY) / 3;

                    string TmpName = _Reader.GetValue(DataClassAssetItem.GetIndexColumnName("Name", _ColumnPosition)).ToString();

                    // A blank name is replaced with the NO_NAME resource text in angle brackets.
                    TmpName = TmpName.Trim().Length < 1 ? "<" + JallaDex.JallaDex.RsxMgr.GetString("NO_NAME") + ">" : TmpName;

                    string TmpDisplayLSMKey = _Reader.GetValue(DataClassBase.GetIndexColumnName("DisplayLsmKey", _ColumnPosition)).ToString();
                    TmpDisplayLSMKey = TmpDisplayLSMKey.Trim();

                    string TmpInterestLevel = _Reader.GetValue(DataClassBase.GetIndexColumnName("InterestLevel", _ColumnPosition)).ToString();

                    // On recupere le type de fill / key
                    string TmpFillKey = _Reader.GetValue(DataClassBase.GetIndexColumnName("FillAndKeyType", _ColumnPosition)).ToString();

                    // The fill and key code becomes a short tag: 0 gives /N, 1 gives /F and 2
                    // gives /K. Only /F and /K draw an icon below.
                    if (TmpFillKey.Trim() == "0")
                    {
                        TmpFillKey = "/N";
                    }
                    else if (TmpFillKey.Trim() == "1")
                    {
                        TmpFillKey = "/F";
                    }
                    else if (TmpFillKey.Trim() == "2")
                    {
                        TmpFillKey = "/K";
                    }

                    #region TCIN
                    string TmpTCIn;
                    TimeCode tmpTimecode;

                    try
                    {
                        // A stored TCIn that is null or fails to convert is caught, and the
                        // NO_TCIN text in angle brackets is shown instead.
                        tmpTimecode = new TimeCode();
                        tmpTimecode.FromDB(System.Convert.ToUInt64(
                                                _Reader.GetValue(DataClassBase.GetIndexColumnName("TCIn", _ColumnPosition))
                                                )
                                            );

                        TmpTCIn = tmpTimecode.ToString();

                        TmpTCIn = TmpTCIn.Trim().Length < 1 ? "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_TCIN") + ">" : TmpTCIn;
                    }
                    catch
                    {
                        TmpTCIn = "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_TCIN") + ">";
                    }
                    #endregion

                    #region TCDuration
                    string TmpTCDuration;
                    
                    try
                    {
                        tmpTimecode = new TimeCode();
                        // The duration is an IRQ count, loaded with SetIRQ like the grid's
                        // duration columns; a failure shows the NO_DURATION text.
                        tmpTimecode.SetIRQ(System.Convert.ToUInt32(
                                                _Reader.GetValue(DataClassBase.GetIndexColumnName("TCDuration", _ColumnPosition))
                                                )
                                            );

                        TmpTCDuration = tmpTimecode.ToString();

                        TmpTCDuration = TmpTCDuration.Trim().Length < 1 ? "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_DURATION") + ">" : TmpTCDuration;
                    }
                    catch
                    {
                        TmpTCDuration = "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_DURATION") + ">";
                    }
                    #endregion

                    // Calcul de la position par rapport a la hauteur maximal.
                    float ratio = (float)thumb.Width / (float)thumb.Height;
                    // The image is scaled to the box width and its height follows the aspect
                    // ratio. For example, a 1920x1080 source in a 128-wide box gives a height of
                    // 72. If the box is 96 high, the offset of 12 centres it. A source with a
                    // taller ratio gets no offset and is drawn at its full scaled height.
                    int nHeight = (int)(s_imageSizeX / ratio);
                    int offset = 0;
                    if (nHeight < s_imageSizeY)
                    {
                        offset = (s_imageSizeY - nHeight) / 2;
                    }

                    // The placeholder sits on a transparent box, while a real picture is
                    // letterboxed on black.
                    if (_isDefaultThumbnail)
                    {
                        graphics.FillRectangle(clearBrush,
                                        new Rectangle((int)offsetEmptyX, (int)offsetEmptyY + 2, s_imageSizeX, s_imageSizeY));
                    }
                    else
                    {
                        graphics.FillRectangle(Brushes.Black,
                                        new Rectangle((int)offsetEmptyX, (int)offsetEmptyY + 2, s_imageSizeX, s_imageSizeY));
                    }

                    graphics.DrawImage(thumb,
                                    new RectangleF(offsetEmptyX, offsetEmptyY + offset + 2, s_imageSizeX, nHeight));

                    // Created once per call and disposed in the finally block. All text on the
                    // card shares this font and the static blue brush.
                    drawFont = new Font("Arial", 8, FontStyle.Bold);

                    // The name goes at the top of the card, the LSM key just below the image, and
                    // the TCIn and duration 16 pixels lower, side by side.
                    graphics.DrawString(TmpName, drawFont,
                                    m_DrawBrush,
                                    new RectangleF(offsetEmptyX, 3,
                                                    s_thumbSize - 16, s_thumbSize - 16));

                    graphics.DrawString(TmpDisplayLSMKey, drawFont,
                                    m_DrawBrush,
                                    new RectangleF(offsetEmptyX, offsetEmptyY + s_imageSizeY + 2,
                                                    s_thumbSize - 16, s_thumbSize - 16));

                    if (TmpFillKey == "/F")
                    {
                        // The 22-pixel fill or key icon sits just left of the image's horizontal
                        // centre, on the line below the image.
                        graphics.DrawImage(m_icoFill,
                                        new RectangleF(s_imageSizeX / 2 + offsetEmptyX - 24, offsetEmptyY + s_imageSizeY, 22, 22));
                    }
                    else if (TmpFillKey == "/K")
                    {
                        graphics.DrawImage(m_icoKey,
                                        new RectangleF(s_imageSizeX / 2 + offsetEmptyX - 24, offsetEmptyY + s_imageSizeY, 22, 22));
                    }

                    if (TmpInterestLevel.Trim() == "1")
                    {
                        // The interest level icon is drawn 22 pixels wide, flush with the right
                        // edge of the image box. Levels other than 1, 2 or 3 draw nothing.
                        graphics.DrawImage(m_icoLevelUn1,
                                         new RectangleF(s_thumbSize - offsetEmptyX - 22, offsetEmptyY + s_imageSizeY, 22, 22));
                    }
                    else if (TmpInterestLevel.Trim() == "2")
                    {
                        graphics.DrawImage(m_icoLevelUn2,
                                        new RectangleF(s_thumbSize - offsetEmptyX - 22, offsetEmptyY + s_imageSizeY, 22, 22));
                    }
                    else if (TmpInterestLevel.Trim() == "3")
                    {
                        graphics.DrawImage(m_icoLevelUn3,
                                        new RectangleF(s_thumbSize - offsetEmptyX - 22, offsetEmptyY + s_imageSizeY, 22, 22));
                    }

                    graphics.DrawString(TmpTCIn, drawFont,
                                m_DrawBrush,
                                new RectangleF(offsetEmptyX, offsetEmptyY + s_imageSizeY + 16,
                                                s_thumbSize - 16, s_thumbSize - 16));

                    graphics.DrawString(TmpTCDuration, drawFont,
                                m_DrawBrush,
                                new RectangleF(s_imageSizeX / 2 + offsetEmptyX + 12, offsetEmptyY + s_imageSizeY + 16,
                                                s_thumbSize - 16, s_thumbSize - 16));
                }
                else
                {
                    // Outside Thumbnail mode the source is copied at its own size onto the
                    // transparent canvas.
                    if (thumb != null)
                    {
                        // Dessin du fond de transparence des bitmaps
                        graphics.DrawImage(thumb, 0, 0, thumb.Width, thumb.Height);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any drawing failure is logged and null is returned. The partly drawn bitmap is
                // not released here.
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
                bitmap = null;
            }
            finally
            {
                // On s'assure que les ressources graphiques seront libérées.
                if (graphics != null)
                {
                    graphics.Dispose();
                    graphics = null;
                }
                if (drawFont != null)
                {
                    drawFont.Dispose();
                    drawFont = null;
                }
                if (clearBrush != null)
                {
                    clearBrush.Dispose();
                    clearBrush = null;
                }
                // The returned bitmap is a separate object, so the loaded source can be disposed.
                // The shared icons drawn onto the card are not touched.
                if (thumb != null)
                {
                    thumb.Dispose();
                    thumb = null;
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Retourne le bitmap associé au nom de colonne (Contient les actions vers les bases de données).
        /// </summary>
        /// <param name="_Reader">Le datareader</param>
        /// <param name="_ColumnName">Le nom de la colonne.</param>
        /// <param name="_isDefaultThumbnail">Si un thumbnail doit être mis par défaut s'il est introuvable.</param>
        /// <param name="_ColumnPosition">La liste des colonnes.</param>
        /// <returns>Le Bitmap.</returns>
        protected Bitmap GetThumbnailOLD(SqlDataReader _Reader, string _ColumnName, bool _isDefaultThumbnail, byte _VideoFormat, Dictionary<string, int> _ColumnPosition)
        {
            // Builds the same kind of card as GetThumbnail. The canvas is always s_thumbSize
            // square and the image is stretched to the full box with no aspect correction. The
            // timecodes sit 20 pixels below the image, and the duration uses ToString(false, true,
            // true).
            Bitmap bitmap = null;
            Graphics graphics = null;
            Bitmap thumb = null;

            try
            {
                #region bitmap init et get Thumbnail
                // The square canvas and its Graphics are created before the path is read, so even
                // a row with no image returns a transparent square.
                bitmap = new Bitmap(s_thumbSize, s_thumbSize, PixelFormat.Format32bppArgb);
                
                graphics = Graphics.FromImage(bitmap);

                graphics.FillRectangle(new SolidBrush(Color.FromArgb(0, 0, 0, 0)), new Rectangle(0, 0, s_thumbSize, s_thumbSize));
                //Récupération du path du thumbnail si il existe:
                string path = _Reader.GetValue(DataClassAssetItem.GetIndexColumnName(_ColumnName, _ColumnPosition)).ToString();

                //Chargement du bitmap qui nous intéresse:
                if (path != "" && Ping.FileExist(path))
                {
                    try
                    {
                        thumb = new Bitmap(path);
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                        thumb = new Bitmap(IpdImages.ipdImage.imageList128x98.Images[0]);
                    }
                }
                else if (_isDefaultThumbnail)
                {
                    // With no usable path and no default requested, thumb stays null, and outside
                    // Thumbnail mode nothing is drawn on the canvas.
                    thumb = new Bitmap(IpdImages.ipdImage.imageList128x98.Images[0]);
                }
                #endregion

                #region Dessin du bitmap
                if (m_DisplayMode == CIPRemoteConstants.PluginDisplayMode.Thumbnail)
                {
                    float offsetEmptyX = (s_thumbSize - s_imageSizeX) / 2;
                    float offsetEmptyY = (s_thumbSize - s_imageSizeY) / 3;

                    string TmpName = _Reader.GetValue(DataClassAssetItem.GetIndexColumnName("Name", _ColumnPosition)).ToString();

                    TmpName = TmpName.Trim().Length < 1 ? "<" + JallaDex.JallaDex.RsxMgr.GetString("NO_NAME") + ">" : TmpName;

                    string TmpDisplayLSMKey = _Reader.GetValue(DataClassAssetItem.GetIndexColumnName("DisplayLsmKey", _ColumnPosition)).ToString();

                    TmpDisplayLSMKey = TmpDisplayLSMKey.Trim();


                    string TmpInterestLevel = _Reader.GetValue(DataClassAssetItem.GetIndexColumnName("InterestLevel", _ColumnPosition)).ToString();

                    string TmpFillKey = _Reader.GetValue(DataClassAssetItem.GetIndexColumnName("FillAndKeyType", _ColumnPosition)).ToString();

                    if (TmpFillKey.Trim() == "0")
                    {
                        TmpFillKey = "/N";
                    }
                    else if (TmpFillKey.Trim() == "1")
                    {
                        TmpFillKey = "/F";
                    }
                    else if (TmpFillKey.Trim() == "2")
                    {
                        TmpFillKey = "/K";
                    }

                    string TmpTCIn;
                    TimeCode tmpTimecode;

                    #region TCIN
                    try
                    {
                        tmpTimecode = new TimeCode();
                        tmpTimecode.FromDB(System.Convert.ToUInt64(
                                                _Reader.GetValue(DataClassAssetItem.GetIndexColumnName("TCIn", _ColumnPosition))
                                                )
                                            );

                        TmpTCIn = tmpTimecode.ToString();

                        TmpTCIn = TmpTCIn.Trim().Length < 1 ? "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_TCIN") + ">" : TmpTCIn;
                    }
                    catch
                    {
                        TmpTCIn = "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_TCIN") + ">";
                    }
                    #endregion

                    string TmpTCDuration;

                    #region TCDuration
                    try
                    {
                        tmpTimecode = new TimeCode();
                        tmpTimecode.SetIRQ(System.Convert.ToUInt32(
                                                _Reader.GetValue(DataClassAssetItem.GetIndexColumnName("TCDuration", _ColumnPosition))
                                                )
                                            );

                        TmpTCDuration = tmpTimecode.ToString(false, true, true);

                        TmpTCDuration = TmpTCDuration.Trim().Length < 1 ? "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_DURATION") + ">" : TmpTCDuration;
                    }
                    catch
                    {
                        TmpTCDuration = "<" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_NO_DURATION") + ">";
                    }
                    #endregion

                    // The source is drawn into the full image box, so a picture whose ratio
                    // differs from the box is stretched.
                    graphics.DrawImage(thumb,
                                        new RectangleF(offsetEmptyX, offsetEmptyY, s_imageSizeX, s_imageSizeY));

                    graphics.DrawString(TmpName, new Font("Arial", 8, FontStyle.Bold),
                                    m_DrawBrush,
                                    new RectangleF(offsetEmptyX, 3,
                                                    s_thumbSize - 16, s_thumbSize - 16));

                    graphics.DrawString(TmpDisplayLSMKey, new Font("Arial", 8, FontStyle.Bold),
                                    m_DrawBrush,
                                    new RectangleF(offsetEmptyX, offsetEmptyY + s_imageSizeY + 2,
                                                    s_thumbSize - 16, s_thumbSize - 16));

                    if (TmpFillKey == "/F")
                    {
                        graphics.DrawImage(m_icoFill,
                                        new RectangleF(s_imageSizeX / 2 + offsetEmptyX - 24, offsetEmptyY + s_imageSizeY, 22, 22));
                    }
                    else if (TmpFillKey == "/K")
                    {
                        graphics.DrawImage(m_icoKey,
                                        new RectangleF(s_imageSizeX / 2 + offsetEmptyX - 24, offsetEmptyY + s_imageSizeY, 22, 22));
                    }

                    if (TmpInterestLevel.Trim() == "1")
                    {
                        graphics.DrawImage(m_icoLevelUn1,
                                         new RectangleF(s_thumbSize - offsetEmptyX - 22, offsetEmptyY + s_imageSizeY, 22, 22));
                    }
                    else if (TmpInterestLevel.Trim() == "2")
                    {
                        graphics.DrawImage(m_icoLevelUn2,
                                        new RectangleF(s_thumbSize - offsetEmptyX - 22, offsetEmptyY + s_imageSizeY, 22, 22));
                    }
                    else if (TmpInterestLevel.Trim() == "3")
                    {
                        graphics.DrawImage(m_icoLevelUn3,
                                        new RectangleF(s_thumbSize - offsetEmptyX - 22, offsetEmptyY + s_imageSizeY, 22, 22));
                    }
                    
                    graphics.DrawString(TmpTCIn, new Font("Arial", 8, FontStyle.Bold),
                                m_DrawBrush,
                                new RectangleF(offsetEmptyX, offsetEmptyY + s_imageSizeY + 20,
                                                s_thumbSize - 16, s_thumbSize - 16));

                    graphics.DrawString(TmpTCDuration, new Font("Arial", 8, FontStyle.Bold),
                                m_DrawBrush,
                                new RectangleF(s_imageSizeX / 2 + offsetEmptyX + 12, offsetEmptyY + s_imageSizeY + 20,
                                                s_thumbSize - 16, s_thumbSize - 16));

                }
                else if (thumb != null)
                {
                    // Dessin du fond de transparence des bitmaps
                    graphics.DrawImage(thumb, 0, 0, s_thumbSize, s_thumbSize);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // On any failure the bitmap is dropped and null is returned. The finally block
                // then releases the Graphics and the loaded source.
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
                bitmap = null;
            }
            finally
            {
                // On s'assure que les ressources graphiques seront libérées.
                if (graphics != null)
                {
                    graphics.Dispose();
                    graphics = null;
                }
                if (thumb != null)
                {
                    thumb.Dispose();
                    thumb = null;
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Retourne la liste des fils associé a cette donnée.
        /// </summary>
        /// <param name="_Id">L'identifiant de l'objet.</param>
        /// <param name="_SonListColumn">La ListColumn qui contient la liste des colonnes des fils.</param>
        /// <returns>Retourne un tableau d'entier qui contient la liste des identifiant des objets associés.</returns>
        public override int[] GetListSon(int _Id, ListColumn _SonListColumn)
        {
            // Asset items report no children: callers get null, not an empty array.
            return null;
        }

        /// <summary>
        /// Retourne le GridElementType associé à la class.
        /// </summary>
        /// <param name="_id">l'id de l'objet pour lequel on souhaite recuperer le GridElementType.</param>
        /// <returns>le type de l'element.</returns>
        public override CIPRemoteConstants.GridElementType GetTypeSon(int _id)
        {
            // There is no child element type, so NoType is returned for every id.
            return CIPRemoteConstants.GridElementType.NoType;
        }

        #region Variables
        /// <summary>
        /// A shared system brush used for all thumbnail text. It comes from Brushes, so it must not
        /// be disposed.
        /// </summary>
        private static Brush m_DrawBrush = Brushes.MidnightBlue;
        #endregion
    }
}
