/*
 * Parameters for saving IP browse config: clip and log column configs, the auto-logout timeout,
 * the result count limit, and flags for thumbnails and clip as the default search, the same six
 * values CreateSaveIPBrowseConfigAction takes.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{
    internal interface ILogicSaveIPBrowseConfigParams : ILogicActionParamsBase
    {
        ILogicIPBrowseColumnConfig ClipFilter { get; set; }

        ILogicIPBrowseColumnConfig LogFilter { get; set; }

        int AutoLogoutTimeout { get; set; }

        int LimitResultCount { get; set; }

        bool ShowThumbnails { get; set; }

        bool DefaultSearchIsClip { get; set; }
    }
}
