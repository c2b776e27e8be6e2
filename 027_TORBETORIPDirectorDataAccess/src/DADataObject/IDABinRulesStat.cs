/*
 * Pairs a Date with a count Nb; GetListBinRules returns a list of these for a date range.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDABinRulesStat
   {
      DateTime Date { get; }
      int Nb { get; }
   }
}
