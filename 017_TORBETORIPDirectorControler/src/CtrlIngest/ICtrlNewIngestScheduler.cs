/*
 * Public module-controller contract with one shortcut call, shaped like ICtrlIngestScheduler
 * though neither inherits the other.
 */
using System.Windows;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlIngest
{
	public interface ICtrlNewIngestScheduler : IGfxWPFModuleController
	{
		void DoShortcut(int _ShortcutListCommand);
	}
	
}
