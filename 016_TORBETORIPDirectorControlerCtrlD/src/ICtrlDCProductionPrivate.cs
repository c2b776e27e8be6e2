using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal Interface to ICtrlDCProduction
	/// </summary>
	internal interface ICtrlDCProductionPrivate : ICtrlDCProductionInternal
	{
		#region properties
		/// <summary>
		/// Source DCProduction
		/// </summary>
		ILogicDCProduction SourceDCProduction
		{
			// Read-only access to the logic-layer production this object wraps.
			get;
		}
		#endregion //properties

	} //ICtrlDCProductionPrivate

}//namespace TORBETOR.IPDirector.Controler.CtrlData
