/*
 * Singleton factory for this namespace's event-data objects, queue elements and polling clients.
 * Each method passes a concrete type plus its arguments to FactoryPrivateBase.CreateInstance and
 * returns the result typed as an interface, so callers never see the concrete classes. The base is
 * constructed with the name "LogicStatusPollingClient". The single instance is created eagerly by
 * the static field initializer.
 */
namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal class FactoryPrivate : TORBETOR.IPDirector.Infrastructure.FactoryPrivateBase
    {
        /// <summary>
        /// Returns the instance that the static initializer already created, so no locking or lazy
        /// setup is needed.
        /// </summary>
        public static FactoryPrivate Instance
        {
            get { return FactoryPrivate.s_Instance; }
        }

        /// <summary>
        /// 构造方法。
        /// </summary>
        public FactoryPrivate()
            : base("LogicStatusPollingClient")
        {
        }



        /// <summary>
        /// The arguments are listed in the same order as the StatusPollingEventDataQueueElement
        /// constructor: sender, payload, event. The returned element fires the event only when its
        /// Raise is called.
        /// </summary>
        public ILogicStatusPollingEventDataQueueElement<Tdata> CreateILogicStatusPollingEventDataQueueElement<Tdata>(ILogicStatusPollingClientInternal _instance, Tdata _data, TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicStatusPollingClientInternal, Tdata> _event)
        {
            return base.CreateInstance<ILogicStatusPollingEventDataQueueElement<Tdata>>(typeof(StatusPollingEventDataQueueElement<Tdata>), _instance, _data, _event);
        }

        /// <summary>
        /// The playlist number comes second here, matching the StatusPollingRollPlayListEventData
        /// constructor. The remaining five values follow in the order StatusPollingRollEventData
        /// expects.
        /// </summary>
        internal ILogicStatusPollingRollPlayListEventData CreateILogicStatusPollingRollPlayListEventData(LogicStatusPollingServer.ILogicEventChannel _DragDropChannel, int _RollPaylistNum, byte _RollPlayerNum, int _RollElemPlNum, byte _RollModeIsPlaying, int _RollNextElemPlNum)
        {
            return base.CreateInstance<ILogicStatusPollingRollPlayListEventData>(typeof(StatusPollingRollPlayListEventData), _DragDropChannel, _RollPaylistNum, _RollPlayerNum, _RollElemPlNum, _RollModeIsPlaying, _RollNextElemPlNum);
        }

        internal ILogicStatusPollingValueMachineDestEventData<T> CreateILogicStatusPollingValueMachineDestEventData<T>(int _channelNumber, T _OldValue, T _NewValue, uint _IdMachineDest)
        {
            return base.CreateInstance<ILogicStatusPollingValueMachineDestEventData<T>>(typeof(StatusPollingValueMachineDestEventData<T>), _channelNumber, _OldValue, _NewValue, _IdMachineDest);
        }

        /// <summary>
        /// T is closed over StatusPollingValueEventData&lt;T&gt;, so the old and new values keep
        /// their exact type. The first argument is stored as SourceItemID.
        /// </summary>
        internal ILogicStatusPollingValueEventData<T> CreateILogicStatusPollingValueEventData<T>(int _sourceItemID, T _OldValue, T _NewValue)
        {
            return base.CreateInstance<ILogicStatusPollingValueEventData<T>>(typeof(StatusPollingValueEventData<T>), _sourceItemID, _OldValue, _NewValue);
        }

        /// <summary>
        /// Passes the channel, then one old time code followed by three new time codes, in the
        /// order the parameters are listed.
        /// </summary>
        internal ILogicStatusPollingTimeCodeEventData CreateILogicStatusPollingTimeCodeEventData(LogicStatusPollingServer.ILogicEventChannel _DragDropChannel, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _OldValue, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _newInSetByUser, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _newInSetByUserTOD, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _newInSetByUserUSR)
        {
            return base.CreateInstance<ILogicStatusPollingTimeCodeEventData>(typeof(StatusPollingTimeCodeEventData), _DragDropChannel, _OldValue, _newInSetByUser, _newInSetByUserTOD, _newInSetByUserUSR);
        }
        /// <summary>
        /// The five values go, in this order, to the StatusPollingRollEventData constructor, which
        /// stores them unchanged.
        /// </summary>
        internal ILogicStatusPollingRollEventData CreateILogicStatusPollingRollEventData(TORBETOR.IPDirector.Logic.LogicStatusPollingServer.ILogicEventChannel _DragDropChannel, byte _RollPlayerNum, int _RollElemPlNum, byte _RollModeIsPlaying, int _RollNextElemPlNum)
        {
            return base.CreateInstance<ILogicStatusPollingRollEventData>(typeof(StatusPollingRollEventData), _DragDropChannel, _RollPlayerNum, _RollElemPlNum, _RollModeIsPlaying, _RollNextElemPlNum);
        }

        internal ILogicStatusPollingRecorderPropertyChangedStatusEventData CreateILogicStatusPollingRecorderPropertyChangedStatusEventData(LogicStatusPollingServer.ILogicEventChannel _DragDropChannel, byte _StatusValue)
        {
            return base.CreateInstance<ILogicStatusPollingRecorderPropertyChangedStatusEventData>(typeof(StatusPollingRecorderPropertyChangedStatusEventData), _DragDropChannel, _StatusValue);
        }

        internal ILogicStatusPollingChannelChangedRollModeIsPlayingEventData CreateILogicStatusPollingChannelChangedRollModeIsPlayingEventData(int _ChannelNum, byte _OldRollGroup, int _RollElemPlNum, byte _NewRollModeIsPlaying, uint _IdMachineDest)
        {
            return base.CreateInstance<ILogicStatusPollingChannelChangedRollModeIsPlayingEventData>(typeof(StatusPollingChannelChangedRollModeIsPlayingEventData), _ChannelNum, _OldRollGroup, _RollElemPlNum, _NewRollModeIsPlaying, _IdMachineDest);
        }

        internal ILogicXtInfoPollingClient CreateILogicXtInfoPollingClient(uint _IdMachine, bool _CalculateInfo)
        {
            return base.CreateInstance<ILogicXtInfoPollingClient>(typeof(XtInfoPollingClient), _IdMachine, _CalculateInfo);
        }

        /// <summary>
        /// Runs before Instance is first read, so Instance never returns null.
        /// </summary>
        private static FactoryPrivate s_Instance = new FactoryPrivate();
    }
}
