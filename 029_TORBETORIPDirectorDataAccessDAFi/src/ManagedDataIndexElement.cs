/*
 * Pairs an element type with its numeric ID so that an element can be identified in the data
 * index. Both are set once in the constructor and can be changed only by this class or its
 * subclasses. The protected log category is reused by the grid subclass.
 */
using System;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess;

using TORBETOR.IPDirector.Infrastructure;

/*
 *  CLASS : ManagedDataIndexElement
 */

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Identifiant dans l'index de données pour un élément
    /// </summary>
    internal class ManagedDataIndexElement : IDAManagedDataIndexElement
    {
        public int ID { get; protected set; }
        public DAElementType Type { get; protected set; }

        protected String s_LogType = "DAFilter";

        public ManagedDataIndexElement(DAElementType _type, int _id)
        {
            try
            {
                Type = _type;
                ID = _id;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }
    }
}
