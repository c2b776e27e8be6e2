/*
 * Declares two settable nullable ints, the row shape returned by GetSourceItemIdSourceId and
 * GetStreamSourceItem.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASourceItemIdSourceId
    {
        #region Public Properties

        int? Id { get; set; }
        int? SourceId { get; set; }

        #endregion Public Properties
    }
}
