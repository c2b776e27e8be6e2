/*
 * Marker type for ILogicResynchronize; it adds nothing to SendCommandData.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	internal class Resynchronize : SendCommandData, ILogicResynchronize
	{
		#region Constructor
		public Resynchronize()
		{
		}
		#endregion
	}
}
