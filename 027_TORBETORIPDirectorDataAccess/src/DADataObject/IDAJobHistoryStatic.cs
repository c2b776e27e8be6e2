/*
 * Declares file-handling calls for XML job files. Every ArchiveXMLFile, CopyToDirectory and
 * MoveToDirectory overload takes an operation type, a job status, a description and a job ID, and
 * reports its result only as a bool. GetXMLFileBackupFolder returns a folder path as a string, and
 * DeleteOldFile works on a directory.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Xml;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAJobHistoryStatic
    {
        string GetXMLFileBackupFolder();

        /// <summary>
        /// The four ArchiveXMLFile overloads vary in two ways: whether _CopyFileInsteadOfMove is
        /// passed and whether an XmlDocument is supplied. The two without the flag leave the
        /// copy-or-move choice to the implementation.
        /// </summary>
        bool ArchiveXMLFile(
            string _srcFileName,
            DABackupDirectoryType _type,
            CIPRemoteConstants.operationType _operationType,
            CIPRemoteConstants.JobHistoryStatus _status,
            bool _CopyFileInsteadOfMove,
            string _description,
            int _jobId);

        /// <summary>
        /// This overload adds an XmlDocument, so a document already in memory can be passed along
        /// with the source file name.
        /// </summary>
        bool ArchiveXMLFile(
            string _srcFileName,
            DABackupDirectoryType _type,
            CIPRemoteConstants.operationType _operationType,
            CIPRemoteConstants.JobHistoryStatus _status,
            bool _CopyFileInsteadOfMove,
            string _description,
            int _jobId,
            XmlDocument _xmlDoc);

        /// <summary>
        /// Same as the first overload without _CopyFileInsteadOfMove. The remaining parameters keep
        /// their order, so the argument lists differ only by that flag.
        /// </summary>
        bool ArchiveXMLFile(
            string _srcFileName,
            DABackupDirectoryType _type,
            CIPRemoteConstants.operationType _operationType,
            CIPRemoteConstants.JobHistoryStatus _status,
            string _description,
            int _jobId);

        bool ArchiveXMLFile(
            string _srcFileName,
            DABackupDirectoryType _type,
            CIPRemoteConstants.operationType _operationType,
            CIPRemoteConstants.JobHistoryStatus _status,
            string _description,
            int _jobId,
            XmlDocument _xmlDoc);

        /// <summary>
        /// CopyToDirectory and MoveToDirectory share one parameter list, so a caller can switch
        /// between them without changing the arguments.
        /// </summary>
        bool CopyToDirectory(
            string _returnFileName, 
            string _directory, 
            string _srcFileName,
            CIPRemoteConstants.operationType _operationType,
            CIPRemoteConstants.JobHistoryStatus _status,
            string _description,
            int _jobId);

        bool MoveToDirectory(
           string _returnFileName,
           string _directory,
           string _srcFileName,
           CIPRemoteConstants.operationType _operationType,
           CIPRemoteConstants.JobHistoryStatus _status,
           string _description,
           int _jobId);

        /// <summary>
        /// Takes only a directory and returns a bool, so which files count as old is decided by the
        /// implementation.
        /// </summary>
        bool DeleteOldFile(string _directory);
    }
}
