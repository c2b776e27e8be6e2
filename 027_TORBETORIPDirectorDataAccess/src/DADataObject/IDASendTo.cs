/*
 * Declares a get-only pair of wrapped values: an int SendToID and a string Name.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASendTo
    {
        #region Public Properties

        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> SendToID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> Name { get; }

        #endregion Public Properties
    }
}
