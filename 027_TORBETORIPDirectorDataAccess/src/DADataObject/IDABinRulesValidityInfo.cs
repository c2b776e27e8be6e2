/*
 * Carries a bin's validity window and its two filter flags as settable plain properties, the same
 * values IDABinRules exposes as wrappers.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinRulesValidityInfo
   {
      int BinID { get; set; }
      DateTime ValidityFrom { get; set; }
      DateTime ValidityTo { get; set; }
      DAeBinRulesFilter IsPostProcess { get; set; }
      DAeBinRulesFilter IsFilter { get; set; }
   }
}
