using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using System;

    /// <summary>
    /// Plain in-memory description of a locator; it has no binary conversion.
    /// </summary>
    [Serializable]
    public class TimelineLocator
    {
        // Private.
        private int m_TimeLineElemID;   // ID de l'item de la timeline pointé
        private TimeCode m_TC;          // code tc (de plumbage) du locator
        private int m_TimeLineID;       // id de la timeline porteuse du locator
        private int m_Index;            // index du locator dans la timeline
        private string m_Description;   // description via le pld ou l'iqubedit ou autre

        

        // Properties.
        public int TimeLineElemID
        {
            get { return m_TimeLineElemID; }
            set { m_TimeLineElemID = value; }
        }

        public TimeCode TC
        {
            get { return m_TC; }
            set { m_TC = value; }
        }

        public int TimeLineID
        {
            get { return m_TimeLineID; }
            set { m_TimeLineID = value; }
        }

        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }

        public String Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
    }
}
