/*
 * Holds one input of a gateway: its ID, owning GatewayID, name and a byte Index. From and To copy
 * these four fields between the logic object and a data-access record, and To reuses one record
 * that it creates on its first call. Clone makes a separate copy through the factory, and
 * CompareTo orders inputs by Index.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using DA = TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Class hold the gateway input export
    /// </summary>
    internal class DCGatewayInput : ILogicDCGatewayInputInternal, IComparable
    {
               #region Constansts
        private const string m_LogType = "LogicDCGatewayInput";
                #endregion

        #region Fields
        /// <summary>
        /// Created lazily by To and refilled on each later call, so each call returns the same
        /// record instance.
        /// </summary>
        private DA.DADataObject.IDADC_GatewayInput m_DADCGatewayInput;
#endregion

        #region Properties
        public DataPrimitif<int> ID { get; set; }
        public DataPrimitif<string> Name { get; set; }
        /// <summary>
        /// The only key CompareTo uses when inputs are sorted.
        /// </summary>
        public DataPrimitif<byte> Index { get; set; }
        public DataPrimitif<int> GatewayID { get; set; }

        #endregion

        #region Constructor, To, From

        public DCGatewayInput()
        {
            try
            {
                this.ID = new DataPrimitif<int>();
                this.GatewayID = new DataPrimitif<int>();
                this.Name = new DataPrimitif<string>();
                this.Index = new DataPrimitif<byte>();
             }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public void From(DA.DADataObject.IDADC_GatewayInput _da)
        {
            try
            {
                // A null record is ignored and leaves the current values untouched.
                if (_da != null)
                {
                    this.ID.CopyFrom(_da.ID);
                    this.GatewayID.CopyFrom(_da.GatewayID);
                    this.Name.CopyFrom(_da.Name);
                    this.Index.CopyFrom(_da.Index);
                }
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public DA.DADataObject.IDADC_GatewayInput To()
        {
            try
            {
                if (m_DADCGatewayInput == null)
                {
                    m_DADCGatewayInput = DA.DAFactory.Instance.CreateIDADC_GatewayInput(m_LogType);
                }
                m_DADCGatewayInput.ID.CopyFrom(this.ID);
                m_DADCGatewayInput.GatewayID.CopyFrom(this.GatewayID);
                m_DADCGatewayInput.Name.CopyFrom(this.Name);
                m_DADCGatewayInput.Index.CopyFrom(this.Index);
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            // If the factory throws on the first call, the exception is logged and null is
            // returned.
            return m_DADCGatewayInput;
        }
        #endregion

        #region IComparable
        /// <summary>
        /// Compares only with another DCGatewayInput; any other argument, null included since `is`
        /// is false for null, raises ArgumentException. Unlike the other methods this one lets its
        /// exception reach the caller, so a sort over mixed types fails outright.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is DCGatewayInput)
            {
                DCGatewayInput dcGatewayInput = (DCGatewayInput)obj;

                // The result is whatever the Index wrapper's CompareTo reports, so name and IDs
                // play no part in the order.
                return this.Index.CompareTo((object)dcGatewayInput.Index);
            }
            else
            {
                throw new System.ArgumentException("object is not a DCGatewayInput");
            }

        }
        #endregion

        #region ICloneable
        public object Clone()
        {
            // Remains null if the factory throws, in which case null is returned after the
            // exception is logged.
            ILogicDCGatewayInputInternal _lInput = null;
            try
            {
                // The concrete type of the clone is whatever the factory creates; only the four
                // field wrappers are copied into it.
                _lInput = LogicFactoryInternal.Instance.CreateILogicDCGatewayInput(m_LogType);
                _lInput.ID.CopyFrom(this.ID);
                _lInput.GatewayID.CopyFrom(this.GatewayID);
                _lInput.Name.CopyFrom(this.Name);
                _lInput.Index.CopyFrom(this.Index);
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return _lInput;
        }
        #endregion
    }
}
