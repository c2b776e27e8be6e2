/*
 * Holds the validity and filter settings of one bin's rules, a locked queue of deferred bin
 * treatments, and per-day rule counts checked against a limit. ListBinRules.Add either merges new
 * IDs into a queued request or appends a new one; each request says when it may run. The delay and
 * the limit are read from the database parameter manager, or from defaults when no manager exists.
 */
using System;
using System.Collections.Generic;

using IpdDataObject;

namespace BinManager
{
	/// <summary>
	/// Validity window and filter / post-process settings of one bin's rules (table BinRules).
	/// </summary>
	public class BinRulesItem
	{
		public DateTime ValidityTo { get; private set; }
		public DateTime ValidityFrom { get; private set; }
		public eBinRulesFilter Filter { get; private set; }
		public eBinRulesFilter PostProcess { get; private set; }

		/// <summary>
		/// The post-process argument comes before the filter, unlike the property order, so callers
		/// must keep this order.
		/// </summary>
		public BinRulesItem(DateTime _ValidityFrom, DateTime _ValidityTo, eBinRulesFilter _PostProcess, eBinRulesFilter _Filter)
		{
			ValidityFrom = _ValidityFrom;
			ValidityTo = _ValidityTo;
			Filter = _Filter;
			PostProcess = _PostProcess;
		}
	}

	public enum BinTreatmentRequestType
	{
		PerformBinRulesPlaylist,
		PerformBinRulesAsset,
		PerformBinRulesTimeLine,
		ApplyBinRules,
		ApplyAllBinRules,
		ApplyPostProcess,
		AutoPublishElem,
		ReordonneAllAsset,
		ReordonneAllPlaylist,
		ReordonneAllTimeline,
	}

	/// <summary>
	/// One pending bin treatment; it runs once Tempo_BinRules seconds have passed, and requests of the
	/// same type without parameters merge their IDs while they are younger than that delay.
	/// </summary>
	public class BinTreatmentRequest
	{
		/// <summary>
		/// The age is measured from construction; merging IDs into the request later does not reset
		/// it.
		/// </summary>
		private DateTime m_DateTime = DateTime.Now;

		public BinTreatmentRequestType Type { get; private set; }
		public List<int> ListIDs { get; private set; }
		public object[] Params { get; private set; }

		public BinTreatmentRequest(BinTreatmentRequestType _Type, List<int> _ListIDs, object[] _Params)
		{
			Type = _Type;
			ListIDs = _ListIDs;
			Params = _Params;
		}

		private static int TempoBinRules
		{
			get
			{
				CIpDbParamManager.CIpDbParamManager mgr = CIpDbParamManager.CIpDbParamManager.DbParamManager;
				// Read on every check, so a changed parameter applies to requests already queued.
				return mgr == null ? CIpDbParamManager.CIpDbParameter.dftTempo_BinRules : mgr.IpDbParameter.Tempo_BinRules;
			}
		}

		public bool IsEligible
		{
			// IsEligible and IsMergeable are opposites at any instant: with a delay of 10 s and
			// creation at t, the request merges before t+10 s and is eligible from then on.
			get { return m_DateTime.AddSeconds(TempoBinRules) <= DateTime.Now; }
		}

		public bool IsMergeable()
		{
			return m_DateTime.AddSeconds(TempoBinRules) > DateTime.Now;
		}
	}

	/// <summary>
	/// Queue of pending bin treatments, locked on itself.
	/// </summary>
	public class ListBinRules
	{
		private List<BinTreatmentRequest> m_List = new List<BinTreatmentRequest>();

		public int Count
		{
			get { lock (m_List) return m_List.Count; }
		}

		public void Clear()
		{
			lock (m_List) m_List.Clear();
		}

		public bool Add(BinTreatmentRequestType _Type, List<int> _ListIDs, object[] _Params)
		{
			lock (m_List)
			{
				foreach (BinTreatmentRequest request in m_List)
				{
					// Only parameterless requests of the same type that both have ID lists merge;
					// the first such request takes the IDs and duplicates are skipped.
					if (request.Type == _Type && request.Params == null && _Params == null && request.ListIDs != null && _ListIDs != null && request.IsMergeable())
					{
						foreach (int id in _ListIDs)
						{
							if (!request.ListIDs.Contains(id))
								request.ListIDs.Add(id);
						}
						return true;
					}
				}
				// The caller's list is kept as it is, so later merges append to that same list
				// object.
				m_List.Add(new BinTreatmentRequest(_Type, _ListIDs, _Params));
				return true;
			}
		}

		public BinTreatmentRequest Get(int _index)
		{
			lock (m_List) return m_List[_index];
		}

		public void RemoveAt(int _index)
		{
			lock (m_List) m_List.RemoveAt(_index);
		}
	}

	/// <summary>
	/// Number of bin rules valid on one day.
	/// </summary>
	public class BinRulesStat
	{
		public DateTime Date { get; private set; }
		public int Nb { get; private set; }

		public BinRulesStat(DateTime _Date, int _Nb)
		{
			Date = _Date;
			Nb = _Nb;
		}
	}

	/// <summary>
	/// Per-day rule counts compared with the Bin_MaxBinRules database parameter.
	/// </summary>
	public class BinRulesStatCollection : List<BinRulesStat>
	{
		public int GetMaxBinRules()
		{
			CIpDbParamManager.CIpDbParamManager mgr = CIpDbParamManager.CIpDbParamManager.DbParamManager;
			return mgr == null ? CIpDbParamManager.CIpDbParameter.dftBin_MaxBinRules : mgr.IpDbParameter.Bin_MaxBinRules;
		}

		public List<BinRulesStat> GetDayListMaxBinRules()
		{
			int max = GetMaxBinRules();
			// Days at the limit count too: with a maximum of 50, a day with 50 rules is listed.
			return FindAll(s => s.Nb >= max);
		}

		public bool IsMaxBinRules()
		{
			return GetDayListMaxBinRules().Count > 0;
		}

		public string GetDateListMaxBinRules()
		{
			List<BinRulesStat> days = GetDayListMaxBinRules();
			// Every entry starts on a new line. At most three dates are shown: with five days,
			// three dates follow and then a line with 2 and the resource text.
			string message = "\n - ";
			for (int j = 0; j < days.Count && j < 3; j++)
			{
				if (j > 0) message += "\n - ";
				message += days[j].Date.ToShortDateString();
			}
			if (days.Count > 3)
				message += "\n - " + (days.Count - 3).ToString() + JallaDex.JallaDex.RsxMgr.GetString("BIN_RULES_STAT_MORE_DAYS");
			return message;
		}
	}
}
