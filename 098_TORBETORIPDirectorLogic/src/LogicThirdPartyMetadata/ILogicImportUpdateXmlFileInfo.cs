using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    /// <summary>
    /// Result of an import or update of a metadata XML file on disk. ErrorCode and ErrorCodeArg
    /// travel together, with the arg filling in the message for the code.
    /// </summary>
    internal interface ILogicImportUpdateXmlFileInfo
    {
        #region Properties

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="P:LogicImportUpdateXmlFileInfo.ErrorCode"]/*' />
        int ErrorCode { get; set; }

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="P:LogicImportUpdateXmlFileInfo.ErrorCodeArg"]/*' />
        string ErrorCodeArg { get; set; }

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="P:LogicImportUpdateXmlFileInfo.FileChangedOnDisk"]/*' />
        bool FileChangedOnDisk { get; set; }

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="P:LogicImportUpdateXmlFileInfo.XmlRevision"]/*' />
        int XmlRevision { get; set; }

        // If the XML file is corrupt, the clips must be deleted.
        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="P:LogicImportUpdateXmlFileInfo.CorruptXmlFileMustDeleteClips"]/*' />
        bool CorruptXmlFileMustDeleteClips { get; set; }

        #endregion Properties
    }
}
