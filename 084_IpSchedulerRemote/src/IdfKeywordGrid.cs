using System;
using System.Collections.Generic;

namespace IpSchedulerRemote
{
    /// <summary>
    /// One keyword of a grid built by IDF_TO_TORBETOR from a start list (an athlete or a team line).
    /// Labels are cut to MaxLength, which CIpScheduler sets from the Keyword64 parameter (64 or 12).
    /// Keywords sort by Position.
    /// </summary>
    [Serializable]
    public class Keyword : IComparable<Keyword>
    {
        public static int MaxLength = 12;

        private string m_Label = "";
        public string Label
        {
            get { return m_Label; }
            set { m_Label = (value != null && value.Length > MaxLength) ? value.Substring(0, MaxLength) : (value ?? ""); }
        }
        public int Position;
        public bool Participant = true;

        public int CompareTo(Keyword _other)
        {
            return Position.CompareTo(_other.Position);
        }
    }

    /// <summary>
    /// Keyword grid built by IDF_TO_TORBETOR and written as a KG_*.xml file: name, description,
    /// date (MM/dd/yyyy), layout, tab names by tab number, and the keywords in page order. Team
    /// grids also carry their order and head-to-head organisation ID. A new grid has one column of
    /// 25 rows, the page the job fills.
    /// </summary>
    [Serializable]
    public class KeywordGrid
    {
        public string ThirdParty_ID = "";
        public string Name = "";
        public string Description = "";
        public string Date = "";
        public byte NumberOfColumns = 1;
        public byte NumberOfRows = 25;
        public byte NumberOfTabs;
        public int TeamOrder;
        public bool H2H_Team_order;
        public string H2H_OID = "";
        public Dictionary<int, string> TabPagesName = new Dictionary<int, string>();
        public List<Keyword> Keywords = new List<Keyword>();
    }
}
