/*
 * Internal bindable and disposable contract for one selectable choice: integer id and parameter,
 * display text, filter text and a Checked flag.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System;
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlChoiceValue: IGfxViewModelBase, INotifyPropertyChanged, IDisposable
    {
        int Id { get; set; }
        string DisplayValue { get; set; }
        int Param { get; set; }
        string DisplayValueFilter { get; set; }
         bool Checked { get; set; }
       
    }
}
