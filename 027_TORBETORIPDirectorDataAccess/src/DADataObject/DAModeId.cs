using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DAModeID : int
    {
        /// <summary>
        /// Name is 0, VarId is 1 and UmId is 2.
        /// </summary>
        Name,
        VarId,
        UmId,
    }
}
