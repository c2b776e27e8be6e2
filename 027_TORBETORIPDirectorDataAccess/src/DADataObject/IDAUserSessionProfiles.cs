/*
 * Declares a data object that links one UserID to the integer profile chosen for each of six
 * areas. The areas are logsheet meta, asset, playlist, timeline, edit and DC_Production, and each
 * is a get-only DataPrimitif.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUserSessionProfiles : IDADataObjectBase<IDAUserSessionProfiles>
    {
        #region -   Properties  -

        DataPrimitif<int> UserID { get; }
        DataPrimitif<int> LogsheetMetaProfile { get; }
        DataPrimitif<int> AssetProfile { get; }
        DataPrimitif<int> PlaylistProfile { get; }
        DataPrimitif<int> TimeLineProfile { get; }
        DataPrimitif<int> EditProfile { get; }
        DataPrimitif<int> DC_ProductionProfile { get; }

        #endregion
    }
}
