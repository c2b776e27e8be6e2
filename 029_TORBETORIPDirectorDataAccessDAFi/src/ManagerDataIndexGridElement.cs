/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
#region Using Directives

using TORBETOR.IPDirector.Infrastructure;

using DADO = TORBETOR.IPDirector.DataAccess.DADataObject;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class ManagerDataIndexGridElement
    {
        public ManagerDataIndexGridElement()
        {
        }
     }
}
