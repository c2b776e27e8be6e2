/*
 * Small settings group: a logout timeout, a result limit and two boolean display choices.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicIPBrowseConfigSmallElements
    {
        int AutoLogoutTimeout { get; set; }
        int LimitResultCount { get; set; }
        bool ShowThumbnails { get; set; }
        bool DefaultSearchIsClip { get; set; }
    }
}
