/*
 * Declares an information record with a string Value keyed by Application and InfoID. It also
 * declares a companion interface whose four members all address entries by that same Application
 * and InfoID pair.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAWSInformation : IDADataObjectBase<IDAWSInformation>
    {
        #region Properties

        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Application { get; }        
        DataPrimitif<string> InfoID { get; }
        DataPrimitif<string> Value { get; }
        
        #endregion
    }

    interface IDAWSInformationStatic
    {
        #region Functions

        bool CreateInformation(string _Application, string _InfoID, string _Value);

        /// <summary>
        /// Success is reported as a bool, and the value is passed back through the ref parameter,
        /// so the caller's string must be assigned before the call.
        /// </summary>
        bool GetInformation(string _Application, string _InfoID, ref string _Value);

        bool Exist(string _Application, string _InfoID);
        
        bool DeleteInformation(string _Application, string _InfoID);

        #endregion    
    }
}
