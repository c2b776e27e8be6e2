/*
 * Extends the index identifier with an element's level and its position within that level, for
 * grid rows. The ID handed to the base is the level ID. Level is fixed after construction, while
 * LevelPosition stays publicly settable.
 */
using System;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;

/*
 *  CLASS : ManagedDataIndexGridElement
 */

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{

    /// <summary>
    /// Identifiant dans l'index de données pour un élément de la grille
    /// </summary>
    internal class ManagedDataIndexGridElement : ManagedDataIndexElement, IDAManagedDataIndexGridElement
    {
        public int Level { get; protected set; }
        public int LevelPosition { get; set; }

        public ManagedDataIndexGridElement(DAElementType _type, int _levelId, int _level, int _levelPosition)
            : base(_type, _levelId)
        {
            try
            {
                Level = _level;
                LevelPosition = _levelPosition;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }
    }
}
