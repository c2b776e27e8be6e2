/*
 * Moves one send-to entry between its plain properties and an IDARemoteBSendToList. From reads the
 * five values out of the data-access object, To writes them into a new one, and Clone copies the
 * entry.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// One "send to" destination of a remote panel workstation, as stored in the database
    /// (IDARemoteBSendToList).
    /// </summary>
    internal class RemoteBSendToList : ILogicRemoteBSendToList, IConvertible<IDARemoteBSendToList>
    {
        public int ID { get; set; }
        public string FullPath { get; set; }
        public bool IsDefault { get; set; }
        public Guid MachineGuid { get; set; }
        public CIPRemoteConstants.VtrBatchItemSentToType Type { get; set; }

        public RemoteBSendToList()
        {
        }

        public RemoteBSendToList(IDARemoteBSendToList _daObject)
        {
            From(_daObject);
        }

        public void From(IDARemoteBSendToList _obj)
        {
            // No null check is made, so a null _obj, passed here or through the constructor,
            // throws NullReferenceException.
            ID = _obj.ID.Value;
            FullPath = _obj.FullPath.Value;
            IsDefault = _obj.IsDefault.Value;
            MachineGuid = _obj.MachineGuid.Value;
            Type = _obj.Type.Value;
        }

        public IDARemoteBSendToList To()
        {
            IDARemoteBSendToList daObject = DataAccess.DAFactory.Instance.CreateIDARemoteBSendToList();
            daObject.ID.Value = ID;
            daObject.FullPath.Value = FullPath;
            daObject.IsDefault.Value = IsDefault;
            daObject.MachineGuid.Value = MachineGuid;
            daObject.Type.Value = Type;
            return daObject;
        }

        public object Clone()
        {
            // A shallow copy; since every member is a plain property, setting a property on the
            // copy never changes the original.
            return MemberwiseClone();
        }
    }
}
