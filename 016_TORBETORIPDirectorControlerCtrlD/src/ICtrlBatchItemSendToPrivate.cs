using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal Interface to ICtrlBatchItemSendTo
	/// </summary>
	internal interface ICtrlBatchItemSendToPrivate : ICtrlBatchItemSendToInternal
	{
		#region properties
		/// <summary>
		/// Source BatchItemSendTo
		/// </summary>
		ILogicBatchItemSendTo SourceBatchItemSendTo
		{
			// Read-only access to the logic-layer send-to item behind this object.
			get;
		}
		#endregion //properties

	} //ICtrlBatchItemSendToPrivate

}////namespace TORBETOR.IPDirector.Controler.CtrlData
