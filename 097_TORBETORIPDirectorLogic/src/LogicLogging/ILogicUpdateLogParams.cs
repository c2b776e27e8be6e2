/*
 * Input contract for the log update action: the log and its logsheet, plus three bool flags named
 * for generating a thumbnail, saving metadata and saving the current UF.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicUpdateLogParams: ILogicActionParamsBase
    {
        ILogicLog Log { get; set; }
        ILogicLogsheet Logsheet { get; set; }

        bool GenerateThumbnail { get; set; }
        bool SaveMetaData { get; set; }
        bool SaveCurrentUF { get; set; }
    }
}
