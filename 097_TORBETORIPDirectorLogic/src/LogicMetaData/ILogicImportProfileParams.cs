/*
 * Input for profile import: the source XmlNode and FileInfo, plus settable lists of logsheet
 * profiles, profiles, UF and AK profile guids and names, not-found user fields and XML error
 * codes.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using LogicUserField=TORBETOR.IPDirector.Logic.LogicData.ILogicMetaDataProfileUFs;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicImportProfileParams : ILogicActionParamsBase
    {
        XmlNode XmlNode { get; set; }
        FileInfo FileInfo { get; set; }
        List<ILogicMetaDataLogsheetMetaProfile> ListProfileLs { get; set; }
        List<string> ListUFProfileGuid { get; set; }
        List<string> ListUFProfileName { get; set; }
        List<string> ListAKProfileGuid { get; set; }
        List<string> ListAKProfileName { get; set; }
        List<ILogicMetaDataProfile> ListProfile { get; set; }
        List<List<LogicUserField>> ListUFNotFound { get; set; }
        List<XMLReturnCode> ErrorList { get; set; }
    }
}
