/*
 * Represents one send-to destination of a batch item in the logic layer, made of a full path, an
 * item ID, a type, a value and the owning batch item's ID. From() and the loading constructor copy
 * these five fields from a storage record, To() builds a new record from them, Save() writes that
 * record, and Clone() copies them into an object made by the factory. GetSendItem() resolves the
 * entry into the destination object itself by calling the lookup on the record from To() and
 * wrapping the result in the matching logic type.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class BatchItemSendTo : ILogicInternalBatchItemSendTo
    {
        #region constructor
        public BatchItemSendTo()
        {
            SendItemFullPath = new DataPrimitif<string>();
            SendItemID = new DataPrimitif<int>();
            SendItemType = new DataEnum<CIPRemoteConstants.VtrBatchItemSentToType, byte>();
            SendItemValue = new DataPrimitif<string>();
            VtrBatchItemID = new DataPrimitif<int>();
        }

        /// <summary>
        /// A null record keeps the defaults from the parameterless constructor.
        /// </summary>
        public BatchItemSendTo(IDAVtrBatchItemSendTo _BatchItemSendTo)
            : this()
        {
            if (_BatchItemSendTo != null)
            {
                SendItemFullPath = _BatchItemSendTo.SendItemFullPath.Value;
                SendItemID = _BatchItemSendTo.SendItemID.Value;
                SendItemType = _BatchItemSendTo.SendItemType.Value;
                SendItemValue = _BatchItemSendTo.SendItemValue.Value;
                VtrBatchItemID = _BatchItemSendTo.VtrBatchItemID.Value;
            }
        }
        #endregion



        #region Properties
        public string SendItemFullPath { get; set; }
        public int SendItemID { get; set; }
        public CIPRemoteConstants.VtrBatchItemSentToType SendItemType { get; set; }
        public string SendItemValue { get; set; }
        public int VtrBatchItemID { get; set; }
        #endregion

        /// <summary>
        /// Log tag for the exception handlers, also passed to the factories in GetSendItem().
        /// </summary>
        protected string m_LogType = "LogicBatchItemSendTo";



        #region Methods (To, From, Clone)
        /// <summary>
        /// Returns NOT_OK with no value unless To() and SaveIntoDB(false) both complete. Any
        /// exception is logged, including the one raised when a failed To() has returned null.
        /// </summary>
        public ReturnCodeGeneric<IDAVtrBatchItemSendTo> Save()
        {
            ReturnCodeGeneric<IDAVtrBatchItemSendTo> rcg = new ReturnCodeGeneric<IDAVtrBatchItemSendTo>(
                ReturnCode.NOT_OK,
                null);
            try
            {
                IDAVtrBatchItemSendTo idaVtrBatchItemSendTo = To();
                rcg.ReturnCode = idaVtrBatchItemSendTo.SaveIntoDB(false);
                rcg.ReturnValue = idaVtrBatchItemSendTo;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return rcg;
        }


        public void From(IDAVtrBatchItemSendTo _obj)
        {
            if (_obj != null)
            {
                SendItemFullPath = _obj.SendItemFullPath.Value;
                SendItemID = _obj.SendItemID.Value;
                SendItemType = _obj.SendItemType.Value;
                SendItemValue = _obj.SendItemValue.Value;
                VtrBatchItemID = _obj.VtrBatchItemID.Value;
            }
        }


        /// <summary>
        /// On an exception the error is logged and the result is null if the factory failed, or a
        /// record filled up to the failing line otherwise.
        /// </summary>
        public IDAVtrBatchItemSendTo To()
        {
            IDAVtrBatchItemSendTo idaVtrBatchItemSendTo = null;
            try
            {
                idaVtrBatchItemSendTo = DAFactory.Instance.CreateIDAVtrBatchItemSendTo("LogicBatchItemSendTo.ToIDA");

                idaVtrBatchItemSendTo.SendItemFullPath.Value = SendItemFullPath;
                idaVtrBatchItemSendTo.SendItemID.Value = SendItemID;
                idaVtrBatchItemSendTo.SendItemType.Value = SendItemType;
                idaVtrBatchItemSendTo.SendItemValue.Value = SendItemValue;
                idaVtrBatchItemSendTo.VtrBatchItemID.Value = VtrBatchItemID;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return idaVtrBatchItemSendTo;
        }

        /// <summary>
        /// All five fields are ints, strings or an enum, so assigning them one by one gives a copy
        /// independent of this one. If the factory result is not the internal interface, null is
        /// returned.
        /// </summary>
        public object Clone()
        {
            ILogicInternalBatchItemSendTo tmp = LogicFactoryInternal.Instance.CreateILogicBatchItemSendTo("BatchItemSendTo - Clone", null) as ILogicInternalBatchItemSendTo;
            if (tmp != null)
            {
                tmp.SendItemFullPath = SendItemFullPath;
                tmp.SendItemID = SendItemID;
                tmp.SendItemType = SendItemType;
                tmp.SendItemValue = SendItemValue;
                tmp.VtrBatchItemID = VtrBatchItemID;
            }
            return tmp;
        }


        /// <summary>
        /// The three flags are set to false before the try because out parameters must be assigned
        /// on every path, including the one where an exception is logged; the record's own lookup
        /// then overwrites them. The lookup runs on a fresh record built by To(), so this entry's
        /// current fields are what get resolved.
        /// </summary>
        public ReturnCodeGeneric<ILogicSendTo> GetSendItem(out bool _isDefaultArchive, out bool _isDefaultBin, out bool _isDefaultPlayList)
        {
            ReturnCodeGeneric<ILogicSendTo> rcgReturnValue = new ReturnCodeGeneric<ILogicSendTo>(null);
            _isDefaultArchive = false;
            _isDefaultBin = false;
            _isDefaultPlayList = false;
            try
            {
                ReturnCodeGeneric<IDASendTo> idaObject = this.To().GetSendItem(out _isDefaultArchive, out _isDefaultBin, out _isDefaultPlayList);
                // Only an OK lookup is mapped. Any other code, or a destination type that none of
                // the branches below matches, leaves the result that was built from null alone at
                // the start.
                if (idaObject == ReturnCode.OK)
                {
                    IDASendTo ida = idaObject.ReturnValue;
                    // An OK lookup with no destination is passed on as OK with a null value, so
                    // callers must check the value as well as the code.
                    if (ida == null)
                    {
                        rcgReturnValue = new ReturnCodeGeneric<ILogicSendTo>(
                            ReturnCode.OK,
                            null);
                    }
                    else if (ida is IDABin)
                    {
                        // Each known record type gets a logic object of the matching kind from the
                        // factory, filled from the record. The type checks run in this order and
                        // the first match wins.
                        ILogicBin logicBin = LogicFactory.Instance.CreateILogicBin(m_LogType);
                        ((IConvertible<IDABin>)logicBin).From((IDABin)ida);
                        rcgReturnValue = new ReturnCodeGeneric<ILogicSendTo>(
                            ReturnCode.OK,
                            logicBin);
                    }
                    else if (ida is IDADirectory)
                    {
                        ILogicDirectory logicDirectory = LogicFactory.Instance.CreateILogicDirectory(m_LogType);
                        ((IConvertible<IDADirectory>)logicDirectory).From((IDADirectory)ida);
                        rcgReturnValue = new ReturnCodeGeneric<ILogicSendTo>(
                            ReturnCode.OK,
                            logicDirectory);
                    }
                    else if (ida is IDAIpdBasedPlaylistItem)
                    {
                        // The playlist item is filled through its internal From overload with an
                        // extra true argument, not through IConvertible like the other three
                        // kinds.
                        ILogicIpdBasedPlaylistItem logicIpdBasedPlaylistItem = LogicFactory.Instance.CreateILogicIpdBasedPlaylistItem(m_LogType);
                        ((ILogicInternalIpdBasedPlaylistItem)logicIpdBasedPlaylistItem).From((IDAIpdBasedPlaylistItem)ida, true);
                        rcgReturnValue = new ReturnCodeGeneric<ILogicSendTo>(
                            ReturnCode.OK,
                            logicIpdBasedPlaylistItem);
                    }
                    else if (ida is IDATarget)
                    {
                        ILogicTarget logicTarget = LogicFactory.Instance.CreateILogicTarget(m_LogType);
                        ((IConvertible<IDATarget>)logicTarget).From((IDATarget)ida);
                        rcgReturnValue = new ReturnCodeGeneric<ILogicSendTo>(
                            ReturnCode.OK,
                            logicTarget);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return rcgReturnValue;
        }
        #endregion
    }
}
