using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    ///	<summary>
    ///	Responsable to link logic enum to dataaccess enum
    ///	</summary>
    ///	<remarks>
    ///	</remarks>
    internal interface ILogicClipEnumConversionStatic
    {
        /// <summary>
        /// The two overloads convert the clip type in opposite directions, and the argument type
        /// picks which one runs.
        /// </summary>
        DAwsClipType_V01 ConvertLogicClipType(LogicwsClipType_V01 _type);
        LogicwsClipType_V01 ConvertLogicClipType(DAwsClipType_V01 _datype);
    }
}
