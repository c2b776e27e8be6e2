/*
 * Carries the data for moving one timeline element: its GuidElem string, its current Track and
 * IRQIn and IRQOut values, the NewTrack and NewIRQIn, and a StructVersion. Each value sits in its
 * own DataPrimitif wrapper, created along with the object, and the properties hand out those
 * wrappers directly.
 */
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class TimelineMoveItem : ILogicTimelineMoveItem
    {
        #region ILogicTimelineMoveItem attributes
        /// <summary>
        /// Setters replace the wrapper itself, so after a set, changes made through the old wrapper
        /// no longer reach this object.
        /// </summary>
        public DataPrimitif<string>         GuidElem                { get { return m_GuidElem; }    set { m_GuidElem    = value; } } 
        public DataPrimitif<uint>           IRQIn { get { return m_IRQIn; } set { m_IRQIn = value; } }
        public DataPrimitif<uint>           IRQOut { get { return m_IRQOut; } set { m_IRQOut = value; } }
        public DataPrimitif<uint>           NewIRQIn                { get { return m_NewIRQIn; }    set { m_NewIRQIn    = value; } }
        public DataPrimitif<ushort>         NewTrack                { get { return m_NewTrack; }    set { m_NewTrack    = value; } }
        public DataPrimitif<byte>           StructVersion           { get { return m_StructVersion; } set { m_StructVersion   = value; } }
        public DataPrimitif<ushort>         Track { get { return m_Track; } set { m_Track = value; } }
        #endregion
    
        #region Attributes
        /// <summary>
        /// Initialized here so every property returns a non-null wrapper on a new object until a
        /// setter assigns null.
        /// </summary>
        private DataPrimitif<string>        m_GuidElem              = new DataPrimitif<string>(); 
        private DataPrimitif<uint>          m_IRQIn                 = new DataPrimitif<uint>(); 
        private DataPrimitif<uint>          m_IRQOut = new DataPrimitif<uint>();
        private DataPrimitif<uint>          m_NewIRQIn              = new DataPrimitif<uint>(); 
        private DataPrimitif<ushort>        m_NewTrack              = new DataPrimitif<ushort>(); 
        private DataPrimitif<byte>          m_StructVersion         = new DataPrimitif<byte>();
        private DataPrimitif<ushort>        m_Track = new DataPrimitif<ushort>();
        #endregion
        
    }
}
