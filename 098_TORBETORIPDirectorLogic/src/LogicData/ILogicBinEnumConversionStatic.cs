/*
 * Converts bin rule filter values in both directions between the logic LogicBinRulesFilter and the
 * data-access DAeBinRulesFilter.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicBinEnumConversionStatic
    {
        LogicBinRulesFilter ConvertLogicBinRulesFilter(DAeBinRulesFilter _daFilter);
        DAeBinRulesFilter ConvertDAeBinRulesFilter(LogicBinRulesFilter _filter);
    }
}
