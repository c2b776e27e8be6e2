/*
 * Declares conversions both ways between the data-access and logic status enums for Cdm2 servers
 * and encoders.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicSourceEnumConversionStatic
    {
        LogicCdm2SrvStatus ConvertLogicCdm2SrvStatus(DACdm2SrvStatus _datype);
        LogicCdm2EncStatus ConvertLogicCdm2EncStatus(DACdm2EncStatus _datype);

        /// <summary>
        /// The reverse direction, from logic values back to their data-access counterparts.
        /// </summary>
        DACdm2SrvStatus ConvertDACdm2SrvStatus(LogicCdm2SrvStatus _logictype);
        DACdm2EncStatus ConvertDACdm2EncStatus(LogicCdm2EncStatus _logictype);

    }
}
