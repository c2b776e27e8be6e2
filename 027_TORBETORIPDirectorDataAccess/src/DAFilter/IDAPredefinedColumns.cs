namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    // Contracts of the predefined grid columns and of the grid plugins that DAFactory creates
    // (CreateFilterIDA*Column, CreateFilterIDAPlugin*); they add nothing to their base contracts.
    interface IDACategoryColumn : IDAPredefinedColumn { }
    interface IDAGroupColumn : IDAPredefinedColumn { }
    interface IDAMetaProfileColumn : IDAPredefinedColumn { }
    interface IDAProfileColumn : IDAPredefinedColumn { }
    interface IDAStatusColumn : IDAPredefinedColumn { }
    interface IDAUserColumn : IDAPredefinedColumn { }

    interface IDAPluginAsset : IDAPluginBase { }
    interface IDAPluginAssetItem : IDAPluginBase { }
    interface IDAPluginEdit : IDAPluginBase { }
    interface IDAPluginMedia : IDAPluginBase { }
    interface IDAPluginTimeLine : IDAPluginBase { }
}
