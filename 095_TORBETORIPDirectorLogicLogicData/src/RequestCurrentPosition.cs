/*
 * Marker type for ILogicRequestCurrentPosition; it adds nothing to SendCommandData.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	internal class RequestCurrentPosition : SendCommandData, ILogicRequestCurrentPosition
	{
		#region Constructor
		public RequestCurrentPosition()
		{
		}
		#endregion
	}
}
