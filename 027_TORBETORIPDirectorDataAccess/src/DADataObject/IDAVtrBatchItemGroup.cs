/*
 * Declares a data object for one group item of a VTR batch item, holding an integer ID and a
 * string value.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAVtrBatchItemGroup : IDADataObjectBase<IDAVtrBatchItemGroup>
    {
        #region -   Properties  -

        DataPrimitif<int> GroupItemID { get; }
        DataPrimitif<string> GroupItemValue { get; }
		
        #endregion
    }
}
