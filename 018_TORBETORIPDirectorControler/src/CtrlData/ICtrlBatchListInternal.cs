/*
 * Internal batch list face: the public ICtrlBatchList plus a read-only int ID, From/To with
 * ILogicBatchList, and Set from another ICtrlBatchListInternal.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
#pragma warning disable 109
#pragma warning disable 105

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlBatchListInternal : ICtrlBatchList, ICtrlDataBaseInternal<ICtrlBatchListInternal,ILogicBatchList>
	{
		int ID { get; }
	}
}
#pragma warning restore
