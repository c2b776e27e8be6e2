using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface for DADC_Cut
    /// </summary>
    internal interface IDADC_Cut : IDADataObjectBase<IDADC_Cut>
    {
        #region datas
        /// <summary>
        /// ID of the cut in the database
        /// </summary>
        DataPrimitif<int> ID { get; }

        /// <summary>
        /// time code where the cut should start
        /// </summary>
        DataObject<TimeCode> TCIn { get; }

        /// <summary>
        /// time code where the cut should end
        /// </summary>
        DataObject<TimeCode> TCOut { get; }

        /// <summary>
        /// Corresponding Source By Take ID in the database
        /// </summary>
        DataPrimitif<int> SourceByTakeID { get; }
        #endregion
    }
}
