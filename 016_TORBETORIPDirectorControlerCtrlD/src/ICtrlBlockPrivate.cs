using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal Interface of ICtrlBlock
	/// </summary>
	internal interface ICtrlBlockPrivate : ICtrlBlockInternal
	{
		#region properties
		/// <summary>
		/// Source Block
		/// </summary>
		ILogicBlock SourceBlock
		{
			// Logic-layer block behind this object; it has no setter.
			get;
		}
		#endregion //properties

	} // ICtrlBlockPrivate

}////namespace TORBETOR.IPDirector.Controler.CtrlData
