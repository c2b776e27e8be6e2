using System.Drawing;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Background and text colour pair for one block style.
    /// </summary>
    internal interface ICtrlTleUserColor
    {
        // color of the forms
        Color BackColor					      { get;set;} 
        // color of the text
        Color ForeColor					      { get;set;} 
    }
}
