/*
 * Holds one IDAWSTimeline record as a property bag whose accessors only read or write private
 * fields. It uses the same unset markers as the playlist object: int.MinValue for integers, plus
 * Guid.Empty, String.Empty and DateTime.MinValue, while the byte starts at 0.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class WSTimeline : IDAWSTimeline
    {
        /// <summary>
        /// int.MinValue marks an ID not yet assigned, so a stored 0 can still be told apart from
        /// unset.
        /// </summary>
        private int m_ID = int.MinValue;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        private Guid m_Guid = Guid.Empty;
        public Guid Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }
        private string m_Name = String.Empty;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        private string m_VarID = String.Empty;
        public string VarID
        {
            get { return m_VarID; }
            set { m_VarID = value; }
        }
        private string m_Description = String.Empty;
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        private int m_LsmSerialNum = int.MinValue;
        public int LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set { m_LsmSerialNum = value; }
        }
        private string m_LsmTimelineNum = String.Empty;
        public string LsmTimelineNum
        {
            get { return m_LsmTimelineNum; }
            set { m_LsmTimelineNum = value; }
        }
        private int m_NumberOfTracks = int.MinValue;
        public int NumberOfTracks
        {
            get { return m_NumberOfTracks; }
            set { m_NumberOfTracks = value; }
        }
        /// <summary>
        /// No sentinel: starts at 0, which looks the same as a stored 0.
        /// </summary>
        private byte m_AudioConfiguration;
        public byte AudioConfiguration
        {
            get { return m_AudioConfiguration; }
            set { m_AudioConfiguration = value; }
        }
        /// <summary>
        /// Kept as a string, like Duration, so no timecode format is checked here.
        /// </summary>
        private string m_InitialTC = String.Empty;
        public string InitialTC
        {
            get { return m_InitialTC; }
            set { m_InitialTC = value; }
        }
        private string m_Duration = String.Empty;
        public string Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }
        private DateTime m_CreationDate = DateTime.MinValue;
        public DateTime CreationDate
        {
            get { return m_CreationDate; }
            set { m_CreationDate = value; }
        }
        /// <summary>
        /// Five null slots at first. The getter and setter share the array by reference, so slot
        /// writes by a caller change this object.
        /// </summary>
        private IDAWSKeyword[] m_KW = new IDAWSKeyword[5];
        public IDAWSKeyword[] KW
        {
            get { return m_KW; }
            set { m_KW = value; }
        }
        private string m_Owner = String.Empty;
        public string Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; }
        }
        /// <summary>
        /// Null until assigned; callers must check for null before enumerating.
        /// </summary>
        private List<IDAWSBin> m_InBins;
        public List<IDAWSBin> InBins
        {
            get { return m_InBins; }
            set { m_InBins = value; }
        }
        /// <summary>
        /// int.MinValue means no profile has been set.
        /// </summary>
        private int m_ProfileID = int.MinValue;
        public int ProfileID
        {
            get { return m_ProfileID; }
            set { m_ProfileID = value; }
        }
    }
}
