using System;

using System.Xml;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Static access to edits: EDL storage in three formats, ID and GUID lookups, open and dirty
    /// tracking, and list loaders.
    /// </summary>
    internal interface IDAEditStatic
    {
        #region Public methods

        /// <summary>
        /// Is the edit opened.
        /// </summary>
        /// <param name="_id">The ID of the edit.</param>
        /// <returns>True/False</returns>
        [Obsolete("A list of loaded edits is in memory in ILogicEdl", true)]
        bool IsEditOpened(int _id);

        #region Edl
        

        /// <summary>
        /// Updates the EDL.
        /// </summary>
        /// <param name="_id">The _id.</param>
        /// <param name="_edl">The _edl.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCode UpdateEDL(int _id, XmlDocument _edl, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Updates the EDL.
        /// </summary>
        /// <param name="_id">The _id.</param>
        /// <param name="_edl">The _edl.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCode UpdateEDL(int _id, string _edl, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Updates the EDL.
        /// </summary>
        /// <param name="_id">The _id.</param>
        /// <param name="_edl">The _edl.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCode UpdateEDL(int _id, byte[] _edl, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Updates the EDL.
        /// </summary>
        /// <param name="_guid">The _guid.</param>
        /// <param name="_edl">The _edl.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCode UpdateEDL(Guid _guid, XmlDocument _edl, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Updates the EDL.
        /// </summary>
        /// <param name="_guid">The _guid.</param>
        /// <param name="_edl">The _edl.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCode UpdateEDL(Guid _guid, string _edl, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Updates the EDL.
        /// </summary>
        /// <param name="_guid">The _guid.</param>
        /// <param name="_edl">The _edl.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCode UpdateEDL(Guid _guid, byte[] _edl, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Gets the EDL document.
        /// </summary>
        /// <param name="_id">The _id.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<XmlDocument> GetEDLDocument(int _id, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Gets the EDL string.
        /// </summary>
        /// <param name="_id">The _id.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<string> GetEDLString(int _id, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Gets the EDL bytes.
        /// </summary>
        /// <param name="_id">The _id.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<byte[]> GetEDLBytes(int _id, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Gets the EDL document.
        /// </summary>
        /// <param name="_guid">The _guid.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<XmlDocument> GetEDLDocument(Guid _guid, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Gets the EDL string.
        /// </summary>
        /// <param name="_guid">The _guid.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<string> GetEDLString(Guid _guid, IDADBTransaction _dbTransaction = null);

        /// <summary>
        /// Gets the EDL bytes.
        /// </summary>
        /// <param name="_guid">The _guid.</param>
        /// <param name="_dbTransaction">The db transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<byte[]> GetEDLBytes(Guid _guid, IDADBTransaction _dbTransaction = null);
        #endregion Edl

        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <param name="_guid">The _guid.</param>
        /// <param name="_transaction">The _transaction.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<int?> GetID(Guid _guid, IDADBTransaction _transaction = null);

        /// <summary>
        /// Gets the GUID.
        /// </summary>
        /// <param name="_id">The _id.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<Guid?> GetGuid(int _id);

        /// <summary>
        /// Sets the is dirty.
        /// </summary>
        /// <param name="_id">The ID of the edit.</param>
        /// <param name="_machineGuid">Our unique machine id.</param>
        /// <param name="_isDirty">if set to <c>true</c> [is dirty].</param>
        /// <returns>ReturnCode</returns>
        ReturnCode SetIsDirty(int _id, Guid _machineGuid, bool _isDirty);

        /// <summary>
        /// Clears the opened.
        /// </summary>
        /// <param name="_machineGuid">Our unique machine id.</param>
        /// <returns>List of the cleared edits</returns>
        ReturnCodeGeneric<List<int>> ClearOpened(Guid _machineGuid);
        
        /// <summary>
        /// Gets the auto complete values.
        /// </summary>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<List<IDAAutoCompleteEdit>> GetAutoCompleteValues();

  
        /// <summary>
        /// Gets the small edit list in bin.
        /// </summary>
        /// <param name="_BinGuid">The bin ID.</param>
        /// <param name="_UserManager">The _ user manager.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<List<IDAEditInBin>> GetSmallEditListInBin(Guid _BinGuid, IDAUserManager _UserManager);

        /// <summary>
        /// Loads from data reader.
        /// </summary>
        /// <param name="_dataReader">The _data reader.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<List<IDAEdit>> LoadFromDataReader(SqlDataReader _dataReader);
                
        /// <summary>
        /// Loads the mode am from record.
        /// </summary>
        /// <param name="_record">The _record.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<IDAEdit> LoadFromRecord(IDataRecord _record);
        
        /// <summary>
        /// Gets all edit.
        /// </summary>
        /// <param name="_userManager">Instance of user manager.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<List<IDAEdit>> GetAllEdit(IDAUserManager _userManager);
        

        /// <summary>
        /// Gets the edit by third party ID.
        /// </summary>
        /// <param name="_thirdpartyID">The _thirdparty ID.</param>
        /// <param name="_userManager">The _user manager.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<IDAEdit> GetEditByThirdPartyID(string _thirdpartyID, IDAUserManager _userManager);

        /// <summary>
        /// Gets the edit by GUID.
        /// </summary>
        /// <param name="_guid">The _guid.</param>
        /// <param name="_userManager">The _user manager.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<IDAEdit> GetEditByGuid(Guid _guid, IDAUserManager _userManager);

        #endregion Public methods
    }
}
