/*
 * Declares bin-rule lookups by bin and by validity date. Asset, playlist and timeline each have a
 * pair of methods: one fetches a list of rules for a validity date, and the other takes such a
 * list with an _isLsmID flag and an ID array and returns bin and element ID pairs.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinRulesStatic
   {
      ReturnCodeGeneric<IDABinRules> GetBinRules(int _binID);
      ReturnCodeGeneric<List<IDABinRulesValidityInfo>> GetBinRulesInfoFromValidity(DateTime _validity);
      /// <summary>
      /// Returns an int result for the rules matched against _validity, the same kind of date the
      /// validity-info query takes.
      /// </summary>
      ReturnCodeGeneric<int> DeleteExpiredBinRules(DateTime _validity);
      ReturnCodeGeneric<List<IDABinRules>> GetBinRulesForAsset(DateTime _validity);
      ReturnCodeGeneric<List<IDABinIdBinElemId>> GetBinRulesIDToApplyForAsset(bool _isLsmID, int[] _assetIDs, List<IDABinRules> _binRules);
      ReturnCodeGeneric<List<IDABinRules>> GetBinRulesForPlaylist(DateTime _validity);
      ReturnCodeGeneric<List<IDABinIdBinElemId>> GetBinRulesIDToApplyForPlaylist(bool _isLsmID, int[] _assetIDs, List<IDABinRules> _binRules);
      ReturnCodeGeneric<List<IDABinRules>> GetBinRulesForTimeline(DateTime _validity);
      ReturnCodeGeneric<List<IDABinIdBinElemId>> GetBinRulesIDToApplyForTimeline(bool _isLsmID, int[] _assetIDs, List<IDABinRules> _binRules);
      /// <summary>
      /// Unlike the apply queries, this one takes a single bin ID and an element type, and returns
      /// plain element IDs.
      /// </summary>
      ReturnCodeGeneric<List<int>> GetBinRulesElemIDsToApply(int _BinID, CIPRemoteConstants.BinElemType _Type);
   }
}
