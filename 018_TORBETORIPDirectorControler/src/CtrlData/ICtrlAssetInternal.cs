/*
 * Internal asset face: the public ICtrlAsset plus a settable int ID and From/To conversion with
 * ILogicAsset.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal interface ICtrlAssetInternal:ICtrlAsset,ICtrlDataBaseInternal<ILogicAsset>
	{
		int ID { get; set; }
	}
}
#pragma warning restore
