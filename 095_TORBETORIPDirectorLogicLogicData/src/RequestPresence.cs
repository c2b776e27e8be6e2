/*
 * Marker type for ILogicRequestPresence; it adds nothing to SendCommandData.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	internal class RequestPresence : SendCommandData, ILogicRequestPresence
	{
		#region Constructor
		public RequestPresence()
		{
		}
		#endregion
	}
}
