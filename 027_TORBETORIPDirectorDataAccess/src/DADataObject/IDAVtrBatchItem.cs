/*
 * Declares a VTR batch item data object. It ties the item to its batch list and user and holds
 * positions, clip and tape identifiers, timecode in and out, duration, and status and job enums.
 * It also carries attached keywords, groups and send-to targets. Scalar fields are get-only
 * wrappers, and GetValue reads a value by integer ID.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAVtrBatchItem : IDADataObjectBase<IDAVtrBatchItem>
    {
        #region -   Properties  -

        DataPrimitif<int> ID { get; }
        DataPrimitif<int> BatchListID { get; }
        DataPrimitif<int> UserID { get; }
        DataPrimitif<Int16> Position { get; }
        DataPrimitif<Int16> DigitizePosition { get; }
        DataPrimitif<string> ClipName { get; }
        DataPrimitif<string> TapeID { get; }
        DataPrimitif<string> VarID { get; }
        DataPrimitif<string> UmID { get; }
        DataPrimitif<byte> Level { get; }
        DataEnum<CIPRemoteConstants.FillAndKeyType, byte> Type { get; }
        /// <summary>
        /// TcIn and TcOut are wrapped in DataObject&lt;TimeCode&gt;, not in DataPrimitif like the
        /// numeric and string fields.
        /// </summary>
        DataObject<TimeCode> TcIn { get; }
        DataObject<TimeCode> TcOut { get; }
        DataPrimitif<int> Duration { get; }
        DataEnum<CIPRemoteConstants.VtrBatchStatus, byte> Status { get; }
        DataEnum<CIPRemoteConstants.LSM_Video, byte> VideoFormat { get; }
        DataEnum<CIPRemoteConstants.VtrJobType, byte> Job { get; }
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTC { get; }
        DataPrimitif<string> ErrorMessage { get; }

        /// <summary>
        /// These three lists have setters, unlike the wrapped properties, so a caller can replace a
        /// whole collection at once.
        /// </summary>
        List<IDAKeyword> Keywords { get; set; }
        List<IDAUsers> Groups { get; set; }
        List<IDAVtrBatchItemSendTo> SendTo { get; set; }
        DataPrimitif<string> ClipNameFormatString { get; }
        DataPrimitif<bool> UsePostfixNameCounter { get; }
        DataPrimitif<Int16> Guardband { get; }
        #endregion
        #region Movie
        /// <summary>
        /// The overload without _export takes only the integer ID.
        /// </summary>
        string GetValue(int _id, bool _export);
        string GetValue(int _id);
        #endregion
    }
}
