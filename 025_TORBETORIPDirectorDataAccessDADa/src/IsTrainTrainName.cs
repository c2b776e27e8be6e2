
/*
 * Public record pairing a train flag with a train name; both are false or null until set.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	public class IsTrainTrainName: IDAIsTrainTrainName
	{
		public bool IsTrain { get; set; }
		public string TrainName { get; set; }
	}
}
