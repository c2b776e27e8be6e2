/*
 * Internal ICtrlAvhTemplate face: a settable int ID, From/To with ILogicAvhTemplate, and Set
 * taking another ICtrlAvhTemplateInternal.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlAvhTemplateInternal : ICtrlAvhTemplate, ICtrlDataBaseInternal<ICtrlAvhTemplateInternal,ILogicAvhTemplate>
	{
		int ID { get; set; }
	}
}
#pragma warning restore
