/*
 * Moves a gateway between its data-access record and the logic layer. From copies the scalar
 * fields and converts the stored status through the shared enum converter. It then runs a database
 * select for input rows using this gateway's ID and wraps each returned row in a logic input
 * object. To writes the scalar fields, status and LastCut into one record that is created on first
 * use and reused afterwards. Clone builds a new gateway from the factory with deep-copied inputs,
 * and every method logs exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using DA = TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// The DCGateway class
    /// </summary>
    internal class DCGateway: ILogicDCGatewayInternal
    {
               #region Constansts
        private const string m_LogType = "LogicDCGateway";
#endregion

        #region Fields
        /// <summary>
        /// Cached record returned by To; it is created lazily, so every later call refills and
        /// returns this same instance.
        /// </summary>
        private DA.DADataObject.IDADC_Gateway m_DADCGateway;
#endregion

        #region Properties
        public DataPrimitif<int> ID { get; private set; }
        public DataPrimitif<string> Name { get; private set; }
        public DataPrimitif<string> IPAddress { get; private set; }
        public DataPrimitif<int> Port { get; private set; }
        public DataEnum<LogicDCGatewayStatus, byte> Status { get; set; }
        public List<ILogicDCGatewayInput> Inputs { get; set; }
        public DataObject<TimeCode> LastCut { get; set; }
        #endregion

        #region Constructor, To, From
        public DCGateway()
        {
            try
            {
                this.ID = new DataPrimitif<int>();
                this.Name = new DataPrimitif<string>();
                this.IPAddress = new DataPrimitif<string>();
                this.Port = new DataPrimitif<int>();
                this.Status = new DataEnum<LogicDCGatewayStatus, byte>();
                this.Inputs = new List<ILogicDCGatewayInput>();
                this.LastCut = new DataObject<TimeCode>();
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }




        public void From(DA.DADataObject.IDADC_Gateway _da)
        {
            try
            {
                if (_da != null)
                {
                    this.ID.CopyFrom(_da.ID);
                    this.Name.CopyFrom(_da.Name);
                    this.IPAddress.CopyFrom(_da.IPAddress);
                    this.Port.CopyFrom(_da.Port);
                    // Status is not copied as-is: the stored value is mapped to
                    // LogicDCGatewayStatus by the shared converter, and To applies the reverse
                    // mapping.
                    this.Status.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCGatewayStatus(_da.Status.Value);

                    
                    // A fresh input record carries this gateway's ID into SelectFromDB, and the
                    // rows it returns become this gateway's inputs.
                    DA.DADataObject.IDADC_GatewayInput _daGatewayInput= DA.DAFactory.Instance.CreateIDADC_GatewayInput(m_LogType);
                    _daGatewayInput.GatewayID.Value = _da.ID.Value;
                    ReturnCodeGeneric<List<DA.DADataObject.IDADC_GatewayInput>> _rcDbResult = _daGatewayInput.SelectFromDB(false);
                    // Inputs are added only when the return code evaluates to true; otherwise the
                    // list keeps what it held and LastCut is still copied below.
                    if (_rcDbResult)
                    {
                        // List.Sort uses the default comparer of the data-access input type, so
                        // inputs are added in that order; if the sort throws, the catch logs it
                        // and neither the inputs nor LastCut are copied.
                        _rcDbResult.ReturnValue.Sort();
                        foreach (DA.DADataObject.IDADC_GatewayInput _daInput in _rcDbResult.ReturnValue)
                        {
                            ILogicDCGatewayInputInternal _lInput = LogicFactoryInternal.Instance.CreateILogicDCGatewayInput(m_LogType);
                            _lInput.From(_daInput);
                            this.Inputs.Add(_lInput);
                        }
                    }

                    this.LastCut.CopyFrom(_da.LastCut);
                }
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public DA.DADataObject.IDADC_Gateway To()
        {
            try
            {
                if (m_DADCGateway == null)
                {
                    m_DADCGateway = DA.DAFactory.Instance.CreateIDADC_Gateway(m_LogType);
                }
                m_DADCGateway.ID.CopyFrom(this.ID);
                m_DADCGateway.Name.CopyFrom(this.Name);
                m_DADCGateway.IPAddress.CopyFrom(this.IPAddress);
                m_DADCGateway.Port.CopyFrom(this.Port);
                m_DADCGateway.Status.Value = LogicStaticInternal.Instance.DirectorsCutEnumConversionStatic.ConvertDCGatewayStatus((LogicDCGatewayStatus) this.Status);
                m_DADCGateway.LastCut.CopyFrom(this.LastCut);
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            // If the factory or a copy throws, the exception is logged and the record is returned
            // as far as it got, which is null if creation itself failed.
            return m_DADCGateway;
        }
        #endregion

        #region ICloneable
        public object Clone()
        {
            // Starts as null, so a failure in the factory call returns null after logging.
            ILogicDCGatewayInternal _lGW = null;
            try
            {
                _lGW = LogicFactoryInternal.Instance.CreateILogicDCGateway(m_LogType);
                _lGW.ID.CopyFrom(this.ID);
                _lGW.Name.CopyFrom(this.Name);
                _lGW.IPAddress.CopyFrom(this.IPAddress);
                _lGW.Port.CopyFrom(this.Port);
                // Both sides are logic-layer enum wrappers here, so Status is copied directly
                // without the converter used in From and To.
                _lGW.Status.CopyFrom(this.Status);
                // The factory's list is replaced and each input is cloned through its own Clone,
                // so the copy shares no input objects with this gateway.
                _lGW.Inputs = new List<ILogicDCGatewayInput>();
                foreach (ILogicDCGatewayInput input in this.Inputs)
                {
                    _lGW.Inputs.Add((ILogicDCGatewayInput)input.Clone());
                }
                _lGW.LastCut.CopyFrom(this.LastCut);
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return _lGW;
        }
        #endregion
    }
}
