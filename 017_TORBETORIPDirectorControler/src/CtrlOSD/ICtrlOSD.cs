/*
 * Declares an on/off message display that takes a System.Drawing color, built on
 * ICtrlLogicActionSL instead of the view contracts.
 */
using System;
using System.Drawing;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlOSD
{
    internal interface ICtrlOSD : ICtrlLogicActionSL
    {
        bool Enabled { get; set; }
        void Display(String _message, Color _color);
    }
}
