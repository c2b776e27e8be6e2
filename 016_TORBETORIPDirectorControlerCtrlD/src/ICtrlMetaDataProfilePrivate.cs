using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Private Version of the Userframe Controller (Contrller - Logic Interface)
    /// </summary>
    internal interface ICtrlMetaDataProfilePrivate : ICtrlMetaDataProfileInternal, ICtrlMetaDataProfile
    {
        /// <summary>
        /// Settable, so the logic profile behind this controller can be replaced.
        /// </summary>
        ILogicMetaDataProfile SourceMetaDataProfile { get; set; }
    }
}
