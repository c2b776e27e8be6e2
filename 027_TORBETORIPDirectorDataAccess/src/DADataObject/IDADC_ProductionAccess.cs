/*
 * Describes a record that pairs a user ID with a production ID and carries an IsProprio flag, each
 * exposed read-only as a DataPrimitif wrapper.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_ProductionAccess : IDADataObjectBase<IDADC_ProductionAccess>
    {
        DataPrimitif<int> UserID
        {
            get;
        }

        DataPrimitif<int> ProductionID
        {
            get;
        }

        DataPrimitif<bool> IsProprio
        {
            get;
        }
    }
}
