/*
 * Internal contract for a keyword grid: identity, description, the ID of a locking user, a date, a
 * third-party ID, layout counts and its tabs.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlKeywordGrid
    {
        int ID { get; set; }
        String Name { get; set; }
        String Description { get; set; }
        int LockedByUserID { get; set; }
        DateTime Date { get; set; }
        int NbKeywordsByTab { get; set; }
        /// <summary>
        /// ColCount, RowCount and TabCount are bytes, so each is capped at 255, while
        /// NbKeywordsByTab is an int.
        /// </summary>
        Byte ColCount { get; set; }
        Byte RowCount { get; set; }
        byte TabCount { get; set; }
        String ThirdPartyID { get; set; }
        ICtrlObservableCollection<ICtrlKeywordGridTab> Tabs { get; set; }
        
    }
}
