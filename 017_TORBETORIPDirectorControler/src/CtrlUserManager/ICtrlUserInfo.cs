/*
 * Defines the view contract for editing one user's rights. It holds a CurrentUser, commands to add
 * and remove groups, and a long flat set of boolean flags. Many flags are grouped by object kind
 * and action, with All, Group, User and None variants, and there are limit switches whose values
 * are carried as text. Each flag is a separate property for binding, and the interface says
 * nothing about how the variants of one action relate, so any such rule lives in the implementing
 * class. Init and LabelDoubleClick are its only methods.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlUserManager
{
    /// <summary>
    /// It has no access modifier, so, like every interface in this namespace shown here, it is
    /// internal to the assembly.
    /// </summary>
    interface ICtrlUserInfo : ICtrlLogicActionView
    {
        ICommand AddGroupCommand { get; }
        ICommand RemoveGroupCommand { get; }
        ICommand ClearSelectionCommand { get; }

        /// <summary>
        /// CurrentUser is the only ICtrlUser member here, and it can be replaced through its
        /// setter.
        /// </summary>
        ICtrlUser CurrentUser { get; set; }

        /// <summary>
        /// Enabled has only a getter while ReadOnly is settable; how the two relate is left to the
        /// implementation.
        /// </summary>
        bool Enabled { get; }
        bool ReadOnly { get; set; }
        /// <summary>
        /// Ingest, recorder and player rights use All, None and Selection variants instead of the
        /// Group and User scopes used further down; players add a UseLocal variant.
        /// </summary>
        bool IngestControlAll { set; get; }
        bool IngestControlNone { set; get; }
        bool IngestControlSelection { set; get; }
        /// <summary>
        /// CanDeleteFile and CanViewMediaManager are single flags with no scope variants.
        /// </summary>
        bool CanDeleteFile { set; get; }
        bool CanViewMediaManager { set; get; }
        bool RecordersControlAll { set; get; }
        bool RecordersControlNone { set; get; }
        bool RecordersControlSelection { set; get; }
        bool RecordersVisibilityAll { set; get; }
        bool RecordersVisibilityNone { set; get; }
        bool RecordersVisibilitySelection { set; get; }
        bool PlayersControlAll { set; get; }
        bool PlayersControlNone { set; get; }
        bool PlayersControlSelection { set; get; }
        bool PlayersControlUseLocal { set; get; }

        bool PlayersVisibilityAll { set; get; }
        bool PlayersVisibilityNone { set; get; }
        bool PlayersVisibilitySelection { set; get; }
        bool PlayersVisibilityUseLocal { set; get; }
        /// <summary>
        /// For clips, Create, Copy, SendTo and ForceDelete are single flags, while Modify, Delete,
        /// Move, Publish and View each come in All, Group, User and None forms.
        /// </summary>
        bool ClipCreate { set; get; }
        bool ClipCopy { set; get; }
        bool ClipSendTo { set; get; }
        bool ClipModifyAll { set; get; }
        bool ClipModifyGroup { set; get; }
        bool ClipModifyUser { set; get; }
        bool ClipModifyNone { set; get; }
        bool ClipDeleteAll { set; get; }
        bool ClipDeleteGroup { set; get; }
        bool ClipDeleteUser { set; get; }
        bool ClipDeleteNone { set; get; }
        bool ClipForceDelete { set; get; }
        bool ClipMoveAll { set; get; }
        bool ClipMoveGroup { set; get; }
        bool ClipMoveUser { set; get; }
        bool ClipMoveNone { set; get; }
        bool ClipPublishAll { set; get; }
        bool ClipPublishGroup { set; get; }
        bool ClipPublishUser { set; get; }
        bool ClipPublishNone { set; get; }
        bool ClipViewAll { set; get; }
        bool ClipViewGroup { set; get; }
        bool ClipViewUser { set; get; }
        bool ClipViewNone { set; get; }

        /// <summary>
        /// Bins have Create plus four-scope Modify, Delete, Publish and View, with no Move.
        /// </summary>
        bool BinCreate { set; get; }

        bool BinModifyAll { set; get; }
        bool BinModifyGroup { set; get; }
        bool BinModifyUser { set; get; }
        bool BinModifyNone { set; get; }

        bool BinDeleteAll { set; get; }
        bool BinDeleteGroup { set; get; }
        bool BinDeleteUser { set; get; }
        bool BinDeleteNone { set; get; }

        bool BinPublishAll { set; get; }
        bool BinPublishGroup { set; get; }
        bool BinPublishUser { set; get; }
        bool BinPublishNone { set; get; }

        bool BinViewAll { set; get; }
        bool BinViewGroup { set; get; }
        bool BinViewUser { set; get; }
        bool BinViewNone { set; get; }
        /// <summary>
        /// The two ABRoll flags have no scope variants.
        /// </summary>
        bool ABRollConfigCh { set; get; }
        bool ABRollControlCh { set; get; }
        /// <summary>
        /// TL follows the bin pattern: Create plus four-scope Modify, Delete, Publish and View.
        /// </summary>
        bool TLCreate { set; get; }

        bool TLModifyAll { set; get; }
        bool TLModifyGroup { set; get; }
        bool TLModifyUser { set; get; }
        bool TLModifyNone { set; get; }

        bool TLDeleteAll { set; get; }
        bool TLDeleteGroup { set; get; }
        bool TLDeleteUser { set; get; }
        bool TLDeleteNone { set; get; }

        bool TLPublishAll { set; get; }
        bool TLPublishGroup { set; get; }
        bool TLPublishUser { set; get; }
        bool TLPublishNone { set; get; }

        bool TLViewAll { set; get; }
        bool TLViewGroup { set; get; }
        bool TLViewUser { set; get; }
        bool TLViewNone { set; get; }

        /// <summary>
        /// PL adds Import and EndCue as single flags and, beyond the bin pattern, four-scope Move
        /// and Export.
        /// </summary>
        bool PLCreate { set; get; }
        bool PLImport { set; get; }
        bool PLEndCue { set; get; }

        bool PLModifyAll { set; get; }
        bool PLModifyGroup { set; get; }
        bool PLModifyUser { set; get; }
        bool PLModifyNone { set; get; }

        bool PLDeleteAll { set; get; }
        bool PLDeleteGroup { set; get; }
        bool PLDeleteUser { set; get; }
        bool PLDeleteNone { set; get; }

        bool PLMoveAll { set; get; }
        bool PLMoveGroup { set; get; }
        bool PLMoveUser { set; get; }
        bool PLMoveNone { set; get; }

        bool PLPublishAll { set; get; }
        bool PLPublishGroup { set; get; }
        bool PLPublishUser { set; get; }
        bool PLPublishNone { set; get; }

        bool PLViewAll { set; get; }
        bool PLViewGroup { set; get; }
        bool PLViewUser { set; get; }
        bool PLViewNone { set; get; }

        bool PLExportAll { set; get; }
        bool PLExportGroup { set; get; }
        bool PLExportUser { set; get; }
        bool PLExportNone { set; get; }

        /// <summary>
        /// LS has Create, Import and Export as single flags; unlike PL, its Export has no scoped
        /// forms.
        /// </summary>
        bool LSCreate { set; get; }
        bool LSImport { set; get; }
        bool LSExport { set; get; }

        bool LSModifyAll { set; get; }
        bool LSModifyGroup { set; get; }
        bool LSModifyUser { set; get; }
        bool LSModifyNone { set; get; }

        bool LSDeleteAll { set; get; }
        bool LSDeleteGroup { set; get; }
        bool LSDeleteUser { set; get; }
        bool LSDeleteNone { set; get; }

        bool LSPublishAll { set; get; }
        bool LSPublishGroup { set; get; }
        bool LSPublishUser { set; get; }
        bool LSPublishNone { set; get; }

        bool LSViewAll { set; get; }
        bool LSViewGroup { set; get; }
        bool LSViewUser { set; get; }
        bool LSViewNone { set; get; }

        /// <summary>
        /// Log rights cover only Create plus four-scope Modify and Delete.
        /// </summary>
        bool LogCreate { set; get; }
        bool LogModifyAll { set; get; }
        bool LogModifyGroup { set; get; }
        bool LogModifyUser { set; get; }
        bool LogModifyNone { set; get; }

        bool LogDeleteAll { set; get; }
        bool LogDeleteGroup { set; get; }
        bool LogDeleteUser { set; get; }
        bool LogDeleteNone { set; get; }

        /// <summary>
        /// The Kwd flags are all single, with no scope variants.
        /// </summary>
        bool KwdCreate { set; get; }
        bool KwdModify { set; get; }
        bool KwdDelete { set; get; }
        bool KwdExport { set; get; }

        /// <summary>
        /// KG is the fullest set: Create and Import plus four-scope Modify, Delete, Export, Publish
        /// and View. KT below repeats the same shape.
        /// </summary>
        bool KGCreate { set; get; }
        bool KGImport { set; get; }
        bool KGModifyAll { set; get; }
        bool KGModifyGroup { set; get; }
        bool KGModifyUser { set; get; }
        bool KGModifyNone { set; get; }
        bool KGDeleteAll { set; get; }
        bool KGDeleteGroup { set; get; }
        bool KGDeleteUser { set; get; }
        bool KGDeleteNone { set; get; }
        bool KGExportAll { set; get; }
        bool KGExportGroup { set; get; }
        bool KGExportUser { set; get; }
        bool KGExportNone { set; get; }
        bool KGPublishAll { set; get; }
        bool KGPublishGroup { set; get; }
        bool KGPublishUser { set; get; }
        bool KGPublishNone { set; get; }
        bool KGViewAll { set; get; }
        bool KGViewGroup { set; get; }
        bool KGViewUser { set; get; }
        bool KGViewNone { set; get; }

        bool KTCreate { set; get; }
        bool KTImport { set; get; }

        bool KTModifyAll { set; get; }
        bool KTModifyGroup { set; get; }
        bool KTModifyUser { set; get; }
        bool KTModifyNone { set; get; }

        bool KTDeleteAll { set; get; }
        bool KTDeleteGroup { set; get; }
        bool KTDeleteUser { set; get; }
        bool KTDeleteNone { set; get; }

        bool KTExportAll { set; get; }
        bool KTExportGroup { set; get; }
        bool KTExportUser { set; get; }
        bool KTExportNone { set; get; }

        bool KTPublishAll { set; get; }
        bool KTPublishGroup { set; get; }
        bool KTPublishUser { set; get; }
        bool KTPublishNone { set; get; }

        bool KTViewAll { set; get; }
        bool KTViewGroup { set; get; }
        bool KTViewUser { set; get; }
        bool KTViewNone { set; get; }

        /// <summary>
        /// Targets have Create plus four-scope Delete and View only.
        /// </summary>
        bool TargetCreate { set; get; }

        bool TargetDeleteAll { set; get; }
        bool TargetDeleteGroup { set; get; }
        bool TargetDeleteUser { set; get; }
        bool TargetDeleteNone { set; get; }

        bool TargetViewAll { set; get; }
        bool TargetViewGroup { set; get; }
        bool TargetViewUser { set; get; }
        bool TargetViewNone { set; get; }

        /// <summary>
        /// Restore view has only Group, All and None, with no User variant.
        /// </summary>
        bool RestoreViewGroup { set; get; }
        bool RestoreViewAll { set; get; }
        bool RestoreViewNone { set; get; }

        /// <summary>
        /// Layouts, and ToolBars after them, share one shape: Create and Copy plus four-scope
        /// Modify, Delete, Publish and View.
        /// </summary>
        bool LayoutsCreate { set; get; }
        bool LayoutsCopy { set; get; }

        bool LayoutsModifyAll { set; get; }
        bool LayoutsModifyGroup { set; get; }
        bool LayoutsModifyUser { set; get; }
        bool LayoutsModifyNone { set; get; }

        bool LayoutsDeleteAll { set; get; }
        bool LayoutsDeleteGroup { set; get; }
        bool LayoutsDeleteUser { set; get; }
        bool LayoutsDeleteNone { set; get; }

        bool LayoutsPublishAll { set; get; }
        bool LayoutsPublishGroup { set; get; }
        bool LayoutsPublishUser { set; get; }
        bool LayoutsPublishNone { set; get; }

        bool LayoutsViewAll { set; get; }
        bool LayoutsViewGroup { set; get; }
        bool LayoutsViewUser { set; get; }
        bool LayoutsViewNone { set; get; }

        bool ToolBarsCreate { set; get; }
        bool ToolBarsCopy { set; get; }

        bool ToolBarsModifyAll { set; get; }
        bool ToolBarsModifyGroup { set; get; }
        bool ToolBarsModifyUser { set; get; }
        bool ToolBarsModifyNone { set; get; }

        bool ToolBarsDeleteAll { set; get; }
        bool ToolBarsDeleteGroup { set; get; }
        bool ToolBarsDeleteUser { set; get; }
        bool ToolBarsDeleteNone { set; get; }

        bool ToolBarsPublishAll { set; get; }
        bool ToolBarsPublishGroup { set; get; }
        bool ToolBarsPublishUser { set; get; }
        bool ToolBarsPublishNone { set; get; }

        bool ToolBarsViewAll { set; get; }
        bool ToolBarsViewGroup { set; get; }
        bool ToolBarsViewUser { set; get; }
        bool ToolBarsViewNone { set; get; }

        /// <summary>
        /// Each Use flag pairs by name with a value below: UseSpeedLimitation with
        /// SpeedLimitationIndex, and each Max flag with the string property of the same name.
        /// </summary>
        bool UseSpeedLimitation { set; get; }
        bool UseMaxClipDuration { set; get; }
        bool UseMaxNumberClip { set; get; }
        bool UseMaxTransferDuration { set; get; }

        bool DoNotAllowGrabtoFile { set; get; }

        bool AllowRemoteControlManagerUse { set; get; }

        /// <summary>
        /// The speed limit is an index rather than a speed, and the three maximums are strings, so
        /// any parsing or range check happens outside this interface.
        /// </summary>
        int SpeedLimitationIndex { set; get; }
        string MaxClipDuration { set; get; }
        string MaxNumberClip { set; get; }
        string MaxTransferDuration { set; get; }

        /// <summary>
        /// The metadata profile rights are two single flags.
        /// </summary>
        bool MetadataManageProfile { set; get; }
        bool MetadataChooseProfile { set; get; }

        /// <summary>
        /// Bindings must use XTConfiglAll exactly as declared, next to XTConfigNone and
        /// XTConfigSelection.
        /// </summary>
        bool XTConfiglAll { set; get; }
        bool XTConfigNone { set; get; }
        bool XTConfigSelection { set; get; }
        bool EditImport { set; get; }

        /// <summary>
        /// LabelDoubleClick receives only the sender, typed as object, so any knowledge of which
        /// label was hit comes from that object.
        /// </summary>
        void LabelDoubleClick(object sender);

        /// <summary>
        /// Init takes no arguments and returns nothing; nothing in this interface fixes when it
        /// runs relative to setting CurrentUser.
        /// </summary>
        void Init();

    }
}
