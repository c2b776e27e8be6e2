/*
 * Internal contract for colour dialog state: a WPF colour and an int array of custom colours.
 */
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Media;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlColorDlg
    {
        /// <summary>
        /// The type is fully qualified because both System.Drawing and System.Windows.Media are
        /// imported, and each defines Color.
        /// </summary>
        System.Windows.Media.Color DlgColor { get; set; }
        int[] CustomColor { get; set; }
    }
}
