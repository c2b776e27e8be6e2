/*
 * Progress of an apply step, given as a percent and a status text. Through INotifyPropertyChanged
 * it can tell bindings when either value changes.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System.ComponentModel;

    interface ICtrlApplyProgressStatus : INotifyPropertyChanged
    {
        int Percent { get; set; }

        string Status { get; set; }
    }
}
