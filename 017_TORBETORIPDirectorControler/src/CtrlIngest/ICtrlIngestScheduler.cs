/*
 * Public module-controller contract adding one call that takes a shortcut number.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlIngest
{
	public interface ICtrlIngestScheduler : IGfxWPFModuleController
	{
		void DoShortcut(int _ShortcutListCommand);
	}
}
