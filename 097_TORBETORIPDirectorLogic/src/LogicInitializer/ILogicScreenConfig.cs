/*
 * Screen configuration section: whether windows can be resized, the dual screen mode, and whether
 * windows may go outside the work space.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicScreenConfig : ILogicConfig
    {
        bool Resizable { get; set; }
        CIPRemoteConstants.ScreenMode DualScreenMode { get; set; }
        bool AllowWindowOutsideWorkSpace { get; set; }
    }
}
