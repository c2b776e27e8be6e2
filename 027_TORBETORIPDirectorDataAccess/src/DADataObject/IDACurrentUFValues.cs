using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// This interface is used to read logsheet and profiles value stored in cache
    /// </summary>
    internal interface IDACurrentUFValues : IDADataObjectBase<IDACurrentUFValues>
    {
        #region datas
        /// <summary>
        /// value of the profil or logsheet
        /// </summary>
        DataPrimitif<string> CurrentValue { get; }
        /// <summary>
        /// ID of the logsheet this field belongs to
        /// </summary>
        DataPrimitif<int> LogsheetID { get; }
        /// <summary>
        /// ID of the profil this field belongs to
        /// </summary>
        DataPrimitif<int> ProfileID { get; }
        /// <summary>
        /// is current value a logsheet or a profil
        /// </summary>
        DataEnum<CIPRemoteConstants.ProfileType, byte> Type { get; }
        /// <summary>
        /// ID of the current field <see cref="DADataObject.DASelect.GetSelect_CachedUserProfileDefinition"/>
        /// </summary>
        DataPrimitif<int> UFID { get; }
        /// <summary>
        /// ID of the user this field belongs to
        /// </summary>
        DataPrimitif<int> UserID { get; }
        #endregion
    }
}
