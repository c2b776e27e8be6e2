/*
 * Declares the browse configuration contract: SaveConfig stores the clip and log column setups
 * with timeout, result limit and display flags in one call, and IsColumnMadFieldIndex answers a
 * column question as a Boolean inside ReturnCodeGeneric.
 */
using System;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLogicConfigurationSL
{
    interface ICtrlLogicIPBrowseConfigurationSL : ICtrlLogicActionSL
    {
        ReturnCode SaveConfig(ICtrlIPBrowseColumnConfig _clipFilter, ICtrlIPBrowseColumnConfig _logFilter, int _AutoLogoutTimeout, int _LimitResultCount, bool _ShowThumbnails, bool _DefaultSearchIsClip);
        ReturnCodeGeneric<Boolean> IsColumnMadFieldIndex(ICtrlColumn _col, int _indexMad, Controler.CtrlFilter.CtrlDataGridDisplayMode _displaymode);
    }
}
