/*
 * Internal batch item face: a read-only int ID, From/To with ILogicBatchItem, Set from another
 * item, and the per-field Changed flags that ResetChanged goes with.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlBatchItemInternal : ICtrlBatchItem, ICtrlDataBaseInternal<ICtrlBatchItemInternal,ILogicBatchItem>
	{
		int ID { get; }
        void ResetChanged();
        bool GroupsChanged { get; }
        bool SendToChanged { get; }
        bool TcInChanged { get; }
        bool TcOutChanged { get; }
        bool DurationChanged { get; }
	}
}
#pragma warning restore
