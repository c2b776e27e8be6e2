/*
 * Marker type for ILogicRequestVersion; it adds nothing to SendCommandData.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	internal class RequestVersion : SendCommandData, ILogicRequestVersion
	{
		#region Constructor
		public RequestVersion()
		{
		}
		#endregion
	}
}
