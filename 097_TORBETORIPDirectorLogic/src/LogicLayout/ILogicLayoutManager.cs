/*
 * Declares the internal contract for layout handling: queries that return layouts, layout forms,
 * toolbars and toolbar items wrapped in ReturnCodeGeneric results, save and delete calls that
 * return a plain ReturnCode, shortcut-toolbar edits, a permission query, and factories that return
 * check objects for save, delete, import and export actions. It extends ILogicMngtActionBase, so
 * any implementer also carries that base contract. Two enums follow: a flag set of layout actions
 * taken by CanI and a right type taken by GetAllLayouts.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLayout
{
    internal interface ILogicLayoutManager : ILogicMngtActionBase
    {
        ReturnCodeGeneric<List<ILogicLayout>> GetAllLayouts(LogicLayoutRightType _type);

        ReturnCodeGeneric<ILogicLayout> GetCurrentLayout();

        ReturnCodeGeneric<ILogicLayout> GetAutoSaveLayout();

        void SetAutoSaveLayoutID(int _autoSaveLayoutID);

        ReturnCodeGeneric<List<ILogicLayoutForm>> GetLayoutData(ILogicLayout _layout);

        ReturnCodeGeneric<ILogicLayout> GetLayoutByName(string _layoutName);

        /// <summary>
        /// Gets the layout configuration by id.
        /// </summary>
        /// <param name="_id">The layout id.</param>
        ReturnCodeGeneric<ILogicLayout> GetLayoutById(int _id);

        ReturnCodeGeneric<List<ILogicToolBar>> GetToolBarList();

        ReturnCodeGeneric<List<ILogicToolBarItem>> GetToolBarItemList(int _toolbarId);

        ReturnCode SaveLayout(ILogicLayout _layout);

        ReturnCode DeleteLayout(ILogicLayout _layout);

        /// <summary>
        /// Takes one action value plus any number of layout ids through params, so a caller may
        /// pass none, one or several ids; the answer is a bool inside ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<bool> CanI(LogicLAYOUTAction _Action, params int[] _layoutIds);
        ReturnCodeGeneric<int> AddShortcutLayoutToolbar(string _name);
        ReturnCodeGeneric<int> AddShortcutLayoutToolbarItem(int _currentToolBarId, int _layoutId);
        ReturnCode DeleteShortcutLayoutToolbarItem(int _id);
        ReturnCode RenameShortcutLayoutToolbarItem(int _id, string _newName);

        ReturnCodeGeneric<ILogicSaveLayoutCheck> CreateSaveLayoutAction(ILogicLayout _layout);

        ReturnCodeGeneric<ILogicDeleteLayoutCheck> CreateDeleteLayoutAction(ILogicLayout _layout);

        ReturnCodeGeneric<ILogicImportLayoutCheck> CreateImportLayoutAction(string _filename, bool _checkDuplicateName);

        ReturnCodeGeneric<ILogicExportLayoutCheck> CreateExportLayoutAction(List<ILogicLayout> _layouts);
    }

    /// <summary>
    /// Each member is a separate bit, so values can be combined with |; for example CREATE_LAYOUT |
    /// DELETE_LAYOUT is 0x05.
    /// </summary>
    [Flags]
    internal enum LogicLAYOUTAction
    {
        CREATE_LAYOUT = 0x01,
        MODIFY_LAYOUT = 0x02,
        DELETE_LAYOUT = 0x04,
        COPY_LAYOUT = 0x08,
        PUBLISH_LAYOUT = 0x10,
        VIEW_LAYOUT = 0x20,
    }

    internal enum LogicLayoutRightType
    {
        Delete,
        Publish,
        Visibility
    }
}
