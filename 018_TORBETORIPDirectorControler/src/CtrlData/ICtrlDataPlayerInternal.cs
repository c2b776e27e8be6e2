/*
 * Internal data player face: the public player plus a tree-node role, ICloneable, a settable int
 * ID and From/To with ILogicDataPlayer. ICloneable.Clone returns object, so callers cast the copy
 * back.
 */
using System;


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
    internal interface ICtrlDataPlayerInternal : ICtrlDataPlayer, ICtrlCETreeNode, ICloneable,ICtrlDataBaseInternal<ILogicDataPlayer>
	{
		int ID { get; set; }
	}
}
#pragma warning restore
