using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface of data_director classes to read informations from DB
    /// </summary>
    internal interface IDADCCutData : IDADC_GatewayNotif
    {
        #region datas
        /// <summary>
        /// SourceByTake ID previously inserted into database 
        /// </summary>
        int SourceByTakeID { set; get; }
        #endregion
    }
}
