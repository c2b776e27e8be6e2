/*
 * Internal timeline face: From/To with ILogicDataTimeline and a read-only ID. The ID is typed
 * DataPrimitif<int>, not a plain int like the other internal faces here, so code expecting an int
 * ID does not fit it.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Logic.LogicData;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDataTimelineInternal : ICtrlDataTimeline,ICtrlDataBaseInternal<ILogicDataTimeline>
	{
		DataPrimitif<int> ID { get; }
	}
}
#pragma warning restore
