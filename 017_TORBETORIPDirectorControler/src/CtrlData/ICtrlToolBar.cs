using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// ToolBar interface
    /// </summary>
    public interface ICtrlToolBar : IComparable<ICtrlToolBar>
    {

        /// <summary>
        /// ToolBar Date
        /// </summary>
        DateTime Date { get; set; }

        /// <summary>
        /// ToolBar id
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// ToolBar name
        /// </summary>
        string Name { get; set; }

    
    }

}
