using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using System.Windows.Media.Imaging;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// ToolBarItem interface
    /// </summary>
    public interface ICtrlToolBarItem : IComparable<ICtrlToolBarItem>
    {

        /// <summary>
        /// ToolBarItem id
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// ToolBarItem ToolBar id
        /// </summary>
        int ToolBarID { get; set; }

        /// <summary>
        /// ToolBarItem LayoutID
        /// </summary>
        int LayoutID { get; set; }

        /// <summary>
        /// ToolBarItem Name
        /// </summary>
        string Name { get; set; }

           /// <summary>
        /// ToolBarItem Icon
        /// </summary>
        BitmapSource Icon { get; set; }


        /// <summary>
        /// ToolBarItem Description
        /// </summary>
        string Description { get; set; }

    }

}
