using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface for DADC_AudioAssigment
    /// </summary>
    internal interface IDADC_AudioAssigment : IDADataObjectBase<IDADC_AudioAssigment>
    {
        #region datas
        /// <summary>
        /// ID of the corresponding source in Director
        /// </summary>
        DataPrimitif<int> SourceID { get; }

        /// <summary>
        /// ID of the corresponding settings in Director
        /// </summary>
        DataPrimitif<int> DCSettingsID { get; }

        /// <summary>
        /// index of the audio assigment
        /// </summary>
        DataPrimitif<byte> Index { get; }

        /// <summary>
        /// name of the audio assigment
        /// </summary>
        DataPrimitif<string> Name { get; }
        #endregion
    }
}
