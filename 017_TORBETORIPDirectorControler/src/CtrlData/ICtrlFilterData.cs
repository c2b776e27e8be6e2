/*
 * A view-model for a filter, holding display strings, a filter token and a recursive flag, with
 * change notification and disposal.
 */
using System;
using System.ComponentModel;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlFilterData : IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        string FilterDisplayString { get; set; }
        string FilterDisplayStringFilter { get; }
        ICtrlToken FilterToken { get; set; }
        bool Recursive { get; set; }        
    }
}
