/*
 * Declares a plain, unwrapped pair of an int and a SourceItemType, the row shape that GetIDType
 * returns.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASourceItemIDType
    {
        #region Public Properties

        int ID { get; }
        CIPRemoteConstants.SourceItemType Type { get; }

        #endregion Public Properties
    }
}
