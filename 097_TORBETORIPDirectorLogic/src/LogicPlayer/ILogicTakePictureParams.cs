/*
 * Action parameters holding the file name for the take-picture action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicTakePictureParams : ILogicActionParamsBase
    {
        string Filename { get; set; }
    }
}
