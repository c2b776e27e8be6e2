/*
 * An immutable pairing of a default target type with an integer destination ID, both fixed at
 * construction.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class StreamDestination : IDAStreamDestination
    {
        private CIPRemoteConstants.DefaultTargetType m_Type;
        private int m_Id;

        public CIPRemoteConstants.DefaultTargetType DestinationType 
        { get { return m_Type; } }
        
        public int DestinationId 
        { get { return m_Id; } }

        /// <summary>
        /// The only constructor. Both values are stored as given, and no setters exist to change
        /// them afterwards.
        /// </summary>
        public StreamDestination(CIPRemoteConstants.DefaultTargetType _type, int _id)
        {
            m_Type = _type;
            m_Id = _id;
        }
    }
}
