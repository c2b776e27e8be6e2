using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{
    /// <summary>
    /// IPBrowseConfiguration as its save action sees it: the keys under which the settings are
    /// stored.
    /// </summary>
    internal interface ILogicIPBrowseConfigurationPrivate : ILogicIPBrowseConfigurationInternal
    {
        string AUTO_LOGOUT_TIMEOUT { get; }
        string LIMIT_RESULT_COUNT { get; }
        string SHOW_THUMBNAILS { get; }
        string DEFAULT_SEARCH_IS_CLIP { get; }
    }

    /// <summary>
    /// Action that saves the IPBrowse column and general settings.
    /// </summary>
    internal interface ILogicSaveIPBrowseConfigAction : ILogicActionBase<ILogicSaveIPBrowseConfigParams, ILogicSaveIPBrowseConfigCheck, ILogicSaveIPBrowseConfigExecute, IEmpty, ILogicIPBrowseConfigurationPrivate>
    {
        ReturnCodeGeneric<ILogicSaveIPBrowseConfigParams> CreateParams(ILogicIPBrowseColumnConfig _clipFilter, ILogicIPBrowseColumnConfig _logFilter, int _AutoLogoutTimeout, int _LimitResultCount, bool _ShowThumbnails, bool _DefaultSearchIsClip);
    }
}
