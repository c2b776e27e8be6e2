/*
 * Four independent settable flags for LR and HR clips and files; nothing here requires at least
 * one of them to be true.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSelectedAssetItemsChoice
    {
        Boolean LRClip { get; set; }
        Boolean HRClip { get; set; }
        Boolean LRFile { get; set; }
        Boolean HRFile { get; set; }
    }
}
