/*
 * Holds a settable bool and string pair, IsTrain and TrainName, using plain types with no
 * wrappers.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAIsTrainTrainName
    {
        bool IsTrain { get; set; }
        string TrainName { get; set; }
    }
}
