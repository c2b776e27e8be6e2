using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Read-only status of one recorder. Each user-set point comes as four members: a plain
    /// timecode, a TOD timecode, a USR timecode and a separate uint field number. The borne-in
    /// point has only TOD and USR timecodes. Keep a group together when adding or renaming one of
    /// its members. Status and VideoFormatTc are raw bytes, not enums.
    /// </summary>
    interface IDAInfoRecorder : IDADataObjectBase<IDAInfoRecorder>
	{
        /// <summary>
		/// Access property BorneInTOD
		/// </summary>
        DataObject<TimeCode> BorneInTOD { get;}

		/// <summary>
		/// Access property BorneInUSR
		/// </summary>
        DataObject<TimeCode> BorneInUSR { get;}

		/// <summary>
		/// Access property Capacity
		/// </summary>
        DataPrimitif<uint> Capacity { get;}

		/// <summary>
		/// Access property Field
		/// </summary>
        DataPrimitif<uint> Field { get;}

		/// <summary>
		/// Access property InSetByUser
		/// </summary>
        DataObject<TimeCode> InSetByUser { get;}

		/// <summary>
		/// Access property InSetByUserField
		/// </summary>
        DataPrimitif<uint> InSetByUserField { get;}

		/// <summary>
		/// Access property InSetByUserTOD
		/// </summary>
        DataObject<TimeCode> InSetByUserTOD { get;}

		/// <summary>
		/// Access property InSetByUserUSR
		/// </summary>
        DataObject<TimeCode> InSetByUserUSR { get;}

		/// <summary>
		/// Access property OutSetByUser
		/// </summary>
        DataObject<TimeCode> OutSetByUser { get;}

		/// <summary>
		/// Access property OutSetByUserField
		/// </summary>
        DataPrimitif<uint> OutSetByUserField { get;}

		/// <summary>
		/// Access property OutSetByUserTOD
		/// </summary>
        DataObject<TimeCode> OutSetByUserTOD { get;}

		/// <summary>
		/// Access property OutSetByUserUSR
		/// </summary>
        DataObject<TimeCode> OutSetByUserUSR { get;}

		/// <summary>
		/// Access property Status
		/// </summary>
        DataPrimitif<byte> Status { get;}

		/// <summary>
		/// Access property Tc
		/// </summary>
        DataObject<TimeCodeGlobalInfo> Tc { get;}

		/// <summary>
		/// Access property VideoFormatTc
		/// </summary>
        DataPrimitif<byte> VideoFormatTc { get;}
	}
}
