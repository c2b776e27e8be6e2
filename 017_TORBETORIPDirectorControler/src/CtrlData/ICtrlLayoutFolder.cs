/*
 * Groups layouts by folder: a root flag, the folder's path and name, and a settable list of the
 * layouts it holds.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlLayoutFolder
    {
        bool RootFolder { get; set; }
        string FolderPath { get; set; }
        string FolderName { get; set; }
        List<ICtrlLayout> FolderFiles { get; set; }
    }
}
