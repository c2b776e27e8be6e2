/*
 * Runs a background worker that drains a shared queue of bin treatment requests and sends each
 * eligible one to rule evaluation, rule application, post-processing, auto-publish or reordering.
 * Producers and the worker both touch the queue under m_lockListBinTreatmentRequest. Rule
 * evaluation loads the bin rules in force at GetBinRulesRelevantDate, asks the data layer which
 * element goes to which bin, groups the pairs by bin, and inserts the elements through
 * CreateInsertElemInBinAction and Execute. Deleting rules or a post-process checks the bin type
 * and the user's delete right, then broadcasts the new rule state to clients. Dispose detaches
 * event handlers, stops the worker threads and releases the queue.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicIpdp;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
	/// <summary>
	/// Implementation de la factory du manager bin
	/// </summary>
	internal partial class BinManager : MngtActionBase, ILogicPrivateBinManager
	{
		#region Private

		#region Thread BinRulesExecutionThread

		/// <summary>
		/// Worker body. Each pass scans the queue from index 0, removes and handles each eligible
		/// request, then sleeps for 500 ms. After a removal i is not advanced, because later items
		/// shift down into slot i. Example: with [A eligible, B not, C eligible], A is removed at
		/// 0, B at 0 is skipped so i becomes 1, C is removed at 1, and the pass ends with only B
		/// left.
		/// </summary>
		private void BinRulesExecutionThread()
		{
			int i = 0;
			ILogicBinTreatmentRequest p_BinTreatmentRequest = null;

			try
			{
				while (true)
				{
					try
					{
						// Reset on every pass so that requests skipped as ineligible are checked
						// again.
						i = 0;
						while (i < m_ListBinTreatmentRequest.Count)
						{
							if (m_ListBinTreatmentRequest.Get(i).IsEligible)
							{
								// The lock covers only the read and removal, so producers adding
								// under the same lock cannot interleave with it, and the slow
								// treatment below runs without blocking them.
								lock (m_lockListBinTreatmentRequest)
								{
									p_BinTreatmentRequest = m_ListBinTreatmentRequest.Get(i);
									m_ListBinTreatmentRequest.RemoveAt(i);
								}
								// Each case checks the shape of its payload first. A request whose
								// ListIDs or Params do not match is dropped without being handled,
								// because it has already been removed from the queue.
								switch (p_BinTreatmentRequest.Type)
								{
									case LogicBinTreatmentRequestType.PerformBinRulesPlaylist:
										if (p_BinTreatmentRequest.ListIDs != null)
										{
											// false means ListIDs holds element IDs, unlike
											// privateApplyAllBinRules, which passes a serial
											// number with true.
											privatePerformBinRules(CIPRemoteConstants.BinElemType.BinElemType_Playlist, false, p_BinTreatmentRequest.ListIDs.ToArray());
										}
										break;
									case LogicBinTreatmentRequestType.PerformBinRulesAsset:
										if (p_BinTreatmentRequest.ListIDs != null)
										{
											privatePerformBinRules(CIPRemoteConstants.BinElemType.BinElemType_Asset, false, p_BinTreatmentRequest.ListIDs.ToArray());
										}
										break;
									case LogicBinTreatmentRequestType.PerformBinRulesTimeLine:
										if (p_BinTreatmentRequest.ListIDs != null)
										{
											privatePerformBinRules(CIPRemoteConstants.BinElemType.BinElemType_Timeline, false, p_BinTreatmentRequest.ListIDs.ToArray());
										}
										break;
									case LogicBinTreatmentRequestType.ApplyBinRules:
										// ListIDs holds bin IDs here and Params[0] must be a boxed
										// BinElemType; each bin is handled on its own with that
										// one type.
										if (p_BinTreatmentRequest.ListIDs != null && p_BinTreatmentRequest.Params != null && p_BinTreatmentRequest.Params.Length > 0
											&& p_BinTreatmentRequest.Params[0] is CIPRemoteConstants.BinElemType)
										{
											for (int iBinRulesElem = 0; iBinRulesElem < p_BinTreatmentRequest.ListIDs.Count; iBinRulesElem++)
											{
												privateApplyBinRules(p_BinTreatmentRequest.ListIDs[iBinRulesElem], (CIPRemoteConstants.BinElemType)p_BinTreatmentRequest.Params[0]);
											}
										}
										break;
									case LogicBinTreatmentRequestType.ApplyAllBinRules:
										// Params[0] must be a boxed int, which is passed on as the
										// serial number for re-evaluating every element type.
										if (p_BinTreatmentRequest.Params != null && p_BinTreatmentRequest.Params.Length > 0
											&& p_BinTreatmentRequest.Params[0] is int)
										{
											privateApplyAllBinRules((int)p_BinTreatmentRequest.Params[0]);
										}
										break;
									case LogicBinTreatmentRequestType.ApplyPostProcess:
										// Exactly two params are required, an int and then a
										// BinElemType, in that order; ListIDs is passed as it is
										// and may be null.
										if (p_BinTreatmentRequest.Params != null && p_BinTreatmentRequest.Params.Length == 2
											&& p_BinTreatmentRequest.Params[0] is int
											&& p_BinTreatmentRequest.Params[1] is CIPRemoteConstants.BinElemType)
										{
											privateApplyPostProcess((int)p_BinTreatmentRequest.Params[0], (CIPRemoteConstants.BinElemType)p_BinTreatmentRequest.Params[1], p_BinTreatmentRequest.ListIDs);
										}
										break;
									case LogicBinTreatmentRequestType.AutoPublishElem:
										// Same payload shape as ApplyPostProcess: an int, then a
										// BinElemType, plus the unchecked ListIDs.
										if (p_BinTreatmentRequest.Params != null && p_BinTreatmentRequest.Params.Length == 2
											&& p_BinTreatmentRequest.Params[0] is int
											&& p_BinTreatmentRequest.Params[1] is CIPRemoteConstants.BinElemType)
										{
											privateAutoPublishElem((int)p_BinTreatmentRequest.Params[0], (CIPRemoteConstants.BinElemType)p_BinTreatmentRequest.Params[1], p_BinTreatmentRequest.ListIDs);
										}
										break;
									// The four reorder cases differ only in the element type they
									// pass with the IDs.
									case LogicBinTreatmentRequestType.ReordonneAllAsset:
										if (p_BinTreatmentRequest.ListIDs != null)
										{
											privatePerformReordonneAll(p_BinTreatmentRequest.ListIDs, CIPRemoteConstants.BinElemType.BinElemType_Asset);
										}
										break;
									case LogicBinTreatmentRequestType.ReordonneAllTimeline:
										if (p_BinTreatmentRequest.ListIDs != null)
										{
											privatePerformReordonneAll(p_BinTreatmentRequest.ListIDs, CIPRemoteConstants.BinElemType.BinElemType_Timeline);
										}
										break;
									case LogicBinTreatmentRequestType.ReordonneAllPlaylist:
										if (p_BinTreatmentRequest.ListIDs != null)
										{
											privatePerformReordonneAll(p_BinTreatmentRequest.ListIDs, CIPRemoteConstants.BinElemType.BinElemType_Playlist);
										}
										break;
									case LogicBinTreatmentRequestType.ReordonneAllEdit:
										if (p_BinTreatmentRequest.ListIDs != null)
										{
											privatePerformReordonneAll(p_BinTreatmentRequest.ListIDs, CIPRemoteConstants.BinElemType.BinElemType_Edit);
										}
										break;
								}
							}
							else
							{
								i++;
							}
						}
						// Pause between passes; a newly queued eligible request waits roughly this
						// long at most before it is picked up.
						Thread.Sleep(500);
					}
					catch (ThreadAbortException)
					{
						// A thread abort inside a pass logs the stop and leaves the loop.
						InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Thread BinRulesExecutionThread stopped");
						break;
					}
					catch (Exception e)
					{
						// Any other failure is logged and the loop carries on, so one bad request
						// does not stop the worker; the request that failed is already off the
						// queue.
						InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
					}
			  }
			}
			catch (ThreadAbortException)
			{
				// Catches an abort or failure raised outside the inner try, after which the thread
				// ends.
				InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Thread BinRulesExecutionThread stopped");
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}
		}

		#endregion

    #region private DeleteRules

    /// <summary>
    /// Removes a bin's rules only when the bin exists, its type is Bin, and the user has delete
    /// rights on it. If the old rules carried a post-process, clients are told the filter is now
    /// None with the post-process kept; otherwise they are told the rules are gone.
    /// </summary>
    private void DeleteRules(int _BinID)
    {
      IDABin p_BinDatabase = null;
      ILogicBinRulesItem p_BinRulesItem = null;

      try
      {
        p_BinDatabase = GetBin(_BinID);
        if ((p_BinDatabase != null) && (p_BinDatabase.Type.Value == CIPRemoteConstants.BinType.Bin))
        {
          if (UserManager.CanI(DABIN.DELETE, _BinID))
          {
            // Read before PrivateDeleteRules so that the broadcast can still report the old
            // post-process and validity dates.
            p_BinRulesItem = ExistBinRules(_BinID);
            PrivateDeleteRules(_BinID);
            // broadcast publish rules
            if ((p_BinRulesItem != null) && (p_BinRulesItem.PostProcess != LogicBinRulesFilter.None))
            {
              LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinRulesUpdated(_BinID, LogicBinRulesFilter.None, p_BinRulesItem.PostProcess, p_BinRulesItem.ValidityFrom, p_BinRulesItem.ValidityTo);
            }
            else
            {
              LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinRulesDeleted(_BinID);
            }
          }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
      }
    }
    #endregion

    #region private DeletePostProcess
    /// <summary>
    /// Mirror of DeleteRules for the post-process half, with the same bin type and rights checks.
    /// When no rules item exists, nothing is deleted or broadcast.
    /// </summary>
    private void DeletePostProcess(int _BinID)
    {
      IDABin p_BinDatabase = null;
      ILogicBinRulesItem p_BinRulesItem = null;

      try
      {
        p_BinDatabase = GetBin(_BinID);
        if ((p_BinDatabase != null) && (p_BinDatabase.Type.Value == CIPRemoteConstants.BinType.Bin))
        {
          if (UserManager.CanI(DABIN.DELETE, _BinID))
          {
            p_BinRulesItem = ExistBinRules(_BinID);
            if (p_BinRulesItem != null)
            {
              // If a filter remains, the post-process alone is removed and clients get an update
              // with the filter kept; the flag passed is true only when no filter remains and the
              // rules are reported deleted.
              if (p_BinRulesItem.Filter != LogicBinRulesFilter.None)
              {
                PrivateDeletePostProcess(_BinID, false);
                // broadcast publish filter
                LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinRulesUpdated(_BinID, p_BinRulesItem.Filter, LogicBinRulesFilter.None, p_BinRulesItem.ValidityFrom, p_BinRulesItem.ValidityTo);
              }
              else
              {
                PrivateDeletePostProcess(_BinID, true);
                LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinRulesDeleted(_BinID);
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
      }
    }
    #endregion
    #endregion private
    /// <summary>
    /// Re-evaluates assets, then playlists, then timelines for the single serial number, with
    /// _IsLsmID true; edit elements are not covered.
    /// </summary>
    private void privateApplyAllBinRules(int _lsmSerialNum)
    {
      try
      {
        // Each call loads its own rules and runs its own inserts, and a failure inside one call is
        // logged there, so the following types still run.
        privatePerformBinRules(CIPRemoteConstants.BinElemType.BinElemType_Asset, true, new int[] { _lsmSerialNum, });
        privatePerformBinRules(CIPRemoteConstants.BinElemType.BinElemType_Playlist, true, new int[] { _lsmSerialNum, });
        privatePerformBinRules(CIPRemoteConstants.BinElemType.BinElemType_Timeline, true, new int[] { _lsmSerialNum, });
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
      }
    }
    /// <summary>
    /// Core rule evaluation for one element type. It loads the rules valid now, gets (bin, element)
    /// pairs for the given IDs from the data layer, dedupes them per bin, and runs one insert
    /// action per bin. Only asset, playlist and timeline are handled; for any other type no rules
    /// are loaded.
    /// </summary>
    private void privatePerformBinRules(CIPRemoteConstants.BinElemType _type, bool _IsLsmID, int[] _IDs)
    {
      Dictionary<int, List<int>> dicBinIDElemtIDs = null;

      try
      {
        // A null or empty ID array does nothing.
        if ((_IDs != null) && (_IDs.Length > 0))
        {
          ReturnCodeGeneric<List<IDABinRules>> p_ReturnCodeGenListBinRules = null;
          switch (_type)
          {
            case CIPRemoteConstants.BinElemType.BinElemType_Asset:
              p_ReturnCodeGenListBinRules = DAStatic.Instance.BinRulesStatic.GetBinRulesForAsset(GetBinRulesRelevantDate());
              break;
            case CIPRemoteConstants.BinElemType.BinElemType_Playlist:
              p_ReturnCodeGenListBinRules = DAStatic.Instance.BinRulesStatic.GetBinRulesForPlaylist(GetBinRulesRelevantDate());
              break;
            case CIPRemoteConstants.BinElemType.BinElemType_Timeline:
              p_ReturnCodeGenListBinRules = DAStatic.Instance.BinRulesStatic.GetBinRulesForTimeline(GetBinRulesRelevantDate());
              break;
          }
          // Stops when no rule of this type is in force.
          if ((p_ReturnCodeGenListBinRules == ReturnCode.OK) && (p_ReturnCodeGenListBinRules.ReturnValue != null) && (p_ReturnCodeGenListBinRules.ReturnValue.Count > 0))
          {
            ReturnCodeGeneric<List<IDABinIdBinElemId>> p_ReturnCodeGenListBinIDsElemIDs = null;
            switch (_type)
            {
              case CIPRemoteConstants.BinElemType.BinElemType_Asset:
                // _IsLsmID tells the data layer how to read _IDs: as element IDs or as a serial
                // number.
                p_ReturnCodeGenListBinIDsElemIDs = DAStatic.Instance.BinRulesStatic.GetBinRulesIDToApplyForAsset(_IsLsmID, _IDs, p_ReturnCodeGenListBinRules.ReturnValue);
                break;
              case CIPRemoteConstants.BinElemType.BinElemType_Playlist:
                p_ReturnCodeGenListBinIDsElemIDs = DAStatic.Instance.BinRulesStatic.GetBinRulesIDToApplyForPlaylist(_IsLsmID, _IDs, p_ReturnCodeGenListBinRules.ReturnValue);
                break;
              case CIPRemoteConstants.BinElemType.BinElemType_Timeline:
                p_ReturnCodeGenListBinIDsElemIDs = DAStatic.Instance.BinRulesStatic.GetBinRulesIDToApplyForTimeline(_IsLsmID, _IDs, p_ReturnCodeGenListBinRules.ReturnValue);
                break;
            }
            if ((p_ReturnCodeGenListBinIDsElemIDs != null) && (p_ReturnCodeGenListBinIDsElemIDs == ReturnCode.OK) && (p_ReturnCodeGenListBinIDsElemIDs.ReturnValue != null))
            {
              // Groups the pairs by bin and drops repeats. Example: (5,10), (5,11), (5,10), (7,10)
              // becomes {5: [10, 11], 7: [10]}. Contains is a linear scan of that bin's list.
              dicBinIDElemtIDs = new Dictionary<int, List<int>>();
              foreach (IDABinIdBinElemId pBinIDElemID in p_ReturnCodeGenListBinIDsElemIDs.ReturnValue)
              {
                List<int> pListElemsID;
                if (!dicBinIDElemtIDs.TryGetValue(pBinIDElemID.BinID, out pListElemsID))
                {
                  pListElemsID = new List<int>();
                  dicBinIDElemtIDs.Add(pBinIDElemID.BinID, pListElemsID);
                }
                if (!pListElemsID.Contains(pBinIDElemID.BinElemID))
                {
                  pListElemsID.Add(pBinIDElemID.BinElemID);
                }
              }
            }
            if ((dicBinIDElemtIDs != null) && dicBinIDElemtIDs.Count > 0)
            {
              foreach (KeyValuePair<int, List<int>> pBinElemtIDs in dicBinIDElemtIDs)
              {
                // The message names assets for every element type, because the same text is used
                // for all of them.
                InfraStaticPublic.Instance.Log.AddLog(s_LogType, "privatePerformBinRulesAsset InsertElemInBin : " + pBinElemtIDs.Key);
                // A fresh bin object that carries only its ID is enough to target the insert.
                ILogicInternalBin p_BinDatabase = (((ILogicBin)LogicFactory.Instance.CreateILogicBin("privatePerformBinRules"))) as ILogicInternalBin;
                p_BinDatabase.ID.Value = pBinElemtIDs.Key;
                List<ILogicBinElem> p_ListBinElem = new List<ILogicBinElem>();
                foreach (int pElemID in pBinElemtIDs.Value)
                {
                  // Each element is a new factory object that carries only its ID; a type outside
                  // the three cases produces none and is skipped.
                  ILogicBinElem pBinElemItem = null;
                  switch (_type)
                  {
                    case CIPRemoteConstants.BinElemType.BinElemType_Asset:
                      pBinElemItem = LogicFactoryInternal.Instance.CreateILogicAsset("privatePerformBinRules");
                      break;
                    case CIPRemoteConstants.BinElemType.BinElemType_Playlist:
                      pBinElemItem = LogicFactory.Instance.CreateILogicIpdBasedPlaylistItem("privatePerformBinRules");
                      break;
                    case CIPRemoteConstants.BinElemType.BinElemType_Timeline:
                      pBinElemItem = LogicFactoryInternal.Instance.CreateILogicDataTimeline("privatePerformBinRules");
                      break;
                  }
                  if (pBinElemItem != null)
                  {
                    pBinElemItem.ID.Value = pElemID;
                    p_ListBinElem.Add(pBinElemItem);
                  }
                }
                // Built with the extra true argument and executed only when the action creation
                // returns OK.
                ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> check_Action = CreateInsertElemInBinAction(p_BinDatabase, p_ListBinElem.ToArray(), true);
                if (check_Action == ReturnCode.OK)
                {
                  Execute(check_Action.ReturnValue);
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
      }
    }

    /// <summary>
    /// Maps asset item IDs to the IDs of their assets and queues a single PerformBinRulesAsset
    /// request for them; nothing is queued when none resolve. Two items of the same asset add that
    /// asset ID twice, and the per-bin Contains check in privatePerformBinRules later removes the
    /// repeat.
    /// </summary>
    private void privatePerformBinRulesAssetItem(List<int> _assetItemID)
    {
      List<int> p_ListAssetID = new List<int>();

      try
      {
        if ((_assetItemID != null) && (_assetItemID.Count > 0))
        {
          ReturnCodeGeneric<List<IDAIDName>> p_ReturnCodeGenListIDAssetitemName = DAStatic.Instance.AssetItemStatic.GetAssetIDAssetItemName(_assetItemID);
          if ((p_ReturnCodeGenListIDAssetitemName == ReturnCode.OK) && (p_ReturnCodeGenListIDAssetitemName.ReturnValue != null))
          {
            foreach (IDAIDName pIDAssetitemName in p_ReturnCodeGenListIDAssetitemName.ReturnValue)
            {
              InfraStaticPublic.Instance.Log.AddLog(s_LogType, "PerformBinRulesAssetItem --- AssetItemID = " + _assetItemID + " --- AssetID = " + pIDAssetitemName.ID + " --- AssetItemName = " + pIDAssetitemName.Name);
              p_ListAssetID.Add(pIDAssetitemName.ID);
            }
          }
          if(p_ListAssetID.Count > 0)
          {
            // Enqueued under the same lock the worker uses, so the add cannot interleave with its
            // removal.
            lock (m_lockListBinTreatmentRequest)
            {
              m_ListBinTreatmentRequest.Add(LogicBinTreatmentRequestType.PerformBinRulesAsset, p_ListAssetID, null);
            }
          }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
      }
    }

    /// <summary>
    /// Entry point for perform-bin-rules events. It copies the IDs into a new list owned by the
    /// queued request and queues the matching request type under the lock. Asset items are first
    /// resolved to assets on the calling thread, and unknown types are ignored.
    /// </summary>
    private void privatePerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType _type, int[] _elemsID)
    {
      List<int> listElemItemsID = new List<int>();

      try
      {
        // A null _elemsID makes AddRange throw ArgumentNullException, which is caught and logged
        // below, so nothing is queued.
        listElemItemsID.AddRange(_elemsID);
        switch (_type)
        {
          case CIPRemoteConstants.PerformBinRulesEventElemType.PerformBinRulesEventElemType_Asset:
            {
              lock (m_lockListBinTreatmentRequest)
              {
                m_ListBinTreatmentRequest.Add(LogicBinTreatmentRequestType.PerformBinRulesAsset, listElemItemsID, null);
              }
              break;
            }
          case CIPRemoteConstants.PerformBinRulesEventElemType.PerformBinRulesEventElemType_AssetItem:
            {
              privatePerformBinRulesAssetItem(listElemItemsID);
              break;
            }
          case CIPRemoteConstants.PerformBinRulesEventElemType.PerformBinRulesEventElemType_Playlist:
            {
              lock (m_lockListBinTreatmentRequest)
              {
                m_ListBinTreatmentRequest.Add(LogicBinTreatmentRequestType.PerformBinRulesPlaylist, listElemItemsID, null);
              }
              break;
            }
          case CIPRemoteConstants.PerformBinRulesEventElemType.PerformBinRulesEventElemType_Timeline:
            {
              lock (m_lockListBinTreatmentRequest)
              {
                m_ListBinTreatmentRequest.Add(LogicBinTreatmentRequestType.PerformBinRulesTimeLine, listElemItemsID, null);
              }
              break;
            }

        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
      }
    }

    /// <summary>
    /// Applies one bin's rules. It asks the data layer which elements of _Type belong in the bin
    /// and builds ID-only objects for them. An insert action is first created without the extra
    /// argument; only when that returns OK is it created again with true and executed. When no
    /// element matches, nothing happens.
    /// </summary>
    private void privateApplyBinRules(int _BinID, CIPRemoteConstants.BinElemType _Type)
    {
      ILogicBinElem binItem;
      ILogicInternalBin p_BinDatabase = null;
      List<ILogicBinElem> p_ListBinElem = null;

      try
      {
        ReturnCodeGeneric<List<int>> p_ReturnCodeGenListElemtIDs = DAStatic.Instance.BinRulesStatic.GetBinRulesElemIDsToApply(_BinID, _Type);
        if ((p_ReturnCodeGenListElemtIDs == ReturnCode.OK) && (p_ReturnCodeGenListElemtIDs.ReturnValue != null) && p_ReturnCodeGenListElemtIDs.ReturnValue.Count > 0)
        {
          p_BinDatabase = ((ILogicBin)LogicFactory.Instance.CreateILogicBin("privateApplyBinRules")) as ILogicInternalBin;

          p_BinDatabase.ID.Value = _BinID;
          p_ListBinElem = new List<ILogicBinElem>();
          foreach (int pElemID in p_ReturnCodeGenListElemtIDs.ReturnValue)
          {
            binItem = null;
            switch (_Type)
            {
              case CIPRemoteConstants.BinElemType.BinElemType_Asset:
                binItem = LogicFactoryInternal.Instance.CreateILogicAsset("privateApplyBinRules");
                break;
              case CIPRemoteConstants.BinElemType.BinElemType_Playlist:
                binItem = LogicFactory.Instance.CreateILogicIpdBasedPlaylistItem("privateApplyBinRules");
                break;
              case CIPRemoteConstants.BinElemType.BinElemType_Timeline:
                binItem = LogicFactoryInternal.Instance.CreateILogicDataTimeline("privateApplyBinRules");
                break;
            }
            if (binItem != null)
            {
              binItem.ID.Value = pElemID;
              p_ListBinElem.Add(binItem);
            }
          }
            // This first creation acts as a gate; its action is replaced on the next line before
            // Execute.
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>> check_Action = CreateInsertElemInBinAction(p_BinDatabase, p_ListBinElem.ToArray());
            if (check_Action == ReturnCode.OK)
            {
              check_Action = CreateInsertElemInBinAction(p_BinDatabase, p_ListBinElem.ToArray(), true);
              ReturnCode rtn = Execute(check_Action.ReturnValue);
            }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
      }
    }

    /// <summary>
    /// Releases one instance. It decrements s_NbInstance first, so the shared bin-command handlers
    /// are detached only when this was the last instance and the socket is the default one. The
    /// database, user and date handlers are detached only when m_UserManager is null.
    /// </summary>
    public void Dispose()
		{
			try
			{
        s_NbInstance--;
				if (m_UserManager == null)
				{
					DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged -= new IPEvent<IDARemoteDB, DAConnectionStatus>.IPEventEventHandler(m_IpRemoteDb_StatusChanged);
					UserManager.eUserHasChanged -= new IPEvent<ILogicUserManager, int>.IPEventEventHandler(UserManager_UserHasChanged);
					DAStatic.Instance.UserManager.DefaultBinChanged -= new IPEvent<IDAUserManager, IDABin>.IPEventEventHandler(UserManager_DefaultBinChanged);
          LogicStaticInternal.Instance.StatusPollingClient.DateChanged -= new IPEvent<TORBETOR.IPDirector.Logic.LogicStatusPollingClient.ILogicStatusPollingClient, TimeCode>.IPEventEventHandler(StatusPollingClient_DateChanged);
        }
        // The handler is detached before the queue reference is dropped, so the queue no longer
        // calls back into this instance.
        m_AVSPEventQueue.EventEnqueue -= new EventHandler(s_AVSPEventQueue_EventEnqueue);
        m_AVSPEventQueue = null;
        m_ManualResetDequeueAVSPEvent.Dispose();
        m_ManualResetDequeueAVSPEvent = null;
        LogicStaticInternal.Instance.IpClientBinNotifyStatic.Event_DataReceived -= new IPEvent<ILogicIpClientBinNotify, ILogicEventData>.IPEventEventHandler(Event_IpClientBinNotify);
        LogicStaticInternal.Instance.IpClientBinNotifyStatic.Event_DataReceivedError -= new IPEvent<ILogicIpClientBinNotify,ILogicEventData>.IPEventEventHandler(Event_IpClientBinNotifyError);
        LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.Event_DataReceived -= new IPEvent<ILogicIpClientAssetItemNotify,ILogicEventData>.IPEventEventHandler(IpClientAssetItemNotifyStatic_Event_DataReceived);
        if ((LogicStaticInternal.Instance.IpdpStatic.MyCurrentSocketStatic == LogicSocketStaticType.Default) && (s_NbInstance == 0))
        {
            LogicStaticInternal.Instance.IpClientBinCommandStatic.Event_DataReceived -= new IPEvent<ILogicIpClientBinCommand,ILogicEventData>.IPEventEventHandler(Event_IpClientBinCommand);
            LogicStaticInternal.Instance.IpClientBinCommandStatic.Event_DataReceivedError -= new IPEvent<ILogicIpClientBinCommand,ILogicEventData>.IPEventEventHandler(Event_IpClientBinCommandError);
        }
				if (m_ThreadAVSPEvent != null)
				{
					m_ThreadAVSPEvent.Stop();
					m_ThreadAVSPEvent.Dispose();
					m_ThreadAVSPEvent = null;
				}
				// The rules worker is stopped before the request queue it reads is cleared and
				// released.
				if (m_BinRulesExecutionThread != null)
        {
            m_BinRulesExecutionThread.Stop();
            m_BinRulesExecutionThread.Dispose();
            m_BinRulesExecutionThread = null;
        }
        if (m_ListBinTreatmentRequest != null)
        {
            m_ListBinTreatmentRequest.Clear();
            m_ListBinTreatmentRequest = null;
        }
				if (m_RefreshHierachyChangedTimer != null)
				{
					m_RefreshHierachyChangedTimer.Dispose();
					m_RefreshHierachyChangedTimer = null;
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}
		}

		/// <summary>
		/// Refresh all dictionaries
		/// </summary>
		/// <returns></returns>
		public ReturnCode RefreshHierarchy()
		{
			// Returns NOT_OK only when RefreshNestedSetTree throws. That failure is logged with
			// m_LogType, not the s_LogType used elsewhere in this file.
			ReturnCode returnValue = ReturnCode.NOT_OK;

			try
			{
				RefreshNestedSetTree();
				returnValue = ReturnCode.OK;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			return returnValue;
		}

		/// <summary>
		/// Création d'une action de type DACreateNewBinAction
		/// </summary>
		/// <param name="_parent"></param>
		/// <param name="_name"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CreateNewBinAction(ILogicBin _parent, String _name)
		{
			// Convenience overload that creates a plain Bin with an empty third string and the
			// last flag false.
			return CreateNewBinAction(_parent, _name, String.Empty, CIPRemoteConstants.BinType.Bin, false);
		}
	}
}
