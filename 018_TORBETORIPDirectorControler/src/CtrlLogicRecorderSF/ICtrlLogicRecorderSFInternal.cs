/*
 * Internal recorder contract: link to a recorder channel by machine id and channel index, start,
 * stop, mark, set in and out points, save, lock and unlink.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicLayout;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicPlayer;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF
{
    internal interface ICtrlLogicRecorderSFInternal : ICtrlLogicRecorderSF, ICtrlLogicLayout
    {

        /// <summary>
        /// Only linking reports a result code; every other recorder operation here returns nothing,
        /// so their failures do not come back through a return value.
        /// </summary>
        ReturnCode LinkToRec(uint _machineID, byte _recorderChannelIndex);

        void UnLink();

        void StartRec();

        void StopRec();

        void MarkIn();

        void MarkOut();

        void SaveClip();

        void Lock();

        // Methods
        void SetIn(TimeCodeGlobalInfo _tc);

        void SetOut(TimeCodeGlobalInfo _tc);

        ICommand DragOverCommand { get; }

        ICommand DragDropCommand { get; }
    }
}
