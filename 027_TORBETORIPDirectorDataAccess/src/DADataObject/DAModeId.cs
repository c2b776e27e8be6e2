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
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        LOUTH = 3,
        LSM = 4,
        MIX = 5,
    }
}
