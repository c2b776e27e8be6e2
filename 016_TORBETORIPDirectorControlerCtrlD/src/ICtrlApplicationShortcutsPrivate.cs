/*
 * Extends ICtrlApplicationShortcutsInternal with a get-only SourceApplicationShortcuts property
 * that returns the logic-layer ILogicApplicationShortcuts; with no setter declared, this interface
 * cannot replace it.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal interface ICtrlApplicationShortcutsPrivate : ICtrlApplicationShortcutsInternal
	{
		#region properties
		/// <summary>
		/// Source ApplicationShortcuts
		/// </summary>
		ILogicApplicationShortcuts SourceApplicationShortcuts
		{
			get;
		}
		#endregion //properties

	} //ICtrlApplicationShortcutsPrivate

}////namespace TORBETOR.IPDirector.Controler.CtrlData
