#region using

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// A logsheet with its keywords, recorder channels and protected media attached.
    /// </summary>
    interface IDAWSLogsheet
    {
        #region Properties

        int ID { get; set; }
        Guid Guid { get; set; }
        string Name { get; set; }
        /// <summary>
        /// DirectoryID is a Guid, but the per-directory lookup below takes an int.
        /// </summary>
        Guid DirectoryID { get; set; }
        string ThirdPartyID { get; set; }
        DateTime Date { get; set; }
        string Path { get; set; }
        string ProfileName { get; set; }
        string Description { get; set; }        
        int ProfileID { get; set; }
        List<IDAKeyword> KW { get; set; }
        List<WsChannel> RelevantRecorder { get; set; }
        /// <summary>
        /// The preview recorder list is stored separately from the relevant recorder list.
        /// </summary>
        List<WsChannel> PreviewRelevantRecorder { get; set; }
        List<IDAWSClip> ProtectMedia { get; set; }
        /// <summary>
        /// When set, this flag marks the logsheet as deactivated.
        /// </summary>
        bool Desactivate { get; set; }
        bool AutomaticExport { get; set; }
        CIPRemoteConstants.PMCoverage PMCoverageStatus { get; set; }
        bool AutoAssociateClips { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTCType { get; set; }
        /// <summary>
        /// The primary timecode kind and the timecode kind used for display are set independently.
        /// </summary>
        CIPRemoteConstants.TC_PRIMARY DisplayTCType { get; set; }

        #endregion
    }

    /// <summary>
    /// Logsheet queries; the ByID calls return -6 on error and 0 on success, and a missing row is
    /// reported as not found.
    /// </summary>
    interface IDAWSLogsheetStatic
    {
        #region Functions

        /// <summary>
        /// Get the small list of Logsheets from the database
        /// </summary>
        /// <returns>List of Small Logsheets</returns>
        ReturnCodeGeneric<List<IDAWSLogsheet>> GetSmallLogsheetList(IDAUserManager _UserManager);

        /// <summary>
        /// Get the small list of Logsheets under a directory from the database
        /// </summary>
        /// <returns>List of Small Logsheets</returns>
        ReturnCodeGeneric<List<IDAWSLogsheet>> GetSmallLogsheetListPerDirectory(IDAUserManager _UserManager, int _DirectoryID);

        /// <summary>
        /// Get the small information of a Logsheet by it's Id
        /// </summary>
        /// <returns>
        /// [1] Error, code -6
        /// [2] Data not found (because data may be deleted)
        /// [3] Success, code 0
        /// </returns>
        ReturnCodeGeneric<IDAWSLogsheet> GetSmallLogsheetByID(int _ID);

        /// <summary>
        /// Get the small information of a Logsheet or a LogsheetDirectory by it's Id
        /// </summary>
        /// <returns>
        /// [1] Error, code -6
        /// [2] Data not found (because data may be deleted)
        /// [3] Success, code 0
        /// </returns>
        ReturnCodeGeneric<IDAWSLogsheet> GetSmallLSOrLSDByID(int _ID);

        /// <summary>
        /// Get the full information of a Logsheet or a LogsheetDirectory by multi id
        /// </summary>
        /// <param name="_Guid">Logsheet's guid</param>
        /// <param name="_ThirdPartyID">Logsheet's thirdPartyId</param>
        /// <param name="_ID">Logsheet's ID</param>
        /// <returns>
        /// [1] Error, code -6
        /// [2] Data not found (because data may be deleted)
        /// [3] Success, code 0
        /// </returns>
        ReturnCodeGeneric<List<IDAWSLogsheet>> GetFullLogsheetByMultiID(IDAUserManager _UserManager, Guid _Guid, string _ThirdPartyID, int _ID);

        #endregion
    }
}
