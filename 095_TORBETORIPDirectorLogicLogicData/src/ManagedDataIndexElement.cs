/*
 * Identifies an element by its type and ID, and derives its data hash key from those two values.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicFilter;
using System.Runtime.ConstrainedExecution;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ManagedDataIndexElement : ILogicManagedDataIndexElement
    {
        public int ID
        { get; set; }

        public LogicElementType Type
        { get; set; }

        public string HashKeyData
        {
            // Recomputed on every read through FilterDataManadementBaseStatic, so changing Type or
            // ID changes the key; nothing is cached.
            get { return LogicStaticInternal.Instance.FilterDataManadementBaseStatic.CalculateHashKeyData(Type, ID); }
        }

        protected string m_LogType = "LogicData";

        public ManagedDataIndexElement(LogicFilter.LogicElementType _type, int id)
            : base()
        {
            // Only assigns the two properties; any failure is logged instead of thrown.
            try
            {
                this.Type = _type;
                this.ID = id;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

    }
}
