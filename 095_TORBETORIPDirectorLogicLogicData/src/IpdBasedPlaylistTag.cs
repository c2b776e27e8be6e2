/*
 * Carries one playlist tag between the database layer and the logic layer. From fills it from an
 * IDAIpdBasedPlaylistTag, To builds a new data-access object from it, and Clone makes a separate
 * tag. All three move every one of the fourteen fields with CopyFrom, so a field added to the
 * class has to be added to each of them.
 */
using System;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logic-layer tag of a playlist element: the same fields as the database record, copied by
    /// From, To and Clone.
    /// </summary>
    internal class IpdBasedPlaylistTag : ILogicInternalIpdBasedPlaylistTag
    {
        /// <summary>
        /// Each field holder is created with the tag and never replaced, since the properties have
        /// no setter. From writes into these same objects, so a reference a caller holds to one of
        /// them stays current.
        /// </summary>
        public DataPrimitif<byte> AdvanceDelay { get; } = new DataPrimitif<byte>();
        public DataPrimitif<uint> AdvanceDelayDuration { get; } = new DataPrimitif<uint>();
        public DataPrimitif<byte> Command { get; } = new DataPrimitif<byte>();
        public DataPrimitif<string> Comment { get; } = new DataPrimitif<string>();
        public DataPrimitif<Guid> Guid { get; } = new DataPrimitif<Guid>();
        public DataPrimitif<int> ID { get; } = new DataPrimitif<int>();
        public DataPrimitif<int> IpdBasedPlaylistElemID { get; } = new DataPrimitif<int>();
        public DataPrimitif<byte> LinkTo { get; } = new DataPrimitif<byte>();
        public DataPrimitif<int> LsmTagNum { get; } = new DataPrimitif<int>();
        public DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType { get; } = new DataEnum<CIPRemoteConstants.PlsOperationType, byte>();
        public DataPrimitif<string> Param { get; } = new DataPrimitif<string>();
        public DataPrimitif<byte> SQLStatus { get; } = new DataPrimitif<byte>();
        public DataPrimitif<Guid> TagGuid { get; } = new DataPrimitif<Guid>();
        public DataPrimitif<uint> TcField { get; } = new DataPrimitif<uint>();

        public void From(IDAIpdBasedPlaylistTag _obj)
        {
            // A null source leaves every field with the value it had before, and no error is
            // raised.
            if (_obj == null)
                return;
            AdvanceDelay.CopyFrom(_obj.AdvanceDelay);
            AdvanceDelayDuration.CopyFrom(_obj.AdvanceDelayDuration);
            Command.CopyFrom(_obj.Command);
            Comment.CopyFrom(_obj.Comment);
            Guid.CopyFrom(_obj.Guid);
            ID.CopyFrom(_obj.ID);
            IpdBasedPlaylistElemID.CopyFrom(_obj.IpdBasedPlaylistElemID);
            LinkTo.CopyFrom(_obj.LinkTo);
            LsmTagNum.CopyFrom(_obj.LsmTagNum);
            OperationType.CopyFrom(_obj.OperationType);
            Param.CopyFrom(_obj.Param);
            SQLStatus.CopyFrom(_obj.SQLStatus);
            TagGuid.CopyFrom(_obj.TagGuid);
            TcField.CopyFrom(_obj.TcField);
        }

        public IDAIpdBasedPlaylistTag To()
        {
            // A new data-access object is made on each call, so two calls give two separate
            // objects that share no field holders with this tag.
            IDAIpdBasedPlaylistTag conv = DAFactory.Instance.CreateIDAIpdBasedPlaylistTag("IpdBasedPlaylistTag.To");
            conv.AdvanceDelay.CopyFrom(AdvanceDelay);
            conv.AdvanceDelayDuration.CopyFrom(AdvanceDelayDuration);
            conv.Command.CopyFrom(Command);
            conv.Comment.CopyFrom(Comment);
            conv.Guid.CopyFrom(Guid);
            conv.ID.CopyFrom(ID);
            conv.IpdBasedPlaylistElemID.CopyFrom(IpdBasedPlaylistElemID);
            conv.LinkTo.CopyFrom(LinkTo);
            conv.LsmTagNum.CopyFrom(LsmTagNum);
            conv.OperationType.CopyFrom(OperationType);
            conv.Param.CopyFrom(Param);
            conv.SQLStatus.CopyFrom(SQLStatus);
            conv.TagGuid.CopyFrom(TagGuid);
            conv.TcField.CopyFrom(TcField);
            return conv;
        }

        /// <summary>
        /// A new tag is filled field by field instead of with MemberwiseClone, which would leave
        /// the copy sharing this tag's get-only field holders.
        /// </summary>
        public object Clone()
        {
            IpdBasedPlaylistTag copy = new IpdBasedPlaylistTag();
            copy.AdvanceDelay.CopyFrom(AdvanceDelay);
            copy.AdvanceDelayDuration.CopyFrom(AdvanceDelayDuration);
            copy.Command.CopyFrom(Command);
            copy.Comment.CopyFrom(Comment);
            copy.Guid.CopyFrom(Guid);
            copy.ID.CopyFrom(ID);
            copy.IpdBasedPlaylistElemID.CopyFrom(IpdBasedPlaylistElemID);
            copy.LinkTo.CopyFrom(LinkTo);
            copy.LsmTagNum.CopyFrom(LsmTagNum);
            copy.OperationType.CopyFrom(OperationType);
            copy.Param.CopyFrom(Param);
            copy.SQLStatus.CopyFrom(SQLStatus);
            copy.TagGuid.CopyFrom(TagGuid);
            copy.TcField.CopyFrom(TcField);
            return copy;
        }
    }
}
