/*
 * View contract for entering a timecode offset, holding clip, logsheet and offset timecodes, each
 * with its own go-to command, plus a sign string and OK and Cancel commands.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlEnterOffset : ICtrlLogicActionView
    {
        /// <summary>
        /// All three timecode properties are read-write, so the controller can prefill them and
        /// read back the values.
        /// </summary>
        TimeCodeGlobalInfo TCClip
        {
            get;
            set;
        }

        TimeCodeGlobalInfo TCLogsheet
        {
            get;
            set;
        }

        TimeCodeGlobalInfo TCOffset
        {
            get;
            set;
        }

        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        ICommand GotoTCTCClipCommand { get; }
        ICommand GotoTCTCLogsheetCommand { get; }
        ICommand GotoTCTCOffsetCommand { get; }

        string Signe { get; set; }
    }
}
