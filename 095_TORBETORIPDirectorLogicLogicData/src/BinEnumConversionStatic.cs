/*
 * Translates the bin rules filter flag set between its data-access form, DAeBinRulesFilter, and
 * its logic form, LogicBinRulesFilter, in both directions. Each direction tests the three known
 * flags one at a time and sets the flag of the same name in the target. A combined mask therefore
 * maps to the matching combination, and bits outside those three are dropped.
 */
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.DataAccess.DADataObject;


namespace TORBETOR.IPDirector.Logic.LogicData
{
  class BinEnumConversionStatic : ILogicBinEnumConversionStatic
  {
    #region Method

    #region Public
    public LogicBinRulesFilter ConvertLogicBinRulesFilter(DAeBinRulesFilter _daFilter)
    {
     // Starting from an empty mask means an input with none of the three flags set comes back as
     // zero. For example, archived plus part-of-segment yields exactly those two logic flags.
     LogicBinRulesFilter returnObject = (LogicBinRulesFilter)0;
     if ((_daFilter & DAeBinRulesFilter.id0_FILTER_ARCHIVED) == DAeBinRulesFilter.id0_FILTER_ARCHIVED)
     {
       returnObject = returnObject | LogicBinRulesFilter.id0_FILTER_ARCHIVED;
     }

     if ((_daFilter & DAeBinRulesFilter.id1_FILTER_AVAILABLE_FOR_ARCHIVE) == DAeBinRulesFilter.id1_FILTER_AVAILABLE_FOR_ARCHIVE)
     {
       returnObject = returnObject | LogicBinRulesFilter.id1_FILTER_AVAILABLE_FOR_ARCHIVE;
     }

     if ((_daFilter & DAeBinRulesFilter.id2_FILTER_RULE_PART_OF_SEGMENT) == DAeBinRulesFilter.id2_FILTER_RULE_PART_OF_SEGMENT)
     {
       returnObject = returnObject | LogicBinRulesFilter.id2_FILTER_RULE_PART_OF_SEGMENT;
     }
     return returnObject;
    }

    public DAeBinRulesFilter ConvertDAeBinRulesFilter(LogicBinRulesFilter _filter)
    {
      // Mirrors the method above, so a round trip through both conversions returns the same
      // three-flag subset.
      DAeBinRulesFilter returnObject = (DAeBinRulesFilter)0;
      if ((_filter & LogicBinRulesFilter.id0_FILTER_ARCHIVED) == LogicBinRulesFilter.id0_FILTER_ARCHIVED)
      {
        returnObject = returnObject | DAeBinRulesFilter.id0_FILTER_ARCHIVED;
      }

      if ((_filter & LogicBinRulesFilter.id1_FILTER_AVAILABLE_FOR_ARCHIVE) == LogicBinRulesFilter.id1_FILTER_AVAILABLE_FOR_ARCHIVE)
      {
        returnObject = returnObject | DAeBinRulesFilter.id1_FILTER_AVAILABLE_FOR_ARCHIVE;
      }

      if ((_filter & LogicBinRulesFilter.id2_FILTER_RULE_PART_OF_SEGMENT) == LogicBinRulesFilter.id2_FILTER_RULE_PART_OF_SEGMENT)
      {
        returnObject = returnObject | DAeBinRulesFilter.id2_FILTER_RULE_PART_OF_SEGMENT;
      }
      return returnObject;
    }
    #endregion Public



    #endregion Method
  }
}
