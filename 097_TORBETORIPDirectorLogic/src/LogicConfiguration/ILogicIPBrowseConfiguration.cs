/*
 * IP browse configuration contract. It reads small config elements, the default search columns for
 * a display mode and an optional user ID with a reset flag, and the column sets for each display
 * mode. CreateSaveIPBrowseConfigAction builds a save action from clip and log column configs plus
 * timeout, result limit, thumbnail and default-search values, and returns its check object.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{
    internal interface ILogicIPBrowseConfiguration : ILogicMngtActionBase
    {
        ReturnCodeGeneric<ILogicIPBrowseConfigSmallElements> GetSmallConfigElements();
        ReturnCodeGeneric<List<ILogicIPBrowseSelectedColumn>> GetIpBrowseDefaultSearch(LogicDataGridDisplayMode _displayMode, int? _userId, bool _isReset);
        ReturnCodeGeneric<Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>> GetMadColumns();
        ReturnCodeGeneric<ILogicSaveIPBrowseConfigCheck> CreateSaveIPBrowseConfigAction(ILogicIPBrowseColumnConfig _clipFilter, ILogicIPBrowseColumnConfig _logFilter, int _AutoLogoutTimeout, int _LimitResultCount, bool _ShowThumbnails, bool _DefaultSearchIsClip);
    }
}
