/*
 * Declares the check and execute interfaces of six edit actions: convert playlist to edit, create,
 * delete, export, import and update. Each has no members of its own and is typed only through the
 * LogicAction base generics, with IEmpty as the key type of every check.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicConvertPlaylistToEditCheck : ILogicActionCheckBase<ILogicConvertPlaylistToEditParams, IEmpty> { }
    /// <summary>
    /// Each execute names its own action's check interface as the second type argument, so check
    /// and execute are paired by type.
    /// </summary>
    internal interface ILogicConvertPlaylistToEditExecute : ILogicActionExecuteBase<ILogicConvertPlaylistToEditParams, ILogicConvertPlaylistToEditCheck, IEmpty> { }
    internal interface ILogicCreateEditCheck : ILogicActionCheckBase<ILogicCreateEditParams, IEmpty> { }
    internal interface ILogicCreateEditExecute : ILogicActionExecuteBase<ILogicCreateEditParams, ILogicCreateEditCheck, IEmpty> { }
    internal interface ILogicDeleteEditCheck : ILogicActionCheckBase<ILogicDeleteEditParams, IEmpty> { }
    internal interface ILogicDeleteEditExecute : ILogicActionExecuteBase<ILogicDeleteEditParams, ILogicDeleteEditCheck, IEmpty> { }
    internal interface ILogicExportEditCheck : ILogicActionCheckBase<ILogicExportEditParams, IEmpty> { }
    /// <summary>
    /// Export and import form separate pairs, each bound to its own params type.
    /// </summary>
    internal interface ILogicExportEditExecute : ILogicActionExecuteBase<ILogicExportEditParams, ILogicExportEditCheck, IEmpty> { }
    internal interface ILogicImportEditCheck : ILogicActionCheckBase<ILogicImportEditParams, IEmpty> { }
    internal interface ILogicImportEditExecute : ILogicActionExecuteBase<ILogicImportEditParams, ILogicImportEditCheck, IEmpty> { }
    internal interface ILogicUpdateEditCheck : ILogicActionCheckBase<ILogicUpdateEditParams, IEmpty> { }
    internal interface ILogicUpdateEditExecute : ILogicActionExecuteBase<ILogicUpdateEditParams, ILogicUpdateEditCheck, IEmpty> { }
}
