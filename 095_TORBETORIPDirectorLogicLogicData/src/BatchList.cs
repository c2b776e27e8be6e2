/*
 * Holds a batch list header, made of ID, date, name, description and status, in the logic layer,
 * and converts it to and from the IDAVtrBatchList storage record. From() and the loading
 * constructor copy the five fields in, To() writes them into a new record, Save() stores that
 * record, and Clone() copies the fields into an object made by the factory.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.ComponentModel;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class BatchList : ILogicInternalBatchList
    {
        #region constructor
        public BatchList()
        {
            ID = new DataPrimitif<int>();
            Date = new DataPrimitif<DateTime>();
            Description = new DataPrimitif<string>();
            Name = new DataPrimitif<string>();
            Status = new DataEnum<CIPRemoteConstants.VtrBatchStatus, byte>();
        }

        /// <summary>
        /// A null record keeps the parameterless constructor's defaults.
        /// </summary>
        public BatchList(IDAVtrBatchList _BatchList)
            : this()
        {
            if (_BatchList != null)
            {
                ID = _BatchList.ID.Value;
                Date = _BatchList.Date.Value;
                Description = _BatchList.Description.Value;
                Name = _BatchList.Name.Value;
                Status = _BatchList.Status.Value;
            }
        }
        #endregion



        #region Properties
        public int ID { get; set; }
        public DateTime Date { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public CIPRemoteConstants.VtrBatchStatus Status { get; set; }
        #endregion

        protected string m_LogType = "LogicBatchList";





        #region Methods (To, From, Clone)
        /// <summary>
        /// Reports NOT_OK with no value when To() or the write throws, and the exception is only
        /// logged. Otherwise the code from SaveIntoDB(false) and the written record are returned; a
        /// null from a failed To() also ends here through the exception raised by the call on it.
        /// </summary>
        public ReturnCodeGeneric<IDAVtrBatchList> Save()
        {
            ReturnCodeGeneric<IDAVtrBatchList> rcg = new ReturnCodeGeneric<IDAVtrBatchList>(
                ReturnCode.NOT_OK,
                null);
            try
            {
                IDAVtrBatchList idaVtrBatchList = To();
                rcg.ReturnCode = idaVtrBatchList.SaveIntoDB(false);
                rcg.ReturnValue = idaVtrBatchList;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return rcg;
        }

        public void From(IDAVtrBatchList _obj)
        {
            if (_obj != null)
            {
                ID = _obj.ID.Value;
                Date = _obj.Date.Value;
                Description = _obj.Description.Value;
                Name = _obj.Name.Value;
                Status = _obj.Status.Value;
            }
        }

        /// <summary>
        /// Returns null if the factory call throws, or a record filled up to the failing line if a
        /// later assignment does; either way the exception is logged.
        /// </summary>
        public IDAVtrBatchList To()
        {
            IDAVtrBatchList idaVtrBatchList = null;
            try
            {
                idaVtrBatchList = DAFactory.Instance.CreateIDAVtrBatchList("LogicBatchList.ToIDA");
                idaVtrBatchList.Description.Value = Description;
                idaVtrBatchList.ID.Value = ID;
                idaVtrBatchList.Date.Value = Date;
                idaVtrBatchList.Name.Value = Name;
                idaVtrBatchList.Status.Value = Status;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return idaVtrBatchList;
        }

        /// <summary>
        /// All five fields are value types or immutable strings, so assigning them one by one gives
        /// a copy independent of this one. A factory result that is not an ILogicInternalBatchList
        /// yields null.
        /// </summary>
        public object Clone()
        {
            ILogicInternalBatchList tmp = LogicFactoryInternal.Instance.CreateILogicBatchList("BatchList - Clone", null) as ILogicInternalBatchList;
            if (tmp != null)
            {
                tmp.Description = Description;
                tmp.ID = ID;
                tmp.Name = Name;
                tmp.Date = Date;
                tmp.Status = Status;
            }
            return tmp;
        }
        #endregion
    }
}
